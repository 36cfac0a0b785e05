/*
 * Describes the NRF54H20 firmware-file type, where boot and normal mode share one vendor/product
 * id pair and interface 2. The constructor also splits an upgrade image out of the source bytes
 * when they carry an upgrade header. SetNormalVidPid rebuilds the normal and feature endpoint
 * paths from ids the caller supplies. GetUsbVersion finds the connected device through interface 1
 * and returns its HID version number.
 */
using System;
using System.Collections.Generic;
using WindControls;

namespace USBToolLite
{
    public class DeviceFile_NRF54H20 : DeviceFile
    {
        public DeviceFile_NRF54H20(string _icName, string fileNameWithoutExtension, byte[] sourceFile) : base(_icName, fileNameWithoutExtension, sourceFile)
        {
            BootInputEndPoint = "&mi_02";
            BootOutputEndPoint = "&mi_02";
            NormalInputEndPoint = "&mi_02";
            NormalOutputEndPoint = "&mi_02";
            // With value 2, SetNormalVidPid builds the feature path ending in "&mi_02".
            featureInterfaceId = 2;

            UpgradeFileHeader upgradeFileHeader;
            // Only the true/false result is used, and the parsed header is ignored. When the
            // result is false, upgradeFile keeps whatever the base constructor left. The split
            // passes 0 as its second argument, where the nRF54L files pass 1.
            if (DeviceFile.GetUpgradeFileHeader(sourceFile, out upgradeFileHeader))
            {
                upgradeFile = UsbUpgradeFile.SplitFromUpgradeFile(sourceFile, 0);
            }
        }

        public override string[] GetFileFilter()
        {
            return new string[] { "nrf54h20" };
        }

        public override void SetFileType(CXFILE_TYPE fileType)
        {
            bootEndPoints.Clear();
            normalEndPoints.Clear();
            bootVid = "2fe3"; bootPid = "0007"; normalVid = "2fe3"; normalPid = "0007";
            switch (fileType)
            {
                // Keyboard adds no endpoints, so both lists stay empty for that type.
                case CXFILE_TYPE.Keyboard:
                    FileType = CXFILE_TYPE.Keyboard;
                    break;
                case CXFILE_TYPE.Mouse:
                    FileType = CXFILE_TYPE.Mouse;
                    bootEndPoints.Add(new string[] { "vid_2fe3&pid_0007&mi_02", "vid_2fe3&pid_0007&mi_02" });
                    normalEndPoints.Add(new string[] { "vid_2fe3&pid_0007&mi_02", "vid_2fe3&pid_0007&mi_02" });
                    break;
                case CXFILE_TYPE.Dongle:
                    FileType = CXFILE_TYPE.Dongle;
                    bootEndPoints.Add(new string[] { "vid_2fe3&pid_0007&mi_02", "vid_2fe3&pid_0007&mi_02" });
                    normalEndPoints.Add(new string[] { "vid_2fe3&pid_0007&mi_02", "vid_2fe3&pid_0007&mi_02" });
                    break;
            }
        }

        public override void SetNormalVidPid(string vid, string pid)
        {
            // Both ids must be exactly four characters, or nothing changes. A null vid or pid
            // throws NullReferenceException at this check. Example: vid "2FE3" and pid "0007" give
            // input, output and feature paths that are all "vid_2fe3&pid_0007&mi_02".
            if (vid.Length == 4 && pid.Length == 4)
            {
                normalVid = vid.ToLower(); normalPid = pid.ToLower();
                string normalInputEndPoint = "vid_" + normalVid + "&pid_" + normalPid + NormalInputEndPoint;
                string normalOutputEndPoint = "vid_" + normalVid + "&pid_" + normalPid + NormalOutputEndPoint;
                FeatureEndPoint = "vid_" + normalVid + "&pid_" + normalPid + "&mi_0" + featureInterfaceId.ToString();
                // The normal list is replaced by this single pair and handed to SetNormalEndPoint.
                // Any normal pair that SetFileType added is discarded.
                normalEndPoints.Clear();
                normalEndPoints.Add(new string[] { normalInputEndPoint, normalOutputEndPoint });
                SetNormalEndPoint(normalEndPoints[0][0], normalEndPoints[0][1]);
            }
        }

        public override ushort GetUsbVersion()
        {
            // The version is read through interface 1 of the normal-mode ids, not through the
            // mi_02 interface the endpoint lists use.
            string[] endpoints = new string[2] {
                "vid_" + normalVid + "&pid_" + normalPid + "&mi_01",
                "vid_" + normalVid + "&pid_" + normalPid + "&mi_01"
            };

            // The same pair is added twice, and only the first entry of the search result is read.
            var eps = new List<string[]>();
            eps.Add(endpoints);
            eps.Add(endpoints);
            var finded = UpgradeManager.FindHidDevicesEndPoint(eps);

            DriverLib.HIDD_ATTRIBUTES attribute;
            var inputEp = finded[0][0];
            DriverLib.UsbFinder.GetUsbDeviceAttribute(inputEp, out attribute);

            // VersionNumber is the device release number from the Windows HID attributes of the
            // first matched path.
            return attribute.VersionNumber;
        }

    }
}
