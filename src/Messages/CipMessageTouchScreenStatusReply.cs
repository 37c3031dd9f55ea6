/*
 * Response that reads one byte into the touch-screen enabled flag, reports IsResponse, and passes
 * the flag to the listener's TouchScreenStatus.
 */
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageTouchScreenStatusReply : CipMessage, CipMessage.IControlMessage 
	{
		private bool _Enabled = false;
		public override string ToString() 
		    {return base.ToString() + string.Format("Enabled:{0}\r\n",_Enabled);}
	    protected override void DoRead(BinaryReader reader,int length)
		{
			// Only 1 means enabled; 0 and every other value read as disabled.
			_Enabled = (reader.ReadByte() == 1);
		}
		
		public bool Enabled{get{return _Enabled;}}
		internal override CipMessageResponseType CipMessageResponseType{
			get{return CipMessageResponseType.IsResponse;} 
		}

        public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
        {
            h.TouchScreenStatus(_Enabled);
        }
	}
}
