/*
 * Incoming notice that decodes one status byte into an on flag and passes it to the control
 * listener's BacklightShutdown method.
 */
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageBacklightShutdown : CipMessage, CipMessage.IControlMessage 
	{
   		bool mIsOn = false;
		public override string ToString() {return base.ToString() + string.Format("IsOn:{0}\r\n",mIsOn);}
		internal bool IsOn{get{return mIsOn;}}
		
		protected override void DoRead(BinaryReader reader,int length)
		{
			// Only the byte value 1 counts as on; 0 and every other value read as off.
			mIsOn = reader.ReadByte() == 1;
		}

	    public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
	    {
	        h.BacklightShutdown(mIsOn);
	    }
	}
}
