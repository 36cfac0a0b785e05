/*
 * Sets up an SWM221 device image. The constructor fixes the endpoint suffix for boot and normal
 * modes and, when the header check on the supplied bytes succeeds, builds upgradeFile from those
 * bytes starting at offset 0. SetFileType is then what fills in the USB VID/PID values and the
 * hardware-id endpoint pairs for the chosen product type.
 */
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_SWM221 : DeviceFile
    {
        public DeviceFile_SWM221(string _icName, string fileNameWithoutExtension, byte[] sourceFile) :base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_01&col09";
            BootOutputEndPoint = "&mi_01&col09";
            NormalInputEndPoint = "&mi_01&col09";
            NormalOutputEndPoint = "&mi_01&col09";

            UpgradeFileHeader header;
            // If the header check fails, upgradeFile is not assigned here.
            if (GetUpgradeFileHeader(sourceFile, out header))
            {
                upgradeFile = UsbUpgradeFile.SplitFromUpgradeFile(sourceFile, 0);
            }
        }

        public override string[] GetFileFilter()
        {
            return new string[] { "swm221"};
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            // Clearing first stops repeated calls from piling up pairs from an earlier type.
            bootEndPoints.Clear();
            normalEndPoints.Clear();

            bootVid = "3554";
            bootPid = "f812";
            normalVid = "3554";
            normalPid = "f516";

            switch (fileType)
            {
                // Keyboard adds no endpoint pairs, so both lists stay empty. A type not listed
                // here leaves FileType unchanged.
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    break;

                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f812&col01", "vid_3554&pid_f812&col01" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f516&mi_01&col09", "vid_3554&pid_f516&mi_01&col09" });
                    break;

                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f812&col01", "vid_3554&pid_f812&col01" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f516&mi_01&col09", "vid_3554&pid_f516&mi_01&col09" });
                    break;
            }
        }
    }
}
