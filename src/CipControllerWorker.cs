/*
 * Runs serial communication with an M16 device through one static instance whose timing comes from
 * app settings. Setting Enabled true opens the port and tries each configured baud rate until a
 * firmware-version transaction gets a reply. Received bytes go into a receive queue, whose dequeue
 * handler feeds a message extractor. Each extracted message either completes a pending transaction
 * found by timestamp in a synchronized table, or, when it is not a response, is acknowledged if
 * required and handed to the listener handler. Outgoing messages pass through the send queue
 * wrapped in SendMessageToM16Command objects.
 */
using System;
using System.IO.Ports;
using System.Collections;
using System.Configuration;
using System.Diagnostics;

using Torrimex.Cip.Messages;
using Torrimex.Navsuite.CommandQueue;

using Torrimex.Toolkit.Collections;

namespace Torrimex.Cip
{
	/// <summary>M16 worker object.</summary>
	public class CipControllerWorker : IDisposable
	{
		/// <summary>
		/// Milliseconds DoTransaction waits per send; defaults to 1000 when the setting is absent.
		/// TransactionRetries has no default: int.Parse of a missing setting throws inside the
		/// static constructor and leaves the type unusable.
		/// </summary>
		public static readonly int TransactionTimeout;
		public static readonly int TransactionRetries;

		/// <summary>
		/// Created after both settings are read, so the single instance never sees them unset.
		/// </summary>
		public static readonly CipControllerWorker Instance;
		public static readonly CipMessageListenerHandler CipMessageListenerHandler;

		/// <summary>
		/// Stays null until a firmware reply is decoded; Enabled relies on this null to detect that
		/// no baud rate worked.
		/// </summary>
		private string _M16FirmwareVersion = null;
		public string M16FirmwareVersion { get { return _M16FirmwareVersion; } }

		private string _M16DeviceType = null;
		public string M16DeviceType { get { return _M16DeviceType; } }

		private TsQueue _ReceiveQueue;
		private CommandQueue _SendQueue;
		/// <summary>
		/// Pending transactions keyed by the request's boxed int TimeStamp; a reply finds its entry
		/// because boxed ints compare by value.
		/// </summary>
		private Hashtable mTransactions;
		private CipMessageExtractor mMessageExtractor;
		private SerialReader mSerialReader;
		private SerialPort mSerialPort;

		/// <summary>Static constructor.</summary>
		static CipControllerWorker()
		{
			string timeoutValue = ConfigurationManager.AppSettings["CipController.TransactionTimeout"];
			TransactionRetries = int.Parse(ConfigurationManager.AppSettings["CipController.TransactionRetries"]);

			if (timeoutValue == null)
				TransactionTimeout = 1000;
			else
				TransactionTimeout = int.Parse(timeoutValue);

			Instance = new CipControllerWorker();
			CipMessageListenerHandler = new CipMessageListenerHandler();
		}

		/// <summary>Constructor.</summary>
		private CipControllerWorker()
		{
			CipController.TraceFilter.WriteLine(TraceLevel.Verbose, "Constructing.");

			// Wrapped with Hashtable.Synchronized so adds and removes in DoTransaction and lookups
			// in HandleMessageExtracted are serialized.
			mTransactions = Hashtable.Synchronized(new Hashtable());

			mMessageExtractor = new CipMessageExtractor();
			// Each complete message found by the extractor is routed to HandleMessageExtracted.
			mMessageExtractor.MessageExtracted += new MessageExtractedEventHandler(HandleMessageExtracted);

			_ReceiveQueue = new TsQueue("ReceiveQueue", 300);
			_ReceiveQueue.ItemDequeued += new TsQueue.ItemDequeuedEventHandler(_Receive_ItemDequeued);

			_SendQueue = new CommandQueue("SendQueue");
		}

		/// <summary>Destructor.</summary>
		~CipControllerWorker()
		{
			Dispose(false);
		}

		#region IDisposable Members

		bool disposed = false;
		public void Dispose()
		{
			//tell the GC that the Finalize process no longer needs to be run for this object.
			Dispose(true);

			GC.SuppressFinalize(this);
		}

		private void Dispose(bool explicitDisposing)
		{
			if (!disposed)
			{
				// Setting Enabled false stops the reader and closes the port when they are open;
				// only after that are the references dropped.
				Enabled = false;
				_ReceiveQueue = null;
				_SendQueue = null;
				mSerialReader = null;
				mSerialPort = null;
				disposed = true;
			}
		}


