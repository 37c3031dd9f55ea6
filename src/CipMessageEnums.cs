/*
 * Byte codes shared by the message classes. Each request passes a CommandType and a MessageType to
 * the CipMessage base constructor, and the firmware reply casts its device byte to DeviceType. A
 * member without an explicit value is one more than the member before it, so inserting a member
 * renumbers every later implicit code.
 */
namespace Torrimex.Cip
{
	/// <summary>
	/// The reply classes below return IsResponse from their CipMessageResponseType override.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Feature="renaming")]
    public enum CipMessageResponseType {IsResponse, SendAndForget, RequiresAcknowlegement, RequiresResponse}

	[System.Reflection.ObfuscationAttribute(Feature="renaming")]
	enum DeviceLabel : byte{M16=161,PC=162}
	[System.Reflection.ObfuscationAttribute(Feature="renaming")]
    enum CommandType :        byte{Test=1, Navbus=2, Control = 3, Response, McsStatus, Raw, Binary}
	[System.Reflection.ObfuscationAttribute(Feature="renaming")]
    enum MessageType :        byte 
	{
		Acknowledge=1,
		/// <summary>
		/// Calibrate is 5, Temperature 11 and SetBrightness 12; on the next line ResetExternalAlarm
		/// through Voltage run 21 to 24.
		/// </summary>
		Brightness=4, Calibrate ,GetTemperature= 10,  Temperature ,SetBrightness,GetBrightness=14,
		ActivateExternalAlarm=20, ResetExternalAlarm, ExternalAlarmStatus, GetVoltage, Voltage,
			NeedsCalibration = 26, 
			SetGpsPower=29, 
			/// <summary>
			/// Numbering continues from 30: VoltageLow is 31, PowerButtonReleased 40, and after
			/// AllowShutdown at 43 the USB port power codes are 44 and 45.
			/// </summary>
			GetExternalAlarmStatus=30, 
		VoltageLow, 
		BacklightShutdown, 
		FirmwareVersionRequest, 
		FirmwareVersionReply, 
		ExternalAlarmStatusReply, 
		SetTouchScreenStatus, 
		TouchScreenStatusRequest, 
		TouchScreenStatusReply, 
		PowerButtonPressed, 
		PowerButtonReleased, 
		AllowShutdown=43, 
		USBPort0Power, 
		USBPort1Power,		      
		/// <summary>
		/// NavbusSetDataFrequency is 81; after NavbusDataOut at 83, the rest are 84, 85 and 86.
		/// </summary>
		NavbusDataIn = 80 ,NavbusSetDataFrequency, NavbusDataOut=83 ,NavbusInfoData ,NavbusSetInfoData ,NavbusOnOff
	}
	[System.Reflection.ObfuscationAttribute(Feature="renaming")] 
	enum DeviceType : byte{Hammerhead=1, Mako, Tiger}	
}
