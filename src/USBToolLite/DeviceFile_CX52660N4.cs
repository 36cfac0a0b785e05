/*
 * Describes the CX52660N4 firmware-file type. The constructor sets the boot and normal endpoint
 * suffixes. GetFileFilter names the file kind. SetFileType picks the vendor and product ids and
 * fills the endpoint lists for a keyboard, mouse or dongle. In normal mode one collection, col05,
 * serves as both input and output.
 */
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_CX52660N4 : DeviceFile
    {
        public DeviceFile_CX52660N4(string _icName, string fileNameWithoutExtension, byte[] sourceFile) : base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_01&col01";
            BootOutputEndPoint = "&mi_01&col02";
            NormalInputEndPoint = "&mi_01&col05";
            NormalOutputEndPoint = "&mi_01&col05";
        }
        public override string[] GetFileFilter()
        {
            return new string[] { "cx52660n4" };
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            // Clearing first makes each call start from empty lists. A type outside the three
            // cases leaves the lists empty and keeps the previous FileType.
            bootEndPoints.Clear();
            normalEndPoints.Clear();
            bootVid = "3554"; bootPid = "f40f"; normalVid = "3554"; normalPid = "fa7c";
            switch (fileType)
            {
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    // Each entry is an input/output pair of device-path fragments. Keyboard and
                    // Mouse add only a boot pair.
                    bootEndPoints.Add(new string[] { "vid_3554&pid_fabc&mi_01&col01", "vid_3554&pid_fabc&mi_01&col02" });
                    break;
                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_fabc&mi_01&col01", "vid_3554&pid_fabc&mi_01&col02" });
                    break;
                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f40f&mi_01&col01", "vid_3554&pid_f40f&mi_01&col02" });
                    // The dongle's normal pair repeats one col05 path for input and output,
                    // matching the constructor's normal suffixes.
                    normalEndPoints.Add(new string[] { "vid_3554&pid_fa7c&mi_01&col05", "vid_3554&pid_fa7c&mi_01&col05" });
                    break;
            }
        }
    }
}
