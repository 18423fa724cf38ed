/*
 * Plain text details of a software release, all held as strings.
 */
namespace CameraController
{
	public struct SWInformation
	{
		public string Company;

		public string SW_Name;

		public string Version;

		public string DownloadLink;

		public string ReleaseNote;
	}
}
