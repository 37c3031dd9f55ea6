		
/*
 * Request with no payload that asks for the external alarm status using code 30.
 */
namespace Torrimex.Cip.Messages
{
	class CipMessageGetExternalAlarmStatus : CipMessage 
	{
		internal CipMessageGetExternalAlarmStatus() : 
		    base(CommandType.Control, MessageType.GetExternalAlarmStatus) {}
	}
}
