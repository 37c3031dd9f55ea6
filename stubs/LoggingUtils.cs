// Stand-in for the maker's Torrimex.LoggingUtils library, which is not available: only the members
// this project calls, writing through System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace Torrimex.LoggingUtils
{
	/// <summary>
	/// A named trace switch and the writes it lets through. The switch takes its level from the
	/// host's &lt;system.diagnostics&gt;&lt;switches&gt; entry of the same name.
	/// </summary>
	public class TraceFilter
	{
		private TraceSwitch m_traceSwitch;

		public TraceFilter(string name, string description)
		{
			m_traceSwitch = new TraceSwitch(name, description);
		}

		public TraceSwitch TraceSwitch
		{
			get { return m_traceSwitch; }
		}

		/// <summary>Writes the message when the switch allows the level.</summary>
		public void WriteLine(TraceLevel level, string message)
		{
			if (level != TraceLevel.Off && m_traceSwitch.Level >= level)
				WriteLine(message);
		}

		/// <summary>Writes the message whatever the level; callers test the switch first.</summary>
		public void WriteLine(string message)
		{
			Trace.WriteLine(message, m_traceSwitch.DisplayName);
		}
	}

	public class ExceptionLogger
	{
		/// <summary>Writes an error line naming the module, the method and the exception.</summary>
		public static void HandleException(TraceFilter traceFilter, string module, MethodBase method, Exception exception)
		{
			string message = string.Format("{0}: exception in {1}.{2}: {3}", module, method.DeclaringType.Name, method.Name, exception);
			traceFilter.WriteLine(TraceLevel.Error, message);
		}
	}

	public class HexDumper
	{
		private const int BytesPerLine = 16;

		public static string GetHex(byte[] data)
		{
			return GetHex(data, 0, data.Length);
		}

		/// <summary>The bytes as hex pairs, sixteen to a line.</summary>
		public static string GetHex(byte[] data, int start, int length)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < length; i++)
			{
				if (i > 0)
					text.Append(i % BytesPerLine == 0 ? "\r\n" : " ");
				text.Append(data[start + i].ToString("X2"));
			}
			return text.ToString();
		}
	}
}
