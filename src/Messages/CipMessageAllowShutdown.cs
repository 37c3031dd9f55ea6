/*
 * Request with no payload that sends the Control command with the AllowShutdown code, 43.
 */
using System.Data;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageAllowShutdown : CipMessage 
	{
		internal CipMessageAllowShutdown() : 
		    base(CommandType.Control, MessageType.AllowShutdown) {}
		
	}
}
