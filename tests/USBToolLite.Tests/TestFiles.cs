using System;
using System.IO;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace USBToolLite.Tests
{
    static class TestFiles
    {
        /// <summary>
        /// A combined image for chip name: a 256-byte header, then a part of 16 bytes of 1 and a part
        /// of 32 bytes of 2. secondLength may claim more than the file holds.
        /// </summary>
        public static byte[] Combined(string name, int secondLength = 32)
        {
            byte[] file = new byte[256 + 16 + 32];
            BitConverter.GetBytes(16).CopyTo(file, 16);
            BitConverter.GetBytes(secondLength).CopyTo(file, 20);
            Encoding.ASCII.GetBytes(name).CopyTo(file, 0x21);
            for (int i = 256; i < file.Length; i++)
            {
                file[i] = (byte)(i < 256 + 16 ? 1 : 2);
            }
            return file;
        }

        /// <summary>
        /// Lists these devices ("path version" lines) for the DriverLib stand-in.
        /// </summary>
        public static void UseDevices(params string[] devices)
        {
            string listFile = Path.GetTempFileName();
            File.WriteAllLines(listFile, devices);
            Environment.SetEnvironmentVariable("HID_DEVICES", listFile);
        }
    }
}
