// Stand-in for the fibre image-processing library (DllInvoke.BitmapInfo, DllInvoke.FIBREINFO,
// FibreProc) that CameraPreview._camera_NewFrame calls on each camera frame. Own code, written
// from that caller.
// Method: the 8-bit frame is copied. Otsu's threshold on its histogram separates dark (fibre)
// from bright (background); a frame whose two classes differ by less than 16 grey levels holds no
// fibre. Partition takes the longest dark run (3 pixels or more) in the first column and in the
// last column as a fibre entering from that edge and follows it inward column by column while a
// dark run overlaps the previous column's run; a band that reaches the opposite edge shows no end
// face and is dropped. Location fits a least-squares line y = a + b*x to the run midpoints of the
// band's full-height columns (not those at the end face, nor the 2 before it) for the axis, fits
// x = p + q*y to the band's last dark x on the rows inside the band near the end face for the
// face line, and intersects the face line with the band's two edges for the corners.
// Coordinates are pixel indices: the centre of pixel (x, y) is the point (x, y).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace 四光束熔接系统
{
    public static class DllInvoke
    {
        public struct BITMAP
        {
            public int bmType;
            public int bmWidth;
            public int bmHeight;
            public int bmWidthBytes;//每行字节数
            public short bmBitsPixel;//只支持8位灰度
            public IntPtr bmBits;
        }

        public struct BitmapInfo
        {
            public BITMAP bitmap;
        }

        public struct FIBREINFO
        {
            public int Direction;//1从左边进入，2从右边进入
            public float[] Location;//0,1轴向单位向量(x>=0)，2,3端面中心(x,y)
            public double CleavingAngle;//切角，弧度，不为负
            public double Diameter;//直径，像素
            public float[] Endface;//上角x,y，下角x,y
        }
    }

    public class FibreProc : IDisposable
    {
        class Band
        {
            public int Direction;
            public List<int> X = new List<int>();
            public List<int> Top = new List<int>();
            public List<int> Bottom = new List<int>();
        }

        byte[] pixels;
        int width;
        int height;
        int stride;
        int threshold;
        List<int> runs = new List<int>();
        List<Band> bands = new List<Band>();
        List<DllInvoke.FIBREINFO> results = new List<DllInvoke.FIBREINFO>();

        public FibreProc(ref DllInvoke.BitmapInfo info)
        {
            DllInvoke.BITMAP bm = info.bitmap;
            if (bm.bmBits != IntPtr.Zero && bm.bmBitsPixel == 8 && bm.bmWidth > 0 && bm.bmHeight > 0
                && bm.bmWidthBytes >= bm.bmWidth)
            {
                width = bm.bmWidth;
                height = bm.bmHeight;
                stride = bm.bmWidthBytes;
                pixels = new byte[stride * height];
                Marshal.Copy(bm.bmBits, pixels, 0, pixels.Length);
            }
        }

        /// <summary>Finds the fibres entering from the left and right edges; returns 0, 1 or 2.</summary>
        public int Partition()
        {
            bands.Clear();
            results.Clear();
            if (pixels == null || !FindThreshold())
            {
                return 0;
            }
            Band left = Trace(0, 1, 1);
            Band right = Trace(width - 1, -1, 2);
            if (left != null)
            {
                bands.Add(left);
            }
            if (right != null)
            {
                bands.Add(right);
            }
            return bands.Count;
        }

        /// <summary>Measures the fibres that Partition found; returns their count.</summary>
        public int Location()
        {
            results.Clear();
            foreach (Band band in bands)
            {
                results.Add(Measure(band));
            }
            return results.Count;
        }

        public DllInvoke.FIBREINFO GetResult(int index)
        {
            return results[index];
        }

        public void Dispose()
        {
            pixels = null;
            bands.Clear();
            results.Clear();
        }

        // Otsu: the threshold in the middle of the levels that maximise the between-class variance.
        // Dark is value <= threshold.
        bool FindThreshold()
        {
            long[] hist = new long[256];
            for (int y = 0; y < height; y++)
            {
                int row = y * stride;
                for (int x = 0; x < width; x++)
                {
                    hist[pixels[row + x]]++;
                }
            }
            double total = (double)width * height;
            double sum = 0;
            for (int i = 0; i < 256; i++)
            {
                sum += i * (double)hist[i];
            }
            double weightDark = 0;
            double sumDark = 0;
            double best = -1;
            int first = -1;
            int last = -1;
            double contrast = 0;
            for (int t = 0; t < 255; t++)
            {
                weightDark += hist[t];
                sumDark += t * (double)hist[t];
                double weightBright = total - weightDark;
                if (weightDark == 0)
                {
                    continue;
                }
                if (weightBright == 0)
                {
                    break;
                }
                double meanDark = sumDark / weightDark;
                double meanBright = (sum - sumDark) / weightBright;
                double variance = weightDark * weightBright * (meanBright - meanDark) * (meanBright - meanDark);
                if (variance > best)
                {
                    best = variance;
                    first = t;
                    last = t;
                    contrast = meanBright - meanDark;
                }
                else if (variance == best)
                {
                    last = t;
                }
            }
            if (first < 0 || contrast < 16)
            {
                return false;
            }
            threshold = (first + last) / 2;
            return true;
        }

        // Dark runs of column x as pairs (top, bottom), both inclusive.
        void ColumnRuns(int x)
        {
            runs.Clear();
            int start = -1;
            for (int y = 0; y < height; y++)
            {
                bool dark = pixels[y * stride + x] <= threshold;
                if (dark && start < 0)
                {
                    start = y;
                }
                else if (!dark && start >= 0)
                {
                    runs.Add(start);
                    runs.Add(y - 1);
                    start = -1;
                }
            }
            if (start >= 0)
            {
                runs.Add(start);
                runs.Add(height - 1);
            }
        }

        // Follows the longest dark run of the edge column startX inward (step +1 or -1).
        Band Trace(int startX, int step, int direction)
        {
            ColumnRuns(startX);
            int top = -1;
            int bottom = -1;
            for (int i = 0; i < runs.Count; i += 2)
            {
                if (runs[i + 1] - runs[i] >= 2 && runs[i + 1] - runs[i] > bottom - top)
                {
                    top = runs[i];
                    bottom = runs[i + 1];
                }
            }
            if (top < 0)
            {
                return null;
            }
            Band band = new Band();
            band.Direction = direction;
            int x = startX;
            while (true)
            {
                band.X.Add(x);
                band.Top.Add(top);
                band.Bottom.Add(bottom);
                x += step;
                if (x < 0 || x >= width)
                {
                    return null;//贯穿整幅图像，没有端面
                }
                // The run that overlaps the previous one most.
                ColumnRuns(x);
                int overlap = 0;
                int nextTop = -1;
                int nextBottom = -1;
                for (int i = 0; i < runs.Count; i += 2)
                {
                    int o = Math.Min(bottom, runs[i + 1]) - Math.Max(top, runs[i]) + 1;
                    if (o > overlap)
                    {
                        overlap = o;
                        nextTop = runs[i];
                        nextBottom = runs[i + 1];
                    }
                }
                if (overlap == 0)
                {
                    return band;
                }
                top = nextTop;
                bottom = nextBottom;
            }
        }

        DllInvoke.FIBREINFO Measure(Band band)
        {
            int n = band.X.Count;
            int[] heights = new int[n];
            for (int i = 0; i < n; i++)
            {
                heights[i] = band.Bottom[i] - band.Top[i] + 1;
            }
            int[] sorted = (int[])heights.Clone();
            Array.Sort(sorted);
            double median = sorted[n / 2];
            double full = median - Math.Max(2.0, median / 20);

            // Body: full-height columns short of the end face, less 2 more.
            int end = n - 1;
            while (end >= 0 && heights[end] < full)
            {
                end--;
            }
            end -= 2;
            double sx = 0, sy = 0, sxx = 0, sxy = 0, sh = 0;
            int count = 0;
            for (int pass = 0; pass < 2 && count < 2; pass++)
            {
                sx = sy = sxx = sxy = sh = 0;
                count = 0;
                for (int i = 0; i < n; i++)
                {
                    if (pass == 0 && (i > end || heights[i] < full))
                    {
                        continue;
                    }
                    double x = band.X[i];
                    double y = (band.Top[i] + band.Bottom[i]) / 2.0;
                    sx += x;
                    sy += y;
                    sxx += x * x;
                    sxy += x * y;
                    sh += heights[i];
                    count++;
                }
            }
            double denom = count * sxx - sx * sx;
            double b = denom > 0 ? (count * sxy - sx * sy) / denom : 0;
            double a = (sy - b * sx) / count;
            double h = sh / count;//竖直方向平均宽度
            double ux = 1 / Math.Sqrt(1 + b * b);
            double uy = b * ux;
            double half = (h - 1) / 2;

            // End face: the band's last dark x on the rows a little inside its edges at the face.
            int xe = band.X[n - 1];
            double yc = a + b * xe;
            double margin = Math.Max(1, Math.Round(h / 10));
            int r1 = (int)Math.Ceiling(yc - half + margin);
            int r2 = (int)Math.Floor(yc + half - margin);
            if (r1 > r2)
            {
                r1 = r2 = (int)Math.Round(yc);
            }
            double fy = 0, fx = 0, fyy = 0, fxy = 0;
            int rows = 0;
            for (int y = r1; y <= r2; y++)
            {
                for (int i = n - 1; i >= 0; i--)
                {
                    if (band.Top[i] <= y && y <= band.Bottom[i])
                    {
                        fy += y;
                        fx += band.X[i];
                        fyy += (double)y * y;
                        fxy += (double)y * band.X[i];
                        rows++;
                        break;
                    }
                }
            }
            double q = 0;
            double p = xe;
            if (rows > 0)
            {
                double faceDenom = rows * fyy - fy * fy;
                q = faceDenom > 0 ? (rows * fxy - fy * fx) / faceDenom : 0;
                p = (fx - q * fy) / rows;
            }

            // Corners: the face line x = p + q*y on the edges y = a -/+ half + b*x.
            double x1, y1, x2, y2;
            double cross = 1 - b * q;
            if (Math.Abs(cross) > 1e-3)
            {
                y1 = (a - half + b * p) / cross;
                y2 = (a + half + b * p) / cross;
            }
            else
            {
                y1 = r1;
                y2 = r2;
            }
            x1 = p + q * y1;
            x2 = p + q * y2;

            // Angle between the face line (q, 1) and the axis normal (-uy, ux).
            double cleave = Math.Atan2(Math.Abs(q * ux + uy), Math.Abs(ux - q * uy));

            DllInvoke.FIBREINFO info = new DllInvoke.FIBREINFO();
            info.Direction = band.Direction;
            info.Location = new float[] { (float)ux, (float)uy, (float)((x1 + x2) / 2), (float)((y1 + y2) / 2) };
            info.CleavingAngle = cleave;
            info.Diameter = h * ux;
            info.Endface = new float[] { (float)x1, (float)y1, (float)x2, (float)y2 };
            return info;
        }
    }
}
