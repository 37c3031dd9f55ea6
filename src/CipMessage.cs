using System;
using System.IO;

using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.Cip
{
	/// <summary>Serializable message class.</summary>
	internal class CipMessage
	{
		/// <summary>
		/// A frame is StartTag (5 bytes), command byte, device byte, big-endian data length (2),
		/// message type, retry count, big-endian timestamp (2), payload, big-endian CRC (2), then
		/// EndTag (6).
		/// </summary>
		internal static readonly byte[] StartTag = new byte[] { 0x3C, 0x43, 0x49, 0x50, 0x3E }; // = <CIP>
		internal static readonly byte[] EndTag = new byte[] { 0x3C, 0x2F, 0x43, 0x49, 0x50, 0x3E }; // = </CIP>

		/// <summary>
		/// 9 = 5 start tag bytes + 1 command byte + 1 device byte + 2 length bytes.
		/// </summary>
		private const int MessageTypeOffset = 9; // offset into bytes at which message type can be found

		private const int CheckSumSize = 2;

		private CommandType mCommandType;
		private DeviceLabel mDeviceLabel;
		private MessageType mMessageType;
		private byte mRetryCount;
		private int mTimeStamp;

		private static ushort _LastTimeStamp;

		/// <summary>Constructor.</summary>
		/// <param name="commandType">Command type.</param>
		/// <param name="messageType">Message type.</param>
		internal CipMessage(CommandType commandType, MessageType messageType)
		{
			mCommandType = commandType;
			mDeviceLabel = DeviceLabel.PC;
			mMessageType = messageType;
			// Each new message takes the next shared timestamp; replies are matched to their
			// request by this value.
			mTimeStamp = NextTimeStamp;
		}

		/// <summary>Constructor.</summary>
		protected CipMessage() { }

		public override string ToString()
		{
			return string.Format("OpCode:{0}\r\nTimeStamp:{1}\r\nRetries:{2}\r\n", mMessageType, mTimeStamp, mRetryCount);
		}

		/// <summary>Convert message to byte array.</summary>
		/// <returns>Serialized message.</returns>
		internal byte[] ToArray()
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(StartTag);
			writer.Write((byte)mCommandType);
			writer.Write((byte)mDeviceLabel);
			// The length is not known until the payload is written, so a zero placeholder is
			// reserved here and patched below.
			int lengthPosition = (int)stream.Position;
			writer.Write((ushort)0);

			int dataStart = (int)stream.Position;
			writer.Write((byte)mMessageType);
			writer.Write(mRetryCount);
			writer.Write(Swap((ushort)mTimeStamp));

			DoWrite(writer);

			// Counts message type, retry count, timestamp and payload; an acknowledge with its
			// 1-byte payload gives 1 + 1 + 2 + 1 = 5.
			int dataLength = (int)(stream.Position - dataStart);

			int currentPos = (int)stream.Position;

			// rewind to lengthPosition and write the length
			stream.Seek(lengthPosition, SeekOrigin.Begin);
			writer.Write(Swap((ushort)dataLength));

			// rewind back to current position
			stream.Seek(currentPos, SeekOrigin.Begin);

			// calc checksum
			int checkSumStart = StartTag.Length;
			// The stream is at its end here, so the CRC covers everything after the start tag up
			// to the checksum. Passing this length limits the CRC to written bytes, because
			// GetBuffer can return a larger array.
			int checkSumLength = (int)stream.Length - checkSumStart;
			ushort checkSum = TORRIMEX.IO.CRC16.CRCData(stream.GetBuffer(), checkSumStart, checkSumLength);
			// The CRC is stored high byte first, like the length and timestamp.
			writer.Write(Swap(checkSum));

			writer.Write(EndTag);

			return stream.ToArray();
		}


		/// <summary>Create a CipMessage from a buffer of bytes.</summary>
		/// <param name="bytes">Byte array.</param>
		/// <returns>Message.</returns>
		internal static CipMessage CreateFromBytes(byte[] bytes, int msgStart, int length)
		{
			// msgEnd is exclusive: the end tag occupies the 6 bytes just before it.
			int msgEnd = msgStart + length;

			// validate start tag
			if (!BufferUtil.IsEqual(bytes, msgStart, StartTag, 0, StartTag.Length))
				throw new ArgumentException("Invalid message start tag.", "bytes");

			// validate end tag
			if (!BufferUtil.IsEqual(bytes, msgEnd - EndTag.Length, EndTag, 0, EndTag.Length))
				throw new ArgumentException("Invalid message end tag.", "bytes");

			// validate checksum
			int checkSumIndex = msgEnd - EndTag.Length - CheckSumSize;
			// BitConverter follows machine byte order; on a little-endian machine Swap turns the
			// wire's big-endian value into the real number.
			ushort localCheckSum = Swap(BitConverter.ToUInt16(bytes, checkSumIndex));

			int checkSumStart = msgStart + StartTag.Length;
			// Same range as in ToArray: from after the start tag up to, but not including, the
			// checksum.
			int checkSumLength = checkSumIndex - checkSumStart;
			ushort calcCheckSum = TORRIMEX.IO.CRC16.CRCData(bytes, checkSumStart, checkSumLength);

			if (localCheckSum != calcCheckSum)
			{
				string message = string.Format("Invalid message checksum. CRC in message: 0x{0}, Calculated CRC: 0x{1}", localCheckSum.ToString("x"), calcCheckSum.ToString("x"));
				throw new Exception(message);
			}

			// allocate a new message object
			MessageType messageType = (MessageType)bytes[msgStart + MessageTypeOffset];
			CipMessage msg = CreateMessage(messageType);
			// Only reached once both tags and the checksum have been validated.
			msg.Read(bytes, msgStart, length);

			return msg;
		}

		/// <summary>Create a CipMessage from a buffer of bytes.</summary>
		/// <param name="bytes">Byte array containing message data.</param>
		/// <returns>Message.</returns>
		internal static CipMessage CreateFromBytes(byte[] bytes)
		{
			return CreateFromBytes(bytes, 0, bytes.Length);
		}

		internal static void ResetTimeStamp()
		{
			// After a reset, the next timestamp handed out is 1.
			_LastTimeStamp = 0;
		}


		/// <summary>Message type.</summary>
		internal MessageType MessageType { get { return mMessageType; } }

		/// <summary>Command type</summary>
		internal CommandType CommandType { get { return mCommandType; } }

		/// <summary>Device label.</summary>
		internal DeviceLabel DeviceLabel { get { return mDeviceLabel; } }

		/// <summary>Retry count.</summary>
		internal byte RetryCount { get { return mRetryCount; } set { mRetryCount = value; } }

		/// <summary>Time stamp.</summary>
		internal int TimeStamp { get { return mTimeStamp; } set { mTimeStamp = value; } }

		/// <summary>Determines whether the serialization should wait for a response before returning</summary>
		internal virtual CipMessageResponseType CipMessageResponseType { get { return CipMessageResponseType.RequiresAcknowlegement; } }

		/// <summary>Determines whether this instance is a response to a previous request.</summary>
		internal virtual bool IsResponse { get { return false; } }


		/// <summary>Read from binary reader.</summary>
		/// <param name="reader">Reader object.</param>
		protected virtual void DoRead(BinaryReader reader, int length)
		{
			// ignore data
			reader.BaseStream.Seek(length, SeekOrigin.Current);
		}

		/// <summary>Write to binary writer.</summary>
		/// <param name="writer">Writer.</param>
		protected virtual void DoWrite(BinaryWriter writer)
		{
			// no op
		}

		/// <summary>Swap upper and lower bytes.</summary>
		/// <param name="value">Value to swap</param>
		/// <returns>Swapped value.</returns>
		protected static ushort Swap(ushort value)
		{
			// Example: 0x1234 becomes 0x3412.
			return (ushort)(((value & 0x00ff) << 8) | ((value & 0xff00) >> 8));
		}


		/// <summary>Read from buffer of bytes.</summary>
		/// <param name="bytes">Bytes to read.</param>
		/// <param name="msgStart">Start index of message.</param>
		/// <param name="length">Length of message.</param>
		private void Read(byte[] bytes, int msgStart, int length)
		{
			MemoryStream stream = new MemoryStream(bytes);
			BinaryReader reader = new BinaryReader(stream);

			// The start tag was validated by the caller, so it is skipped rather than read again.
			stream.Seek(msgStart + StartTag.Length, SeekOrigin.Begin);

			mCommandType = (CommandType)reader.ReadByte();
			mDeviceLabel = (DeviceLabel)reader.ReadByte();
			int dataLength = Swap(reader.ReadUInt16());

			mMessageType = (MessageType)reader.ReadByte();
			mRetryCount = reader.ReadByte();
			mTimeStamp = Swap(reader.ReadUInt16());

			// The remainder is the payload length handed to DoRead. If the header claims fewer
			// than 4 bytes, this goes negative.
			dataLength -= 4; // already read message type, retry count, timestamp

			// The subclass must consume exactly the payload. If it reads too much or too little,
			// the position check below rejects the message.
			DoRead(reader, dataLength);

			// skip the crc and the end tag
			stream.Seek(CheckSumSize + EndTag.Length, SeekOrigin.Current);

			// Check that we haven't read past the end
			if (msgStart + length != stream.Position)
				throw new Exception("Invalid message length.");
		}


		/// <summary>Create a new message object.</summary>
		/// <param name="messageType">Message type.</param>
		/// <returns>New message object.</returns>
		private static CipMessage CreateMessage(MessageType messageType)
		{
			// Add new messages in here.
			switch (messageType)
			{
				case MessageType.Acknowledge:
					return new Cip.Messages.CipMessageAcknowledge();
				case MessageType.Brightness:
					return new Cip.Messages.CipMessageBrightness();
				case MessageType.Temperature:
					return new Cip.Messages.CipMessageTemperature();
				case MessageType.BacklightShutdown:
					return new Cip.Messages.CipMessageBacklightShutdown();
				case MessageType.ExternalAlarmStatus:
					return new Cip.Messages.CipMessageExternalAlarmStatus();
				case MessageType.Voltage:
					return new Cip.Messages.CipMessageVoltage();
				case MessageType.NeedsCalibration:
					return new Cip.Messages.CipMessageNeedsCalibration();
				case MessageType.VoltageLow:
					return new Cip.Messages.CipMessageVoltageLow();
				case MessageType.NavbusDataIn:
					return new Cip.Messages.CipMessageNavbusDataIn();
				case MessageType.NavbusInfoData:
					return new Cip.Messages.CipMessageNavbusInfoData();
				case MessageType.NavbusOnOff:
					return new Cip.Messages.CipMessageNavbusOnOff();
				case MessageType.FirmwareVersionReply:
					return new Cip.Messages.CipMessageFirmwareVersionReply();
				case MessageType.ExternalAlarmStatusReply:
					return new Cip.Messages.CipMessageExternalAlarmStatusReply();
				case MessageType.PowerButtonPressed:
					return new Cip.Messages.CipMessagePowerButtonPressed();
				case MessageType.PowerButtonReleased:
					return new Cip.Messages.CipMessagePowerButtonReleased();
				case MessageType.TouchScreenStatusReply:
					return new Cip.Messages.CipMessageTouchScreenStatusReply();
				default:
					// Raise exception
					break;
			}
			// Unknown types are rejected rather than skipped; the worker logs the frame and drops
			// it.
			throw new Exception(string.Format("Received unknown message, type:{0}.", messageType));
		}

		#region TimeStamp

		public static ushort NextTimeStamp
		{
			get
			{
				// The counter is static and shared by every thread that creates messages, so the
				// increment is locked.
				lock (typeof(CipMessage))
				{
					// The counter wraps from 65535 to 0, so timestamps repeat after 65536
					// messages.
					if (_LastTimeStamp == ushort.MaxValue)
						_LastTimeStamp = 0;
					else
						_LastTimeStamp++;

					return _LastTimeStamp;
				}
			}
		}

		#endregion TimesTamp

		#region Interfaces

		/// <summary>
		/// Indicates that this is a control message that has variable listeners i.e. the listener sends the response.
		/// </summary>
		public interface IControlMessage
		{
			void NotifyControlMessageListener(IControlMessageListener listener);
		}

		public interface INavbusMessage
		{
			void NotifyNavbusMessageListener(INavbusMessageListener listener);
		}

		#endregion

	}
}
