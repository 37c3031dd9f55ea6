/*
 * Acknowledges a received message by copying its type, retry count and timestamp, and serializes
 * the acknowledged type as one payload byte. Because it reports IsResponse, the worker matches an
 * incoming acknowledgement to a pending transaction by timestamp.
 */
using System.IO;

using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.Cip.Messages
{
	/// <summary>Acknowledge message.</summary>
	internal class CipMessageAcknowledge : CipMessage
	{
		private MessageType mReplyType;

		/// <summary>Constructor.</summary>
		internal CipMessageAcknowledge() { }

		/// <summary>Constructor.</summary>
		/// <param name="message">Message to acknowledge.</param>
		internal CipMessageAcknowledge(CipMessage message) : base(CommandType.Response, MessageType.Acknowledge)
		{
			mReplyType = message.MessageType;
			RetryCount = message.RetryCount;
			TimeStamp = message.TimeStamp;
		}

		public override string ToString()
		{
			return base.ToString() + string.Format("ReplyType:{0}\r\n", mReplyType);
		}

		/// <summary>Reply message type.</summary>
		internal MessageType ReplyType { get { return mReplyType; } }

		// Acknowledge messages are responses, but don't need a response back.
		internal override CipMessageResponseType CipMessageResponseType { get { return CipMessageResponseType.IsResponse; } }

		/// <summary>
		/// Reads exactly one byte and ignores length; a longer payload makes the length check after
		/// DoRead fail.
		/// </summary>
		protected override void DoRead(BinaryReader reader, int length)
		{
			mReplyType = (MessageType)reader.ReadByte();
		}

		protected override void DoWrite(BinaryWriter writer)
		{
			writer.Write((byte)mReplyType);
		}
	}
}
