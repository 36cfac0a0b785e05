/*
 * Describes the CX52760 firmware-file type. The constructor sets the endpoint suffixes, and
 * GetFileFilter names the file kind. SetFileType chooses the vendor and product ids and builds the
 * boot and normal endpoint pairs for keyboard, mouse or dongle. Boot mode uses collections col01
 * and col02. Normal mode uses col05 alone.
 */
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_CX52760 : DeviceFile
    {
        public DeviceFile_CX52760(string _icName, string fileNameWithoutExtension, byte[] sourceFile) : base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_01&col01";
            BootOutputEndPoint = "&mi_01&col02";
            NormalInputEndPoint = "&mi_01&col05";
            NormalOutputEndPoint = "&mi_01&col05";
        }
        public override string[] GetFileFilter()
        {
            return new string[] { "cx52760" };
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            // Both lists start empty on each call. An unmatched type leaves them empty and keeps
            // the earlier FileType.
            bootEndPoints.Clear();
            normalEndPoints.Clear();
            bootVid = "3554"; bootPid = "f812"; normalVid = "3554"; normalPid = "f813";
            switch (fileType)
            {
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    // The keyboard boot pair uses product id f812, while the mouse pair below uses
                    // f40d. The two types therefore search for different boot-mode devices.
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f812&mi_01&col01", "vid_3554&pid_f812&mi_01&col02" });
                    break;
                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f40d&mi_01&col01", "vid_3554&pid_f40d&mi_01&col02" });
                    break;
                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_fabc&mi_01&col01", "vid_3554&pid_fabc&mi_01&col02" });
                    // Only the dongle case adds a normal-mode pair, with col05 used for both
                    // directions.
                    normalEndPoints.Add(new string[] { "vid_3554&pid_fa7c&mi_01&col05", "vid_3554&pid_fa7c&mi_01&col05" });
                    break;
            }
        }
    }
}
