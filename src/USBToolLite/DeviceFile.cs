using System.Collections.Generic;
using WindControls;

namespace USBToolLite
{
    /// <summary>
    /// A chip's device: boot and normal VID/PID, HID endpoints per file type, and its upgrade part.
    /// </summary>
    public abstract class DeviceFile
    {
        public string icName;
        public string fileNameWithoutExtension;
        public byte[] upgradeFile;
        public CXFILE_TYPE FileType;

        public string BootInputEndPoint;
        public string BootOutputEndPoint;
        public string NormalInputEndPoint;
        public string NormalOutputEndPoint;
        public string FeatureEndPoint;
        public string[] NormalEndPoint;
        public int featureInterfaceId = 1;

        public string bootVid;
        public string bootPid;
        public string normalVid;
        public string normalPid;
        public List<string[]> bootEndPoints = new List<string[]>();
        public List<string[]> normalEndPoints = new List<string[]>();

        public DeviceFile(string _icName, string fileNameWithoutExtension, byte[] sourceFile)
        {
            icName = _icName;
            this.fileNameWithoutExtension = fileNameWithoutExtension;
            upgradeFile = sourceFile;
        }

        public abstract string[] GetFileFilter();

        public abstract void SetFileType(CXFILE_TYPE fileType);

        public virtual void SetNormalVidPid(string vid, string pid)
        {
            if (vid.Length == 4 && pid.Length == 4)
            {
                normalVid = vid.ToLower(); normalPid = pid.ToLower();
                string vidPid = "vid_" + normalVid + "&pid_" + normalPid;
                FeatureEndPoint = vidPid + "&mi_0" + featureInterfaceId.ToString();
                normalEndPoints.Clear();
                normalEndPoints.Add(new string[] { vidPid + NormalInputEndPoint, vidPid + NormalOutputEndPoint });
                SetNormalEndPoint(normalEndPoints[0][0], normalEndPoints[0][1]);
            }
        }

        public void SetNormalEndPoint(string inputEndPoint, string outputEndPoint)
        {
            NormalEndPoint = new string[] { inputEndPoint, outputEndPoint };
        }

        /// <summary>
        /// Reads the version of the first device found on normalEndPoints; throws when none is found.
        /// </summary>
        public virtual ushort GetUsbVersion()
        {
            DriverLib.HIDD_ATTRIBUTES attribute;
            DriverLib.UsbFinder.GetUsbDeviceAttribute(UpgradeManager.FindHidDevicesEndPoint(normalEndPoints)[0][0], out attribute);
            return attribute.VersionNumber;
        }

        public static bool GetUpgradeFileHeader(byte[] sourceFile, out UpgradeFileHeader header)
        {
            header = new UpgradeFileHeader(sourceFile);
            return header.Valid;
        }
    }
}
