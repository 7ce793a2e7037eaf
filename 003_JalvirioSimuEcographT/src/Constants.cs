/*
 * Holds compile-time constants shared by the code: an ini file name, a DLL file name, a default
 * port, a device ID, the display resolution and count limits per channel kind.
 */
namespace Jalvirio.Simu.EcographT
{
	public static class Constants
	{
		public const string sIniFileName = "ENU00xA.ini";
		public const string sDLLName = "ENU00xA.DLL";

		public const int DefaultPort = 8000;

		public const uint DeviceID = 0;
		public const int DISP_RES_HORZ = 640;
		public const int DISP_RES_VERT = 480;
		/// <summary>
		/// Total pixel count, 640 × 480 = 307200.
		/// </summary>
		public const int DISP_RES = DISP_RES_HORZ * DISP_RES_VERT;
		public const int DISP_SIZE = DISP_RES;
		public const int MAX_SLOTS = 4;
		public const int MAX_ANALOG_PER_CARD = 4;
		public const int MAX_ANALOG_IN = 12;
		public const int MAX_DIGITAL_IN = 6;
		public const int MAX_RELAY = 6;
		public const int MAX_ANALOG_OUT = 0;
		public const int MAX_DIGITAL_IN_PS = 6;
		public const int MAX_RELAY_PS = 6;
	} // class

} // namespace
