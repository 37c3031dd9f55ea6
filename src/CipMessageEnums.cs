namespace Torrimex.Cip
{
	/// <summary>
	/// These enum values are protocol byte codes, so existing members must keep their numbers.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Feature="renaming")]
    public enum CipMessageResponseType {IsResponse, SendAndForget, RequiresAcknowlegement, RequiresResponse}

	[System.Reflection.ObfuscationAttribute(Feature="renaming")]
	enum DeviceLabel : byte{M16=(byte)161,PC=(byte)162}
	[System.Reflection.ObfuscationAttribute(Feature="renaming")]
    enum CommandType :        byte{Test=(byte)1, Navbus=(byte)2, Control = (byte)3, Response, McsStatus, Raw, Binary}
	[System.Reflection.ObfuscationAttribute(Feature="renaming")]
    enum MessageType :        byte 
	{
		Acknowledge=(byte)1,
		/// <summary>
		/// Members without a value follow the one before them: Calibrate is 5, Temperature 11,
		/// SetBrightness 12.
		/// </summary>
		Brightness=(byte)4, Calibrate ,GetTemperature= (byte)10,  Temperature ,SetBrightness,GetBrightness=(byte)14,
		ActivateExternalAlarm=(byte)20, ResetExternalAlarm, ExternalAlarmStatus, GetVoltage, Voltage,
			NeedsCalibration = (byte)26, 
			SetGpsPower=(byte)29, 
			/// <summary>
			/// Numbering continues from 30: VoltageLow is 31, PowerButtonReleased 42, and after
			/// AllowShutdown at 43 the USB port power codes are 44 and 45.
			/// </summary>
			GetExternalAlarmStatus=(byte)30, 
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
		AllowShutdown=(byte)43, 
		USBPort0Power, 
		USBPort1Power,		      
		NavbusDataIn = (byte)80 ,NavbusSetDataFrequency, NavbusDataOut=(byte)83 ,NavbusInfoData ,NavbusSetInfoData ,NavbusOnOff
	}
	/// <summary>
	/// Device type codes as sent in the firmware reply: Hammerhead 1, Mako 2, Tiger 3.
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Feature="renaming")] 
	enum DeviceType : byte{Hammerhead=(byte)1, Mako, Tiger}	
}
