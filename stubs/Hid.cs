// Stand-in for the maker's Torrimex.HID library and the USB HID keypad it drives, which are not
// available here: PerformWrite prints each report it is handed instead of writing it to a device.
using System;

namespace Torrimex.HID
{
	/// <summary>How a key beeps; the settings file stores it as a byte.</summary>
	public enum KeyBeepType : byte
	{
		None = 0,
		Normal = 1,
		Error = 2
	}

	[Serializable]
	public class KeypadDescriptor
	{
		private string m_name;

		public KeypadDescriptor(string name)
		{
			m_name = name;
		}

		public string Name
		{
			get { return m_name; }
		}
	}

	/// <summary>A report for the keypad; ToString names it and its values.</summary>
	public abstract class ReportBuffer
	{
	}

	public class BacklightReportBuffer : ReportBuffer
	{
		private byte m_level;

		public BacklightReportBuffer(byte level)
		{
			m_level = level;
		}

		public override string ToString()
		{
			return string.Format("BacklightReportBuffer Level={0}", m_level);
		}
	}

	public class KeyBeepConfigurationReportBuffer : ReportBuffer
	{
		private byte m_normalLength;
		private ushort m_normalFrequency;
		private byte m_errorLength;
		private ushort m_errorFrequency;

		public KeyBeepConfigurationReportBuffer(byte normalLength, ushort normalFrequency, byte errorLength, ushort errorFrequency)
		{
			m_normalLength = normalLength;
			m_normalFrequency = normalFrequency;
			m_errorLength = errorLength;
			m_errorFrequency = errorFrequency;
		}

		public override string ToString()
		{
			return string.Format("KeyBeepConfigurationReportBuffer NormalLength={0} NormalFrequency={1} ErrorLength={2} ErrorFrequency={3}",
				m_normalLength, m_normalFrequency, m_errorLength, m_errorFrequency);
		}
	}

	public class KeyBeepMaskReportBuffer : ReportBuffer
	{
		private KeyBeepType[][] m_keyBeepMask;

		public KeyBeepType[][] KeyBeepMask
		{
			get { return m_keyBeepMask; }
			set { m_keyBeepMask = value; }
		}

		/// <summary>The mask row by row, one digit a key: KeyBeepMask=1111/1112/1111/1111.</summary>
		public override string ToString()
		{
			string[] rows = new string[m_keyBeepMask.Length];
			for (int row = 0; row < rows.Length; row++)
			{
				foreach (KeyBeepType key in m_keyBeepMask[row])
					rows[row] += ((byte)key).ToString();
			}
			return string.Format("KeyBeepMaskReportBuffer KeyBeepMask={0}", string.Join("/", rows));
		}
	}

	public class BeeperReportBuffer : ReportBuffer
	{
		private byte m_length;
		private ushort m_frequency;

		public BeeperReportBuffer(byte length, ushort frequency)
		{
			m_length = length;
			m_frequency = frequency;
		}

		public override string ToString()
		{
			return string.Format("BeeperReportBuffer Length={0} Frequency={1}", m_length, m_frequency);
		}
	}

	/// <summary>Stands for the one keypad attached over USB HID.</summary>
	public class HidController
	{
		private KeypadDescriptor[] m_attachedKeypads = new KeypadDescriptor[] { new KeypadDescriptor("HID keypad stand-in") };

		public KeypadDescriptor[] AttachedKeypads
		{
			get { return m_attachedKeypads; }
		}

		public virtual void PerformWrite(ReportBuffer report)
		{
			Console.WriteLine("HID <- {0}", report);
		}
	}
}
