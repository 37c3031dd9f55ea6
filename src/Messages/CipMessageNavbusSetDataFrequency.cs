using System.IO;
using Torrimex.Cip;
using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.Cip.Messages
{
	/// <summary>
	/// Used to set the frequency for navbus messages
	/// </summary>
	internal class CipMessageNavbusSetDataFrequency : CipMessage
	{
		private byte mNavbusMessageType;
		private NavbusDataFrequency mFrequency;
		
		internal CipMessageNavbusSetDataFrequency(
				byte navbusMessageType,
				NavbusDataFrequency frequency)
			: base(CommandType.Binary, MessageType.NavbusSetDataFrequency)
		{
			this.mNavbusMessageType = navbusMessageType;
			this.mFrequency = frequency;
		}

		#region Protected Methods Overriden from base class Message

		protected override void DoWrite(BinaryWriter writer)
		{
			// Payload is two bytes: message type then frequency, the frequency cast to a byte.
			writer.Write(this.mNavbusMessageType);
			writer.Write((byte)this.mFrequency);
		}

		internal override CipMessageResponseType CipMessageResponseType
		{
			// No reply is awaited for this message.
			get { return CipMessageResponseType.SendAndForget; }
		}

		#endregion
	}
}
