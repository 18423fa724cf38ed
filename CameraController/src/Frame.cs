/*
 * One captured frame, as FrameCallback receives it by reference, with pointer-sized nint fields
 * for its data, size, step and source.
 */
namespace CameraController
{
	public struct Frame
	{
		public nint Data;

		public nint DataBytes;

		public uint Width;

		public uint Height;

		public FrameFormat FrameFormat;

		public nint Step;

		public uint Sequence;

		public long TvSec;

		public long TvUsec;

		public nint Source;

		public byte LibraryOwnsData;
	}
}
