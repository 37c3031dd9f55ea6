/*
 * Incoming notice with a four-byte payload. It holds two big-endian 16-bit millisecond counts,
 * time until shutdown and then time the button was held, and forwards both to the listener's
 * PowerKeyPressed.
 */
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessagePowerButtonPressed : CipMessage, CipMessage.IControlMessage
	{
		private int _MillisecondsUntilShutdown;
		private int _MillisecondsButtonHeldFor;
		public override string ToString() 
		{
			return base.ToString() + string.Format("MillisecondsUntilShutdown:{0}\r\nMillisecondsButtonHeldFor:{1}\r\n",
			    _MillisecondsUntilShutdown, _MillisecondsButtonHeldFor);
		}
            
		protected override void DoRead(BinaryReader reader,int length)
		{
			// The read order is the wire order, so swapping these lines would swap the high and
			// low bytes of each value.
			byte untilShutdownHigh = reader.ReadByte();
			byte untilShutdownLow= reader.ReadByte();
			byte heldForHigh = reader.ReadByte();
			byte heldForLow= reader.ReadByte();
			
			// The high byte comes first. For example, bytes 0x01 and 0xF4 give 256 + 244 = 500 ms,
			// and each value tops out at 65535.
			_MillisecondsUntilShutdown = (untilShutdownHigh << 8) + untilShutdownLow;
			_MillisecondsButtonHeldFor = (heldForHigh << 8) + heldForLow;
		}
		
		public int MillisecondsUntilShutdown{get{return _MillisecondsUntilShutdown;}}
		public int MillisecondsButtonHeldFor{get{return _MillisecondsButtonHeldFor;}}

        public void NotifyControlMessageListener(Torrimex.Cip.RemotingInterfaces.IControlMessageListener h)
        {
            h.PowerKeyPressed(_MillisecondsUntilShutdown, _MillisecondsButtonHeldFor);
        }

	}
}
