using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Threading;
using Stubs.M16;
using Torrimex.Cip.RemotingInterfaces;
using Torrimex.HID;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torrimex.Cip.Tests
{
	/// <summary>
	/// The board stand-in on the configured port and one started controller for the whole run:
	/// CipControllerWorker.Instance is one per process, and Dispose ends it.
	/// </summary>
	public class ControllerFixture : IDisposable
	{
		public readonly M16Board Board;
		public readonly RecordingHidController Hid = new RecordingHidController();
		public readonly CipController Controller;

		public ControllerFixture()
		{
			Board = new M16Board(ConfigurationManager.AppSettings["CipController.ComPort"]);
			File.Delete(SettingsFilePath);
			Controller = new CipController(null, Hid);
			Controller.Start();
		}

		public void Dispose()
		{
			Controller.Dispose();
			Board.Dispose();
		}

		/// <summary>
		/// Another controller on the same worker. Its finalizer would dispose the worker that every
		/// controller of the process shares, so it is never finalized.
		/// </summary>
		public static CipController NewController(HidController hidController)
		{
			CipController controller = new CipController(null, hidController);
			GC.SuppressFinalize(controller);
			return controller;
		}

		/// <summary>The settings file as the controller wrote it.</summary>
		public static CipConfiguration ReadSettingsFile()
		{
			CipConfiguration configuration = new CipConfiguration();
			configuration.ReadXml(SettingsFilePath);
			return configuration;
		}

		public static string SettingsFilePath
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(CipController).Assembly.Location), "CipConfiguration.xml"); }
		}
	}

	[CollectionDefinition("Controller")]
	public class ControllerCollection : ICollectionFixture<ControllerFixture>
	{
	}

	/// <summary>Keeps the text of each report the controller hands to the keypad.</summary>
	public class RecordingHidController : HidController
	{
		public readonly ArrayList Reports = ArrayList.Synchronized(new ArrayList());

		public override void PerformWrite(ReportBuffer report)
		{
			Reports.Add(report.ToString());
			base.PerformWrite(report);
		}

		public string Last
		{
			get { return (string)Reports[Reports.Count - 1]; }
		}
	}

	/// <summary>Keeps each call a listener gets as a line of text.</summary>
	public class RecordingListener : IControlMessageListener, INavbusMessageListener
	{
		public readonly ArrayList Calls = ArrayList.Synchronized(new ArrayList());
		public readonly AutoResetEvent Called = new AutoResetEvent(false);

		private void Record(string format, params object[] args)
		{
			Calls.Add(string.Format(format, args));
			Called.Set();
		}

		public void BacklightShutdown(bool isOn) { Record("BacklightShutdown {0}", isOn); }
		public void Brightness(byte brightness) { Record("Brightness {0}", brightness); }
		public void ExternalAlarmStatus() { Record("ExternalAlarmStatus"); }
		public void NeedsCalibration() { Record("NeedsCalibration"); }
		public void PowerKeyPressed(int millisecondsUntilShutdown, int millisecondsButtonHeldFor) { Record("PowerKeyPressed {0} {1}", millisecondsUntilShutdown, millisecondsButtonHeldFor); }
		public void PowerKeyReleased(int millisecondsButtonHeldFor) { Record("PowerKeyReleased {0}", millisecondsButtonHeldFor); }
		public void Temperature(Temperature temperature) { Record("Temperature {0}", temperature); }
		public void TouchScreenStatus(bool enabled) { Record("TouchScreenStatus {0}", enabled); }
		public void VoltageLow() { Record("VoltageLow"); }
		public void NavbusDataIn(byte[] data) { Record("NavbusDataIn {0}", BitConverter.ToString(data)); }
		public void NavbusInfoData(byte[] data) { Record("NavbusInfoData {0}", BitConverter.ToString(data)); }
	}
}
