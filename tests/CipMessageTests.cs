/*
 * Checks the byte layout of one acknowledge frame and parses it back, then checks that damaged or
 * mismatched frames are refused with a reason naming the fault. It also checks that the extractor
 * joins a frame split over several appends and throws away bytes outside a start and end tag.
 * Every test begins from the same acknowledge frame built by Acknowledge.
 */
using System;
using System.Collections;
using Torrimex.Cip.Messages;
using Xunit;

namespace Torrimex.Cip.Tests
{
	/// <summary>The CIP frame: written, read back, rejected, and put together from chunks.</summary>
	public class CipMessageTests
	{
		/// <summary>
		/// Copies the range into a new array, so a compared or recorded slice does not share
		/// storage with the array it came from.
		/// </summary>
		private static byte[] Slice(byte[] bytes, int start, int length)
		{
			byte[] slice = new byte[length];
			Array.Copy(bytes, start, slice, 0, length);
			return slice;
		}

		/// <summary>
		/// The time stamp 0x1234 has two different bytes, so the test can see their order in the
		/// frame: 0x12 comes before 0x34, which makes it big-endian.
		/// </summary>
		private static byte[] Acknowledge()
		{
			CipMessageAcknowledge acknowledge = new CipMessageAcknowledge(new CipMessageCalibrate());
			acknowledge.TimeStamp = 0x1234;
			return acknowledge.ToArray();
		}

		[Fact]
		public void AFrameWrittenByToArrayReadsBack()
		{
			byte[] frame = Acknowledge();

			// The frame runs as follows: start tag in bytes 0–4, a big-endian length in bytes 7–8,
			// five content bytes in 9–13, the CRC in 14–15 and the end tag in 16–21, 22 bytes in
			// all.
			Assert.Equal(CipMessage.StartTag, Slice(frame, 0, 5));
			Assert.Equal(new byte[] { 0, 5 }, Slice(frame, 7, 2));			// type, retries, time stamp, payload
			Assert.Equal(new byte[] { 1, 0, 0x12, 0x34, 5 }, Slice(frame, 9, 5));
			// The CRC covers the 9 bytes from offset 5 through the last payload byte and is stored
			// high byte first.
			ushort crc = TORRIMEX.IO.CRC16.CRCData(frame, 5, 9);
			Assert.Equal(new byte[] { (byte)(crc >> 8), (byte)crc }, Slice(frame, 14, 2));
			Assert.Equal(CipMessage.EndTag, Slice(frame, 16, 6));

			CipMessageAcknowledge read = (CipMessageAcknowledge)CipMessage.CreateFromBytes(frame);
			Assert.Equal(MessageType.Calibrate, read.ReplyType);
			Assert.Equal(0x1234, read.TimeStamp);
			Assert.Equal(DeviceLabel.PC, read.DeviceLabel);
		}

		private static void AssertRejected(byte[] frame, string reason)
		{
			Exception exception = Assert.ThrowsAny<Exception>(delegate { CipMessage.CreateFromBytes(frame); });
			Assert.Contains(reason, exception.Message);
		}

		[Fact]
		public void BadFramesAreRejected()
		{
			byte[] frame = Acknowledge();

			// Each damaged copy changes one byte, so it trips exactly one check.
			byte[] badStart = (byte[])frame.Clone();
			badStart[1] = 0;
			AssertRejected(badStart, "start tag");

			byte[] badEnd = (byte[])frame.Clone();
			badEnd[frame.Length - 1] = 0;
			AssertRejected(badEnd, "end tag");

			byte[] badCrc = (byte[])frame.Clone();
			// Byte 13 is the payload, so changing it breaks only the checksum, because the tags
			// and length stay valid.
			badCrc[13] = 7;
			AssertRejected(badCrc, "checksum");

			// a well-formed frame of a type the PC does not read
			AssertRejected(new CipMessageSetBrightness(50).ToArray(), "unknown message");

			// an acknowledge with a second payload byte, its length and CRC made to match
			byte[] longer = new byte[frame.Length + 1];
			// The first 14 bytes are copied, from the start tag through the old payload. The
			// length goes from 5 to 6, the extra byte goes at 14, and the CRC is recomputed over
			// bytes 5–14 and placed at 15–16. The end tag follows at 17. Tags, length and checksum
			// all pass, so only the acknowledge's own payload length check can refuse the frame.
			Array.Copy(frame, longer, 14);
			longer[8] = 6;
			longer[14] = 0xFF;
			ushort crc = TORRIMEX.IO.CRC16.CRCData(longer, 5, 10);
			longer[15] = (byte)(crc >> 8);
			longer[16] = (byte)crc;
			Array.Copy(CipMessage.EndTag, 0, longer, 17, 6);
			AssertRejected(longer, "length");
		}

		[Fact]
		public void TheExtractorJoinsChunksAndDropsStrayBytes()
		{
			CipMessageExtractor extractor = new CipMessageExtractor();
			ArrayList frames = new ArrayList();
			// The event hands over a buffer with an offset and a length, so the range is copied
			// out while the call lasts.
			extractor.MessageExtracted += delegate(byte[] buf, int start, int length) { frames.Add(Slice(buf, start, length)); };
			byte[] frame = Acknowledge();

			// noise and an end tag with no start tag
			extractor.Append(new byte[] { 1, 2, 3 });
			extractor.Append(CipMessage.EndTag);
			extractor.ExtractMessages();
			// An end tag with no start tag before it, together with the noise, leaves nothing
			// buffered.
			Assert.Equal(0, extractor.Buf.Length);

			// noise, then the frame in three chunks
			extractor.Append(new byte[] { 9, 9 });
			// The first chunk holds only 3 of the 5 start-tag bytes, and the second stops before
			// the CRC, so no frame may be reported until the end tag arrives.
			extractor.Append(frame, 0, 3);
			extractor.ExtractMessages();
			extractor.Append(frame, 3, 10);
			extractor.ExtractMessages();
			Assert.Empty(frames);
			extractor.Append(frame, 13, frame.Length - 13);
			extractor.ExtractMessages();

			Assert.Single(frames);
			// The two noise bytes before the start tag are not part of the reported frame.
			Assert.Equal(frame, frames[0]);
			Assert.Equal(0, extractor.Buf.Length);
		}
	}
}
