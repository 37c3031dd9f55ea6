/*
 * Response that decodes a one-byte firmware version into a dotted string and a second byte into
 * DeviceType.
 */
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageFirmwareVersionReply : CipMessage 
	{
		private string _FirmwareVersion;
		private DeviceType _DeviceType;
		public override string ToString() 
		{
			return base.ToString() + string.Format("FirmwareVersion:{0}\r\nDeviceType:{1}\r\n",
			    _FirmwareVersion, _DeviceType);
		}
            
		protected override void DoRead(BinaryReader reader,int length)
		{
			byte firmwareVersion = reader.ReadByte();
			// The enum cast keeps values other than 1, 2 and 3 as bare numbers rather than
			// failing.
			_DeviceType = (DeviceType)reader.ReadByte();

			// The version byte is split into its decimal digits and shown as hundreds, a dot, then
			// tens and units. For example, 123 gives 1.23, 5 gives 0.05 and 255 gives 2.55.
			int hundreds = firmwareVersion / 100;
			int tens = (firmwareVersion % 100) / 10;
			int units = firmwareVersion % 10;
			_FirmwareVersion = string.Format("{0}.{1}{2}", hundreds, tens, units);
		}
		
		public string FirmwareVersion
		    {get{return _FirmwareVersion;}
		}
		public DeviceType DeviceType
		    {get{return _DeviceType;}
		}
		internal override CipMessageResponseType CipMessageResponseType
		    {get{return CipMessageResponseType.IsResponse;} 
		}	
	}
}
