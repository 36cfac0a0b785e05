using System.Collections.Generic;
using WindControls;
using Xunit;

namespace USBToolLite.Tests
{
    public class DeviceLookupTests
    {
        [Fact]
        public void NRF54H20ReadsTheVersionOfInterface1()
        {
            TestFiles.UseDevices(
                @"\\?\hid#vid_2fe3&pid_0007&mi_02#7&1&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030} 0202",
                @"\\?\hid#vid_2fe3&pid_0007&mi_01#7&1&0&0001#{4d1e55b2-f16f-11cf-88cb-001111000030} 0101");
            DeviceFile_NRF54H20 deviceFile = new DeviceFile_NRF54H20("NRF54H20", "nrf54h20_v1", new byte[0]);
            deviceFile.SetFileType(CXFILE_TYPE.Dongle);
            Assert.Equal(0x0101, deviceFile.GetUsbVersion());
        }

        [Fact]
        public void FindHidDevicesEndPointIgnoresCaseAndLeavesOutMissingDevices()
        {
            string path = @"\\?\hid#VID_3554&PID_F516&MI_01&COL05#7&1&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}";
            TestFiles.UseDevices(path + " 0102");
            List<string[]> endPoints = new List<string[]>
            {
                new[] { "vid_3554&pid_f40e&col01", "vid_3554&pid_f40e&col01" },
                new[] { "vid_3554&pid_f516&mi_01&col05", "vid_3554&pid_f516&mi_01&col05" }
            };
            Assert.Equal(new[] { new[] { path, path } }, UpgradeManager.FindHidDevicesEndPoint(endPoints));
        }
    }
}
