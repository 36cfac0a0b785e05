// Stand-in for DriverLib, the library that asks Windows (SetupAPI and HidD_GetAttributes) for the
// connected HID devices. No machine here has one: the devices are read from the text file named by
// the environment variable HID_DEVICES, one a line, its path then its version in four hex digits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace DriverLib
{
    public struct HIDD_ATTRIBUTES
    {
        public int Size;
        public ushort VendorID;
        public ushort ProductID;
        public ushort VersionNumber;
    }

    public class UsbFinder
    {
        private static List<string[]> GetHidDevices()
        {
            List<string[]> devices = new List<string[]>();
            string listFile = Environment.GetEnvironmentVariable("HID_DEVICES");
            if (!string.IsNullOrEmpty(listFile))
            {
                foreach (string line in File.ReadAllLines(listFile))
                {
                    string[] device = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (device.Length == 2)
                    {
                        devices.Add(device);
                    }
                }
            }
            return devices;
        }

        public static List<string> GetHidDevicePaths()
        {
            return GetHidDevices().ConvertAll(device => device[0]);
        }

        /// <summary>
        /// False when no connected device has that path.
        /// </summary>
        public static bool GetUsbDeviceAttribute(string devicePath, out HIDD_ATTRIBUTES attributes)
        {
            attributes = new HIDD_ATTRIBUTES();
            attributes.Size = Marshal.SizeOf(typeof(HIDD_ATTRIBUTES));
            string[] found = GetHidDevices().Find(device => string.Equals(device[0], devicePath, StringComparison.OrdinalIgnoreCase));
            Match ids = Regex.Match(devicePath, "vid_([0-9a-f]{4})&pid_([0-9a-f]{4})", RegexOptions.IgnoreCase);
            if (found == null || !ids.Success)
            {
                return false;
            }
            attributes.VendorID = Convert.ToUInt16(ids.Groups[1].Value, 16);
            attributes.ProductID = Convert.ToUInt16(ids.Groups[2].Value, 16);
            attributes.VersionNumber = Convert.ToUInt16(found[1], 16);
            return true;
        }
    }
}
