/*
 * A serializable pair of board temperatures, power supply and LCD; plain ints, so readings below
 * zero pass through.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>The board's temperatures in degrees Celsius.</summary>
	[Serializable]
	public class Temperature
	{
		private int m_psuTemperature;
		private int m_lcdTemperature;

		public int PsuTemperature
		{
			get { return m_psuTemperature; }
			set { m_psuTemperature = value; }
		}

		public int LcdTemperature
		{
			get { return m_lcdTemperature; }
			set { m_lcdTemperature = value; }
		}

		/// <summary>
		/// One "Name:value" line per reading, each ended by CR LF, for example
		/// "PsuTemperature:35\r\nLcdTemperature:41\r\n".
		/// </summary>
		public override string ToString()
		{
			return string.Format("PsuTemperature:{0}\r\nLcdTemperature:{1}\r\n", m_psuTemperature, m_lcdTemperature);
		}
	}
}
