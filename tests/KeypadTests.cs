/*
 * Gives each test a new controller on the shared worker with a recording HID controller of its
 * own, so the reports it sees come from that test alone. Each keypad call is checked three ways:
 * the text of the report handed to the keypad, the row written to the settings file, and the value
 * the matching Config getter returns.
 */
using Torrimex.HID;
using Xunit;

namespace Torrimex.Cip.Tests
{
	/// <summary>The keypad calls: what the HID controller is handed and what the settings file holds.</summary>
	[Collection("Controller")]
	public class KeypadTests
	{
		/// <summary>
		/// xUnit builds a new instance of the class for each test, so every test gets a fresh
		/// recorder.
		/// </summary>
		private RecordingHidController m_hid = new RecordingHidController();
		private CipController m_controller;

		public KeypadTests()
		{
			m_controller = ControllerFixture.NewController(m_hid);
		}

		[Fact]
		public void KeypadBacklightGoesToKeypadAndFile()
		{
			m_controller.SetKeypadBacklightLevel(40);
			Assert.Equal("BacklightReportBuffer Level=40", m_hid.Last);
			Assert.Equal(40, ControllerFixture.ReadSettingsFile().KeypadBacklight[0].Level);
			Assert.Equal(40, m_controller.GetKeypadBacklightLevelConfig());
		}

		[Fact]
		public void KeyBeepsAndMaskGoToKeypadAndFileAndAreResent()
		{
			// The arguments are normal length, normal frequency, error length and error frequency,
			// in that order, as the report text shows.
			m_controller.SetKeyBeep(9, 1000, 30, 500);
			Assert.Equal("KeyBeepConfigurationReportBuffer NormalLength=9 NormalFrequency=1000 ErrorLength=30 ErrorFrequency=500", m_hid.Last);
			CipConfiguration.KeyBeepRow keyBeep = ControllerFixture.ReadSettingsFile().KeyBeep[0];
			Assert.Equal(new int[] { 9, 1000, 30, 500 }, new int[] { keyBeep.NormalLength, keyBeep.NormalFrequency, keyBeep.ErrorLength, keyBeep.ErrorFrequency });

			KeyBeepType[][] mask = new KeyBeepType[][]
			{
				new KeyBeepType[] { KeyBeepType.None, KeyBeepType.Normal, KeyBeepType.Error, KeyBeepType.Normal },
				new KeyBeepType[] { KeyBeepType.Normal, KeyBeepType.Normal, KeyBeepType.Normal, KeyBeepType.Normal },
				new KeyBeepType[] { KeyBeepType.Normal, KeyBeepType.Normal, KeyBeepType.Normal, KeyBeepType.Normal },
				new KeyBeepType[] { KeyBeepType.Error, KeyBeepType.Normal, KeyBeepType.Normal, KeyBeepType.None }
			};
			m_controller.SetKeyBeepMask(mask);
			// Each row becomes one digit per key, None as 0, Normal as 1 and Error as 2, with rows
			// separated by '/'. For example, the first row None, Normal, Error, Normal becomes
			// 0121.
			Assert.Equal("KeyBeepMaskReportBuffer KeyBeepMask=0121/1111/1111/2110", m_hid.Last);
			CipConfiguration.KeyMaskRow lastRow = ControllerFixture.ReadSettingsFile().KeyMask[3];
			Assert.Equal(new byte[] { 2, 1, 1, 0 }, new byte[] { lastRow.Column0, lastRow.Column1, lastRow.Column2, lastRow.Column3 });
			Assert.Equal(mask, m_controller.GetKeyBeepMaskConfig());

			// The recorder is cleared so that only the reports sent by the reset remain.
			m_hid.Reports.Clear();
			m_controller.ResetKeyboardSettings();
			// The reset resends the stored backlight, key beep and mask settings in that order.
			// The expected backlight level is read back instead of fixed, because other tests also
			// set it.
			Assert.Equal(new object[]
			{
				"BacklightReportBuffer Level=" + m_controller.GetKeypadBacklightLevelConfig(),
				"KeyBeepConfigurationReportBuffer NormalLength=9 NormalFrequency=1000 ErrorLength=30 ErrorFrequency=500",
				"KeyBeepMaskReportBuffer KeyBeepMask=0121/1111/1111/2110"
			}, m_hid.Reports.ToArray());
		}

		[Fact]
		public void BeeperGoesToKeypadOnly()
		{
			m_controller.SetBeeper(5, 2000);
			Assert.Equal("BeeperReportBuffer Length=5 Frequency=2000", m_hid.Last);
		}

		[Fact]
		public void AttachedKeypadsAreListed()
		{
			Assert.Single(m_controller.GetKeypads());
		}
	}
}
