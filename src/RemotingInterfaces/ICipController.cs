/*
 * Declares what a remote client may call on the CIP controller: pushing stored settings to the
 * keypad and touch screen, adding and removing notification listeners, commands and queries that
 * reach the M16 board, and keypad and beep values kept in the settings file.
 */
using Torrimex.HID;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// The remote client's view of the CIP controller.
	/// </summary>
	public interface ICipController
	{
		#region Settings pushed to the devices

		void ResetKeyboardSettings();
		/// <summary>
		/// The tests store true with SetTouchScreenEnabledConfig, call this, and then see
		/// GetTouchScreenEnabled report true, so the stored value reaches the board.
		/// </summary>
		void ResetTouchScreenSettings();

		#endregion

		#region Listeners

		/// <summary>
		/// An added listener hears the board's control notifications until it is removed, as the
		/// board tests show.
		/// </summary>
		void AddControlListener(IControlMessageListener listener);
		void RemoveControlListener(IControlMessageListener listener);
		void AddNavbusListener(INavbusMessageListener listener);
		void RemoveNavbusListener(INavbusMessageListener listener);

		#endregion

		#region M16 board

		void AllowShutdown();
		/// <summary>
		/// The tests see the board asked once; later calls return the cached level, so a change
		/// made on the board alone is not seen.
		/// </summary>
		byte GetScreenBacklightLevel();
		void SetScreenBacklightLevel(byte brightness);
		byte GetScreenBacklightLevelConfig();
		void SetScreenBacklightLevelConfig(byte backlightlevel);
		void Calibrate();
		void SetGpsPower(bool isOn);
		string[] GetHardwareVersionStrings();
		Temperature GetTemperature();
		void ActivateExternalAlarm();
		void ResetExternalAlarm();
		ExternalAlarmStatus GetExternalAlarmStatus();
		Voltage GetVoltage();
		void SetUSBPort0Power(bool enabled);
		void SetUSBPort1Power(bool enabled);
		bool GetTouchScreenEnabled();
		void SetTouchScreenEnabled(bool enabled);
		void NavbusOnOff(bool isOn);
		void NavbusSetDataFrequency(byte navbusMessageType, NavbusDataFrequency frequency);
		void NavbusSetInfoData(NavbusInfoData infoData);
		/// <summary>
		/// data is a whole navbus frame from its command byte on; the board test sees its type,
		/// time stamp and data arrive unchanged.
		/// </summary>
		void NavbusDataOut(byte[] data);
		void GetPCFirmwareVersion(out string m16FirmwareVersion, out string m16DeviceType);
		/// <summary>
		/// Each read gives a new value, one more than the read before it.
		/// </summary>
		ushort NextTimeStamp { get; }

		#endregion

		#region Keypad and settings file

		byte GetKeypadBacklightLevelConfig();
		void SetKeypadBacklightLevel(byte backlightLevel);
		void SetKeypadBacklightLevelConfig(byte backlightLevel);
		void GetKeyBeepConfig(out byte normalKeyBeepLength, out ushort normalKeyBeepFrequency, out byte errorKeyBeepLength, out ushort errorKeyBeepFrequency);
		void SetKeyBeepConfig(byte normalKeyBeepLength, ushort normalKeyBeepFrequency, byte errorKeyBeepLength, ushort errorKeyBeepFrequency);
		void SetKeyBeep(byte normalKeyBeepLength, ushort normalKeyBeepFrequency, byte errorKeyBeepLength, ushort errorKeyBeepFrequency);
		bool GetTouchScreenEnabledConfig();
		void SetTouchScreenEnabledConfig(bool enabled);
		KeyBeepType[][] GetKeyBeepMaskConfig();
		void SetKeyBeepMaskConfig(KeyBeepType[][] keyBeepMask);
		void SetKeyBeepMask(KeyBeepType[][] keyBeepMask);
		void SetBeeper(byte beeperLength, ushort beeperFrequency);
		KeypadDescriptor[] GetKeypads();

		#endregion
	}
}
