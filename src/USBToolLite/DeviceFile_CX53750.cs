/*
 * Describes the CX53750 firmware-file type. The constructor sets the endpoint suffixes, and
 * GetFileFilter names the file kind. SetFileType sets ids f80e for boot and f80f for normal, then
 * fills the endpoint lists. Every product type gets the same boot pair. Only Dongle adds a
 * normal-mode pair.
 */
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_CX53750 : DeviceFile
    {
        public DeviceFile_CX53750(string _icName, string fileNameWithoutExtension, byte[] sourceFile) : base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_01&col01";
            BootOutputEndPoint = "&mi_01&col02";
            NormalInputEndPoint = "&mi_01&col05";
            NormalOutputEndPoint = "&mi_01&col05";
        }
        public override string[] GetFileFilter()
        {
            return new string[] { "cx53750" };
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            // Both lists are emptied first so each call rebuilds them. A type other than the three
            // listed leaves them empty and leaves FileType unchanged.
            bootEndPoints.Clear();
            normalEndPoints.Clear();
            bootVid = "3554"; bootPid = "f80e"; normalVid = "3554"; normalPid = "f80f";
            switch (fileType)
            {
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    // Every boot path here uses f80e, the same product id stored in bootPid.
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f80e&mi_01&col01", "vid_3554&pid_f80e&mi_01&col02" });
                    break;
                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f80e&mi_01&col01", "vid_3554&pid_f80e&mi_01&col02" });
                    break;
                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_3554&pid_f80e&mi_01&col01", "vid_3554&pid_f80e&mi_01&col02" });
                    // The dongle's normal pair uses f80f, matching normalPid, with col05 for both
                    // input and output.
                    normalEndPoints.Add(new string[] { "vid_3554&pid_f80f&mi_01&col05", "vid_3554&pid_f80f&mi_01&col05" });
                    break;
            }
        }
    }
}
