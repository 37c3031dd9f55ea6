/*
 * A serializable set of four supply readings returned by GetVoltage; the board test expects 3300,
 * 5000, 9000 and 12000 unchanged.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>The board's supply readings, as the board sends them.</summary>
	[Serializable]
	public class Voltage
	{
		private ushort m_v33;
		private ushort m_v5;
		private ushort m_v9;
		private ushort m_vin;

		public ushort V33
		{
			get { return m_v33; }
			set { m_v33 = value; }
		}

		public ushort V5
		{
			get { return m_v5; }
			set { m_v5 = value; }
		}

		public ushort V9
		{
			get { return m_v9; }
			set { m_v9 = value; }
		}

		public ushort Vin
		{
			get { return m_vin; }
			set { m_vin = value; }
		}
	}
}
