		
/*
 * Request with no payload that sends the Control command with the ResetExternalAlarm code, 21.
 */
namespace Torrimex.Cip.Messages
{
	class CipMessageResetExternalAlarm : CipMessage 
	{
		internal CipMessageResetExternalAlarm() : 
		    base(CommandType.Control, MessageType.ResetExternalAlarm) {}
	}
}
