using System;
using System.Runtime.Remoting;
using System.Windows.Forms;
using Torrimex.HID;

namespace Torrimex.Cip.Example
{
	/// <summary>
	/// The host's part: creates the controller, publishes it for remote clients, starts it and
	/// shows the board's firmware version until Enter is pressed.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			// the channel and its port come from App.config
			RemotingConfiguration.Configure(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, false);

			Form marshallingForm = new Form();
			// a marshalling form needs its window handle before any call is marshalled to it
			IntPtr handle = marshallingForm.Handle;
			using (CipController controller = new CipController(marshallingForm, new HidController()))
			{
				RemotingServices.Marshal(controller, "CipController");
				controller.Start();

				string firmwareVersion, deviceType;
				controller.GetPCFirmwareVersion(out firmwareVersion, out deviceType);
				Console.WriteLine("M16 firmware version {0}, device type {1}", firmwareVersion, deviceType);
				Console.WriteLine("Published as CipController; press Enter to stop.");
				Console.ReadLine();
			}
		}
	}
}
