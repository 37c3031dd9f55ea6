/*
 * Exposes the CIP device as a remoting controller and, separately, extracts framed CIP messages
 * from a byte stream. CipController reads or recreates the XML configuration, then turns each
 * public call into either a CIP message sent through a command queue (blocking until the reply) or
 * an HID report written to the keypad. Start enables the queue and shared worker, then pushes the
 * stored keyboard and touch screen settings to the hardware. Setters that take a level or flag
 * save it to the XML file as well as sending it. CipMessageExtractor accumulates bytes, finds
 * start and end tags, and raises an event for each complete frame.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Torrimex.Cip.Messages;
using Torrimex.Cip.RemotingInterfaces;
using Torrimex.HID;
using Torrimex.Navsuite.CommandQueue;
using Torrimex.RemotingCommon;
using Torrimex.LoggingUtils;
using TraceLevel = System.Diagnostics.TraceLevel;

namespace Torrimex.Cip
{
	/// <summary>
	/// CipController implements the ICipController remoting interface.
	/// </summary>
	/// 
	public class CipController : LiveForeverMarshalByRefObject, ICipController, IController, IDisposable
	{
		#region Logging constants

		/// <summary>
		/// Shared by all instances; this class writes Info messages around construction, Start and
		/// Stop, and Verbose messages for queue diagnostics.
		/// </summary>
		internal static readonly TraceFilter TraceFilter = new TraceFilter("CipController", "CipController messages.");

		/// <summary>
		/// The logging module name for the CIP Controller.
		/// </summary>
		private const string ModuleName = "CipController";

		#endregion

		#region Private members

		/// <summary>
		/// Set in the constructor to CipConfiguration.xml in the assembly's directory; every
		/// *Config setter rewrites this whole file after changing one value.
		/// </summary>
		private string m_cipConfigFileName;			// the CIP configuration file path

		/// <summary>
		/// Held by Start, Stop and IsRunning, so a start and a stop cannot interleave and readers
		/// never see the flag mid-change.
		/// </summary>
		private object m_startupLock = new object();	// sync. object for IsRunning property
		private bool m_isRunning = false;				// running flag

		// command queue for queueing CIP messages
		private CommandQueue m_CommandQueue;

		// CipMessageListener handler
		private CipMessageListenerHandler m_CipMessageListenerHandler;

		/// <summary>
		/// The shared CipControllerWorker.Instance; Start and Stop toggle its Enabled flag together
		/// with the queue's.
		/// </summary>
		private CipControllerWorker m_cipControllerWorker;

		/// <summary>
		/// May be null; the keypad backlight, key beep, mask and beeper methods then skip the HID
		/// write, but GetKeypads dereferences it directly.
		/// </summary>
		private HidController m_hidController;

		/// <summary>
		/// The constructor guarantees one row in each table except KeyMask, which has four, so the
		/// fixed [0] and [0..3] indexing below always finds a row.
		/// </summary>
		private CipConfiguration m_cipConfiguration;

		// last-read screen backlight level
		private byte? m_screenBacklightLevel = null;

		/// <summary>
		/// Both strings are cached together by GetPCFirmwareVersion and reused only once both are
		/// non-null.
		/// </summary>
		private string m_M16FirmwareVersion = null;
		private string m_M16DeviceType = null;

		/// <summary>
		/// Set before teardown starts, so a second Dispose or the finalizer does nothing even if
		/// the first teardown threw partway.
		/// </summary>
		private bool disposed = false;

		#endregion

		#region Instance management

		/// <summary>
		/// The form parameter is not stored; only the HID controller is kept.
		/// </summary>
		public CipController(System.Windows.Forms.Form marshallingForm, Torrimex.HID.HidController hidController)
		{
			TraceFilter.WriteLine(TraceLevel.Info, "Instantiating HidController.");
			try
			{
				m_cipConfigFileName = Path.Combine(Path.GetDirectoryName(typeof(CipController).Assembly.Location), "CipConfiguration.xml");

				m_cipConfiguration = new CipConfiguration();
				try
				{
					// A missing or unreadable file throws here and falls into the catch below,
					// like a file with the wrong row counts.
					m_cipConfiguration.ReadXml(m_cipConfigFileName);

					// The counts must be exact: for example three KeyMask rows would make
					// GetKeyBeepMaskConfig fail on index 3, so such a file is rejected.
					if (m_cipConfiguration.BackLight.Count != 1
						|| m_cipConfiguration.TouchScreen.Count != 1
						|| m_cipConfiguration.KeyBeep.Count != 1
						|| m_cipConfiguration.KeyMask.Count != 4
						|| m_cipConfiguration.KeypadBacklight.Count != 1)
					{
						throw new Exception("CipConfiguration.xml is invalid");
					}
				}
				catch
				{
					// Replaces whatever was partly loaded with one default row per table and four
					// KeyMask rows, all 1 except the second row's last column, which is 2.
					m_cipConfiguration.Clear();
					m_cipConfiguration.BackLight.AddBackLightRow(100);
					m_cipConfiguration.TouchScreen.AddTouchScreenRow(true);
					m_cipConfiguration.KeyBeep.AddKeyBeepRow(7, 890, 25, 890);
					m_cipConfiguration.KeyMask.AddKeyMaskRow(1, 1, 1, 1);
					m_cipConfiguration.KeyMask.AddKeyMaskRow(1, 1, 1, 2);
					m_cipConfiguration.KeyMask.AddKeyMaskRow(1, 1, 1, 1);
					m_cipConfiguration.KeyMask.AddKeyMaskRow(1, 1, 1, 1);
					m_cipConfiguration.KeypadBacklight.AddKeypadBacklightRow(100);
					// Writing the defaults back means the next construction reads a valid file; if
					// this write fails the exception goes to the outer catch.
					m_cipConfiguration.WriteXml(m_cipConfigFileName);
				}

				// Created disabled or enabled by the queue's own default; Start sets Enabled
				// explicitly before any transaction.
				m_CommandQueue = new Navsuite.CommandQueue.CommandQueue(ModuleName);

				m_cipControllerWorker = CipControllerWorker.Instance;

				m_hidController = hidController;

				// The listener handler belongs to CipControllerWorker, so listeners added here are
				// the ones that worker notifies.
				m_CipMessageListenerHandler = CipControllerWorker.CipMessageListenerHandler;
			}
			catch (Exception exception)
			{
				// Every public entry point wraps failures this way so the exception can cross the
				// remoting boundary.
				throw SerializableException.ConvertException(exception);
			}
		}

		public void ResetKeyboardSettings()
		{
			try
			{
				byte normalKeyBeepLength = 0;
				ushort normalKeyBeepFrequency = 0;
				byte errorKeyBeepLength = 0;
				ushort errorKeyBeepFrequency = 0;
				KeyBeepType[][] keyMask;

				// Each value is read from the configuration and passed to a setter that saves it
				// again and writes it to the HID device if one is present. The order is keypad
				// backlight, then key beep, then key mask. A failure at any step stops the rest.
				byte keypadBacklightLevel = GetKeypadBacklightLevelConfig();
				SetKeypadBacklightLevel(keypadBacklightLevel);

				GetKeyBeepConfig(out normalKeyBeepLength, out normalKeyBeepFrequency, out errorKeyBeepLength, out errorKeyBeepFrequency);
				SetKeyBeep(normalKeyBeepLength, normalKeyBeepFrequency, errorKeyBeepLength, errorKeyBeepFrequency);


				keyMask = GetKeyBeepMaskConfig();
				SetKeyBeepMask(keyMask);
			}
			catch (Exception exception)
			{
				throw SerializableException.ConvertException(exception);
			}
		}

		public void ResetTouchScreenSettings()
		{
				// Both setters send CIP transactions, so this runs only while the queue is
				// enabled. Because the backlight cache is empty at first start, the brightness
				// message is always sent then.
				bool enabled = GetTouchScreenEnabledConfig();
				SetTouchScreenEnabled(enabled);

				byte screenBacklightLevel = GetScreenBacklightLevelConfig();
				SetScreenBacklightLevel(screenBacklightLevel);
		}

		~CipController()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Stop runs first so the queue and worker are disabled before they are disposed; if any
		/// step throws, the later disposals are skipped and the error is only logged.
		/// </summary>
		private void Dispose(bool explicitDisposing)
		{
			if (!disposed)
			{
				disposed = true;
				try
				{
					Stop();

					m_CommandQueue.Dispose();
					m_CommandQueue = null;

					m_cipControllerWorker.Dispose();
					m_cipControllerWorker = null;

					m_CipMessageListenerHandler.Dispose();
					m_CipMessageListenerHandler = null;
				}
				catch (Exception exception)
				{
					// Logged rather than rethrown, so Dispose and the finalizer do not raise
					// exceptions.
					ExceptionLogger.HandleException(TraceFilter, ModuleName, MethodInfo.GetCurrentMethod(), exception);
				}
			}
		}

		#endregion

		#region Transaction Handling


		/// <summary>
		/// This is a helper method, which queues a CIP message
		/// and blocks until the response for this message has been
		/// received.
		/// </summary>
		/// <param name="cipMessage"></param>
		/// <returns></returns>
		private CipMessage DoTransaction(CipMessage cipMessage)
		{
			try
			{
				// Wraps the message in a CipTransactionCommand and blocks on the queue until the
				// command completes; a result that is not a CipMessage comes back as null.
				return m_CommandQueue.AcceptAndWaitForResult(new CipTransactionCommand(cipMessage)) as CipMessage;
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		#endregion

		#region Diagnostics

		private void DebugQueue()
		{
			// Writes the number of queued commands at Verbose level.
			TraceFilter.WriteLine(TraceLevel.Verbose, "CommandQueue Count: " + m_CommandQueue.Count);
		}

		#endregion

		#region Controller Handling

		/// <summary>
		/// The running flag is set only after every step succeeds, and a failed start disables the
		/// queue and worker again, so it leaves the controller stopped and a later Start retries the
		/// whole sequence.
		/// </summary>
		public void Start()
		{
			try
			{
				lock (m_startupLock)
				{
					// A second Start while running returns without resending any settings.
					if (m_isRunning)
						return;

					TraceFilter.WriteLine(TraceLevel.Info, "Starting CipController");

					try
					{
						m_cipControllerWorker.Enabled = true;
						m_CommandQueue.Enabled = true;

						// bool.Parse throws when the setting is missing or not "true"/"false",
						// which takes the failure path below and leaves the controller stopped.
						if (bool.Parse(ConfigurationManager.AppSettings["CipController.SendAllowShutdownMessage"]))
							AllowShutdown();
						// These send messages through the queue and worker, which is why both are
						// enabled first.
						ResetKeyboardSettings();
						ResetTouchScreenSettings();
					}
					catch (Exception)
					{
						TraceFilter.WriteLine(TraceLevel.Info, "Failed to start CipController");
						m_CommandQueue.Enabled = false;
						m_cipControllerWorker.Enabled = false;
						throw;
					}

					TraceFilter.WriteLine(TraceLevel.Info, "Started CipController");
					// Set only after every reset has succeeded, so IsRunning true means the stored
					// settings were pushed to the hardware.
					m_isRunning = true;
				}
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void Stop()
		{
			try
			{
				lock (m_startupLock)
				{
					if (!m_isRunning)
						return;

					TraceFilter.WriteLine(TraceLevel.Info, "Stopping CipController");

					// Disables the queue before the worker; a Stop while already stopped returns
					// without touching either.
					m_CommandQueue.Enabled = false;

					m_cipControllerWorker.Enabled = false;

					TraceFilter.WriteLine(TraceLevel.Info, "Stopped CipController");
					m_isRunning = false;
				}
			}
			catch (Exception exception)
			{
				throw SerializableException.ConvertException(exception);
			}
		}

		/// <summary>
		/// Reads the flag under the same lock as Start and Stop, so a caller never sees true while
		/// a start is still sending settings.
		/// </summary>
		public bool IsRunning
		{
			get
			{
				lock (m_startupLock)
				{
					return m_isRunning;
				}
			}
		}


		#endregion

		#region Control message passing

		public void AddControlListener(IControlMessageListener listener)
		{
			try
			{
				// All four listener methods delegate to the worker's handler and only add
				// exception conversion.
				m_CipMessageListenerHandler.AddControlListener(listener);
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void RemoveControlListener(IControlMessageListener listener)
		{
			try
			{
				m_CipMessageListenerHandler.RemoveControlListener(listener);
			}
			catch (Exception exception)
			{
				throw SerializableException.ConvertException(exception);
			}
		}

		public void AddNavbusListener(INavbusMessageListener listener)
		{
			try
			{
				m_CipMessageListenerHandler.AddNavbusListener(listener);
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void RemoveNavbusListener(INavbusMessageListener listener)
		{
			try
			{
				m_CipMessageListenerHandler.RemoveNavbusListener(listener);
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}
		#endregion

		#region Public methods

		public void AllowShutdown()
		{
			try
			{
				// The reply is discarded; only success or an exception matters to the caller.
				DoTransaction(new CipMessageAllowShutdown());
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		#region ICipController Members

		public byte GetScreenBacklightLevel()
		{
			try
			{
                // After the first successful read, the device is not asked again; later values
                // come from the cache.
                if (m_screenBacklightLevel.HasValue)
                    return m_screenBacklightLevel.Value;

				CipMessageBrightness brightness = DoTransaction(new CipMessageGetBrightness()) as CipMessageBrightness;
                m_screenBacklightLevel = brightness.Brightness;
                return brightness.Brightness;
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void SetScreenBacklightLevel(byte brightness)
		{
			try
			{
                // With a cached level of 60, a request for 60 returns here without saving or
                // sending anything.
                if (m_screenBacklightLevel.HasValue && m_screenBacklightLevel.Value == brightness)
                {
                    return;
                }
                // The level is saved to the file before the message is sent, so a failing
                // transaction still leaves the new level in the configuration.
                SetScreenBacklightLevelConfig(brightness);
                DoTransaction(new CipMessageSetBrightness(brightness));
                // The cache is only updated when it already holds a value; if nothing has been
                // read yet, the next GetScreenBacklightLevel queries the device.
                if (m_screenBacklightLevel.HasValue)
                    m_screenBacklightLevel = brightness;
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public byte GetScreenBacklightLevelConfig()
		{
			try
			{
				// Reads the stored level, not the device's; GetScreenBacklightLevel is the call
				// that asks the device.
				return m_cipConfiguration.BackLight[0].Level;
			}
			catch (Exception exception)
			{
				throw SerializableException.ConvertException(exception);
			}
		}

		public void SetScreenBacklightLevelConfig(byte backlightlevel)
		{
			try
			{
				m_cipConfiguration.BackLight[0].Level = backlightlevel;
				m_cipConfiguration.WriteXml(m_cipConfigFileName);
			}
			catch (Exception exception)
			{
				throw SerializableException.ConvertException(exception);
			}
		}

		public void Calibrate()
		{
			try
			{
				DoTransaction(new CipMessageCalibrate());
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

        public void SetGpsPower(bool isOn)
		{
			try
			{
				DoTransaction(new CipMessageSetGpsPower(isOn));
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public string[] GetHardwareVersionStrings()
		{
			return new string[0];
		}

		public Temperature GetTemperature()
		{
			try
			{
				// The explicit cast throws InvalidCastException if the reply is another message
				// type, and that is converted like any other failure.
				CipMessageTemperature message = (CipMessageTemperature)DoTransaction(new CipMessageGetTemperature());
				return message.Temperature;
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void ActivateExternalAlarm()
		{
			try
			{
				DoTransaction(new CipMessageActivateExternalAlarm());
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void ResetExternalAlarm()
		{
			try
			{
				DoTransaction(new CipMessageResetExternalAlarm());
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public ExternalAlarmStatus GetExternalAlarmStatus()
		{
			try
			{
				// With as, a reply of another type gives null and the following property access
				// throws.
				CipMessageExternalAlarmStatusReply message = DoTransaction(new CipMessageGetExternalAlarmStatus()) as CipMessageExternalAlarmStatusReply;
				return message.ExternalAlarmStatus;
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

        public Voltage GetVoltage()
		{
			try
			{
				CipMessageVoltage message = (CipMessageVoltage)DoTransaction(new CipMessageGetVoltage());
				return message.Voltage;
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void SetUSBPort0Power(bool enabled)
		{
			try
			{
				DoTransaction(new CipMessageUSBPort0Power(enabled));
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void SetUSBPort1Power(bool enabled)
		{
			try
			{
				DoTransaction(new CipMessageUSBPort1Power(enabled));
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		/// <summary>
		/// A failed transaction rethrows, so msgStatusReply is set whenever the return runs.
		/// </summary>
		public bool GetTouchScreenEnabled()
		{
			CipMessageTouchScreenStatusReply msgStatusReply = null;
			
			try
			{
				// The request returns the device's current touch screen state; the configured
				// value is read by GetTouchScreenEnabledConfig instead.
				msgStatusReply = (CipMessageTouchScreenStatusReply)DoTransaction(new CipMessageTouchScreenStatusRequest());
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }

			return msgStatusReply.Enabled;
		}

		public void SetTouchScreenEnabled(bool enabled)
		{
			try
			{
				// The configuration is written first, so the stored value changes even if the
				// transaction then fails.
				SetTouchScreenEnabledConfig(enabled);
				DoTransaction(new CipMessageSetTouchScreenStatus(enabled));
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

        public void NavbusOnOff(bool isOn)
		{
			try
			{
				DoTransaction(new CipMessageNavbusOnOff(isOn));
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void NavbusSetDataFrequency(byte navbusMessageType, NavbusDataFrequency frequency)
		{
			try
			{
				DoTransaction(new CipMessageNavbusSetDataFrequency(navbusMessageType, frequency));
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void NavbusSetInfoData(NavbusInfoData infoData)
		{
			try
			{
				DoTransaction(new CipMessageNavbusSetInfoData(infoData));
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void NavbusDataOut(byte[] data)
		{
			try
			{
				DoTransaction(new CipMessageNavbusDataOut(data));
			}
			catch (Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

		public void GetPCFirmwareVersion(out string m16FirmwareVersion,
			out string m16DeviceType)
		{
			try
			{
				if (m_M16FirmwareVersion != null && m_M16DeviceType != null)
				{
					m16FirmwareVersion = m_M16FirmwareVersion;
					m16DeviceType = m_M16DeviceType;

					return;
				}

				CipControllerWorker worker = CipControllerWorker.Instance;
				// The values come from the worker singleton rather than a CIP transaction; a null
				// from either property means the next call asks the worker again.
				m16FirmwareVersion = m_M16FirmwareVersion = worker.M16FirmwareVersion;
				m16DeviceType = m_M16DeviceType = worker.M16DeviceType;
			}
			catch(Exception exception)
			{
                throw SerializableException.ConvertException(exception);
            }
		}

       /// <summary>
       /// Delegates to CipMessage's static counter, so every controller shares one timestamp
       /// sequence.
       /// </summary>
       public ushort NextTimeStamp { get { return CipMessage.NextTimeStamp; } }

		#endregion

		#endregion
		#region Controller configurations
        public byte GetKeypadBacklightLevelConfig()
        {
            try
            {
                return m_cipConfiguration.KeypadBacklight[0].Level;
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }
        }

        public void SetKeypadBacklightLevel(byte backlightLevel)
        {
            try
            {
                // Saves before writing to the HID device; with no HID controller the value is only
                // saved.
                SetKeypadBacklightLevelConfig(backlightLevel);

                if (m_hidController != null)
                {
                    m_hidController.PerformWrite(new BacklightReportBuffer(backlightLevel));
                }

            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }
        }

        public void SetKeypadBacklightLevelConfig(byte backlightLevel)
        {
            try
            {
                // Like every *Config setter, this changes the in-memory row and then rewrites the
                // whole file.
                m_cipConfiguration.KeypadBacklight[0].Level = backlightLevel;
                m_cipConfiguration.WriteXml(m_cipConfigFileName);
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }
        }

        public void GetKeyBeepConfig(out byte normalKeyBeepLength, out ushort normalKeyBeepFrequency, out byte errorKeyBeepLength, out ushort errorKeyBeepFrequency)
        {
            try
            {
                // All four values come from the single KeyBeep row.
                normalKeyBeepLength = m_cipConfiguration.KeyBeep[0].NormalLength;
                normalKeyBeepFrequency = m_cipConfiguration.KeyBeep[0].NormalFrequency;
                errorKeyBeepLength = m_cipConfiguration.KeyBeep[0].ErrorLength;
                errorKeyBeepFrequency = m_cipConfiguration.KeyBeep[0].ErrorFrequency;
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }

        }

        public void SetKeyBeepConfig(byte normalKeyBeepLength, ushort normalKeyBeepFrequency, byte errorKeyBeepLength, ushort errorKeyBeepFrequency)
        {
            try
            {
                m_cipConfiguration.KeyBeep[0].NormalLength = normalKeyBeepLength;
                m_cipConfiguration.KeyBeep[0].NormalFrequency = normalKeyBeepFrequency;
                m_cipConfiguration.KeyBeep[0].ErrorLength = errorKeyBeepLength;
                m_cipConfiguration.KeyBeep[0].ErrorFrequency = errorKeyBeepFrequency;
                m_cipConfiguration.WriteXml(m_cipConfigFileName);
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }
        }

        public void SetKeyBeep(byte normalKeyBeepLength, ushort normalKeyBeepFrequency, byte errorKeyBeepLength, ushort errorKeyBeepFrequency)
        {
            try
            {
                if (m_hidController != null)
                {
                    // Unlike the backlight and mask setters, this writes to the HID device before
                    // saving, so a failed HID write leaves the configuration unchanged.
                    KeyBeepConfigurationReportBuffer reportBuffer = new KeyBeepConfigurationReportBuffer(normalKeyBeepLength, normalKeyBeepFrequency, errorKeyBeepLength, errorKeyBeepFrequency);
                    m_hidController.PerformWrite(reportBuffer);
                }
                SetKeyBeepConfig(normalKeyBeepLength, normalKeyBeepFrequency, errorKeyBeepLength, errorKeyBeepFrequency);
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }
        }

        public bool GetTouchScreenEnabledConfig()
        {
            try
            {
                return m_cipConfiguration.TouchScreen[0].Enabled;
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }

        }

        public void SetTouchScreenEnabledConfig(bool enabled)
        {
            try
            {
                m_cipConfiguration.TouchScreen[0].Enabled = enabled;
                m_cipConfiguration.WriteXml(m_cipConfigFileName);
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }
        }

        public KeyBeepType[][] GetKeyBeepMaskConfig()
        {
            try
            {
                // Builds a 4x4 array, row by row, from the four KeyMask rows, casting each stored
                // byte to KeyBeepType.
                return new KeyBeepType[][] 
                { 
                    new KeyBeepType[] {(KeyBeepType)m_cipConfiguration.KeyMask[0].Column0, (KeyBeepType)m_cipConfiguration.KeyMask[0].Column1, (KeyBeepType)m_cipConfiguration.KeyMask[0].Column2, (KeyBeepType)m_cipConfiguration.KeyMask[0].Column3},
                    new KeyBeepType[] {(KeyBeepType)m_cipConfiguration.KeyMask[1].Column0, (KeyBeepType)m_cipConfiguration.KeyMask[1].Column1, (KeyBeepType)m_cipConfiguration.KeyMask[1].Column2, (KeyBeepType)m_cipConfiguration.KeyMask[1].Column3},
                    new KeyBeepType[] {(KeyBeepType)m_cipConfiguration.KeyMask[2].Column0, (KeyBeepType)m_cipConfiguration.KeyMask[2].Column1, (KeyBeepType)m_cipConfiguration.KeyMask[2].Column2, (KeyBeepType)m_cipConfiguration.KeyMask[2].Column3},
                    new KeyBeepType[] {(KeyBeepType)m_cipConfiguration.KeyMask[3].Column0, (KeyBeepType)m_cipConfiguration.KeyMask[3].Column1, (KeyBeepType)m_cipConfiguration.KeyMask[3].Column2, (KeyBeepType)m_cipConfiguration.KeyMask[3].Column3}
                };
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }

        }

        public void SetKeyBeepMaskConfig(KeyBeepType[][] keyBeepMask)
        {
            try
            {
                // Needs at least four rows of at least four entries; a shorter array throws after
                // some rows are already changed in memory, and the file is then not written.
                for (int row = 0; row < 4; row++)
                {
                    m_cipConfiguration.KeyMask[row].Column0 = (byte)keyBeepMask[row][0];
                    m_cipConfiguration.KeyMask[row].Column1 = (byte)keyBeepMask[row][1];
                    m_cipConfiguration.KeyMask[row].Column2 = (byte)keyBeepMask[row][2];
                    m_cipConfiguration.KeyMask[row].Column3 = (byte)keyBeepMask[row][3];

                }
                m_cipConfiguration.WriteXml(m_cipConfigFileName);
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }

        }

        public void SetKeyBeepMask(KeyBeepType[][] keyBeepMask)
        {
            try
            {
                // Saves first, then sends the same jagged array to the HID device in a
                // KeyBeepMaskReportBuffer.
                SetKeyBeepMaskConfig(keyBeepMask);

                if (m_hidController != null)
                {
                    KeyBeepMaskReportBuffer reportBuffer = new KeyBeepMaskReportBuffer();
                    reportBuffer.KeyBeepMask = keyBeepMask;
                    m_hidController.PerformWrite(reportBuffer);
                }
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }

        }

        public void SetBeeper(byte beeperLength, ushort beeperFrequency)
        {

            try
            {
                // Sounds the beeper only; nothing is saved, and with no HID controller the call
                // does nothing.
                if (m_hidController != null)
                {
                    BeeperReportBuffer reportBuffer = new BeeperReportBuffer(beeperLength, beeperFrequency);
                    m_hidController.PerformWrite(reportBuffer);
                }
            }
            catch (Exception exception)
            {
                throw SerializableException.ConvertException(exception);
            }

        }

        public KeypadDescriptor[] GetKeypads()
        {
            try
            {
                // Returns the HID controller's list of attached keypads; with a null HID
                // controller the dereference throws and is converted.
                return m_hidController.AttachedKeypads;
            }
            catch (System.Exception exception)
            {
                throw Torrimex.Cip.RemotingInterfaces.SerializableException.ConvertException(exception);
            }
        }

		#endregion
    }

	#region CipMessageExtractor class

	/// <summary>
	/// Accumulates raw bytes and cuts out each span from a start tag through the end of the next
	/// end tag.
	/// </summary>
	internal class CipMessageExtractor
	{
		#region Private Interface
		/// <summary>
		/// Raised once per complete frame with the buffer, frame offset and frame length.
		/// </summary>
		private MessageExtractedEventHandler mMessageExtracted;

		private BufferBuilder mBuf = new BufferBuilder();
		private ExtractState mState = ExtractState.LookingForStart;
		/// <summary>
		/// Offset in mBuf of the last start tag seen; it is only meaningful while mState is
		/// LookingForEnd.
		/// </summary>
		private int mMsgStart;

		#region CipMessageExtractor.ExtractState Inner class

		private enum ExtractState
		{
			LookingForStart,
			LookingForEnd
		}

		#endregion

		#endregion

		#region Public Interface

		internal void Append(byte[] data, int start, int length)
		{
			mBuf.Append(data, start, length);
		}

		internal void Append(byte[] data)
		{
			Append(data, 0, data.Length);
		}

		/// <summary>
		/// Each pass finds the earliest start and end tags from searchFrom. A start tag advances
		/// the search past itself. An end tag completes the frame, then all bytes through it are
		/// removed and the search restarts at 0. Example: a start tag at 3 and an end tag at 10 of
		/// length 2 give endTagEnd 12; the event gets offset 3 and length 9, then bytes 0 to 11 are
		/// dropped. A start tag with no end yet is kept and found again on the next call.
		/// </summary>
		internal void ExtractMessages()
		{
			int searchFrom = 0;
			while (searchFrom < mBuf.Length)
			{
				int start = mBuf.IndexOf(CipMessage.StartTag, searchFrom);
				int end = mBuf.IndexOf(CipMessage.EndTag, searchFrom);

				// A missing tag becomes int.MaxValue so a found tag always compares earlier; when
				// both are missing they are equal and the loop stops.
				start = (start == -1) ? int.MaxValue : start;
				end = (end == -1) ? int.MaxValue : end;

				if (start < end)
				{
					int startTagEnd = start + CipMessage.StartTag.Length;
					OnStartTag(start);
					searchFrom = startTagEnd;
				}
				else if (end < start)
				{
					int endTagEnd = end + CipMessage.EndTag.Length;
					OnEndTag(endTagEnd);
					// Removal happens after the event returns, so handlers must use the bytes
					// before returning; the bytes are then gone. It also drops any data before the
					// frame and any stray end tag.
					mBuf.Remove(0, endTagEnd);
					searchFrom = 0;
				}
				else
				{
					// no complete message found
					break;
				}
			}
		}

		/// <summary>
		/// Adding and removing handlers lock on the extractor instance through
		/// MethodImplOptions.Synchronized.
		/// </summary>
		internal event MessageExtractedEventHandler MessageExtracted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { mMessageExtracted += value; }

			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { mMessageExtracted -= value; }
		}

		internal BufferBuilder Buf
		{
			get { return mBuf; }
		}

		#endregion

		/// <summary>
		/// A second start tag before any end tag moves the frame start to it, so the earlier
		/// partial frame is dropped.
		/// </summary>
		private void OnStartTag(int tagStart)
		{
			switch (mState)
			{
				case ExtractState.LookingForStart:
					mMsgStart = tagStart;
					mState = ExtractState.LookingForEnd;
					break;

				case ExtractState.LookingForEnd:
					mMsgStart = tagStart;
					break;

				default:
					throw new Exception("Unknown extractor state.");
			}
		}

		/// <summary>
		/// An end tag with no preceding start tag is ignored, and ExtractMessages still removes the
		/// bytes through it.
		/// </summary>
		private void OnEndTag(int tagEnd)
		{
			switch (mState)
			{
				case ExtractState.LookingForStart:
					break;
				case ExtractState.LookingForEnd:
					mState = ExtractState.LookingForStart;

					// The frame length spans both tags: tagEnd is the offset just past the end
					// tag.
					if (mMessageExtracted != null)
						mMessageExtracted(mBuf.Buf, mMsgStart, tagEnd - mMsgStart);

					break;
				default:
					throw new Exception("Unknown extractor state.");
			}
		}
	}


	#endregion
}
