/*
 * Describes one audio chip's firmware-file type for the upgrade tool. The constructor sets the
 * endpoint suffixes for boot mode (interface 1) and normal mode (interface 2). GetFileFilter gives
 * the file kind. SetFileType fills the vendor and product ids and the boot and normal endpoint
 * lists for the chosen product type.
 */
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_CX52650Audio : DeviceFile
    {
        public DeviceFile_CX52650Audio(string _icName, string fileNameWithoutExtension, byte[] sourceFile) : base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_01&col01";
            BootOutputEndPoint = "&mi_01&col02";
            NormalInputEndPoint = "&mi_02&col07";
            NormalOutputEndPoint = "&mi_02&col06";

            // Interface 2 is the same interface that the normal-mode endpoint paths below use
            // (mi_02).
            featureInterfaceId = 2;
        }
        public override string[] GetFileFilter()
        {
            return new string[] { "cx52650audio" };
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            // Both lists are cleared first, so repeated calls replace the lists rather than append
            // to them. An enum value outside the three cases leaves both lists empty and leaves
            // FileType unchanged.
            bootEndPoints.Clear();
            normalEndPoints.Clear();
            bootVid = "3554"; bootPid = "f405"; normalVid = "3554"; normalPid = "f512";
            switch (fileType)
            {
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    // Keyboard and Mouse fill only the boot list. Only Dongle gets a normal-mode
                    // input/output pair.
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f405&mi_01&col01", "vid_3554&pid_f405&mi_01&col02" });
                    break;
                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f405&mi_01&col01", "vid_3554&pid_f405&mi_01&col02" });
                    break;
                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f405&mi_01&col01", "vid_3554&pid_f405&mi_01&col02" });
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f512&mi_02&col07", "vid_3554&pid_f512&mi_02&col06" });
                    break;
            }
        }
    }
}
