/*
 * Request under McsStatus for the temperature, with no payload of its own.
 */
using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.Cip.Messages
{
	internal class CipMessageGetTemperature : CipMessage
	{
		internal CipMessageGetTemperature()
			: base(CommandType.McsStatus, MessageType.GetTemperature)
		{
		}
	}
}
