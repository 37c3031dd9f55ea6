/*
 * Receives a navbus info frame, keeping the raw bytes for listeners and decoding six fields into a
 * NavbusInfoData.
 */
using System.IO;
using Torrimex.Cip;
using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.Cip.Messages
{
	/// <summary>
	/// Used by PC to retreive a NAVBUS_INFO_DATA
	/// </summary>
	internal class CipMessageNavbusInfoData : CipMessage, CipMessage.INavbusMessage
	{
		private byte[] mData;
		private NavbusInfoData mInfoData = new NavbusInfoData();
		
		internal NavbusInfoData InfoData
		{
			get { return mInfoData; }
		}

		internal byte[] Data
		{
			get { return mData; }
		}
		
		#region Protected Methods Overriden from base class Message

		protected override void DoRead(BinaryReader reader, int length)
		{
			// Re-reads the 8 bytes consumed before DoRead, so mData starts with the header. The
			// fields come from offsets 8 to 13, so the payload length must be at least 6 or the
			// indexing throws.
			reader.BaseStream.Seek(-8, SeekOrigin.Current);
			mData = reader.ReadBytes(length+8);

			// Skip the 8-byte header
			int offset = 8;

			this.mInfoData.PCRingAddress = this.mData[offset++];
			this.mInfoData.PCBacklightZone = this.mData[offset++];
			this.mInfoData.MaxBusAddress = this.mData[offset++];
			this.mInfoData.BacklightZone1And2 = this.mData[offset++];
			this.mInfoData.BacklightZone3And4 = this.mData[offset++];
			this.mInfoData.Status = this.mData[offset++];
		}

		internal override CipMessageResponseType CipMessageResponseType
		{
			get { return CipMessageResponseType.SendAndForget; }
		}
		
		#endregion
		
		public void NotifyNavbusMessageListener(Torrimex.Cip.RemotingInterfaces.INavbusMessageListener h)
		{
			// Listeners receive the raw frame with its header, not the decoded InfoData.
			h.NavbusInfoData(mData);
		}
	}
}
