// Stand-in for the maker's TORRIMEX.IO library, which is not available: its CRC16 class, handing
// the work to the SabreTools.Hashing package. Both ends of the wire use this class, so the variant
// (CRC-16/XMODEM) only has to be the same at both.
using SabreTools.Hashing.Checksum;

namespace TORRIMEX.IO
{
	public class CRC16
	{
		public static ushort CRCData(byte[] data, int start, int length)
		{
			using (Crc crc = new Crc(StandardDefinitions.CRC16_XMODEM))
			{
				// the hash comes low byte first
				byte[] hash = crc.ComputeHash(data, start, length);
				return (ushort)((hash[1] << 8) | hash[0]);
			}
		}
	}
}
