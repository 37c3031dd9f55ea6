/*
 * Drives failures through the controller and board shared by the "Controller" collection, and
 * checks the SerializableException each one reaches the caller as. Tests that stop the board
 * answering or stop the controller restore both in finally blocks, because the next test in the
 * collection uses the same instances. The missing-port case runs in its own application domain so
 * that it can have a configuration file of its own.
 */
using System;
using System.IO;
using Stubs.M16;
using Torrimex.Cip.RemotingInterfaces;
using Torrimex.HID;
using Xunit;

namespace Torrimex.Cip.Tests
{
	/// <summary>The failures the board calls rest on, each reaching the caller as a SerializableException.</summary>
	[Collection("Controller")]
	public class ErrorPathTests
	{
		private CipController m_controller;
		private M16Board m_board;

		public ErrorPathTests(ControllerFixture fixture)
		{
			m_controller = fixture.Controller;
			m_board = fixture.Board;
		}

		[Fact]
		public void ABoardThatDoesNotAnswerIsRetriedThenTimesOut()
		{
			// Messages the board received before this test are skipped by counting from here.
			int from = m_board.ReceivedCount;
			m_board.Answering = false;
			try
			{
				SerializableException exception = Assert.Throws<SerializableException>(delegate { m_controller.Calibrate(); });
				Assert.StartsWith("Timed out after 600ms waiting for a response from M16.", exception.Message);
			}
			finally
			{
				m_board.Answering = true;
			}
			// The message at index from is the first send and from + 1 is the retry. Equal time
			// stamps show that the retry resends the same message instead of building a new one.
			M16Message first = m_board.WaitForMessage(5, from, 1000);
			M16Message retry = m_board.WaitForMessage(5, from + 1, 1000);
			Assert.NotNull(retry);
			Assert.Equal(first.TimeStamp, retry.TimeStamp);
		}

		[Fact]
		public void StartFailsWhenNoBaudRateAnswersAndCanBeRetried()
		{
			// The controller is stopped first so that Start goes through its startup exchange with
			// the board again.
			m_controller.Stop();
			m_board.Answering = false;
			try
			{
				SerializableException exception = Assert.Throws<SerializableException>(delegate { m_controller.Start(); });
				Assert.Equal("Could not communicate with M16!", exception.Message);
				Assert.False(m_controller.IsRunning);
			}
			finally
			{
				m_board.Answering = true;
			}
			// With the board answering again, the same controller starts, so a failed Start leaves
			// nothing that blocks a second try.
			m_controller.Start();
			Assert.True(m_controller.IsRunning);
		}

		[Fact]
		public void AStartThatFailsAfterOpeningThePortLeavesTheWorkerStopped()
		{
			// The shared controller is stopped so the new one can take over the worker, and
			// finally starts it again for later tests.
			m_controller.Stop();
			try
			{
				CipController controller = ControllerFixture.NewController(new FailingHidController());
				Assert.Throws<SerializableException>(delegate { controller.Start(); });
				Assert.False(CipControllerWorker.Instance.Enabled);
			}
			finally
			{
				m_controller.Start();
			}
		}

		[Fact]
		public void AStartWithoutAPortSettingReportsItAndLeavesTheWorkerStopped()
		{
			string configurationFile = Path.Combine(Path.GetTempPath(), "torrimex-cip-tests-no-port.config");
			// The configuration has no CipController.ComPort, and it names a single baud rate and
			// zero retries.
			File.WriteAllText(configurationFile, "<configuration><appSettings><add key=\"CipController.BaudRates\" value=\"9600\" /><add key=\"CipController.TransactionRetries\" value=\"0\" /></appSettings></configuration>");
			AppDomainSetup setup = new AppDomainSetup();
			setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
			setup.ConfigurationFile = configurationFile;
			AppDomain domain = AppDomain.CreateDomain("NoPortSetting", null, setup);
			try
			{
				// The object is created inside the new domain and reached through a proxy. Its
				// Start and WorkerEnabled therefore run under that domain's configuration and read
				// that domain's static worker instance.
				ControllerInOwnDomain controller = (ControllerInOwnDomain)domain.CreateInstanceAndUnwrap(typeof(ControllerInOwnDomain).Assembly.FullName, typeof(ControllerInOwnDomain).FullName);
				Assert.Equal("CipController.ComPort app setting not specified", controller.Start());
				Assert.False(controller.WorkerEnabled);
			}
			finally
			{
				// Unloading the domain discards its controller and worker along with it.
				AppDomain.Unload(domain);
			}
		}

		[Fact]
		public void ABacklightLevelOver100IsRefused()
		{
			try
			{
				SerializableException exception = Assert.Throws<SerializableException>(delegate { m_controller.SetScreenBacklightLevel(101); });
				// The exception keeps the type name of the failure it wraps.
				Assert.Equal(typeof(ArgumentOutOfRangeException).FullName, exception.OriginalTypeName);
			}
			finally
			{
				// The level is reset in case anything other than the refusal changed it.
				m_controller.SetScreenBacklightLevelConfig(100);
			}
		}

		[Fact]
		public void ACallBeforeStartIsRefused()
		{
			// This controller is never started, so the call fails before reaching the board.
			CipController controller = ControllerFixture.NewController(null);
			Assert.Throws<SerializableException>(delegate { controller.GetTemperature(); });
		}
	}

	/// <summary>A keypad whose every write fails.</summary>
	public class FailingHidController : HidController
	{
		public override void PerformWrite(ReportBuffer report)
		{
			throw new IOException("Keypad write failed.");
		}
	}

	/// <summary>A controller started in an application domain of its own, under that domain's settings.</summary>
	public class ControllerInOwnDomain : MarshalByRefObject
	{
		/// <summary>Starts a new controller and returns the message of its failure, or null.</summary>
		public string Start()
		{
			// Only the message string is returned across the domain boundary.
			try
			{
				new CipController(null, null).Start();
				return null;
			}
			catch (SerializableException exception)
			{
				return exception.Message;
			}
		}

		public bool WorkerEnabled
		{
			get { return CipControllerWorker.Instance.Enabled; }
		}
	}
}
