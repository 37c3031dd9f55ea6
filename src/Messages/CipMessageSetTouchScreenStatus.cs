/*
 * Control request whose one-byte payload is 1 to enable the touch screen and 0 to disable it.
 */
using System.Data;
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageSetTouchScreenStatus : CipMessage 
	{
		bool mEnabled = false;
		internal CipMessageSetTouchScreenStatus(bool enabled) : 
		    base(CommandType.Control, MessageType.SetTouchScreenStatus)
		{
			mEnabled = enabled;
		}
        protected override void DoWrite(BinaryWriter writer)    
        {
            // The byte cast selects the one-byte Write overload; an int would write four bytes.
            writer.Write((byte)(mEnabled ? 1 : 0));
        }
    }
}
