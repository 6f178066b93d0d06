// Stand-in for the DVP industrial camera SDK (namespace DVPCameraType) used by CameraCreate,
// CameraCreateControl, CameraPreview and CameraSetForm. A camera is an image file: the folder
// named by the environment variable DVP_FRAMES holds one image per camera, enumerated in file-name
// order. A started camera sends the image as an 8-bit grey frame about ten times a second and
// reads the file again when its last write time changes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DVPCameraType
{
    /// <summary>
    /// dvpRefresh must run before dvpEnum or dvpOpen, because it builds the file list they index.
    /// Each file keeps one Camera record by path, so opening it again gives the same handle until
    /// dvpClose sets that handle to zero. Every call that takes a handle looks the camera up among
    /// the open ones and returns DVP_STATUS_INVALID_HANDLE once it is closed. dvpStart runs a
    /// background thread per camera that copies the grey image into an unmanaged buffer and passes
    /// it to the registered callback. dvpClose waits up to two seconds for that thread, then frees
    /// the buffer and records its address, so dvpDrawPicture refuses to draw from it. Each setting
    /// is range-checked, logged to standard error and stored.
    /// </summary>
    public enum dvpStatus
    {
        DVP_STATUS_OK = 0,
        DVP_STATUS_INVALID_HANDLE = -1,
        DVP_STATUS_PARAMETER_INVALID = -2,
        DVP_STATUS_NOT_FOUND = -3,
        DVP_STATUS_IO_ERROR = -4,
    }

    public enum dvpOpenMode
    {
        OPEN_NORMAL = 0,
    }

    public enum dvpStreamEvent
    {
        STREAM_EVENT_FRAME_THREAD = 0,
    }

    public enum dvpAeOperation
    {
        AE_OP_OFF = 0,
        AE_OP_CONTINUOUS = 2,
    }

    // Same order as CameraSetForm's cbAeMode items.
    public enum dvpAeMode
    {
        AE_MODE_AE_AG = 0,   // 自动曝光&自动增益
        AE_MODE_AG_AE = 1,   // 自动增益&自动曝光
        AE_MODE_AE_ONLY = 2, // 自动曝光
        AE_MODE_AG_ONLY = 3, // 自动增益
    }

    public enum dvpAntiFlick
    {
        ANTIFLICK_DISABLE = 0,
        ANTIFLICK_50HZ = 1,
        ANTIFLICK_60HZ = 2,
    }

    public struct dvpFrame
    {
        public int iWidth;
        public int iHeight;
        public uint uBytes;
    }

    public struct dvpCameraInfo
    {
        public string FriendlyName;
    }

    public static class DVPCamera
    {
        public delegate int dvpStreamCallback(uint handle, dvpStreamEvent _event, IntPtr pContext,
            ref dvpFrame refFrame, IntPtr pBuffer);

        class Camera
        {
            public string Path;
            public string Name;
            public uint Handle;
            public double Exposure = 10000;
            public float AnalogGain = 1.0f;
            public dvpAeOperation AeOperation = dvpAeOperation.AE_OP_OFF;
            public dvpAeMode AeMode = dvpAeMode.AE_MODE_AE_AG;
            public int AeTarget = 128;
            public dvpAntiFlick AntiFlick = dvpAntiFlick.ANTIFLICK_DISABLE;
            public volatile dvpStreamCallback Callback;
            public IntPtr Context;
            // The streaming thread; a thread that finds itself no longer here ends.
            public volatile Thread Thread;
            // The buffer the frames point to. It is valid during the stream callback only: a
            // larger image replaces it and dvpClose frees it.
            public IntPtr Buffer;
            public int BufferSize;
            public dvpFrame Frame;
            public DateTime LastWrite;
            public bool LoadFailed;
        }

        static readonly object sync = new object();
        static readonly List<string> files = new List<string>();
        static readonly Dictionary<string, Camera> cameras = new Dictionary<string, Camera>();
        static readonly Dictionary<uint, Camera> open = new Dictionary<uint, Camera>();
        // Frame buffers freed so far (until the address is handed out again).
        static readonly HashSet<IntPtr> freed = new HashSet<IntPtr>();
        static uint nextHandle = 1;

        static readonly string[] imageExtensions = { ".png", ".bmp", ".jpg", ".jpeg", ".gif", ".tif", ".tiff" };

        public static dvpStatus dvpRefresh(ref uint count)
        {
            lock (sync)
            {
                files.Clear();
                string folder = Environment.GetEnvironmentVariable("DVP_FRAMES");
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                {
                    foreach (string f in Directory.GetFiles(folder))
                    {
                        if (Array.IndexOf(imageExtensions, System.IO.Path.GetExtension(f).ToLowerInvariant()) >= 0)
                        {
                            files.Add(f);
                        }
                    }
                    files.Sort(StringComparer.Ordinal);
                }
                count = (uint)files.Count;
                return dvpStatus.DVP_STATUS_OK;
            }
        }

        public static dvpStatus dvpEnum(uint index, ref dvpCameraInfo info)
        {
            lock (sync)
            {
                if (index >= files.Count)
                {
                    return dvpStatus.DVP_STATUS_PARAMETER_INVALID;
                }
                info.FriendlyName = System.IO.Path.GetFileName(files[(int)index]);
                return dvpStatus.DVP_STATUS_OK;
            }
        }

        public static dvpStatus dvpOpen(uint index, dvpOpenMode mode, ref uint handle)
        {
            lock (sync)
            {
                if (index >= files.Count)
                {
                    return dvpStatus.DVP_STATUS_PARAMETER_INVALID;
                }
                return OpenFile(files[(int)index], ref handle);
            }
        }

        public static dvpStatus dvpOpenByName(string name, dvpOpenMode mode, ref uint handle)
        {
            lock (sync)
            {
                foreach (string f in files)
                {
                    if (System.IO.Path.GetFileName(f) == name)
                    {
                        return OpenFile(f, ref handle);
                    }
                }
                Console.Error.WriteLine("dvp: open {0}: not found", name);
                return dvpStatus.DVP_STATUS_NOT_FOUND;
            }
        }

        // Opening a camera that is already open gives back its handle.
        static dvpStatus OpenFile(string path, ref uint handle)
        {
            Camera cam;
            if (!cameras.TryGetValue(path, out cam))
            {
                cam = new Camera { Path = path, Name = System.IO.Path.GetFileName(path) };
                cameras[path] = cam;
            }
            if (cam.Handle == 0)
            {
                cam.Handle = nextHandle++;
                open[cam.Handle] = cam;
                Console.Error.WriteLine("dvp: {0} open, handle {1}", cam.Name, cam.Handle);
            }
            else
            {
                Console.Error.WriteLine("dvp: {0} already open, handle {1}", cam.Name, cam.Handle);
            }
            handle = cam.Handle;
            return dvpStatus.DVP_STATUS_OK;
        }

        /// <summary>
        /// Sets one value of an open camera when it is valid, and logs it ({0} name, {1} value).
        /// </summary>
        static dvpStatus Set(uint handle, bool valid, Action<Camera> set, string format, object value)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            if (!valid)
            {
                return dvpStatus.DVP_STATUS_PARAMETER_INVALID;
            }
            set(cam);
            Console.Error.WriteLine("dvp: {0} " + format, cam.Name, value);
            return dvpStatus.DVP_STATUS_OK;
        }

        /// <summary>
        /// Reads one value of an open camera.
        /// </summary>
        static dvpStatus Get<T>(uint handle, ref T value, Func<Camera, T> get)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            value = get(cam);
            return dvpStatus.DVP_STATUS_OK;
        }

        static Camera Find(uint handle)
        {
            lock (sync)
            {
                Camera cam;
                open.TryGetValue(handle, out cam);
                return cam;
            }
        }

        public static dvpStatus dvpClose(uint handle)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            StopThread(cam);
            lock (sync)
            {
                open.Remove(handle);
                cam.Handle = 0;
                cam.Callback = null;
                FreeBuffers(cam);
            }
            Console.Error.WriteLine("dvp: {0} closed", cam.Name);
            return dvpStatus.DVP_STATUS_OK;
        }

        public static dvpStatus dvpRegisterStreamCallback(uint handle, dvpStreamCallback proc, dvpStreamEvent _event, IntPtr pContext)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            if (proc == null)
            {
                return dvpStatus.DVP_STATUS_PARAMETER_INVALID;
            }
            cam.Context = pContext;
            cam.Callback = proc;
            Console.Error.WriteLine("dvp: {0} stream callback registered", cam.Name);
            return dvpStatus.DVP_STATUS_OK;
        }

        public static dvpStatus dvpUnregisterStreamCallback(uint handle, dvpStreamCallback proc, dvpStreamEvent _event, IntPtr pContext)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            if (cam.Callback == null || cam.Callback != proc)
            {
                return dvpStatus.DVP_STATUS_PARAMETER_INVALID;
            }
            cam.Callback = null;
            Console.Error.WriteLine("dvp: {0} stream callback unregistered", cam.Name);
            return dvpStatus.DVP_STATUS_OK;
        }

        public static dvpStatus dvpStart(uint handle)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            lock (cam)
            {
                if (cam.Thread != null)
                {
                    return dvpStatus.DVP_STATUS_OK;
                }
                cam.Thread = new Thread(() => Stream(cam)) { IsBackground = true, Name = "dvp " + cam.Name };
                cam.Thread.Start();
            }
            Console.Error.WriteLine("dvp: {0} started", cam.Name);
            return dvpStatus.DVP_STATUS_OK;
        }

        public static dvpStatus dvpStop(uint handle)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            if (StopThread(cam))
            {
                Console.Error.WriteLine("dvp: {0} stopped", cam.Name);
            }
            return dvpStatus.DVP_STATUS_OK;
        }

        public static dvpStatus dvpRestart(uint handle)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            StopThread(cam);
            Console.Error.WriteLine("dvp: {0} restarting", cam.Name);
            return dvpStart(handle);
        }

        static bool StopThread(Camera cam)
        {
            Thread t;
            lock (cam)
            {
                t = cam.Thread;
                if (t == null)
                {
                    return false;
                }
                cam.Thread = null;
            }
            if (t != Thread.CurrentThread)
            {
                t.Join(2000);
            }
            return true;
        }

        static void Stream(Camera cam)
        {
            while (cam.Thread == Thread.CurrentThread)
            {
                Load(cam);
                dvpStreamCallback cb = cam.Callback;
                if (cb != null && cam.Frame.iWidth > 0)
                {
                    dvpFrame frame = cam.Frame;
                    cb(cam.Handle, dvpStreamEvent.STREAM_EVENT_FRAME_THREAD, cam.Context, ref frame, cam.Buffer);
                }
                Thread.Sleep(100);
            }
        }

        // Reads the image file into the camera's grey buffer when its last write time has changed.
        static void Load(Camera cam)
        {
            try
            {
                DateTime lastWrite = File.GetLastWriteTimeUtc(cam.Path);
                if (cam.Frame.iWidth > 0 && lastWrite == cam.LastWrite)
                {
                    return;
                }
                byte[] grey;
                int w, h;
                using (var ms = new MemoryStream(File.ReadAllBytes(cam.Path)))
                using (var src = new Bitmap(ms))
                {
                    w = src.Width;
                    h = src.Height;
                    grey = ToGrey(src);
                }
                lock (sync)
                {
                    if (cam.Handle == 0)
                    {
                        return;
                    }
                    if (cam.BufferSize < grey.Length)
                    {
                        Free(cam.Buffer);
                        cam.Buffer = Marshal.AllocHGlobal(grey.Length);
                        freed.Remove(cam.Buffer);
                        cam.BufferSize = grey.Length;
                    }
                    Marshal.Copy(grey, 0, cam.Buffer, grey.Length);
                    cam.Frame = new dvpFrame { iWidth = w, iHeight = h, uBytes = (uint)grey.Length };
                }
                cam.LastWrite = lastWrite;
                cam.LoadFailed = false;
                Console.Error.WriteLine("dvp: {0} image loaded, {1}x{2}", cam.Name, w, h);
            }
            catch (Exception ex)
            {
                if (!cam.LoadFailed)
                {
                    Console.Error.WriteLine("dvp: {0} image not readable: {1}", cam.Name, ex.Message);
                }
                cam.LoadFailed = true;
            }
        }

        static byte[] ToGrey(Bitmap src)
        {
            int w = src.Width;
            int h = src.Height;
            using (var argb = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(argb))
                {
                    g.DrawImage(src, new Rectangle(0, 0, w, h), 0, 0, w, h, GraphicsUnit.Pixel);
                }
                BitmapData data = argb.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] row = new byte[data.Stride];
                byte[] grey = new byte[w * h];
                for (int y = 0; y < h; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, data.Stride);
                    for (int x = 0; x < w; x++)
                    {
                        int b = row[x * 4];
                        int gr = row[x * 4 + 1];
                        int r = row[x * 4 + 2];
                        grey[y * w + x] = (byte)((r * 299 + gr * 587 + b * 114 + 500) / 1000);
                    }
                }
                argb.UnlockBits(data);
                return grey;
            }
        }

        static void Free(IntPtr p)
        {
            if (p != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(p);
                freed.Add(p);
            }
        }

        static void FreeBuffers(Camera cam)
        {
            Free(cam.Buffer);
            cam.Buffer = IntPtr.Zero;
            cam.BufferSize = 0;
            cam.Frame = new dvpFrame();
            cam.LastWrite = DateTime.MinValue;
        }

        // Paints the frame scaled to the client area of the control whose handle is given. A frame
        // whose buffer this stand-in has freed is not painted.
        public static dvpStatus dvpDrawPicture(ref dvpFrame frame, IntPtr pBuffer, IntPtr hwnd, IntPtr sRect, IntPtr dRect)
        {
            if (frame.iWidth <= 0 || frame.iHeight <= 0 || pBuffer == IntPtr.Zero)
            {
                return dvpStatus.DVP_STATUS_PARAMETER_INVALID;
            }
            Control control = Control.FromHandle(hwnd);
            if (control == null)
            {
                return dvpStatus.DVP_STATUS_PARAMETER_INVALID;
            }
            int w = frame.iWidth;
            int h = frame.iHeight;
            using (var bmp = new Bitmap(w, h, PixelFormat.Format8bppIndexed))
            {
                ColorPalette palette = bmp.Palette;
                for (int i = 0; i < 256; i++)
                {
                    palette.Entries[i] = Color.FromArgb(i, i, i);
                }
                bmp.Palette = palette;
                lock (sync)
                {
                    if (freed.Contains(pBuffer))
                    {
                        return dvpStatus.DVP_STATUS_PARAMETER_INVALID;
                    }
                    BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                    byte[] row = new byte[w];
                    for (int y = 0; y < h; y++)
                    {
                        Marshal.Copy(pBuffer + y * w, row, 0, w);
                        Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, w);
                    }
                    bmp.UnlockBits(data);
                }
                using (Graphics g = control.CreateGraphics())
                {
                    g.DrawImage(bmp, control.ClientRectangle);
                }
            }
            return dvpStatus.DVP_STATUS_OK;
        }

        public static dvpStatus dvpGetExposure(uint handle, ref double exposure)
        {
            return Get(handle, ref exposure, cam => cam.Exposure);
        }

        public static dvpStatus dvpSetExposure(uint handle, double exposure)
        {
            // Exposure, like every other setting here, is only stored, logged and written out by
            // dvpSaveConfig, so no frame changes with it, whereas on a real camera it sets the
            // exposure time of the frames.
            return Set(handle, exposure >= 0, cam => cam.Exposure = exposure, "exposure {1} us", exposure);
        }

        public static dvpStatus dvpGetAnalogGain(uint handle, ref float gain)
        {
            return Get(handle, ref gain, cam => cam.AnalogGain);
        }

        public static dvpStatus dvpSetAnalogGain(uint handle, float gain)
        {
            return Set(handle, gain >= 1 && gain <= 8, cam => cam.AnalogGain = gain, "analog gain {1}", gain);
        }

        public static dvpStatus dvpGetAeOperation(uint handle, ref dvpAeOperation operation)
        {
            return Get(handle, ref operation, cam => cam.AeOperation);
        }

        public static dvpStatus dvpSetAeOperation(uint handle, dvpAeOperation operation)
        {
            return Set(handle, Enum.IsDefined(typeof(dvpAeOperation), operation), cam => cam.AeOperation = operation, "AE operation {1}", operation);
        }

        public static dvpStatus dvpGetAeMode(uint handle, ref dvpAeMode mode)
        {
            return Get(handle, ref mode, cam => cam.AeMode);
        }

        public static dvpStatus dvpSetAeMode(uint handle, dvpAeMode mode)
        {
            return Set(handle, Enum.IsDefined(typeof(dvpAeMode), mode), cam => cam.AeMode = mode, "AE mode {1}", mode);
        }

        public static dvpStatus dvpGetAeTarget(uint handle, ref int target)
        {
            return Get(handle, ref target, cam => cam.AeTarget);
        }

        public static dvpStatus dvpSetAeTarget(uint handle, int target)
        {
            return Set(handle, target >= 0 && target <= 255, cam => cam.AeTarget = target, "AE target {1}", target);
        }

        public static dvpStatus dvpGetAntiFlick(uint handle, ref dvpAntiFlick antiFlick)
        {
            return Get(handle, ref antiFlick, cam => cam.AntiFlick);
        }

        public static dvpStatus dvpSetAntiFlick(uint handle, dvpAntiFlick antiFlick)
        {
            return Set(handle, Enum.IsDefined(typeof(dvpAntiFlick), antiFlick), cam => cam.AntiFlick = antiFlick, "anti-flicker {1}", antiFlick);
        }

        // The settings as "key=value" lines.
        public static dvpStatus dvpSaveConfig(uint handle, string path)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            CultureInfo ci = CultureInfo.InvariantCulture;
            try
            {
                File.WriteAllLines(path, new[]
                {
                    "Exposure=" + cam.Exposure.ToString(ci),
                    "AnalogGain=" + cam.AnalogGain.ToString(ci),
                    "AeOperation=" + cam.AeOperation,
                    "AeMode=" + cam.AeMode,
                    "AeTarget=" + cam.AeTarget.ToString(ci),
                    "AntiFlick=" + cam.AntiFlick,
                });
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dvp: {0} config not saved to {1}: {2}", cam.Name, path, ex.Message);
                return dvpStatus.DVP_STATUS_IO_ERROR;
            }
            Console.Error.WriteLine("dvp: {0} config saved to {1}", cam.Name, path);
            return dvpStatus.DVP_STATUS_OK;
        }

        public static dvpStatus dvpLoadConfig(uint handle, string path)
        {
            Camera cam = Find(handle);
            if (cam == null)
            {
                return dvpStatus.DVP_STATUS_INVALID_HANDLE;
            }
            CultureInfo ci = CultureInfo.InvariantCulture;
            try
            {
                var values = new Dictionary<string, string>();
                foreach (string line in File.ReadAllLines(path))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                    {
                        values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                    }
                }
                double exposure = double.Parse(values["Exposure"], ci);
                float gain = float.Parse(values["AnalogGain"], ci);
                var operation = (dvpAeOperation)Enum.Parse(typeof(dvpAeOperation), values["AeOperation"]);
                var mode = (dvpAeMode)Enum.Parse(typeof(dvpAeMode), values["AeMode"]);
                int target = int.Parse(values["AeTarget"], ci);
                var antiFlick = (dvpAntiFlick)Enum.Parse(typeof(dvpAntiFlick), values["AntiFlick"]);
                cam.Exposure = exposure;
                cam.AnalogGain = gain;
                cam.AeOperation = operation;
                cam.AeMode = mode;
                cam.AeTarget = target;
                cam.AntiFlick = antiFlick;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dvp: {0} config not loaded from {1}: {2}", cam.Name, path, ex.Message);
                return dvpStatus.DVP_STATUS_IO_ERROR;
            }
            Console.Error.WriteLine("dvp: {0} config loaded from {1}", cam.Name, path);
            return dvpStatus.DVP_STATUS_OK;
        }
    }
}
