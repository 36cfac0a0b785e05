using System;
using System.IO;
using Xunit;

namespace USBToolLite.Tests
{
    public class ProgramTests
    {
        private static string Run(string[] args, out int exitCode)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                exitCode = Program.Main(args);
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        [Fact]
        public void StartDescribesEachPartOfACombinedFile()
        {
            string fileName = Path.Combine(Path.GetTempPath(), "CX364_nRF54L15_v1.bin");
            File.WriteAllBytes(fileName, TestFiles.Combined("CX364+n54L15_8K"));
            TestFiles.UseDevices(@"\\?\hid#vid_3554&pid_f516&mi_01&col05#7&1&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030} 0102");

            int exitCode;
            string output = Run(new[] { fileName, "Mouse" }, out exitCode);
            Assert.Equal(0, exitCode);
            Assert.Contains("Chip: CX364+n54L15_8K", output);
            Assert.Contains("DeviceFile_CX364: upgrade part of 16 bytes", output);
            Assert.Contains("DeviceFile_NRF54L15_8K: upgrade part of 32 bytes", output);
            Assert.Contains("  boot vid_3554&pid_f40e&col01 vid_3554&pid_f40e&col01: not found", output);
            Assert.Contains("  normal vid_3554&pid_f516&mi_01&col05 vid_3554&pid_f516&mi_01&col05: \\\\?\\hid#vid_3554&pid_f516&mi_01&col05#", output);
            Assert.Contains("  version 0102", output);
            Assert.DoesNotContain("DeviceFile_CX52760", output);
        }

        [Fact]
        public void StartRefusesAFileThatNamesNoChip()
        {
            int exitCode;
            string output = Run(new[] { "notes.bin" }, out exitCode);
            Assert.Equal(1, exitCode);
            Assert.Equal("No chip is named in notes.bin" + Environment.NewLine, output);
        }
    }
}
