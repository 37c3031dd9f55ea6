/*
 * Request under McsStatus that carries one brightness byte.
 */
using System;
using System.IO;

namespace Torrimex.Cip.Messages
{
	internal class CipMessageSetBrightness : CipMessage
	{
		private byte mBrightness;

		internal CipMessageSetBrightness(byte brightness)
			: base(CommandType.McsStatus, MessageType.SetBrightness)
		{
			// Levels above 100 throw ArgumentOutOfRangeException, so no message is created for
			// them.
			if (brightness < 0 || brightness > 100)
				throw new ArgumentOutOfRangeException("brightness");

			mBrightness = brightness;
		}

		protected override void DoWrite(BinaryWriter writer)
		{
			// The payload is this single byte, written after whatever the base class writes.
			writer.Write(mBrightness);
		}
	}
}
