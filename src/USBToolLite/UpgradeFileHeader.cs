using System;

namespace USBToolLite
{
    /// <summary>
    /// The header of a combined image: the chip name from 0x21, part one's length at 16 and part
    /// two's at 20. Valid when the name is set and both parts, from byte 256 on, lie inside the file.
    /// </summary>
    public class UpgradeFileHeader
    {
        public bool Valid;

        public UpgradeFileHeader(byte[] fileBytes)
        {
            if (new UpgradeFilesSplitter("").GetIcName(fileBytes) != "")
            {
                long firstLength = BitConverter.ToInt32(fileBytes, 16);
                long secondLength = BitConverter.ToInt32(fileBytes, 20);
                Valid = firstLength >= 0 && secondLength >= 0 && 256 + firstLength + secondLength <= fileBytes.Length;
            }
        }
    }
}
