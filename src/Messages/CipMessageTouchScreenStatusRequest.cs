/*
 * Request with no payload that asks for the touch-screen status using code 37.
 */
using System.Data;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageTouchScreenStatusRequest : CipMessage 
	{
		internal CipMessageTouchScreenStatusRequest() : 
		    base(CommandType.Control, MessageType.TouchScreenStatusRequest) {}
	}
}
