/*
 * Declares the native hidapi.dll entry points with the Cdecl convention, plus a helper that reads
 * the first device found for a vendor and product ID. Device handles are IntPtr values from
 * hid_open or hid_open_path; later calls pass them back and hid_close releases them. Enumeration
 * lists are native memory owned by the library until hid_free_enumeration. DeviceInfo mirrors the
 * native device info node field by field so Marshal.PtrToStructure can copy it.
 */
using System;
using System.Runtime.InteropServices;
using NRF54H20Upgrade.hidapi;

namespace USBToolLite
{
    public class Windapi
    {
        #region Interface
        private const string HidApiDll = "hidapi.dll";

        /// <summary>
        /// hidapi returns 0 on success and -1 on error.
        /// </summary>
        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_init();

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_exit();

        /// <summary>
        /// Zero for either ID matches any value. The result is the head of a linked list, or zero
        /// when nothing matches, and must be passed to hid_free_enumeration.
        /// </summary>
        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hid_enumerate(ushort vendor_id, ushort product_id);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void hid_free_enumeration(IntPtr devs);

        [DllImport(HidApiDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hid_open(ushort vendor_id, ushort product_id, [MarshalAs(UnmanagedType.LPWStr)] string serial_number);

        /// <summary>
        /// The path is marshalled as an ANSI string, the same way DeviceInfo.Path is read, so a
        /// path from enumeration can be passed back here unchanged.
        /// </summary>
        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hid_open_path([MarshalAs(UnmanagedType.LPStr)] string path);

        /// <summary>
        /// The first byte of data is the report ID, 0 for devices with a single report. The result
        /// is the number of bytes written, or -1.
        /// </summary>
        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_write(IntPtr dev, byte[] data, uint length);


        /// <summary>
        /// Returns the bytes read, 0 when the timeout passes with no report, or -1 on error. A
        /// timeout of -1 waits without limit.
        /// </summary>
        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_read_timeout(IntPtr dev, byte[] data, uint length, int milliseconds);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_read(IntPtr dev, byte[] data, uint length);

        [DllImport(HidApiDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hid_read_error(IntPtr dev);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_set_nonblocking(IntPtr dev, int nonblock);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_send_feature_report(IntPtr dev, byte[] data, uint length);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_get_feature_report(IntPtr dev, [Out] byte[] data, uint length);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_send_output_report(IntPtr dev, byte[] data, uint length);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_get_input_report(IntPtr dev, [Out] byte[] data, uint length);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void hid_close(IntPtr dev);

        /// <summary>
        /// maxlen counts wide characters, so the buffer is sized in chars, not bytes.
        /// </summary>
        [DllImport(HidApiDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_get_manufacturer_string(IntPtr dev, [Out] char[] stringBuffer, uint maxlen);

        [DllImport(HidApiDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_get_product_string(IntPtr dev, [Out] char[] stringBuffer, uint maxlen);

        [DllImport(HidApiDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_get_serial_number_string(IntPtr dev, [Out] char[] stringBuffer, uint maxlen);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hid_get_device_info(IntPtr dev);

        [DllImport(HidApiDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_get_indexed_string(IntPtr dev, int string_index, [Out] char[] stringBuffer, uint maxlen);

        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int hid_get_report_descriptor(IntPtr dev, byte[] buf, uint buf_size);

        /// <summary>
        /// Returns a pointer to wide error text owned by the library, read with
        /// Marshal.PtrToStringUni.
        /// </summary>
        [DllImport(HidApiDll, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hid_error(IntPtr dev);

        // Get runtime version information.
        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hid_version();

        /// <summary>
        /// Returns a pointer to library-owned version text. hid_version above points to three ints
        /// laid out as HidApiVersion.
        /// </summary>
        [DllImport(HidApiDll, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr hid_version_str();
        #endregion

        #region Other Function

        /// <summary>
        /// Copies only the first node of the list. When no device matches, returns an empty
        /// DeviceInfo whose Path is null.
        /// </summary>
        public static DeviceInfo hidEnumerate(ushort vendor_id, ushort product_id)
        {
            IntPtr deviceInfoNodePtr = hid_enumerate(vendor_id, product_id);
            if (deviceInfoNodePtr == IntPtr.Zero)
            {
                return new DeviceInfo();
            }
            // Copies the head node, turning its native strings into managed ones, before the list
            // is freed. Freeing first would leave the copy reading released memory.
            DeviceInfo deviceInfo = (DeviceInfo)Marshal.PtrToStructure(deviceInfoNodePtr, typeof(DeviceInfo));

            // From here on deviceInfo.Next points into freed memory and must not be followed.
            hid_free_enumeration(deviceInfoNodePtr);

            return deviceInfo;
        }

        /// <summary>
        /// Field order and types follow the native node exactly, since Sequential layout places
        /// each field by declaration order. Path is ANSI and the other strings are UTF-16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DeviceInfo
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string Path;

            public ushort VendorId;

            public ushort ProductId;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string SerialNumber;

            public ushort ReleaseNumber;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string ManufacturerString;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string ProductString;

            public ushort UsagePage;

            public ushort Usage;

            public int InterfaceNumber;

            public IntPtr Next;

            public HidBusType BusType;
        }
        #endregion
    }
}
