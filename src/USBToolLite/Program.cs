/*
 * Checks a firmware file against the upgrade descriptions from the command line. Main names the
 * chip from the file name and stops with exit code 1 when none is found. Otherwise it builds every
 * description from the same name and bytes and reports only those whose file filters occur in the
 * lowercased name. For each one it sets the file type, prints the upgrade part size and probes the
 * boot and normal endpoints. It reads the version only when a normal endpoint answered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using USBToolLite.Log;
using USBUpdateLite;
using WindControls;

namespace USBToolLite
{
    /// <summary>
    /// Stages of an upgrade, numbered from 0 in this order.
    /// </summary>
    public enum UpgradeStatus
    {
        US_START = 0,
        US_Upgrading,
        US_SUCCESS,
        US_FAIL
    }

    public class Program
    {
        /// <summary>
        /// USBToolLite.exe &lt;firmware file&gt; [Keyboard|Mouse|Dongle]: names the file's chip and writes,
        /// for each description that takes the file, its upgrade part, its endpoints and the devices
        /// found on them, and the version of its normal device.
        /// </summary>
        public static int Main(string[] args)
        {
            // The second argument is parsed ignoring case, and a name that is not a CXFILE_TYPE
            // member makes Enum.Parse throw. Without a second argument the type defaults to
            // Dongle.
            CXFILE_TYPE fileType = args.Length > 1 ? (CXFILE_TYPE)Enum.Parse(typeof(CXFILE_TYPE), args[1], true) : CXFILE_TYPE.Dongle;
            string icName = new ICNameManager().FindIcName(args[0]);
            if (icName == "")
            {
                Console.WriteLine("No chip is named in " + args[0]);
                return 1;
            }
            Console.WriteLine("Chip: " + icName);

            byte[] sourceFile = File.ReadAllBytes(args[0]);
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(args[0]);
            DeviceFile[] deviceFiles = {
                new DeviceFile_CX52650Audio(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_CX52660N4(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_CX52760(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_CX52760M(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_CX53750(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_NRF54H20(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_NRF54L15_8K(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_NRF54LM20(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_SWM221(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_SWM221EFlash(icName, fileNameWithoutExtension, sourceFile),
                new DeviceFile_CX364(icName, fileNameWithoutExtension, sourceFile)
            };
            foreach (DeviceFile deviceFile in deviceFiles)
            {
                // Several descriptions can match one file, and each matching one is reported in
                // turn. Exit code 0 is returned even when none matches.
                if (Array.Exists(deviceFile.GetFileFilter(), filter => fileNameWithoutExtension.ToLower().Contains(filter)))
                {
                    deviceFile.SetFileType(fileType);
                    Console.WriteLine(deviceFile.GetType().Name + ": upgrade part of " + deviceFile.upgradeFile.Length + " bytes");
                    WriteEndPoints("boot", deviceFile.bootEndPoints);
                    if (WriteEndPoints("normal", deviceFile.normalEndPoints))
                    {
                        Console.WriteLine("  version " + deviceFile.GetUsbVersion().ToString("X4"));
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes each pair with the device paths found on it; true when any was found.
        /// </summary>
        private static bool WriteEndPoints(string mode, List<string[]> endPoints)
        {
            bool found = false;
            foreach (string[] endPoint in endPoints)
            {
                // Each pair is searched alone so the printout ties a found device to its own pair,
                // and only the first result is shown. Each pair needs at least two entries, since
                // both are printed.
                List<string[]> finded = UpgradeManager.FindHidDevicesEndPoint(new List<string[]> { endPoint });
                Console.WriteLine("  " + mode + " " + endPoint[0] + " " + endPoint[1] + ": " + (finded.Count > 0 ? finded[0][0] + " " + finded[0][1] : "not found"));
                found |= finded.Count > 0;
            }
            return found;
        }
    }
}
