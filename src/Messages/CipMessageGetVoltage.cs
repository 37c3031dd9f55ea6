		
/*
 * Request with no payload that asks for the supply voltages using code 23.
 */
namespace Torrimex.Cip.Messages
{
	class CipMessageGetVoltage : CipMessage 
	{
		internal CipMessageGetVoltage() :
		    base(CommandType.Control, MessageType.GetVoltage) {}
	}
}
