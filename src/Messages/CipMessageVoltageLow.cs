/*
 * Incoming notice with no payload that only calls the listener's VoltageLow method.
 */
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageVoltageLow : CipMessage, CipMessage.IControlMessage 
	{
        public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
        {
            h.VoltageLow();
        }
	}
}
