using System;
using Stubs.M16;
using Torrimex.Cip.RemotingInterfaces;
using Xunit;

namespace Torrimex.Cip.Tests
{
	/// <summary>The calls that reach the M16 board, through the started controller.</summary>
	[Collection("Controller")]
	public class BoardTests
	{
		/// <summary>
		/// Milliseconds that each wait on the board or on a listener may take before the test
		/// fails.
		/// </summary>
		private const int Wait = 3000;
		private ControllerFixture m_fixture;
		private CipController m_controller;
		private M16Board m_board;

		public BoardTests(ControllerFixture fixture)
		{
			m_fixture = fixture;
			m_controller = fixture.Controller;
			m_board = fixture.Board;
		}

		/// <summary>The message of the type the board received after index from.</summary>
		private M16Message Received(byte type, int from)
		{
			M16Message message = m_board.WaitForMessage(type, from, Wait);
			Assert.True(message != null, string.Format("the board received no message of type {0}", type));
			return message;
		}

		[Fact]
		public void StartTalksToTheBoardAndStopClosesThePort()
		{
			// the fixture's Start
			Assert.True(m_controller.IsRunning);
			// Searching from index 0 finds the messages the fixture's Start sent, whichever tests
			// ran before this one.
			Received(33, 0);									// FirmwareVersionRequest
			Received(43, 0);									// AllowShutdown
			Assert.Equal(new byte[] { 1 }, Received(36, 0).Payload);	// SetTouchScreenStatus
			Assert.Equal(new byte[] { 100 }, Received(12, 0).Payload);	// SetBrightness

			m_controller.Stop();
			Assert.False(m_controller.IsRunning);
			// Once stopped, a board call fails and reaches the test as a SerializableException.
			Assert.Throws<SerializableException>(delegate { m_controller.Calibrate(); });
			// Only messages past this count belong to the second Start, so its firmware request
			// must be found anew.
			int from = m_board.ReceivedCount;
			m_controller.Start();
			Assert.True(m_controller.IsRunning);
			Received(33, from);
		}

		[Fact]
		public void FirmwareVersionAndDeviceTypeComeFromTheBoard()
		{
			string version, deviceType;
			m_controller.GetPCFirmwareVersion(out version, out deviceType);
			Assert.Equal("1.23", version);
			Assert.Equal("Mako", deviceType);
		}

		[Fact]
		public void ScreenBacklightLevelIsSetOnBoardAndFileAndReadOnceFromTheBoard()
		{
			m_controller.SetScreenBacklightLevel(60);
			Assert.Equal(60, m_board.BrightnessLevel);
			Assert.Equal(60, ControllerFixture.ReadSettingsFile().BackLight[0].Level);
			Assert.Equal(60, m_controller.GetScreenBacklightLevelConfig());
			Assert.Equal(60, m_controller.GetScreenBacklightLevel());

			// read once, then answered from the cache
			m_board.BrightnessLevel = 10;
			Assert.Equal(60, m_controller.GetScreenBacklightLevel());
		}

		[Fact]
		public void TouchScreenIsSwitchedOnBoardAndFile()
		{
			m_controller.SetTouchScreenEnabled(false);
			Assert.False(m_board.TouchScreenEnabled);
			Assert.False(m_controller.GetTouchScreenEnabled());
			Assert.False(ControllerFixture.ReadSettingsFile().TouchScreen[0].Enabled);

			m_controller.SetTouchScreenEnabledConfig(true);
			// Storing true and then resetting pushes the stored value to the board, so the touch
			// screen reads enabled again.
			m_controller.ResetTouchScreenSettings();
			Assert.True(m_controller.GetTouchScreenEnabled());
		}

		[Fact]
		public void CalibrateReachesTheBoard()
		{
			int from = m_board.ReceivedCount;
			m_controller.Calibrate();
			Received(5, from);
		}

		[Fact]
		public void TemperaturesComeFromTheBoard()
		{
			// The board sends each temperature plus 100 as one byte, so -5 goes as 95 and checks
			// that the controller takes the offset back off.
			m_board.LcdTemperature = -5;
			Temperature temperature = m_controller.GetTemperature();
			Assert.Equal(35, temperature.PsuTemperature);
			Assert.Equal(-5, temperature.LcdTemperature);
		}

		[Fact]
		public void VoltagesComeFromTheBoard()
		{
			Voltage voltage = m_controller.GetVoltage();
			Assert.Equal(new ushort[] { 3300, 5000, 9000, 12000 }, new ushort[] { voltage.V33, voltage.V5, voltage.V9, voltage.Vin });
		}

		[Fact]
		public void ExternalAlarmIsActivatedResetAndRead()
		{
			// No controller call sets the tripped flag, so the test sets it on the board; the set
			// flag follows ActivateExternalAlarm and ResetExternalAlarm.
			m_board.AlarmTripped = true;
			m_controller.ActivateExternalAlarm();
			ExternalAlarmStatus status = m_controller.GetExternalAlarmStatus();
			Assert.True(status.IsSet);
			Assert.True(status.IsTripped);

			m_controller.ResetExternalAlarm();
			Assert.False(m_controller.GetExternalAlarmStatus().IsSet);
		}

