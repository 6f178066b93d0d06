/*
 * A WinForms control that previews camera frames and measures the fibres in them. StartPreview
 * subscribes it to a CameraCreate. Each frame is copied under a lock and analysed with FibreProc
 * straight from the native buffer. The results go into the public fields, and then a repaint is
 * queued. OnPaint draws the copied frame through the SDK and overlays a title, an optional
 * labelled grid and optional centre lines. The overlay axes have their origin at the control
 * centre shifted by offsetX/offsetY, with y pointing up.
 */
using DVPCameraType;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace 四光束熔接系统
{
    public partial class CameraPreview : Control
    {
        public int fCount = 0;//检测到的端面数量
        public double angleLeft = 0;//左端面熔接轴向角度与横轴夹角
        public double angleRight = 0;//右端面熔接轴向角度与横轴夹角
        public double cutAngleLeft = 0;//左端面切角
        public double cutAngleRight = 0;//右端面切角
        public double diameterLeft = 0;//左端面直径
        public double diameterRight = 0;//右端面直径

        /// <summary>
        /// The raw SDK pointer of the latest frame; it is set outside the lock and used only within
        /// the callback for detection.
        /// </summary>
        IntPtr _frameData;
        /// <summary>
        /// Written under _frameLock in the callback; OnPaint uses its width and height for scaling.
        /// </summary>
        DVPCameraType.dvpFrame _frame;
        /// <summary>
        /// The SDK's buffer is valid only during its callback, so the repaint draws from this copy
        /// of the last frame, taken and read under the lock.
        /// </summary>
        byte[] _frameCopy;
        readonly object _frameLock = new object();
        CameraCreate _camera;
        bool showGrid;//是否显示网格
        bool showCenterLine;//是否显示中线
        /// <summary>
        /// Set only when exactly one end face is found; the two-fibre branch leaves it as it was.
        /// </summary>
        public int leftOrRight = -1;//熔接臂:0左臂，1右臂，-1所有臂
        public float[] fiberLeft = new float[2];//左端面中心偏移量
        public float[] fiberRight = new float[2];//右端面中心偏移量
        public float[] endFaceLeft = new float[4];//左端面上下界值，0x1,1x1,2y1,3y1
        public float[] endFaceRight = new float[4];//右端面上下界值
        string headText;//预览窗口标题
        /// <summary>
        /// Given in frame pixels; detection subtracts it from coordinates, and OnPaint divides it
        /// by the zoom to get control pixels.
        /// </summary>
        public float offsetX = 0;//主窗体等偏置量
        public float offsetY = 0;//主窗体等偏置量
        protected override CreateParams CreateParams//解决预览窗口闪烁问题
        {
            get
            {
                CreateParams cp = base.CreateParams;

                // The bit is OR'ed onto the base extended style, so the styles already set are
                // kept.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        public CameraPreview(string text)//预览窗口初始化函数
        {
            headText = text;
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // The lock stops the callback from resizing or refilling the copy mid-draw. Pinning
            // keeps the array from moving while native code reads it.
            lock (_frameLock)
            {
                GCHandle pin = GCHandle.Alloc(_frameCopy, GCHandleType.Pinned);
                // Draws straight to the window handle; the overlays below go through pe.Graphics
                // afterwards.
                DVPCamera.dvpDrawPicture(ref _frame, pin.AddrOfPinnedObject(), Handle, IntPtr.Zero, IntPtr.Zero);
                pin.Free();
            }
            Graphics g = pe.Graphics;
            int cy = Size.Height / 2;
            int cx = Size.Width / 2;
            g.TranslateTransform(cx, cy);
            // Frame pixels per control pixel, e.g. a 1280-wide frame in a 640-wide control gives
            // 2.
            float xZoom = _frame.iWidth / (float)Size.Width;//预览窗口与视图的缩放比
            float yZoom = _frame.iHeight / (float)Size.Height;//预览窗口与视图的缩放比
            // Number of 200-unit grid intervals across the frame. E.g. width 1280, pixelSize 5,
            // lens 4 gives 1280*5/4/200 = 8, and wp below is 640/8 = 80 pixels per interval.
            double cw = _frame.iWidth * WeldForm.pixelSize / WeldForm.lens / 200;//网格的半径，视频与预览窗口缩放比由200清晰度确定，pixelSize为确定值。为比例尺之间的对应关系
            double ch = _frame.iHeight * WeldForm.pixelSize / WeldForm.lens / 200;//同上

            float wp = (float)(Size.Width / cw);//x方向上单位区间间隔的像素数
            float hp = (float)(Size.Height / ch);//y方向上单位区间间隔的像素数
            // E.g. offsetX 100 at zoom 2 shifts the overlay origin by 50 control pixels.
            float opx = offsetX / xZoom;//相对于视频图像预览窗口的真实偏移量
            float opy = offsetY / yZoom;//相应上
            Font font = new Font("Calibri", 8);//绘制字体的类型及大小
            Font font2 = new Font("Calibri", 25);//绘制字体的类型及大小
            // Drawn before the offset translation, so the title stays at the top-left corner.
            g.DrawString(headText, font2, Brushes.Red, new Point(0 - cx, 0 - cy));//预览窗口标题
            g.TranslateTransform(opx, opy);//根据偏置量重新确定原点
            if (showGrid)
            {
                // With cw = 8 this runs i from -4 to 4 and labels -800 to 800. Labels are drawn
                // before the y flip so the text is not mirrored.
                for (int i = -(int)(cw / 2); i <= (int)(cw / 2); i++)
                {
                    string s = (i * 200).ToString();
                    g.DrawString(s, font, Brushes.Gray, wp * i, 0);//x轴表值
                }
                for (int j = -(int)(ch / 2); j <= (int)(ch / 2); j++)
                {
                    // Negated because positive j points downward until the flip below.
                    string s = (0 - j * 200).ToString();
                    g.DrawString(s, font, Brushes.Gray, 0, hp * j);//y轴表值
                }

            }
            // Cancels the vertical offset so the lines below reach the visible top and bottom
            // edges.
            float po = 0 - opy;
            g.ScaleTransform(1, -1);//调整投影变换为投影轴对称，得到所需预览窗口
            if (showGrid)
            {
                for (int i = -(int)(cw / 2); i <= (int)(cw / 2); i++)
                {

                    // Vertical lines spanning the control height after the offset translation.
                    g.DrawLine(Pens.Gray, wp * i, cy - po, wp * i, 0 - cy - po);//绘制网格

                }
                for (int i = -(int)(ch / 2); i <= (int)(ch / 2); i++)
                {

                    g.DrawLine(Pens.Gray, cx - opx, hp * i, 0 - cx - opx, hp * i);//绘制网格

                }

            }
            if (showCenterLine)
            {
                Pen p = new Pen(Color.Red, 1);
                // The horizontal line runs from -cx - opx to cx - opx, which is the full control
                // width after translation.
                g.DrawLine(p, -cx - opx, 0, cx - opx, 0);//绘制水平中线
                g.DrawLine(p, 0, -cy - po, 0, cy - 1 - po);//绘制轴向中线
                p.Dispose();
            }
            g.ResetTransform();
            g.ScaleTransform((float)Size.Width / _frame.iWidth, (float)Size.Height / _frame.iHeight);
            font.Dispose();
            font2.Dispose();

        }

        /// <summary>
        /// The previous camera is unsubscribed so frames from two cameras never reach one control.
        /// </summary>
        public void StartPreview(CameraCreate cameraCreate, WeldForm form)
        {

            if (_camera != null)
            {
                _camera.NewFrame -= _camera_NewFrame;
            }
            _camera = cameraCreate;

            _camera.NewFrame += _camera_NewFrame;
            // The flags are read once here; a later menu change only takes effect at the next
            // StartPreview.
            showGrid = form.WGXToolStripMenuItem.Checked;//是否显示网格
            showCenterLine = form.ZXXToolStripMenuItem.Checked;//是否显示中线
        }

        /// <summary>
        /// Runs on the SDK callback thread and writes the public result fields. Invalidate only
        /// queues a repaint, which later draws the copy of the latest frame.
        /// </summary>
        private void _camera_NewFrame(object sender, NewFrameEventArgs e)
        {
            lock (_frameLock)
            {
                _frame = e.Frame;
                // The buffer is reallocated only when the frame byte size changes, and
                // Marshal.Copy then copies that many bytes.
                if (_frameCopy == null || _frameCopy.Length != _frame.uBytes)
                {
                    _frameCopy = new byte[_frame.uBytes];
                }
                Marshal.Copy(e.FrameData, _frameCopy, 0, _frameCopy.Length);
            }
            _frameData = e.FrameData;

            //在此对图像进行检测
            DllInvoke.BitmapInfo bi = new DllInvoke.BitmapInfo();

            // 视频采集是灰度图，BI_BPP为8，要转化为RGB图，s应改为1
            bi.bitmap.bmBitsPixel = 8;
            // The bitmap header points at the SDK buffer itself, which is valid because detection
            // finishes inside this callback.
            bi.bitmap.bmBits = _frameData;
            bi.bitmap.bmHeight = _frame.iHeight;
            bi.bitmap.bmWidth = _frame.iWidth;
            bi.bitmap.bmType = 0;
            // Bytes per row, e.g. a 1280x960 8-bit frame with uBytes 1228800 gives 1280.
            bi.bitmap.bmWidthBytes = (int)_frame.uBytes / _frame.iHeight;
            // The using block disposes the FibreProc once its results have been read.
            using (var fp = new FibreProc(ref bi))
            {
                // Only a count of 1 or 2 updates the result fields; any other count leaves the
                // previous values.
                fCount = fp.Partition();//光纤分割

                if (fCount == 1)//如果只检测到一个端面，识别左右端面
                {
                    DllInvoke.FIBREINFO lrFiber = new DllInvoke.FIBREINFO();//将图片中光纤熔接轴向、切缝、端面等信息存储到该结构中
                    // Location runs after Partition and before GetResult, the same order in both
                    // branches, and its return value replaces fCount.
                    fCount = fp.Location();//光纤定位，计算光纤对准数据
                    lrFiber = fp.GetResult(0);
                    // Direction 1 means the left face; any other value is stored as the right one.
                    if (lrFiber.Direction == 1)//如果检测到的光纤是左端面
                    {
                        // Location[0] and [1] act as a direction vector. Atan2 gives degrees in
                        // -180..180, e.g. (1, 1) gives 45.
                        angleLeft = Math.Atan2(lrFiber.Location[1], lrFiber.Location[0]) * 180 / Math.PI;
                        // Relative to the frame centre minus the offset, e.g. x 700, width 1280,
                        // offsetX 20 gives 700 - 640 - 20 = 40; iWidth / 2 is integer division.
                        fiberLeft[0] = lrFiber.Location[2] - _frame.iWidth / 2 - offsetX;
                        fiberLeft[1] = lrFiber.Location[3] - _frame.iHeight / 2 - offsetY;
                        cutAngleLeft = lrFiber.CleavingAngle;
                        diameterLeft = lrFiber.Diameter;
                        // Endface entries alternate x and y, so each one has the matching half
                        // width or half height and offset subtracted.
                        endFaceLeft[0] = lrFiber.Endface[0] - _frame.iWidth / 2 - offsetX;
                        endFaceLeft[1] = lrFiber.Endface[1] - _frame.iHeight / 2 - offsetY;
                        endFaceLeft[2] = lrFiber.Endface[2] - _frame.iWidth / 2 - offsetX;
                        endFaceLeft[3] = lrFiber.Endface[3] - _frame.iHeight / 2 - offsetY;
                        leftOrRight = 0;
                    }
                    else
                    {
                        angleRight = Math.Atan2(lrFiber.Location[1], lrFiber.Location[0]) * 180 / Math.PI;
                        fiberRight[0] = lrFiber.Location[2] - _frame.iWidth / 2 - offsetX;
                        fiberRight[1] = lrFiber.Location[3] - _frame.iHeight / 2 - offsetY;
                        cutAngleRight = lrFiber.CleavingAngle;
                        diameterRight = lrFiber.Diameter;
                        endFaceRight[0] = lrFiber.Endface[0] - _frame.iWidth / 2 - offsetX;
                        endFaceRight[1] = lrFiber.Endface[1] - _frame.iHeight / 2 - offsetY;
                        endFaceRight[2] = lrFiber.Endface[2] - _frame.iWidth / 2 - offsetX;
                        endFaceRight[3] = lrFiber.Endface[3] - _frame.iHeight / 2 - offsetY;
                        leftOrRight = 1;
                    }
                }
                else if (fCount == 2)//如果检测到的是两光纤，分左右存储
                {
                    DllInvoke.FIBREINFO lFiber = new DllInvoke.FIBREINFO();
                    DllInvoke.FIBREINFO rFiber = new DllInvoke.FIBREINFO();
                    // As in the single-fibre branch, this result overwrites the count from
                    // Partition.
                    fCount = fp.Location();
                    DllInvoke.FIBREINFO fiber0 = fp.GetResult(0);
                    DllInvoke.FIBREINFO fiber1 = fp.GetResult(1);
                    // Only fiber0's Direction is tested; fiber1 takes the other side without a
                    // check.
                    if (fiber0.Direction == 1)
                    {
                        lFiber = fiber0;
                        rFiber = fiber1;
                    }
                    else
                    {
                        lFiber = fiber1;
                        rFiber = fiber0;
                    }
                    angleLeft = Math.Atan2(lFiber.Location[1], lFiber.Location[0]) * 180 / Math.PI;
                    fiberLeft[0] = lFiber.Location[2] - _frame.iWidth / 2 - offsetX;
                    fiberLeft[1] = lFiber.Location[3] - _frame.iHeight / 2 - offsetY;
                    cutAngleLeft = lFiber.CleavingAngle;
                    diameterLeft = lFiber.Diameter;
                    endFaceLeft[0] = lFiber.Endface[0] - _frame.iWidth / 2 - offsetX;
                    endFaceLeft[1] = lFiber.Endface[1] - _frame.iHeight / 2 - offsetY;
                    endFaceLeft[2] = lFiber.Endface[2] - _frame.iWidth / 2 - offsetX;
                    endFaceLeft[3] = lFiber.Endface[3] - _frame.iHeight / 2 - offsetY;
                    angleRight = Math.Atan2(rFiber.Location[1], rFiber.Location[0]) * 180 / Math.PI;
                    fiberRight[0] = rFiber.Location[2] - _frame.iWidth / 2 - offsetX;
                    fiberRight[1] = rFiber.Location[3] - _frame.iHeight / 2 - offsetY;
                    cutAngleRight = rFiber.CleavingAngle;
                    diameterRight = rFiber.Diameter;
                    endFaceRight[0] = rFiber.Endface[0] - _frame.iWidth / 2 - offsetX;
                    endFaceRight[1] = rFiber.Endface[1] - _frame.iHeight / 2 - offsetY;
                    endFaceRight[2] = rFiber.Endface[2] - _frame.iWidth / 2 - offsetX;
                    endFaceRight[3] = rFiber.Endface[3] - _frame.iHeight / 2 - offsetY;
                }
            }

            Invalidate();
        }
    }
}