		#endregion

		#region Control Methods

		public bool Enabled
		{
			// The worker counts as enabled exactly when its receive queue is.
			get { return _ReceiveQueue.Enabled; }
			set
			{
				// Returning on no change means a second true does not reopen the port or repeat
				// the firmware probe.
				if (_ReceiveQueue.Enabled == value)
					return;

				// The settings are checked before the queues are enabled, so a missing one leaves
				// the worker disabled.
				string portName = ConfigurationManager.AppSettings["CipController.ComPort"];
				if (value && portName == null)
					throw new ApplicationException("CipController.ComPort app setting not specified");

				string baudrates = ConfigurationManager.AppSettings["CipController.BaudRates"];
				if (value && baudrates == null)
					throw new ApplicationException("CipController.BaudRates app setting not specified");

				// The queues are enabled before any port is opened so the probe's request and
				// reply can pass through them.
				_ReceiveQueue.Enabled = value;
				_SendQueue.Enabled = value;

				if (value)
				{
					_M16FirmwareVersion = null;
					// With a setting like "9600|115200", 9600 is tried first; the first rate whose
					// firmware transaction completes wins through the break below.
					foreach (string baudRate in baudrates.Split('|'))
					{
						try
						{
							// A new SerialPort is built for every attempt; one from a failed
							// attempt is closed in the catch block.
							mSerialPort = new SerialPort(portName, int.Parse(baudRate), Parity.None, 8, StopBits.One);
							mSerialPort.Handshake = Handshake.None;
							mSerialPort.WriteBufferSize = 1024 * 16;
							mSerialPort.ReadBufferSize = 1024 * 16;
							mSerialPort.Open();
							string message = string.Format("Opened port {0}. Baud rate: {1}", mSerialPort.PortName, mSerialPort.BaudRate);
							CipController.TraceFilter.WriteLine(TraceLevel.Info, message);

							mSerialReader = new SerialReader(mSerialPort);
							mSerialReader.DataReceived += new DataReceivedEventHandler(HandleDataReceived);
							// Stale bytes are discarded before the reader starts, so the extractor
							// sees only data that follows the probe.
							mSerialPort.DiscardInBuffer();
							mSerialPort.DiscardOutBuffer();
							mSerialReader.Start();

							//Get M16 version and set device type property info
							CipMessageFirmwareVersionReply reply = DoTransaction(new CipMessageFirmwareVersionRequest()) as CipMessageFirmwareVersionReply;
							_M16FirmwareVersion = reply.FirmwareVersion;
							switch (reply.DeviceType)
							{
								case DeviceType.Hammerhead:
									_M16DeviceType = "Hammerhead";
									break;
								case DeviceType.Mako:
									_M16DeviceType = "Mako";
									break;
								case DeviceType.Tiger:
									_M16DeviceType = "Tiger";
									break;
								default:
									_M16DeviceType = "Unknown";
									break;
							}
						}
						catch (Exception e)
						{
							// A failed rate is logged at Info level only, since trying further
							// rates is expected.
							string message = string.Format("{0}: {1}\r\n{2}", e.GetType().Name, e.Message, e.StackTrace);
							CipController.TraceFilter.WriteLine(TraceLevel.Info, message);

							// The reader is stopped before the port is closed, so the next attempt
							// starts with neither running.
							if (mSerialReader != null)
								mSerialReader.Stop();

							if (mSerialPort != null)
								mSerialPort.Close();

							continue;
						}

						break;
					}

					// No baud rate produced a firmware reply. The queues are disabled again, so a
					// later Start opens the port anew.
					if (_M16FirmwareVersion == null)
					{
						_ReceiveQueue.Enabled = false;
						_SendQueue.Enabled = false;
						throw new ApplicationException("Could not communicate with M16!");
					}
				}
				else
				{
					// Disabling also stops the reader before closing the port.
					mSerialReader.Stop();
					mSerialPort.Close();
				}
			}
		}
		#endregion Control Methods

		#region Receiving methods
		/// <summary>Handle a data buffer received from the serial port.</summary>
		/// <param name="buffer">Data received.</param>
		private void HandleDataReceived(byte[] buffer)
		{
			// Only queues the bytes; decoding happens when the receive queue dequeues them.
			_ReceiveQueue.Enqueue(buffer);
		}

