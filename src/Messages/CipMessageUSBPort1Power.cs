/*
 * Control request, code 45, with a one-byte payload that sets USB port 1 power: 1 for on, 0 for
 * off.
 */
using System.Data;
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageUSBPort1Power : CipMessage 
	{
		bool mEnabled = false;
		internal CipMessageUSBPort1Power(bool enabled) : 
		    base(CommandType.Control, MessageType.USBPort1Power)

		{
			mEnabled = enabled;
		}
        protected override void DoWrite(BinaryWriter writer)    
        {
            // The byte cast keeps the payload to a single byte instead of a four-byte int.
            writer.Write((byte)(mEnabled ? 1 : 0));
        }
	}
}
