/*
 * Buffers log lines in memory and writes them to a numbered text file in a FileLog folder. Add
 * takes text as one line, or bytes as hex dump lines. SaveFile writes the buffer as UTF-8 under
 * the application base directory, replacing any earlier file with that index. It then empties the
 * buffer, so each file holds only the lines added since the previous save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace USBToolLite.Log
{
    // 写文件
    public class FileOutput
    {
        List<string> fileList = new List<string>();
        public void Add(byte[] bytes)
        {
            fileList.AddRange(ToHexString(bytes));
        }

        public void Add(string text)
        {
            fileList.Add(text);
        }

        private string GetFileName(int index)
        {
            string filePath = Assembly.GetExecutingAssembly().Location;
            string directoryPath = Path.GetDirectoryName(filePath) + "\\" + "FileLog\\";
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
            return directoryPath + "brasalor-upgrade-download-32k-" + index.ToString("X2") + ".txt";
        }

        public void SaveFile(int fileIndex)
        {
            string dirPath = AppDomain.CurrentDomain.BaseDirectory + "FileLog";
            // The index is written as at least two uppercase hex digits, so index 10 gives
            // -0A.txt.
            string path = dirPath + "\\brasalor-upgrade-download-32k-" + fileIndex.ToString("X2") + ".txt";

            if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            using (StreamWriter w = new StreamWriter(path, false, Encoding.UTF8))
            {
                for (int i = 0; i < fileList.Count; i++)
                    w.WriteLine(fileList[i]);
            }
            fileList.Clear();
        }

        /// <summary>
        /// Writes two hex digits and a space per byte, 16 bytes per line, with any shorter
        /// remainder as a last line. For example, 20 bytes give one 16-byte line and one 4-byte
        /// line; an empty array gives no lines.
        /// </summary>
        public List<string> ToHexString(byte[] bytes, bool uppercase = true)
        {
            List<string> strList = new List<string>();
            string format = uppercase ? "X2" : "x2";
            int i = 0;
            string hexString = "";
            foreach (var item in bytes)
            {
                hexString += item.ToString(format) + " ";
                if (++i % 16 == 0)
                {
                    strList.Add(hexString);
                    hexString = "";
                }
            }
            if (hexString != "")
            {
                strList.Add(hexString);
            }
            return strList;
        }
    }
}
