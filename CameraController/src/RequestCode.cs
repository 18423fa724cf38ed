/*
 * SetCurrent is 1 and every Get code sets bit 0x80, from 0x81 through 135.
 */
namespace CameraController
{
	public enum RequestCode
	{
		Undefined = 0,
		SetCurrent = 1,
		GetCurrent = 0x81,
		GetMin = 130,
		GetMax = 131,
		GetResolution = 132,
		GetLength = 133,
		GetInfo = 134,
		GetDefault = 135
	}
}
