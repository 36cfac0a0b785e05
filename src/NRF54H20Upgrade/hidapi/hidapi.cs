using System;
using System.Runtime.InteropServices;

namespace NRF54H20Upgrade.hidapi
{
    #region Struct and Enum Declarations

    /// <summary>
    /// Sequential layout of three ints. Field order must match the native version struct.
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
    /// <summary>
    /// Values match hidapi's hid_bus_type numbering.
    /// </summary>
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
    /// <summary>
    /// Field order and types mirror the native hid_device_info exactly. Any reorder breaks
    /// Marshal.PtrToStructure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct HidDeviceInfo
    {
        /// <summary>
        /// The native path is a narrow char string, while the serial and descriptive strings are
        /// wide.
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        public string path;

        // Vendor Id or `0x0000` if unavailable.
        public ushort vendor_id;

        // Product Id or `0x0000` if unavailable.
        public ushort product_id;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string serial_number;

        // Device Release Number in binary-coded decimal,
        // also known as Device Version, or `0x0000` if unavailable.
        public ushort release_number;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string manufacturer_string;

        [MarshalAs(UnmanagedType.LPWStr)]
        public string product_string;

        // Top level usage_page for the device, or `0x0000` if unavailable.
        public ushort usage_page;

        // Top level usage for the device, or `0x0000` if unavailable.
        public ushort usage;

        // USB Interface Number or `-1` if unavailable.
        public int interface_number;

        /// <summary>
        /// IntPtr.Zero on the last node of an enumeration list.
        /// </summary>
        public IntPtr next;    /* Pointer to the next device */

        // Underlying Bus type.
        public HidBusType bus_type;
    }
    #endregion
}
