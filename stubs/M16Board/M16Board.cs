// Stand-in for the M16 board, which is not available here: it sits on a pseudo-terminal whose PC
// end is linked at the path the controller's CipController.ComPort setting names, reads CIP frames,
// prints one line for each, answers requests from a few settable readings, and sends unsolicited
// messages when told to.
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Torrimex.LoggingUtils;

namespace Stubs.M16
{
	/// <summary>A CIP message as the board received it.</summary>
	public class M16Message
	{
		public byte Type;
		public ushort TimeStamp;
		public byte[] Payload;
	}

	public class M16Board : IDisposable
	{
		#region Native

		[StructLayout(LayoutKind.Sequential)]
		private struct PollFd
		{
			public int fd;
			public short events;
			public short revents;
		}

		private const int O_RDWR = 2;
		private const int O_NOCTTY = 0x100;
		private const short POLLIN = 1;

		[DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
		[DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
		[DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
		[DllImport("libc", SetLastError = true)] private static extern IntPtr ptsname(int fd);
		[DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
		[DllImport("libc", SetLastError = true)] private static extern int close(int fd);
		[DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
		[DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
		[DllImport("libc", SetLastError = true)] private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
		[DllImport("libc", SetLastError = true)] private static extern int symlink(string target, string linkPath);
		[DllImport("libc", SetLastError = true)] private static extern int unlink(string path);
		[DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
		[DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int actions, byte[] termios);
		[DllImport("libc")] private static extern void cfmakeraw(byte[] termios);

		#endregion

		#region Message types

		private const byte Acknowledge = 1, Brightness = 4, GetTemperature = 10, Temperature = 11, SetBrightness = 12,
			GetBrightness = 14, ActivateExternalAlarm = 20, ResetExternalAlarm = 21, GetVoltage = 23, Voltage = 24,
			GetExternalAlarmStatus = 30, FirmwareVersionRequest = 33, FirmwareVersionReply = 34,
			ExternalAlarmStatusReply = 35, SetTouchScreenStatus = 36, TouchScreenStatusRequest = 37,
			TouchScreenStatusReply = 38, NavbusSetDataFrequency = 81, NavbusDataOut = 83, NavbusSetInfoData = 85;

		#endregion

		private static readonly byte[] StartTag = new byte[] { 0x3C, 0x43, 0x49, 0x50, 0x3E };	// <CIP>
		private static readonly byte[] EndTag = new byte[] { 0x3C, 0x2F, 0x43, 0x49, 0x50, 0x3E };	// </CIP>
		private const byte M16 = 161;
		private const byte Control = 3;

		#region Readings and state

		public byte FirmwareVersion = 123;
		public byte DeviceType = 2;
		public int PsuTemperature = 35;
		public int LcdTemperature = 41;
		public ushort V33 = 3300, V5 = 5000, V9 = 9000, Vin = 12000;
		public bool AlarmTripped = false;
		public bool AlarmSet = false;
		public byte BrightnessLevel = 100;
		public bool TouchScreenEnabled = true;
		/// <summary>False makes the board read and print requests without answering them.</summary>
		public bool Answering = true;

		#endregion

		private string m_path;
		private int m_master;
		private int m_slave;
		private bool m_running = true;
		private Thread m_thread;
		private MemoryStream m_input = new MemoryStream();
		private ArrayList m_received = new ArrayList();
		private ushort m_lastTimeStamp = 0;

		/// <summary>Makes the pseudo-terminal and links its PC end at path.</summary>
		public M16Board(string path)
		{
			m_path = path;
			m_master = posix_openpt(O_RDWR | O_NOCTTY);
			if (m_master < 0 || grantpt(m_master) != 0 || unlockpt(m_master) != 0)
				throw new IOException("Could not make a pseudo-terminal, errno " + Marshal.GetLastWin32Error());
			string slavePath = Marshal.PtrToStringAnsi(ptsname(m_master));

			// Holding the PC end open keeps the master readable between the PC's sessions, and raw
			// mode keeps the line discipline from echoing the board's own frames back to it.
			m_slave = open(slavePath, O_RDWR | O_NOCTTY);
			byte[] termios = new byte[256];
			tcgetattr(m_slave, termios);
			cfmakeraw(termios);
			tcsetattr(m_slave, 0, termios);

			unlink(path);
			if (symlink(slavePath, path) != 0)
				throw new IOException(string.Format("Could not link {0} to {1}, errno {2}", path, slavePath, Marshal.GetLastWin32Error()));

			m_thread = new Thread(new ThreadStart(ReadLoop));
			m_thread.Name = "M16Board";
			m_thread.IsBackground = true;
			m_thread.Start();
		}

		public void Dispose()
		{
			m_running = false;
			m_thread.Join();
			unlink(m_path);
			close(m_slave);
			close(m_master);
		}

		/// <summary>
		/// Waits until a message of the type arrives at or after index fromIndex of the messages
		/// received, and returns it; null when none came within the time-out.
		/// </summary>
		public M16Message WaitForMessage(byte type, int fromIndex, int timeoutMilliseconds)
		{
			DateTime deadline = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
			lock (m_received)
			{
				while (true)
				{
					for (int i = fromIndex; i < m_received.Count; i++)
					{
						if (((M16Message)m_received[i]).Type == type)
							return (M16Message)m_received[i];
					}
					TimeSpan left = deadline - DateTime.Now;
					if (left <= TimeSpan.Zero)
						return null;
					Monitor.Wait(m_received, left);
				}
			}
		}

		/// <summary>How many messages the board has received so far.</summary>
		public int ReceivedCount
		{
			get { lock (m_received) { return m_received.Count; } }
		}

		/// <summary>Sends an unsolicited message with a fresh time stamp.</summary>
		public void Send(byte type, byte[] payload)
		{
			ushort timeStamp;
			lock (m_received)
			{
				timeStamp = ++m_lastTimeStamp;
			}
			Write(Control, type, 0, timeStamp, payload);
		}

		#region Receiving

		private void ReadLoop()
		{
			byte[] buffer = new byte[4096];
			PollFd[] fds = new PollFd[1];
			while (m_running)
			{
				fds[0].fd = m_master;
				fds[0].events = POLLIN;
				if (poll(fds, 1, 100) <= 0)
					continue;

				int count = (int)read(m_master, buffer, (IntPtr)buffer.Length);
				if (count <= 0)
				{
					Thread.Sleep(100);
					continue;
				}
				m_input.Write(buffer, 0, count);
				ExtractFrames();
			}
		}

		private void ExtractFrames()
		{
			byte[] data = m_input.ToArray();
			int consumed = 0;
			while (true)
			{
				int start = IndexOf(data, StartTag, consumed);
				if (start < 0)
				{
					consumed = data.Length;
					break;
				}
				int end = IndexOf(data, EndTag, start);
				if (end < 0)
				{
					consumed = start;
					break;
				}
				consumed = end + EndTag.Length;
				HandleFrame(data, start, consumed - start);
			}
			m_input = new MemoryStream();
			m_input.Write(data, consumed, data.Length - consumed);
		}

		private void HandleFrame(byte[] data, int start, int length)
		{
			int crcIndex = start + length - EndTag.Length - 2;
			int headerEnd = start + StartTag.Length + 8;
			if (crcIndex < headerEnd)
			{
				Console.WriteLine("M16: dropped a frame too short to hold a message");
				return;
			}
			ushort crc = (ushort)((data[crcIndex] << 8) | data[crcIndex + 1]);
			if (crc != TORRIMEX.IO.CRC16.CRCData(data, start + StartTag.Length, crcIndex - start - StartTag.Length))
			{
				Console.WriteLine("M16: dropped a frame with a wrong CRC");
				return;
			}

			int header = start + StartTag.Length;
			M16Message message = new M16Message();
			byte command = data[header];
			byte retryCount = data[header + 5];
			message.Type = data[header + 4];
			message.TimeStamp = (ushort)((data[header + 6] << 8) | data[header + 7]);
			message.Payload = new byte[crcIndex - headerEnd];
			Array.Copy(data, headerEnd, message.Payload, 0, message.Payload.Length);
			Console.WriteLine("M16 <- type {0} time stamp {1} payload [{2}]", message.Type, message.TimeStamp, HexDumper.GetHex(message.Payload));

			lock (m_received)
			{
				m_received.Add(message);
				Monitor.PulseAll(m_received);
			}
			if (Answering)
				Answer(command, retryCount, message);
		}

		#endregion

		#region Answering

		private void Answer(byte command, byte retryCount, M16Message request)
		{
			byte replyType = Acknowledge;
			byte[] reply = new byte[] { request.Type };
			switch (request.Type)
			{
				case Acknowledge:
				case NavbusSetDataFrequency:
				case NavbusDataOut:
				case NavbusSetInfoData:
					return;
				case FirmwareVersionRequest:
					replyType = FirmwareVersionReply;
					reply = new byte[] { FirmwareVersion, DeviceType };
					break;
				case GetBrightness:
					replyType = Brightness;
					reply = new byte[] { BrightnessLevel };
					break;
				case GetTemperature:
					replyType = Temperature;
					reply = new byte[] { (byte)(PsuTemperature + 100), (byte)(LcdTemperature + 100) };
					break;
				case GetVoltage:
					replyType = Voltage;
					reply = new byte[] { (byte)(V33 >> 8), (byte)V33, (byte)(V5 >> 8), (byte)V5, (byte)(V9 >> 8), (byte)V9, (byte)(Vin >> 8), (byte)Vin };
					break;
				case GetExternalAlarmStatus:
					replyType = ExternalAlarmStatusReply;
					reply = new byte[] { (byte)(AlarmSet ? 1 : 0), (byte)(AlarmTripped ? 1 : 0) };
					break;
				case TouchScreenStatusRequest:
					replyType = TouchScreenStatusReply;
					reply = new byte[] { (byte)(TouchScreenEnabled ? 1 : 0) };
					break;
				case SetBrightness:
					BrightnessLevel = request.Payload[0];
					break;
				case SetTouchScreenStatus:
					TouchScreenEnabled = request.Payload[0] == 1;
					break;
				case ActivateExternalAlarm:
					AlarmSet = true;
					break;
				case ResetExternalAlarm:
					AlarmSet = false;
					break;
			}
			Write(command, replyType, retryCount, request.TimeStamp, reply);
		}

		private void Write(byte command, byte type, byte retryCount, ushort timeStamp, byte[] payload)
		{
			MemoryStream frame = new MemoryStream();
			frame.Write(StartTag, 0, StartTag.Length);
			int length = payload.Length + 4;
			byte[] header = new byte[] { command, M16, (byte)(length >> 8), (byte)length, type, retryCount, (byte)(timeStamp >> 8), (byte)timeStamp };
			frame.Write(header, 0, header.Length);
			frame.Write(payload, 0, payload.Length);
			ushort crc = TORRIMEX.IO.CRC16.CRCData(frame.GetBuffer(), StartTag.Length, (int)frame.Length - StartTag.Length);
			frame.WriteByte((byte)(crc >> 8));
			frame.WriteByte((byte)crc);
			frame.Write(EndTag, 0, EndTag.Length);

			byte[] bytes = frame.ToArray();
			lock (this)
			{
				write(m_master, bytes, (IntPtr)bytes.Length);
			}
		}

		private static int IndexOf(byte[] data, byte[] tag, int from)
		{
			for (int i = from; i <= data.Length - tag.Length; i++)
			{
				int j = 0;
				while (j < tag.Length && data[i + j] == tag[j])
					j++;
				if (j == tag.Length)
					return i;
			}
			return -1;
		}

		#endregion

		public static void Main(string[] args)
		{
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: mono M16Board.exe PATH");
				Environment.Exit(2);
			}
			using (M16Board board = new M16Board(args[0]))
			{
				Console.WriteLine("M16 board stand-in on {0}; Enter ends it.", args[0]);
				Console.ReadLine();
			}
		}
	}
}
