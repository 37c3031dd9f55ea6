/*
 * Sends a navbus frame built by the caller as raw bytes, with no reply expected.
 */
using System;
using System.IO;
using Torrimex.Cip;

namespace Torrimex.Cip.Messages
{
	/// <summary>
	/// Encapsulates a NAVBUS_MEMORY message as defined in the CIPs navbus.h
	/// </summary>
	internal class CipMessageNavbusDataOut : CipMessage
	{
		private byte[] mData;

		internal CipMessageNavbusDataOut(byte[] data)
			: base(CommandType.Raw, MessageType.NavbusDataOut)
		{
			mData = data;
		}

		public override string ToString()
		{
			// Bytes 6 and 7 form a big-endian timestamp, so 0x01 and 0x2C give 300. Byte 4 is
			// shown as a MessageType name when it is defined, and as its number otherwise.
			int timeStamp = (mData[6]<<8) | mData[7];
			byte retries = mData[5];

			if( Enum.IsDefined(typeof(MessageType),mData[4]))
			{
				return string.Format("VNIB Constructed Message\r\nOpCode:{0}\r\nTimeStamp:{1}\r\nRetries:{2}\r\n",(MessageType)mData[4],timeStamp,retries);
			}
			
			return string.Format("VNIB Constructed Message\r\nOpCode:{0} (Unknown)\r\nTimeStamp:{1}\r\nRetries:{2}\r\n",mData[4],timeStamp,retries);
		}
		#region Protected Methods Overriden from base class Message

		protected override void DoWrite(BinaryWriter writer)
		{
			// Steps back over the 8 header bytes already written and overwrites them, so data must
			// carry its own 8-byte header followed by the payload.
			writer.Seek(-8, SeekOrigin.Current);
			writer.Write(this.mData);
		}

		internal override CipMessageResponseType CipMessageResponseType
		{
			get { return CipMessageResponseType.SendAndForget; }
		}

		#endregion
	}
}