		/// <summary>Handle incoming messages.</summary>
		/// <param name="sender">Sending object.</param>
		/// <param name="e">Event arguments.</param>
		private void _Receive_ItemDequeued(object sender, ItemDequeuedEventArgs e)
		{
			try
			{
				if (e.Item != null)
				{
					byte[] bytes = (byte[])e.Item;

					if (CipController.TraceFilter.TraceSwitch.TraceVerbose)
					{
						string str = string.Format("Received {0} bytes.\r\n{1}", bytes.Length, Torrimex.LoggingUtils.HexDumper.GetHex(bytes));
						CipController.TraceFilter.WriteLine(str);
					}

					// stick the data on the msgExtractor buffer
					mMessageExtractor.Append(bytes);
					// Appending before extracting lets ExtractMessages raise MessageExtracted for
					// each message it finds in the accumulated data.
					mMessageExtractor.ExtractMessages();
				}
			}
			catch (Exception ex)
			{
				// Errors are logged and not rethrown out of the dequeue handler.
				CipController.TraceFilter.WriteLine(TraceLevel.Error, "An error occurred in _TsQueue_ItemDequeued: " + ex.Message);
			}
		}

		/// <summary>Handle an extracted message.</summary>
		/// <param name="buf">Message buffer.</param>
		/// <param name="startPos">Start position of message in buffer.</param>
		/// <param name="length">Length of message in bytes.</param>
		private void HandleMessageExtracted(byte[] buf, int startPos, int length)
		{
			try
			{
				CipMessage message = null;
				try
				{
					message = CipMessage.CreateFromBytes(buf, startPos, length);
				}
				catch (Exception)
				{
					string str = string.Format("Invalid message received from M16.\r\n\r\nLength: {0} Data:\r\n{1}", length, Torrimex.LoggingUtils.HexDumper.GetHex(buf, startPos, length));
					CipController.TraceFilter.WriteLine(str);
					// The rethrow reaches the outer catch, which logs a warning and drops the
					// message.
					throw;
				}

                CipTransaction transaction = null;

                // Only messages typed as responses are looked up by timestamp; everything else is
                // treated as unsolicited.
                if (message.CipMessageResponseType == CipMessageResponseType.IsResponse)
                {
                    transaction = mTransactions[message.TimeStamp] as CipTransaction;
                }

				if (transaction != null)
				{
					if (CipController.TraceFilter.TraceSwitch.TraceInfo)
					{
						string str = string.Format("M16 -> CIP (Response to transaction).\r\n\r\n{0}\r\nLength: {1} Data:\r\n{2}", message, length, Torrimex.LoggingUtils.HexDumper.GetHex(buf, startPos, length));
						CipController.TraceFilter.WriteLine(str);
					}

					// Let the transaction know that the response has been received.
					transaction.Response = message;
					// Response is set before the handle is signalled, so DoTransaction reads it
					// only after WaitOne returns true.
					transaction.WaitHandle.Set();
				}
				else
				{
					if (CipController.TraceFilter.TraceSwitch.TraceInfo)
					{
						string str = string.Format("M16 -> CIP (Unsolicited).\r\n\r\n{0}\r\nLength: {1} Data:\r\n{2}", message, length, Torrimex.LoggingUtils.HexDumper.GetHex(buf, startPos, length));
						CipController.TraceFilter.WriteLine(str);
					}

					// Message contains a timestamp but doesn't have a matching request.
					// Ignore.
					if (message.CipMessageResponseType == CipMessageResponseType.IsResponse)
					{
						CipController.TraceFilter.WriteLine(TraceLevel.Warning, "Ignoring response without matching request.");
					}
					else
					{
						// Non-response messages with no matching transaction go to acknowledgement
						// and listener dispatch.
						HandleMessageFromM16(message);
					}
				}
			}
			catch (Exception e)
			{
				string message = string.Format("Error in HandleMessageExtracted(): {0}\r\n{1}", e.Message, e.StackTrace);
				CipController.TraceFilter.WriteLine(TraceLevel.Warning, message);
			}
		}
		#endregion

		#region Send Methods
		/// <summary>Reply to a unsolicited message from M16.</summary>
		/// <param name="message">Message received, from M16.</param>
		private void HandleMessageFromM16(CipMessage message)
		{
			try
			{
				// Handle unsolicited messages, e.g. OnOff
				if (message.CipMessageResponseType == CipMessageResponseType.RequiresAcknowlegement)
				{
					// Acknowledge the message.
					CipMessage acknowledge = new CipMessageAcknowledge(message);
					// The acknowledgement is queued and waited for before the listener runs, so
					// the device is answered first.
					_SendQueue.AcceptAndWaitForResult(new SendMessageToM16Command(this, acknowledge));
				}

				// Invoke the appropriate method on the registered listener
				CipMessageListenerHandler.HandleMessage(message);
			}
			catch (Exception e)
			{
				string msg = string.Format("Error in HandleMessageFromM16(): {0}\r\n{1}", e.Message, e.StackTrace);
				CipController.TraceFilter.WriteLine(TraceLevel.Warning, msg);
			}
		}

