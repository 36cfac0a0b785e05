using System.Runtime.InteropServices;
using Xunit;

namespace USBToolLite.Tests
{
    public class WindapiTests
    {
        [Fact]
        public void HidapiInitsAndTellsItsVersion()
        {
            Assert.Equal(0, Windapi.hid_init());
            Assert.Matches(@"^\d+\.\d+\.\d+", Marshal.PtrToStringAnsi(Windapi.hid_version_str()));
            Assert.Null(Windapi.hidEnumerate(0x3554, 0xfffe).Path);
            Windapi.hid_exit();
        }
    }
}
