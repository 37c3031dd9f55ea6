/*
 * Declares the delegate signatures for raw received byte buffers and for messages extracted from a
 * buffer by start position and length.
 */
using System;
using System.Windows.Forms;
using Torrimex.Cip;
using Torrimex.Cip.Messages;
using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.Cip
{
	internal delegate void MessageExtractedEventHandler(Byte[] buf, int startPos, int length);
	internal delegate void DataReceivedEventHandler(byte[] buffer);
}
