/*
 * Pixel formats a frame can carry, numbered from 0 upward by one.
 */
namespace CameraController
{
	public enum FrameFormat
	{
		Unknown = 0,
		/// <summary>
		/// Any shares 0 with Unknown, so the two compare equal.
		/// </summary>
		Any = 0,
		Uncompressed = 1,
		Compressed = 2,
		Yuyv = 3,
		Uyvy = 4,
		Rgb = 5,
		Bgr = 6,
		Mjpeg = 7,
		Gray8 = 8,
		Gray16 = 9,
		BY8 = 10,
		BA81 = 11,
		Sgrbg8 = 12,
		Sgbrg8 = 13,
		Srggb8 = 14,
		Sbggr8 = 15
	}
}
