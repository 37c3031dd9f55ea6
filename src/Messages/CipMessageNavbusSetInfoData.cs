/*
 * Sends navbus info values supplied by the caller as a binary message, with no reply expected.
 */
using System.IO;
using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.Cip.Messages
{
	/// <summary>
	/// Used by client to send a NAVBUS_INFO_DATA
	/// </summary>
	internal class CipMessageNavbusSetInfoData : CipMessage
	{
		private NavbusInfoData mInfoData;
		
		internal CipMessageNavbusSetInfoData(NavbusInfoData infoData)
			: base(CommandType.Binary, MessageType.NavbusSetInfoData)
		{
			this.mInfoData = infoData;
		}

		#region Protected Methods Overriden from base class Message

		protected override void DoWrite(BinaryWriter writer)
		{
			// The fields are written in this order, each with the writer overload for its declared
			// type, so the receiver must expect the same layout.
			writer.Write(this.mInfoData.PCRingAddress);
			writer.Write(this.mInfoData.PCBacklightZone);
			writer.Write(this.mInfoData.BacklightZone1And2);
			writer.Write(this.mInfoData.BacklightZone3And4);
			writer.Write(this.mInfoData.Status);
		}

		internal override CipMessageResponseType CipMessageResponseType
		{
			get { return CipMessageResponseType.SendAndForget; }
		}

		#endregion
	}
}
