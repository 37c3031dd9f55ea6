/*
 * Response that reads four 16-bit readings (3.3 V, 5 V, 9 V and input) into a Voltage object and
 * reports IsResponse.
 */
using System.IO;
using Torrimex.Cip;
		
namespace Torrimex.Cip.Messages
{
	class CipMessageVoltage : CipMessage 
	{
		readonly Torrimex.Cip.RemotingInterfaces.Voltage mVoltage = 
		    new Torrimex.Cip.RemotingInterfaces.Voltage();
		public override string ToString() 
		    {return base.ToString() + string.Format("3.3V:{0}\r\n5V:{1}\r\n9V:{2}\r\nVin:{3}\r\n",
				mVoltage.V33, mVoltage.V5, mVoltage.V9, mVoltage.Vin);}	
		internal Torrimex.Cip.RemotingInterfaces.Voltage Voltage{get{return mVoltage;}}
		protected override void DoRead(BinaryReader reader,int length)
		{
			// Eight payload bytes are read in the fixed order 3.3 V, 5 V, 9 V, input. ReadUInt16
			// takes each pair of bytes as little-endian before the base-class Swap is applied.
			mVoltage.V33  = Swap(reader.ReadUInt16());
			mVoltage.V5   = Swap(reader.ReadUInt16());
			mVoltage.V9   = Swap(reader.ReadUInt16());
			mVoltage.Vin  = Swap(reader.ReadUInt16());
		}		
		internal override CipMessageResponseType CipMessageResponseType{
			get{return CipMessageResponseType.IsResponse;} 
		}
	}
}
