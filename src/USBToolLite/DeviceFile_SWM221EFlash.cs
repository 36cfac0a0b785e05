/*
 * Sets up an SWM221EFlash device image in the same way as DeviceFile_SWM221; only the file-name
 * filters differ. The constructor sets the endpoint suffix and, once the header check passes,
 * builds upgradeFile from offset 0. SetFileType then fills in the VID/PID values and the endpoint
 * lists.
 */
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_SWM221EFlash : DeviceFile
    {
        public DeviceFile_SWM221EFlash(string _icName, string fileNameWithoutExtension, byte[] sourceFile) :base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_01&col09";
            BootOutputEndPoint = "&mi_01&col09";
            NormalInputEndPoint = "&mi_01&col09";
            NormalOutputEndPoint = "&mi_01&col09";

            UpgradeFileHeader header;
            if (GetUpgradeFileHeader(sourceFile, out header))
            {
                upgradeFile = UsbUpgradeFile.SplitFromUpgradeFile(sourceFile, 0);
            }
        }

        public override string[] GetFileFilter()
        {
            // Both spellings are returned, so either form of the name matches.
            return new string[] { "swm221eflash", "swm221_eflash" };
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            // The lists are emptied on every call, so only the pairs for the latest type remain.
            bootEndPoints.Clear();
            normalEndPoints.Clear();

            bootVid = "3554";
            bootPid = "f812";
            normalVid = "3554";
            normalPid = "f516";

            switch (fileType)
            {
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    break;

                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    // Mouse and Dongle get identical pairs. The boot entry pairs the boot VID/PID
                    // with col01, and the normal entry pairs the normal VID/PID with the
                    // mi_01&col09 suffix.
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
