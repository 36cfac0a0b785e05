/*
 * Separates a combined upgrade image into two firmware blobs. Split compares the name stored in
 * the image header with the name given to the constructor. On a match it reads two little-endian
 * lengths from header offsets 16 and 20 and copies the two blobs stored back to back after the
 * 256-byte header. Otherwise it puts the unchanged input into fileList twice.
 */
using System;
using System.Collections.Generic;

namespace USBToolLite
{
    public class UpgradeFilesSplitter
    {
        /// <summary>
        /// After any Split call this holds exactly two entries, first blob then second.
        /// </summary>
        public List<byte[]> fileList = new List<byte[]>();
        string icName = "";
        public UpgradeFilesSplitter(string _icName)
        {
            icName = _icName;
        }

        public string GetIcName(byte[] fileBytes)
        {
            string name = "";
            if (fileBytes != null)
            {
                if (fileBytes.Length > 128)
                {
                    // Collects bytes from offset 0x21 until a zero byte or offset 0x80; for
                    // example 'S','W',0 gives "SW".
                    for (int i = 0x21; i < 0x80; i++)
                    {
                        if (fileBytes[i] == 0x00)
                        {
                            break;
                        }
                        name += (char)fileBytes[i];
                    }
                }
            }
            return name;
        }

        private int GetFileLength(byte[] fileBytes, int startIndex)
        {
            // Reads a little-endian 32-bit value: bytes 00 04 00 00 give 0x400 = 1024.
            return fileBytes[startIndex] | fileBytes[startIndex + 1] << 8 | fileBytes[startIndex + 2] << 16 | fileBytes[startIndex + 3] << 24;
        }

        private byte[] GetSplitFileBytes(byte[] fileBytes, int fileId)
        {
            if (fileId == 0x00)
            {
                int len = GetFileLength(fileBytes, 16);
                byte[] fw1 = new byte[len];
                Array.Copy(fileBytes, 256, fw1, 0, fw1.Length);
                return fw1;
            }
            else if (fileId == 0x01)
            {
                int len = GetFileLength(fileBytes, 20);
                // The second blob starts right after the first; with a first length of 1024 it
                // begins at 256 + 1024 = 1280.
                int start = 256 + GetFileLength(fileBytes, 16);
                byte[] fw2 = new byte[len];
                Array.Copy(fileBytes, start, fw2, 0, fw2.Length);
                return fw2;
            }
            return null;
        }

        public void Split(byte[] fileBytes)
        {
            fileList.Clear();
            if (GetIcName(fileBytes) == icName)
            {
                byte[] file1 = GetSplitFileBytes(fileBytes, 0);
                byte[] file2 = GetSplitFileBytes(fileBytes, 1);

                fileList.Add(file1);
                fileList.Add(file2);
            }
            else
            {
                fileList.Add(fileBytes);
                fileList.Add(fileBytes);
            }
        }
    }
}
