		
/*
 * Request with no payload that carries the Control command code and the ActivateExternalAlarm
 * message code, 20.
 */
namespace Torrimex.Cip.Messages
{
	class CipMessageActivateExternalAlarm : CipMessage 
	{
		internal CipMessageActivateExternalAlarm() : 
		    base(CommandType.Control, MessageType.ActivateExternalAlarm) {}
	}
}
