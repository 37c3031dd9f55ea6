/*
 * Reply that reads two boolean bytes, set and then tripped, into an ExternalAlarmStatus object and
 * reports itself as IsResponse.
 */
using System.IO;
		
namespace Torrimex.Cip.Messages
{
    class CipMessageExternalAlarmStatus : CipMessage, CipMessage.IControlMessage
	{
        readonly Torrimex.Cip.RemotingInterfaces.ExternalAlarmStatus mExternalAlarmStatus =
            new Torrimex.Cip.RemotingInterfaces.ExternalAlarmStatus();
		protected override void DoRead(BinaryReader reader, int length) 
		{
			// ReadBoolean treats any nonzero byte as true. The read order fixes the payload
			// layout: the first byte is set and the second is tripped.
			mExternalAlarmStatus.IsSet = reader.ReadBoolean();
			mExternalAlarmStatus.IsTripped = reader.ReadBoolean();
		}
		public Torrimex.Cip.RemotingInterfaces.ExternalAlarmStatus ExternalAlarmStatus
		    {get{return mExternalAlarmStatus;}}		
		internal override CipMessageResponseType CipMessageResponseType
		    {get{return Torrimex.Cip.CipMessageResponseType.IsResponse;}}

        public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
        {
            // The listener is only told that a status arrived; the decoded values stay on this
            // object's ExternalAlarmStatus property.
            h.ExternalAlarmStatus();
        }
	}
}
