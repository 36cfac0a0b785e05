/*
 * Describes the NRF54LM20 firmware-file type. Boot and normal mode share vendor 3554 and product
 * f516, and are told apart by collection col07 in boot and col05 in normal. The constructor splits
 * an upgrade image out of the source bytes when they start with an upgrade header. SetFileType
 * fills the endpoint pairs for Mouse and Dongle and none for Keyboard.
 */
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_NRF54LM20 : DeviceFile
    {
        public DeviceFile_NRF54LM20(string _icName, string fileNameWithoutExtension, byte[] sourceFile) : base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_01&col07";
            BootOutputEndPoint = "&mi_01&col07";
            NormalInputEndPoint = "&mi_01&col05";
            NormalOutputEndPoint = "&mi_01&col05";

            UpgradeFileHeader upgradeFileHeader;
            // Only a true result triggers the split. The parsed header is discarded, and on false
            // upgradeFile stays as the base set it. The second argument is 1, matching the
            // NRF54L15 file.
            if (DeviceFile.GetUpgradeFileHeader(sourceFile, out upgradeFileHeader))
            {
                upgradeFile = UsbUpgradeFile.SplitFromUpgradeFile(sourceFile, 1);
            }
        }
        public override string[] GetFileFilter()
        {
            return new string[] { "nrf54lm20" };
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            bootEndPoints.Clear();
            normalEndPoints.Clear();
            // The same product id serves both modes, so the col07 and col05 suffixes alone
            // separate boot from normal.
            bootVid = "3554"; bootPid = "f516"; normalVid = "3554"; normalPid = "f516";
            switch (fileType)
            {
                // Keyboard sets only FileType. Both endpoint lists stay empty.
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    break;
                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    // Mouse and Dongle add the same boot and normal pairs.
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f516&mi_01&col07", "vid_3554&pid_f516&mi_01&col07" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f516&mi_01&col05", "vid_3554&pid_f516&mi_01&col05" });
                    break;
                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f516&mi_01&col07", "vid_3554&pid_f516&mi_01&col07" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f516&mi_01&col05", "vid_3554&pid_f516&mi_01&col05" });
                    break;
            }
        }
    }
}
