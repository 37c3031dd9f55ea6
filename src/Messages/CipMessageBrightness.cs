/*
 * Holds the one-byte brightness reply read by DoRead, which GetScreenBacklightLevel expects back
 * from its request. It is marked as a response and passes the value to control listeners.
 */
using System.IO;
using Torrimex.Cip.RemotingInterfaces;
using Torrimex.Cip.Messages;

namespace Torrimex.Cip.Messages
{
	internal class CipMessageBrightness : CipMessage, CipMessage.IControlMessage
	{
		private byte mBrightness;

		public override string ToString()
		{
			return base.ToString() +
				string.Format("Brightness:{0}\r\n",
					mBrightness);
		}

		internal byte Brightness
		{
			get
			{
				return mBrightness;
			}
		}

		protected override void DoRead(BinaryReader reader, int length)
		{
			mBrightness = reader.ReadByte();
		}

		#region IControlMessage Members

		public void NotifyControlMessageListener(IControlMessageListener h)
		{
			h.Brightness(this.mBrightness);
		}

		#endregion

		internal override CipMessageResponseType CipMessageResponseType
		{
			get
			{
				return CipMessageResponseType.IsResponse;
			}
		}
	}
}
