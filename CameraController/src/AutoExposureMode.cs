/*
 * Byte-sized exposure modes; Auto implicitly takes 2, so the values run 1, 2, 4, 8.
 */
namespace CameraController
{
	public enum AutoExposureMode : byte
	{
		Manual = 1,
		Auto,
		ShutterPriority = 4,
		AperturePriority = 8
	}
}
