/*
 * Incoming notice that carries one big-endian 16-bit held-for time in milliseconds and passes it
 * to the listener's PowerKeyReleased.
 */
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessagePowerButtonReleased : CipMessage, CipMessage.IControlMessage
	{
		private int _MillisecondsButtonHeldFor;
		public override string ToString() 
		{
			return base.ToString() + string.Format("MillisecondsButtonHeldFor:{0}\r\n",
			    _MillisecondsButtonHeldFor);
		}
            
		protected override void DoRead(BinaryReader reader,int length)
		{
			byte heldForHigh = reader.ReadByte();
			byte heldForLow= reader.ReadByte();
			
			// The high byte is shifted up eight bits. For example, 0x03 followed by 0xE8 gives 768
			// + 232 = 1000 ms.
			_MillisecondsButtonHeldFor = (heldForHigh << 8) + heldForLow;
		}
		public int MillisecondsButtonHeldFor{get{return _MillisecondsButtonHeldFor;}}

        public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
        {
            h.PowerKeyReleased(_MillisecondsButtonHeldFor);
        }
    }
}