		/// <summary>Send a request and wait for a response.</summary>
		/// <param name="request">Request to send.</param>
		/// <returns>Received response.</returns>
		internal CipMessage DoTransaction(CipMessage request)
		{
            // SendAndForget requests are queued and waited for, return null and never enter the
            // transaction table.
            if (request.CipMessageResponseType == CipMessageResponseType.SendAndForget)
            {
                    _SendQueue.AcceptAndWaitForResult(new SendMessageToM16Command(this, request));
                    return null;
            }
            else
            {
                using (CipTransaction transaction = new CipTransaction(request))
                {
                    // The entry is registered before the first send so an early reply can be
                    // matched; Add throws if another pending transaction already holds this
                    // timestamp.
                    mTransactions.Add(request.TimeStamp, transaction);

                    try
                    {
                        bool responseReceived = false;
                        // Each pass sends once and waits TransactionTimeout. With 3 retries and
                        // 1000 ms, that is at most 3 sends and about 3000 ms. With 0 retries the
                        // loop never runs and the method throws at once.
                        for (int i = 0; i < TransactionRetries; i++)
                        {
                            _SendQueue.AcceptAndWaitForResult(new SendMessageToM16Command(this, request));
                            responseReceived = transaction.WaitHandle.WaitOne(TransactionTimeout, false);
                            if (responseReceived)
                            {
                                break;
                            }
                            CipMessage retryMessage = transaction.Message;
                            retryMessage.RetryCount++;
                            string m = string.Format("Retrying transaction. OpCode:{0} TimeStamp:{1} Retry:{2}", retryMessage.MessageType, retryMessage.TimeStamp, retryMessage.RetryCount);
                            CipController.TraceFilter.WriteLine(TraceLevel.Warning, m);
                        }

                        if (!responseReceived)
                        {
                            // The reported wait is TransactionTimeout * TransactionRetries, e.g.
                            // 1000 * 3 = 3000 ms.
                            string message = string.Format("Timed out after {0}ms waiting for a response from M16.\r\nExpected message timestamp: {1}", TransactionTimeout * TransactionRetries, request.TimeStamp);
                            CipController.TraceFilter.WriteLine(TraceLevel.Info, message);
                            throw new Exception(message);
                        }
                        else
                        {
                            CipController.TraceFilter.WriteLine(TraceLevel.Verbose, "Transaction completed successfully.");
                        }
                    }
                    finally
                    {
                        // Removal runs on both success and timeout, so a late reply is later
                        // logged as having no matching request.
                        mTransactions.Remove(request.TimeStamp);
                    }
                    return transaction.Response;
                }
            }
		}

		/// <summary>Send a message.</summary>
		/// <param name="cipMessage">Message to send.</param>
		internal void SendMessageToM16(CipMessage cipMessage)
		{
			// Serialized once, so the traced hex dump is the same buffer written to the port.
			byte[] buf = cipMessage.ToArray();

			if (CipController.TraceFilter.TraceSwitch.TraceInfo)
			{
				string format;
				if (cipMessage.MessageType == MessageType.Acknowledge)
					format = "CIP -> M16 (Acknowledgment)\r\n\r\n{0}\r\nLength: {1} Data:\r\n{2}";
				else if (cipMessage.CipMessageResponseType == CipMessageResponseType.SendAndForget)
					format = "CIP -> M16 (Send and forget)\r\n\r\n{0}\r\nLength: {1} Data:\r\n{2}";
				else
					format = "CIP -> M16 (Transaction start)\r\n\r\n{0}\r\nLength: {1} Data:\r\n{2}";
				string str = string.Format(format, cipMessage, buf.Length, Torrimex.LoggingUtils.HexDumper.GetHex(buf));
				CipController.TraceFilter.WriteLine(str);
			}

			// Writes directly to the currently open port, so it throws if the port is closed or
			// was never opened.
			mSerialPort.Write(buf, 0, buf.Length);
		}

		#endregion
	}
}
