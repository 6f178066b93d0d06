/*
 * Provides static helpers for finding and opening cameras. EnumCamera refreshes the SDK device
 * list and collects the friendly names of the entries that enumerate successfully. Create
 * refreshes the list again and opens a camera by one of those names, wrapping the handle in a
 * CameraCreate.
 */
using DVPCameraType;
using System.Collections.Generic;

namespace 四光束熔接系统
{
    internal class CameraCreateControl
    {
        public static List<string> EnumCamera()
        {
            var friendlyNames = new List<string>();
            // One struct is reused for every index; each successful dvpEnum overwrites it before
            // FriendlyName is read.
            dvpCameraInfo cameraInfo = new dvpCameraInfo();
            uint count = 0;
            DVPCameraType.DVPCamera.dvpRefresh(ref count);
            // Entries whose status is not OK are skipped, so a name's position in the list can
            // differ from the SDK index that Open takes.
            for (uint i = 0; i < count; i++)
            {
                var status = DVPCameraType.DVPCamera.dvpEnum(i, ref cameraInfo);
                if (status == dvpStatus.DVP_STATUS_OK)
                {
                    friendlyNames.Add(cameraInfo.FriendlyName);
                }
            }
            return friendlyNames;
        }
        public static CameraCreate Create(string cameraName)
        {
            var cameraHandle = new uint();
            uint count = 0;
            DVPCameraType.DVPCamera.dvpRefresh(ref count);
            var status = DVPCameraType.DVPCamera.dvpOpenByName(cameraName, dvpOpenMode.OPEN_NORMAL, ref cameraHandle);
            if (status == dvpStatus.DVP_STATUS_OK)
            {
                return new CameraCreate(cameraHandle)
                {
                    CameraName = cameraName
                };
            }
            // Any status other than OK gives null, so callers must check the result.
            return null;
        }
    }
}
