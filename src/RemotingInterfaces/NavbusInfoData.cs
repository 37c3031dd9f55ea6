/*
 * A serializable set of navbus info values that a client passes to NavbusSetInfoData; each is a
 * single byte.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>The fields of a NAVBUS_INFO_DATA frame, one byte each.</summary>
	[Serializable]
	public class NavbusInfoData
	{
		/// <summary>
		/// The board test sees PCRingAddress, PCBacklightZone, BacklightZone1And2,
		/// BacklightZone3And4 and Status arrive as the payload, in that order and unchanged.
		/// </summary>
		private byte m_pcRingAddress;
		private byte m_pcBacklightZone;
		private byte m_maxBusAddress;
		private byte m_backlightZone1And2;
		private byte m_backlightZone3And4;
		private byte m_status;

		public byte PCRingAddress
		{
			get { return m_pcRingAddress; }
			set { m_pcRingAddress = value; }
		}

		public byte PCBacklightZone
		{
			get { return m_pcBacklightZone; }
			set { m_pcBacklightZone = value; }
		}

		public byte MaxBusAddress
		{
			get { return m_maxBusAddress; }
			set { m_maxBusAddress = value; }
		}

		public byte BacklightZone1And2
		{
			get { return m_backlightZone1And2; }
			set { m_backlightZone1And2 = value; }
		}

		public byte BacklightZone3And4
		{
			get { return m_backlightZone3And4; }
			set { m_backlightZone3And4 = value; }
		}

		public byte Status
		{
			get { return m_status; }
			set { m_status = value; }
		}
	}
}
