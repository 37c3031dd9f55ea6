/*
 * Asks the device to switch navbus on or off with a one-byte payload.
 */
using System.IO;

namespace Torrimex.Cip.Messages
{
	/// <summary>
	/// Used to request Navbus on/off
	/// </summary>
	internal class CipMessageNavbusOnOff : CipMessage
	{		
		/// <summary>
		/// Leaves the flag false, so the message requests off unless IsOn is set.
		/// </summary>
		internal CipMessageNavbusOnOff()
			: base(CommandType.Binary, MessageType.NavbusOnOff)
		{
		}
		
		internal CipMessageNavbusOnOff(bool isOn)
			: this()
		{
			this.mIsOn = isOn;
		}

		#region Protected Methods Overriden from base class Message

		protected override void DoWrite(BinaryWriter writer)
		{
			// Writes 1 for on and 0 for off.
			writer.Write((byte)(this.mIsOn ? 1 : 0));
		}
		#endregion
		
		public bool IsOn
		{
			get { return this.mIsOn; }
			set { this.mIsOn = value; }
		}
		
		private bool mIsOn;
	}
}
