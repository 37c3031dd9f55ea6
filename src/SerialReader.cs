/*
 * Runs one high-priority background thread that reads the serial port one byte at a time and hands
 * each byte to the DataReceived handlers as a new one-byte array. Start creates the thread. Stop
 * clears the run flag, closes the port and waits for the thread to end. Port errors and read
 * failures are traced, not raised.
 */
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Threading;

using Torrimex.LoggingUtils;
using TraceFilter = Torrimex.LoggingUtils.TraceFilter;

namespace Torrimex.Cip
{
	/// <summary>
	/// Reads bytes from a serial port on a background thread and raises DataReceived.
	/// </summary>
	internal class SerialReader
	{
		public static TraceFilter TraceFilter = new TraceFilter("SerialReader", "Tracing of serial port reader related messages.");
		
		public SerialReader(SerialPort serialPort)
		{
			this.mSerialPort = serialPort;
			this.mSerialPort.ErrorReceived += new SerialErrorReceivedEventHandler(mSerialPort_ErrorReceived);
		}

		private void mSerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			SerialReader.TraceFilter.WriteLine(TraceLevel.Warning, "Error Received: " + e.EventType);
		}
		
		#region Internal Methods
		
		/// <summary>
		/// A call made while a thread already exists does nothing.
		/// </summary>
		internal void Start()
		{
			if (this.mThread == null)
			{
				this.mThread = new Thread(new ThreadStart(this.ReaderThreadProc));
				this.mThread.Name = "SerialPortReader";
				this.mThread.Priority = ThreadPriority.Highest;
				this.mThread.Start();
			}
		}

		internal void Stop()
		{
			if (this.mThread != null)
			{
				this._Run = false;
				// Closing the port makes a blocked Read return or throw, and Interrupt wakes the
				// thread if it is waiting, so Join does not hang on a pending read.
				this.mSerialPort.Close();
				this.mThread.Interrupt();
				this.mThread.Join();
				this.mThread = null;
			}
		}

		#endregion // Internal Methods

		#region Internal Events

		internal event DataReceivedEventHandler DataReceived
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.mDataReceived += value;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.mDataReceived -= value;
			}
		}

		#endregion // Internal Events
		
		#region Private Methods

		private void ReaderThreadProc()
		{
			byte[] readBuf = new byte[1];
			while (this._Run)
			{
				try
				{
					int bytesRead = this.mSerialPort.Read(readBuf, 0, readBuf.Length);
					// Returns without raising the event when Stop ran while Read was blocked.
					if (!_Run) return;

					SerialReader.TraceFilter.WriteLine(TraceLevel.Verbose, "Receieved " + bytesRead + " bytes.");
					if (bytesRead > 0)
					{
						byte[] bytesRecd = new byte[bytesRead];
						Array.Copy(readBuf, bytesRecd, bytesRead);

						if (this.mDataReceived != null)
						{
							// Handlers run on the reader thread, so a slow handler delays the next
							// read.
							this.mDataReceived(bytesRecd);
						}
					}
				}
				catch (ThreadInterruptedException)
				{
				}
				catch (Exception ex)
				{
					// Other failures, such as a read timeout, are logged, and the loop tries again
					// while _Run is true.
					SerialReader.TraceFilter.WriteLine(TraceLevel.Warning, ex.Message);
				}
			}
		}
		
		#endregion // Private Methods
		
		#region Private Data Members
		
		private DataReceivedEventHandler mDataReceived;
		private SerialPort mSerialPort;
		private Thread mThread;
		private bool _Run = true;
		
		#endregion // Private Data Members
	}
}
