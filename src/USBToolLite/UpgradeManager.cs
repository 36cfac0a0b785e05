using System.Collections.Generic;

namespace USBToolLite
{
    public class UpgradeManager
    {
        /// <summary>
        /// For each {input, output} pair of path fragments, such as "vid_2fe3&pid_0007&mi_01", adds
        /// the connected device paths that hold them, case ignored. Pairs with no device are left out.
        /// </summary>
        public static List<string[]> FindHidDevicesEndPoint(List<string[]> endPoints)
        {
            List<string[]> finded = new List<string[]>();
            List<string> devicePaths = DriverLib.UsbFinder.GetHidDevicePaths();
            foreach (string[] endPoint in endPoints)
            {
                string inputPath = devicePaths.Find(path => path.ToLower().Contains(endPoint[0].ToLower()));
                string outputPath = devicePaths.Find(path => path.ToLower().Contains(endPoint[1].ToLower()));
                if (inputPath != null && outputPath != null)
                {
                    finded.Add(new string[] { inputPath, outputPath });
                }
            }
            return finded;
        }
    }
}
