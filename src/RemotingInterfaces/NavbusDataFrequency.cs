namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// How often the board sends a navbus message type; the byte goes to the board as it is.
	/// </summary>
	public enum NavbusDataFrequency : byte
	{
	}
}
