/*
 * Describes one capture mode: pixel format, frame width and height, and frame rate.
 */
namespace CameraController
{
	public struct FormatDescriptor
	{
		public FrameFormat Format;

		public int Width;

		public int Height;

		public int Fps;
	}
}
