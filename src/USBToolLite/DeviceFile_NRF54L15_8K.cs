/*
 * Describes the NRF54L15 firmware-file type. Its filter is "nrf54l15" even though the class name
 * carries an 8K suffix. Boot and normal mode share vendor 3554 and product f540 and differ only in
 * collection: col07 in boot, col05 in normal. When the source bytes carry an upgrade header, the
 * constructor also splits an upgrade image out of them.
 */
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_NRF54L15_8K : DeviceFile
    {
        public DeviceFile_NRF54L15_8K(string _icName, string fileNameWithoutExtension, byte[] sourceFile) : base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_01&col07";
            BootOutputEndPoint = "&mi_01&col07";
            NormalInputEndPoint = "&mi_01&col05";
            NormalOutputEndPoint = "&mi_01&col05";

            UpgradeFileHeader upgradeFileHeader;
            // Only the true/false result matters, and the header itself is unused. On false,
            // upgradeFile keeps the base constructor's value. The second argument is 1 here, as in
            // the NRF54LM20 file.
            if (DeviceFile.GetUpgradeFileHeader(sourceFile, out upgradeFileHeader))
            {
                upgradeFile = UsbUpgradeFile.SplitFromUpgradeFile(sourceFile, 1);
            }
        }
        public override string[] GetFileFilter()
        {
            return new string[] { "nrf54l15" };
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            bootEndPoints.Clear();
            normalEndPoints.Clear();
            // Boot and normal ids are identical, so the mode is told apart only by the col07 or
            // col05 suffix.
            bootVid = "3554"; bootPid = "f540"; normalVid = "3554"; normalPid = "f540";
            switch (fileType)
            {
                // Keyboard adds no endpoints, leaving both lists empty.
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    break;
                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    // Mouse and Dongle receive identical boot and normal pairs.
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f540&mi_01&col07", "vid_3554&pid_f540&mi_01&col07" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f540&mi_01&col05", "vid_3554&pid_f540&mi_01&col05" });
                    break;
                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f540&mi_01&col07", "vid_3554&pid_f540&mi_01&col07" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f540&mi_01&col05", "vid_3554&pid_f540&mi_01&col05" });
                    break;
            }
        }
    }
}
