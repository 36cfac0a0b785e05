using Xunit;

namespace USBToolLite.Tests
{
    public class ICNameManagerTests
    {
        [Fact]
        public void FindIcNameFromFileName()
        {
            ICNameManager manager = new ICNameManager();
            // SWM221EFlash is the longest match, but the CX52760 rule comes first.
            Assert.Equal("CX52760", manager.FindIcName(@"fw/CX52760_SWM221EFlash_v1.bin"));
            Assert.Equal("CX52650P", manager.FindIcName("cx52650p_v1.bin"));
            Assert.Equal("", manager.FindIcName("readme.txt"));
        }

        [Fact]
        public void FindIcNameFromReportedPair()
        {
            Assert.Equal("CX364+n54L15_8K", ICNameManager.FindIcName("CX364", "NRF54L15"));
            Assert.Equal("CH32V305", ICNameManager.FindIcName("CH32V305", "NRF52999"));
        }
    }
}
