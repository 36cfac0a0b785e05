/*
 * Managed copies of hidapi's version struct, bus type codes and device info node for code in this
 * namespace. They follow the same field order as the native types.
 */
using System;
using System.Runtime.InteropServices;

namespace USBToolLite
{
    #region Struct and Enum Declarations

    /// <summary>
    /// Holds three ints in native order, so the pointer from hid_version can be copied into this
    /// struct with Marshal.PtrToStructure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct HidApiVersion
    {
        public int major;
        public int minor;
        public int patch;
    }
    #endregion

    #region enum hid_bus_type
    public enum HidBusType : byte
    {
        // Unknown Bus device
        HID_API_BUS_UNKNOWN = 0x00,
        // USB Bus device
        HID_API_BUS_USB = 0x01,
        // Bluetooth device
        HID_API_BUS_BLUETOOTH = 0x02,
        // I2C Bus device
        HID_API_BUS_I2C = 0x03,
        // SPI bus device
        HID_API_BUS_SPI = 0x04
    }
    #endregion

    #region class HidDevice
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct HidDeviceInfo
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string path;

        public ushort vendor_id;

        public ushort product_id;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string serial_number;

        public ushort release_number;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string manufacturer_string;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string product_string;

        public ushort usage_page;

        public ushort usage;

        public int interface_number;

        /// <summary>
        /// Points to the next native node and is valid only until the list is freed with
        /// hid_free_enumeration.
        /// </summary>
        public IntPtr next;

        public HidBusType bus_type;
    }
    #endregion
}
