/*
 * Response that decodes the same two-byte set and tripped payload as the alarm status message and
 * reports itself as IsResponse.
 */
using System.IO;
		
namespace Torrimex.Cip.Messages
{
    class CipMessageExternalAlarmStatusReply : CipMessage
	{
        readonly Torrimex.Cip.RemotingInterfaces.ExternalAlarmStatus mExternalAlarmStatus =
            new Torrimex.Cip.RemotingInterfaces.ExternalAlarmStatus();
		protected override void DoRead(BinaryReader reader, int length) 
		{
			// ReadBoolean maps any nonzero byte to true. The first byte is set and the second is
			// tripped.
			mExternalAlarmStatus.IsSet = reader.ReadBoolean();
			mExternalAlarmStatus.IsTripped = reader.ReadBoolean();
		}
		public Torrimex.Cip.RemotingInterfaces.ExternalAlarmStatus ExternalAlarmStatus
		    {get{return mExternalAlarmStatus;}}		

        public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
        {
            // This only signals arrival; the decoded values remain on ExternalAlarmStatus.
            h.ExternalAlarmStatus();
        }

		internal override CipMessageResponseType CipMessageResponseType{get{return Torrimex.Cip.CipMessageResponseType.IsResponse;}}		
	}
}
