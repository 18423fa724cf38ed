using System;
using System.Runtime.InteropServices;

namespace CameraController
{
    /// <summary>
    /// libuvc's result codes; 0 is success and every error is negative.
    /// </summary>
    internal enum UvcError
    {
        UvcError_Success = 0,
    }

    /// <summary>
    /// P/Invoke declarations of libuvc (Debian's libuvc0).
    /// </summary>
    internal static class UVC
    {
        private const string Library = "libuvc.so.0";

        [DllImport(Library)]
        internal static extern UvcError uvc_init(out UvcContext ctx, IntPtr usb_ctx);

        [DllImport(Library)]
        internal static extern void uvc_exit(IntPtr ctx);

        /// <summary>list: a NULL-terminated array of uvc_device_t pointers.</summary>
        [DllImport(Library)]
        internal static extern UvcError uvc_get_device_list(UvcContext ctx, out IntPtr list);

        [DllImport(Library)]
        internal static extern void uvc_free_device_list(IntPtr list, byte unref_devices);

        /// <summary>desc: a uvc_device_descriptor_t (idVendor, idProduct, bcdUVC, serialNumber, manufacturer, product).</summary>
        [DllImport(Library)]
        internal static extern UvcError uvc_get_device_descriptor(IntPtr dev, out IntPtr desc);

        [DllImport(Library)]
        internal static extern void uvc_free_device_descriptor(IntPtr desc);

        [DllImport(Library)]
        internal static extern byte uvc_get_bus_number(IntPtr dev);

        [DllImport(Library)]
        internal static extern byte uvc_get_device_address(IntPtr dev);

        [DllImport(Library)]
        internal static extern void uvc_ref_device(UvcDevice dev);

        [DllImport(Library)]
        internal static extern void uvc_unref_device(IntPtr dev);

        [DllImport(Library)]
        internal static extern UvcError uvc_open(UvcDevice dev, out UvcDeviceHandle devh);

        [DllImport(Library)]
        internal static extern void uvc_close(IntPtr devh);

        [DllImport(Library)]
        internal static extern void uvc_stream_close(IntPtr strmh);

        /// <summary>The first uvc_extension_unit_t of a linked list (prev, next, bUnitID, …), or NULL.</summary>
        [DllImport(Library)]
        internal static extern IntPtr uvc_get_extension_units(UvcDeviceHandle devh);

        /// <summary>Returns the bytes read, or a negative UvcError.</summary>
        [DllImport(Library)]
        internal static extern int uvc_get_ctrl(UvcDeviceHandle devh, byte unit, byte ctrl, byte[] data, int len, RequestCode req_code);

        /// <summary>Returns the bytes written, or a negative UvcError.</summary>
        [DllImport(Library)]
        internal static extern int uvc_set_ctrl(UvcDeviceHandle devh, byte unit, byte ctrl, byte[] data, int len);

        [DllImport(Library)]
        internal static extern IntPtr uvc_strerror(UvcError err);
    }
}
