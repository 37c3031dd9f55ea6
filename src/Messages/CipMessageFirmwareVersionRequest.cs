/*
 * Request with no payload that asks for the firmware version using the Control command and code
 * 33.
 */
using System.Data;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageFirmwareVersionRequest : CipMessage 
	{
		internal CipMessageFirmwareVersionRequest() : 
		    base(CommandType.Control, MessageType.FirmwareVersionRequest) {}
	}
}
