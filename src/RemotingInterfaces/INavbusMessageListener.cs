namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// Implemented by a remote client to hear navbus traffic; each call gets the whole frame
	/// from its command byte on.
	/// </summary>
	public interface INavbusMessageListener
	{
		void NavbusDataIn(byte[] data);
		void NavbusInfoData(byte[] data);
	}
}
