/*
 * Wraps native UVC pointers in SafeHandle subclasses, so each kind of object is freed by its
 * matching library call on dispose or finalization. It also maps a camera name to a focus maximum.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace CameraController
{
    internal abstract class UvcHandle : SafeHandle
    {
        internal UvcHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
        /// <summary>
        /// A zero pointer counts as unset, so SafeHandle never calls ReleaseHandle for it.
        /// </summary>
        public override bool IsInvalid { get { return handle == IntPtr.Zero; } }
    }

    internal class UvcContext : UvcHandle
    {
        internal UvcContext() : base(true) { }
        protected override bool ReleaseHandle() { UVC.uvc_exit(handle); return true; }
    }

    internal class UvcDevice : UvcHandle
    {
        internal UvcDevice() : base(true) { }
        /// <summary>
        /// Adds a reference to the given device, so the unref in ReleaseHandle balances this
        /// wrapper's own reference.
        /// </summary>
        internal UvcDevice(IntPtr devh) : base(true) { this.SetHandle(devh); UVC.uvc_ref_device(this); }
        protected override bool ReleaseHandle() { UVC.uvc_unref_device(this.handle); return true; }
    }

    internal class UvcDeviceHandle : UvcHandle
    {
        internal UvcDeviceHandle() : base(true) { }
        protected override bool ReleaseHandle() { UVC.uvc_close(this.handle); return true; }
    }

    internal class UvcStreamHandle : UvcHandle
    {
        internal UvcStreamHandle() : base(true) { }
        protected override bool ReleaseHandle() { UVC.uvc_stream_close(this.handle); return true; }
    }

    internal class UvcCheckout
    {
        /// <summary>
        /// 모델 별 Maximum 값
        /// </summary>
        public static int GetFocus_MaxValue(string friendlyName)
        {
            // The first matching substring wins, and any other name, including an empty one, gets
            // 2409; a null name throws.
            if (friendlyName.Contains("VC-B30U"))
                return 2135;
            else if (friendlyName.Contains("VC-R30"))
                return 4312;
            else if (friendlyName.Contains("CV630-BI") || friendlyName.Contains("CV630-ND3"))        
                return 1146;
            else     
                return 2409;
        }
    }
}
