using System.Linq;
using USBUpdateLite;
using WindControls;
using Xunit;

namespace USBToolLite.Tests
{
    public class DeviceFileTests
    {
        [Fact]
        public void SetFileTypeDescribesTheDevicePerType()
        {
            DeviceFile_CX52760 deviceFile = new DeviceFile_CX52760("CX52760", "cx52760_v1", new byte[0]);
            deviceFile.SetFileType(CXFILE_TYPE.Mouse);
            Assert.Equal(CXFILE_TYPE.Mouse, deviceFile.FileType);
            Assert.Equal(new[] { new[] { "vid_3554&pid_f40d&mi_01&col01", "vid_3554&pid_f40d&mi_01&col02" } }, deviceFile.bootEndPoints);
            Assert.Empty(deviceFile.normalEndPoints);

            deviceFile.SetFileType(CXFILE_TYPE.Dongle);
            Assert.Equal(new[] { "3554", "f812", "3554", "f813" }, new[] { deviceFile.bootVid, deviceFile.bootPid, deviceFile.normalVid, deviceFile.normalPid });
            Assert.Equal(new[] { new[] { "vid_3554&pid_fabc&mi_01&col01", "vid_3554&pid_fabc&mi_01&col02" } }, deviceFile.bootEndPoints);
            Assert.Equal(new[] { new[] { "vid_3554&pid_fa7c&mi_01&col05", "vid_3554&pid_fa7c&mi_01&col05" } }, deviceFile.normalEndPoints);

            Assert.Equal(new[] { "cx52760m" }, new DeviceFile_CX52760M("CX52760M", "cx52760m_v1", new byte[0]).GetFileFilter());

            DeviceFile_CX52660N4 n4 = new DeviceFile_CX52660N4("CX52660N4", "cx52660n4_v1", new byte[0]);
            n4.SetFileType(CXFILE_TYPE.Dongle);
            Assert.Equal(new[] { new[] { "vid_3554&pid_fa7c&mi_01&col05", "vid_3554&pid_fa7c&mi_01&col05" } }, n4.normalEndPoints);
        }

        [Fact]
        public void EachDescriptionTakesItsPartOfACombinedFile()
        {
            byte[] combined = TestFiles.Combined("CX364+n54L15_8K");
            Assert.Equal(Enumerable.Repeat((byte)1, 16), new DeviceFile_CX364("CX364+n54L15_8K", "cx364_nrf54l15", combined).upgradeFile);
            Assert.Equal(Enumerable.Repeat((byte)2, 32), new DeviceFile_NRF54L15_8K("CX364+n54L15_8K", "cx364_nrf54l15", combined).upgradeFile);

            byte[] overrun = TestFiles.Combined("CX364+n54L15_8K", 33);
            Assert.Same(overrun, new DeviceFile_CX364("CX364+n54L15_8K", "cx364_nrf54l15", overrun).upgradeFile);
        }

        [Fact]
        public void SetNormalVidPidPointsAtAnotherDevice()
        {
            DeviceFile_NRF54H20 deviceFile = new DeviceFile_NRF54H20("NRF54H20", "nrf54h20_v1", new byte[0]);
            deviceFile.SetFileType(CXFILE_TYPE.Dongle);
            deviceFile.SetNormalVidPid("2FE3", "00A1");
            string[] pair = { "vid_2fe3&pid_00a1&mi_02", "vid_2fe3&pid_00a1&mi_02" };
            Assert.Equal(new[] { pair }, deviceFile.normalEndPoints);
            Assert.Equal(pair, deviceFile.NormalEndPoint);
            Assert.Equal("vid_2fe3&pid_00a1&mi_02", deviceFile.FeatureEndPoint);

            deviceFile.SetNormalVidPid("2FE3", "0A2");
            Assert.Equal("00a1", deviceFile.normalPid);
            Assert.Equal(new[] { pair }, deviceFile.normalEndPoints);

            DeviceFile_CX364 cx364 = new DeviceFile_CX364("CX364", "cx364_v1", new byte[0]);
            cx364.SetNormalVidPid("3554", "F517");
            Assert.Equal(new[] { new[] { "vid_3554&pid_f517&mi_01&col05", "vid_3554&pid_f517&mi_01&col05" } }, cx364.normalEndPoints);
            Assert.Equal("vid_3554&pid_f517&mi_01", cx364.FeatureEndPoint);
        }

        [Fact]
        public void SplitterSplitsOnlyItsOwnChip()
        {
            byte[] combined = TestFiles.Combined("CX364+n54L15_8K");
            UpgradeFilesSplitter splitter = new UpgradeFilesSplitter("CX364+n54L15_8K");
            Assert.Equal("CX364+n54L15_8K", splitter.GetIcName(combined));
            splitter.Split(combined);
            Assert.Equal(new[] { Enumerable.Repeat((byte)1, 16).ToArray(), Enumerable.Repeat((byte)2, 32).ToArray() }, splitter.fileList);

            UpgradeFilesSplitter other = new UpgradeFilesSplitter("CX52760+SWM221");
            other.Split(combined);
            Assert.Equal(2, other.fileList.Count);
            Assert.All(other.fileList, file => Assert.Same(combined, file));
        }
    }
}
