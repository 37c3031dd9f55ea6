/*
 * A serializable pair of flags, set and tripped, that carries the external alarm's state to remote
 * clients.
 */
using System;

namespace Torrimex.Cip.RemotingInterfaces
{
	[Serializable]
	public class ExternalAlarmStatus
	{
		private bool m_isSet;
		private bool m_isTripped;

		public bool IsSet
		{
			get { return m_isSet; }
			set { m_isSet = value; }
		}

		public bool IsTripped
		{
			get { return m_isTripped; }
			set { m_isTripped = value; }
		}
	}
}
