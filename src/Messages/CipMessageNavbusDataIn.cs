/*
 * Receives raw navbus data and passes it unparsed, header included, to navbus listeners.
 */
using System.IO;
using Torrimex.Cip;

namespace Torrimex.Cip.Messages
{
	/// <summary>
	/// Fetch the navbus data without structure from the device
	/// </summary>
	internal class CipMessageNavbusDataIn : CipMessage, CipMessage.INavbusMessage
	{
		private byte[] mData;

		internal byte[] Data
		{
			get { return mData; }
		}
		
		#region Protected Methods Overriden from base class Message

		protected override void DoRead(BinaryReader reader, int length)
		{
			// Re-reads the 8 bytes consumed before DoRead, so mData holds that header followed by
			// the length-byte payload; the stream must be seekable.
			reader.BaseStream.Seek(-8, SeekOrigin.Current);
			mData = reader.ReadBytes(length + 8);
		}

		internal override CipMessageResponseType CipMessageResponseType
		{
			get { return CipMessageResponseType.SendAndForget; }
		}

		#endregion

		public void NotifyNavbusMessageListener(Torrimex.Cip.RemotingInterfaces.INavbusMessageListener h)
		{
			h.NavbusDataIn(mData);
		}
	}
}
