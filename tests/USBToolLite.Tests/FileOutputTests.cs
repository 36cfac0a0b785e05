using System;
using System.IO;
using USBToolLite.Log;
using Xunit;

namespace USBToolLite.Tests
{
    public class FileOutputTests
    {
        [Fact]
        public void SaveFileWritesHexLinesOf16AndEmptiesTheBuffer()
        {
            FileOutput output = new FileOutput();
            byte[] bytes = new byte[20];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(i + 0xA0);
            }
            output.Add(bytes);
            output.Add("end");
            output.SaveFile(10);

            // Under the test host the base directory may lack its closing separator, as SaveFile takes it.
            string path = AppDomain.CurrentDomain.BaseDirectory + "FileLog/brasalor-upgrade-download-32k-0A.txt";
            Assert.Equal(new[] { "A0 A1 A2 A3 A4 A5 A6 A7 A8 A9 AA AB AC AD AE AF ", "B0 B1 B2 B3 ", "end" }, File.ReadAllLines(path));
            output.SaveFile(10);
            Assert.Empty(File.ReadAllLines(path));
        }
    }
}
