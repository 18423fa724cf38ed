/*
 * A cdecl delegate that native code can call, passing a Frame by reference and a user pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace CameraController
{
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void FrameCallback(ref Frame frame, nint user_ptr);
}
