namespace USBToolLite
{
    /// <summary>
    /// One firmware part of a combined upgrade file.
    /// </summary>
    public class UsbUpgradeFile
    {
        /// <summary>
        /// fileId 0 gives the first part and 1 the second.
        /// </summary>
        public static byte[] SplitFromUpgradeFile(byte[] sourceFile, int fileId)
        {
            UpgradeFilesSplitter splitter = new UpgradeFilesSplitter(new UpgradeFilesSplitter("").GetIcName(sourceFile));
            splitter.Split(sourceFile);
            return splitter.fileList[fileId];
        }
    }
}
