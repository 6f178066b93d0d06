/*
 * Wraps one opened camera handle from the DVP SDK. The constructor registers a frame callback on
 * the handle. For each frame, the callback raises NewFrame and then CountFrame, passing the frame
 * header and the native buffer pointer. The remaining methods forward to SDK calls on the current
 * handle and ignore the returned status. Open swaps in a newly opened handle and registers the
 * callback again. Close and Dispose unregister the callback and close the handle.
 */
using System;

namespace 四光束熔接系统
{
    /// <summary>
    /// Carries the SDK frame header together with the pointer to the native pixel buffer; a handler
    /// that needs the pixels after it returns must copy them, as CameraPreview does.
    /// </summary>
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(DVPCameraType.dvpFrame frame, IntPtr framedata)
        {
            Frame = frame;
            FrameData = framedata;
        }

        public DVPCameraType.dvpFrame Frame { get; set; }
        public IntPtr FrameData { get; set; }
    }

    public class CameraCreate : IDisposable
    {
        /// <summary>
        /// Set by the constructor and overwritten in place by Open through its ref argument; every
        /// SDK call in this class acts on whichever handle it holds.
        /// </summary>
        private uint cameraHandle;
        public event EventHandler<NewFrameEventArgs> NewFrame;
        /// <summary>
        /// Holding the delegate in a field keeps it reachable while native code may call it. The
        /// same instance is passed to register and unregister, so the two calls match.
        /// </summary>
        private readonly DVPCameraType.DVPCamera.dvpStreamCallback _cameraStreamCallback;
        /// <summary>
        /// Raised after NewFrame for the same frame, with its own event-args object.
        /// </summary>
        public event EventHandler<NewFrameEventArgs> CountFrame;
        public string CameraName { get; internal set; }

        /// <summary>
        /// Expects an already opened handle, as CameraCreateControl.Create supplies, and starts
        /// listening for frames on it at once.
        /// </summary>
        internal CameraCreate(uint handle)
        {
            cameraHandle = handle;
            _cameraStreamCallback = new DVPCameraType.DVPCamera.dvpStreamCallback(_CameraStreamCallback);
            DVPCameraType.DVPCamera.dvpRegisterStreamCallback(cameraHandle, _cameraStreamCallback, DVPCameraType.dvpStreamEvent.STREAM_EVENT_FRAME_THREAD, IntPtr.Zero);
        }

        /// <summary>
        /// Called by the SDK once per frame on its frame thread. Subscribers run synchronously
        /// there, NewFrame before CountFrame, and the method returns 0 after both.
        /// </summary>
        private int _CameraStreamCallback(uint handle, DVPCameraType.dvpStreamEvent _event, IntPtr pContext,
            ref DVPCameraType.dvpFrame refFrame, IntPtr pBuffer)
        {
            NewFrame?.Invoke(this, new NewFrameEventArgs(refFrame, pBuffer));
            CountFrame?.Invoke(this, new NewFrameEventArgs(refFrame, pBuffer));

            return 0;
        }

        /// <summary>
        /// The handle held so far is closed first. Refreshing makes the index refer to the current
        /// device list. The new handle replaces it and the callback is registered again on it.
        /// </summary>
        public void Open(uint index)
        {
            Close();
            uint count = 0;
            // The device count is read into a local and dropped; index is passed to dvpOpen
            // without being compared with it.
            DVPCameraType.DVPCamera.dvpRefresh(ref count);

            DVPCameraType.DVPCamera.dvpOpen(index, DVPCameraType.dvpOpenMode.OPEN_NORMAL, ref cameraHandle);
            DVPCameraType.DVPCamera.dvpRegisterStreamCallback(cameraHandle, _cameraStreamCallback, DVPCameraType.dvpStreamEvent.STREAM_EVENT_FRAME_THREAD, IntPtr.Zero);
        }
        public void Close()
        {
            DVPCameraType.DVPCamera.dvpUnregisterStreamCallback(cameraHandle, _cameraStreamCallback, DVPCameraType.dvpStreamEvent.STREAM_EVENT_FRAME_THREAD, IntPtr.Zero);
            DVPCameraType.DVPCamera.dvpClose(cameraHandle);
        }

        public void Start()
        {
            DVPCameraType.DVPCamera.dvpStart(cameraHandle);
        }

        public void Restart()
        {
            DVPCameraType.DVPCamera.dvpRestart(cameraHandle);
        }

        public void Stop()
        {
            DVPCameraType.DVPCamera.dvpStop(cameraHandle);
        }

        /// <summary>
        /// The int is cast straight to the SDK enum, so callers must pass that enum's numeric
        /// values.
        /// </summary>
        public void OpenCloseAe(int aeOperation)
        {
            DVPCameraType.DVPCamera.dvpSetAeOperation(cameraHandle, (DVPCameraType.dvpAeOperation)aeOperation);
        }
        public DVPCameraType.dvpAeOperation GetAeOperation()
        {
            DVPCameraType.dvpAeOperation aeOperation = new DVPCameraType.dvpAeOperation();
            DVPCameraType.DVPCamera.dvpGetAeOperation(cameraHandle, ref aeOperation);
            return aeOperation;
        }

        public DVPCameraType.dvpAeMode GetAeMode()
        {
            DVPCameraType.dvpAeMode aeMode = new DVPCameraType.dvpAeMode();
            DVPCameraType.DVPCamera.dvpGetAeMode(cameraHandle, ref aeMode);
            return aeMode;
        }
        public void SetAeMode(int mode)
        {
            DVPCameraType.DVPCamera.dvpSetAeMode(cameraHandle, (DVPCameraType.dvpAeMode)mode);
        }

        /// <summary>
        /// If the SDK call does not write the ref argument, the seed value 0 is what gets returned.
        /// </summary>
        public int GetAeTarget()
        {
            var aeTarget = 0;
            DVPCameraType.DVPCamera.dvpGetAeTarget(cameraHandle, ref aeTarget);
            return aeTarget;
        }
        public void SetAeTarget(int aeTarget)
        {
            DVPCameraType.DVPCamera.dvpSetAeTarget(cameraHandle, aeTarget);
        }

        public float GetAnalogGain()
        {
            // Seeded with 1.0f, which is returned unchanged if the call does not write it.
            var analogGain = 1.0f;
            DVPCameraType.DVPCamera.dvpGetAnalogGain(cameraHandle, ref analogGain);
            return analogGain;
        }
        public void SetAnalogGain(float analogGain)
        {
            DVPCameraType.DVPCamera.dvpSetAnalogGain(cameraHandle, analogGain);
        }

        public DVPCameraType.dvpAntiFlick GetAntiFlick()
        {
            DVPCameraType.dvpAntiFlick antiFlick = new DVPCameraType.dvpAntiFlick();
            DVPCameraType.DVPCamera.dvpGetAntiFlick(cameraHandle, ref antiFlick);
            return antiFlick;
        }
        /// <summary>
        /// The int is cast to dvpAntiFlick without a range check.
        /// </summary>
        public void SetAntiFlick(int flick)
        {
            DVPCameraType.DVPCamera.dvpSetAntiFlick(cameraHandle, (DVPCameraType.dvpAntiFlick)flick);
        }

        public double GetExposure()
        {
            double exposure = 0;
            DVPCameraType.DVPCamera.dvpGetExposure(cameraHandle, ref exposure);
            return exposure;
        }
        public void SetExposure(double exposure)
        {
            DVPCameraType.DVPCamera.dvpSetExposure(cameraHandle, exposure);
        }

        /// <summary>
        /// The path goes to the SDK as given; LoadConfig below reads from the same kind of path.
        /// </summary>
        public void SaveConfig(string configPath)
        {
            DVPCameraType.DVPCamera.dvpSaveConfig(cameraHandle, configPath);
        }

        public void LoadConfig(string configPath)
        {
            DVPCameraType.DVPCamera.dvpLoadConfig(cameraHandle, configPath);
        }

        #region IDisposable Support
        /// <summary>
        /// Makes repeated Dispose calls close the handle only once.
        /// </summary>
        private bool disposedValue = false; // 要检测冗余调用

        /// <summary>
        /// The disposing flag is not consulted; both paths run Close.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                Close();
                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
