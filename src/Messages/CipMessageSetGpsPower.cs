/*
 * Control request with a one-byte payload: 1 to power the GPS on, 0 for off.
 */
using System.Data;
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageSetGpsPower : CipMessage 
	{
		bool mIsOn = false;
		internal CipMessageSetGpsPower(bool isOn) : 
		    base(CommandType.Control, MessageType.SetGpsPower)
		{
			mIsOn = isOn;
		}
		protected override void DoWrite(BinaryWriter writer)	
		{
		    // The byte cast selects the one-byte Write overload; an int would write four bytes.
		    writer.Write((byte)(mIsOn ? 1 : 0));
		}
    }
}