		[Fact]
		public void PowerSwitchesAndAllowShutdownReachTheBoard()
		{
			int from = m_board.ReceivedCount;
			m_controller.SetGpsPower(true);
			m_controller.SetUSBPort0Power(true);
			m_controller.SetUSBPort1Power(false);
			m_controller.AllowShutdown();
			// Each power message carries one flag byte: 1 for true, 0 for false.
			Assert.Equal(new byte[] { 1 }, Received(29, from).Payload);
			Assert.Equal(new byte[] { 1 }, Received(44, from).Payload);
			Assert.Equal(new byte[] { 0 }, Received(45, from).Payload);
			Received(43, from);
		}

		[Fact]
		public void NavbusMessagesReachTheBoard()
		{
			int from = m_board.ReceivedCount;
			m_controller.NavbusOnOff(true);
			m_controller.NavbusSetDataFrequency(7, (NavbusDataFrequency)2);
			NavbusInfoData infoData = new NavbusInfoData();
			infoData.PCRingAddress = 1;
			infoData.PCBacklightZone = 2;
			infoData.BacklightZone1And2 = 3;
			infoData.BacklightZone3And4 = 4;
			infoData.Status = 5;
			m_controller.NavbusSetInfoData(infoData);
			// a whole frame from its command byte on: command, device, length, type, retries, time stamp, data
			m_controller.NavbusDataOut(new byte[] { 6, 162, 0, 6, 83, 0, 0x12, 0x34, 0xAA, 0xBB });

			Assert.Equal(new byte[] { 1 }, Received(86, from).Payload);
			Assert.Equal(new byte[] { 7, 2 }, Received(81, from).Payload);
			Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, Received(85, from).Payload);
			M16Message dataOut = Received(83, from);
			// The bytes 0x12 and 0x34 in the frame's time-stamp place are read high byte first,
			// giving 0x1234.
			Assert.Equal(0x1234, dataOut.TimeStamp);
			Assert.Equal(new byte[] { 0xAA, 0xBB }, dataOut.Payload);
		}

		[Fact]
		public void BoardNotificationsReachControlListenersAndAreAcknowledged()
		{
			RecordingListener listener = new RecordingListener();
			m_controller.AddControlListener(listener);
			int from = m_board.ReceivedCount;
			// The payload holds 0x01F4 and 0x03E8, high byte first, that is 500 and 1000
			// milliseconds, which the listener records in that order.
			m_board.Send(39, new byte[] { 0x01, 0xF4, 0x03, 0xE8 });		// PowerButtonPressed
			Assert.True(listener.Called.WaitOne(Wait));
			Assert.Equal("PowerKeyPressed 500 1000", listener.Calls[0]);
			// The controller acknowledges the notification with a type 1 message whose payload is
			// the notified type.
			Assert.Equal(new byte[] { 39 }, Received(1, from).Payload);	// Acknowledge

			m_board.Send(32, new byte[] { 1 });							// BacklightShutdown
			Assert.True(listener.Called.WaitOne(Wait));
			Assert.Equal("BacklightShutdown True", listener.Calls[1]);

			m_controller.RemoveControlListener(listener);
			m_board.Send(26, new byte[0]);								// NeedsCalibration
			m_controller.GetTemperature();								// its reply comes after the notification
			// Still two: the notification sent after RemoveControlListener reached no listener.
			Assert.Equal(2, listener.Calls.Count);
		}

		[Fact]
		public void NavbusDataReachesNavbusListeners()
		{
			RecordingListener listener = new RecordingListener();
			m_controller.AddNavbusListener(listener);
			m_board.Send(80, new byte[] { 0xAA });						// NavbusDataIn
			Assert.True(listener.Called.WaitOne(Wait));
			// The listener gets the frame from its command byte on: command 3, device 161, length
			// 5 (one data byte plus four), type 80, retries 0, then a time stamp that varies, then
			// the data.
			Assert.StartsWith("NavbusDataIn 03-A1-00-05-50-00-", (string)listener.Calls[0]);
			Assert.EndsWith("-AA", (string)listener.Calls[0]);

			m_board.Send(84, new byte[] { 1, 2, 3, 4, 5, 6 });			// NavbusInfoData
			Assert.True(listener.Called.WaitOne(Wait));
			Assert.EndsWith("-01-02-03-04-05-06", (string)listener.Calls[1]);

			m_controller.RemoveNavbusListener(listener);
			m_board.Send(80, new byte[] { 0xBB });
			m_controller.GetTemperature();
			Assert.Equal(2, listener.Calls.Count);
		}

		[Fact]
		public void NextTimeStampCountsUp()
		{
			ushort first = m_controller.NextTimeStamp;
			Assert.Equal(first + 1, m_controller.NextTimeStamp);
			// The controller reports no hardware version strings.
			Assert.Empty(m_controller.GetHardwareVersionStrings());
		}
	}
}
