using System;
using System.Runtime.InteropServices;

namespace Jalvirio.Simu.Common
{
	/// <summary>
	/// Fonctions de la DLL de l'appareil (ConstantsBase.sDLLName). Les chaînes et les tampons char[]
	/// sont en UTF-16; les tampons char[], byte[], uint[] et float[] sont remplis par la DLL.
	/// </summary>
	public static class DLLFkts
	{
		#region Init...
		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern void OEM_Set(byte oem, string appNameShort, string deviceName, string manufacturer, ushort manufacturerId);

		/// <summary>
		/// Without MarshalAs, a bool is passed as a 4-byte Win32 BOOL, so the native parameter must
		/// be 32 bits wide. The same holds for SetHWOptions and Error_Set.
		/// </summary>
		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetSWOptions(uint options, uint application, bool changed);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetHWOptions(uint index, uint value, bool changed);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetDateTime(ushort year, ushort month, ushort day, ushort hour, ushort minute, ushort second);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern int InitSystem();

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void DoPowerDown();

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void EndSimu();

		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint SettingsChanged();

		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint RestartSimu();

		/// <summary>
		/// Blittable arrays are pinned and written in place. No size is passed for them, so each
		/// array must already hold as many elements as the DLL writes.
		/// </summary>
		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint ReleaseCodeChanged([Out] uint[] releaseCode, [Out] uint[] option1, [Out] uint[] option2);
		#endregion

		#region Options...
		/// <summary>
		/// The DLL sees only pointers. Each length argument must not exceed the Length of its
		/// array, or the DLL writes past the end of the buffer.
		/// </summary>
		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern uint GetHWOption(uint index, [Out] char[] caption, uint captionLength, [Out] char[] items, uint itemsLength, [Out] uint[] indices, uint indicesLength, [Out] uint[] defaultIndex);

		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern uint GetSWOption(uint index, [Out] char[] caption, uint captionLength, [Out] byte[] defaultOn, [Out] byte[] offered);

		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern uint GetSWApplication(uint index, [Out] char[] caption, uint captionLength, [Out] byte[] enabled);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint GetSWApplicationDefault();

		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint GetSlotMode(uint slot);
		#endregion

		#region Ethernet...
		[DllImport(ConstantsBase.sDLLName)]
		public static extern byte ETH_WinSock();

		/// <summary>
		/// enable is declared as a byte, so it is passed as one byte. Changing it to bool would
		/// make it a 4-byte BOOL on the native side.
		/// </summary>
		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern void ETH_Init(string adapterId, string mac, byte enable);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void ETH_SetPorts(ushort cdi, ushort opc, ushort web, ushort modbus);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void ETH_InitWS(byte enable);

		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern uint ETH_GetIP([Out] char[] buffer, uint length);
		#endregion

		#region Display, keys, LEDs, mass storage...
		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint GetDisplay([Out] byte[] dotMatrix, uint size);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetKeyboardEvent(uint key, uint state);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void GetLEDs([Out] uint[] red, [Out] uint[] sdCard);

		/// <summary>
		/// long is 64 bits on every platform, so both sizes need a 64-bit native type.
		/// </summary>
		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetMassStorage(long sdSize, long usbSize, byte insertSD, byte insertUSB);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void USB_Insert(byte inserted);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint USB_Inserted();
		#endregion

		#region Inputs...
		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern uint GetAIRange(uint channel, [Out] float[] min, [Out] float[] max, [Out] char[] unit, uint length);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetAI(uint channel, float value);

		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern uint GetHart(uint channel, uint row, [Out] char[] line, uint length);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetDI(uint index, byte on);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint GetRelay(uint index);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetBatteryVoltage(float volts);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetDeviceTemp(float celsius);
		#endregion

		#region Test...
		[DllImport(ConstantsBase.sDLLName)]
		public static extern void SetConfig(int config);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint GetTestCount();

		/// <summary>
		/// Characters the DLL does not write keep the '\0' of a new array. A string built from the
		/// whole array therefore ends in null characters, so cut it at the first '\0'.
		/// </summary>
		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern void GetTestName(uint index, [Out] char[] name, uint length);

		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern uint RunTest(uint number, string logFile);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern uint Error_Count();

		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern void Error_GetText(uint index, [Out] char[] text, uint length);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void Error_Set(uint error, uint instance, bool set);

		[DllImport(ConstantsBase.sDLLName)]
		public static extern void DoDebug(uint level);

		[DllImport(ConstantsBase.sDLLName, CharSet = CharSet.Unicode)]
		public static extern int Debug_GetTiming(ushort id, [Out] char[] line, uint length);
		#endregion
	}
}
