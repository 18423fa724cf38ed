using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace CameraController
{
    [Serializable()]
    public class UvcException : Exception
    {
        //Default constructor
        public UvcException(): base() {}
        //Constructor that accepts a message
        public UvcException(String message) : base(message) {}
        //Constructor that accepts a message and inner exception type
        public UvcException(string message, Exception inner) : base(message, inner) {}
        //Serialization constructors required by derived types
        protected UvcException(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        internal static void ThrowExceptionForUvcError(UvcError error)
        {
            // Success returns silently, so callers can pass every native result straight through.
            if (error != UvcError.UvcError_Success)
            {
                var ptr = UVC.uvc_strerror(error);
                // The native error text is read as ANSI and becomes the exception message, for
                // example a failing open surfaces the library's own description.
                var message = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
                throw new UvcException(message);
            }
        }
    }
}
