/*
 * Writes or damages the settings file and then builds a new controller, whose Config getters show
 * what it loaded on construction. A readable file with the expected row counts is used as written.
 * An unparseable file, or one with a table of the wrong length, is replaced by a defaults file
 * that the controller writes itself.
 */
using System.IO;
using Torrimex.HID;
using Xunit;

namespace Torrimex.Cip.Tests
{
	/// <summary>CipConfiguration.xml beside the assembly, or defaults written in its place.</summary>
	[Collection("Controller")]
	public class SettingsFileTests
	{
		/// <summary>
		/// One row per table and four key mask rows, the shape a valid file must have.
		/// </summary>
		private static CipConfiguration Defaults(byte backlightLevel)
		{
			CipConfiguration configuration = new CipConfiguration();
			configuration.BackLight.AddBackLightRow(backlightLevel);
			configuration.TouchScreen.AddTouchScreenRow(false);
			configuration.KeyBeep.AddKeyBeepRow(7, 890, 25, 890);
			for (int row = 0; row < 4; row++)
				configuration.KeyMask.AddKeyMaskRow(1, 1, 1, 1);
			configuration.KeypadBacklight.AddKeypadBacklightRow(100);
			return configuration;
		}

		[Fact]
		public void AValidFileIsLoaded()
		{
			// A level of 55 differs from the default 100, so the getter shows whether the file was
			// read.
			Defaults(55).WriteXml(ControllerFixture.SettingsFilePath);
			CipController controller = ControllerFixture.NewController(new HidController());
			Assert.Equal(55, controller.GetScreenBacklightLevelConfig());
			Assert.False(controller.GetTouchScreenEnabledConfig());
		}

		[Fact]
		public void ACorruptFileIsReplacedWithDefaults()
		{
			File.WriteAllText(ControllerFixture.SettingsFilePath, "<CipConfiguration><BackLight><Level>");
			CipController controller = ControllerFixture.NewController(new HidController());
			Assert.Equal(100, controller.GetScreenBacklightLevelConfig());
			// Row 1, column 3 of the default mask is Error. Defaults() above makes every key
			// Normal, so this value can only come from the controller's own defaults.
			Assert.Equal(KeyBeepType.Error, controller.GetKeyBeepMaskConfig()[1][3]);

			CipConfiguration written = ControllerFixture.ReadSettingsFile();
			Assert.Equal(4, written.KeyMask.Count);
			Assert.Equal(25, written.KeyBeep[0].ErrorLength);
		}

		[Fact]
		public void AFileWithTheWrongRowCountIsReplacedWithDefaults()
		{
			CipConfiguration configuration = Defaults(55);
			// Removing one key mask row leaves three, which is enough to make the controller
			// replace the file.
			configuration.KeyMask[3].Delete();
			configuration.WriteXml(ControllerFixture.SettingsFilePath);

			CipController controller = ControllerFixture.NewController(new HidController());
			Assert.Equal(100, controller.GetScreenBacklightLevelConfig());
			Assert.Equal(4, ControllerFixture.ReadSettingsFile().KeyMask.Count);
		}
	}
}
