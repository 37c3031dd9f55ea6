/*
 * Incoming notice with no payload. It reads nothing and only calls the listener's NeedsCalibration
 * method.
 */
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageNeedsCalibration : CipMessage, CipMessage.IControlMessage
    {
        public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
        {
            h.NeedsCalibration();
        }
    }
}
