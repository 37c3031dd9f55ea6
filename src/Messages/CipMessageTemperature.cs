/*
 * Response and control notice that decodes two offset temperature bytes into a Temperature object
 * and hands it to the listener.
 */
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageTemperature : CipMessage, CipMessage.IControlMessage 
	{
        readonly Torrimex.Cip.RemotingInterfaces.Temperature mTemperature = new Torrimex.Cip.RemotingInterfaces.Temperature();
		public override string ToString() {return base.ToString() + mTemperature.ToString();}
		internal Torrimex.Cip.RemotingInterfaces.Temperature Temperature{get{return mTemperature;}}
		
		protected override void DoRead(BinaryReader reader,int length)
		{
			// Each byte stores the value plus 100, so the range is -100 to 155. For example, a
			// byte of 125 means 25 and a byte of 90 means -10.
			mTemperature.PsuTemperature = reader.ReadByte() - 100;
			// The PSU byte comes first and the LCD byte second.
			mTemperature.LcdTemperature = reader.ReadByte() - 100;
		}
		
		internal override CipMessageResponseType CipMessageResponseType
		{
			get{return CipMessageResponseType.IsResponse;} 
		}

	    public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
	    {
            h.Temperature(mTemperature);
        }
	}
}
