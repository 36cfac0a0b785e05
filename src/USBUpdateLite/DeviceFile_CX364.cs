/*
 * Describes the CX364 firmware-file type, built in the USBUpdateLite namespace on the USBToolLite
 * DeviceFile base. Its boot suffix "&col01" has no interface part, so boot paths read
 * "vid_3554&pid_f40e&col01". Normal paths use interface 1, collection col05 and product f516. The
 * constructor also splits an upgrade image from the source bytes when an upgrade header is found.
 */
using WindControls;
using USBToolLite;

namespace USBUpdateLite
{
    public class DeviceFile_CX364 : DeviceFile
    {
        public DeviceFile_CX364(string _icName, string fileNameWithoutExtension, byte[] sourceFile) : base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&col01";
            BootOutputEndPoint = "&col01";
            NormalInputEndPoint = "&mi_01&col05";
            NormalOutputEndPoint = "&mi_01&col05";

            UpgradeFileHeader upgradeFileHeader;
            // The header is parsed only for the true/false result. On false, upgradeFile keeps its
            // base value. The split passes 0 as the second argument, like the NRF54H20 file.
            if (DeviceFile.GetUpgradeFileHeader(sourceFile, out upgradeFileHeader))
            {
                upgradeFile = UsbUpgradeFile.SplitFromUpgradeFile(sourceFile, 0);
            }
        }
        public override string[] GetFileFilter()
        {
            return new string[] { "cx364" };
        }
        public override void SetFileType(CXFILE_TYPE fileType)
        {
            bootEndPoints.Clear();
            normalEndPoints.Clear();
            // Boot mode uses product f40e and normal mode f516, under the same vendor.
            bootVid = "3554"; bootPid = "f40e"; normalVid = "3554"; normalPid = "f516";
            switch (fileType)
            {
                // Keyboard adds no endpoint pairs, so both lists stay empty.
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    break;
                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    // Mouse and Dongle add identical pairs, each repeating one path for input and
                    // output.
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f40e&col01", "vid_3554&pid_f40e&col01" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f516&mi_01&col05", "vid_3554&pid_f516&mi_01&col05" });
                    break;
                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f40e&col01", "vid_3554&pid_f40e&col01" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f516&mi_01&col05", "vid_3554&pid_f516&mi_01&col05" });
                    break;
            }
        }
    }
}
