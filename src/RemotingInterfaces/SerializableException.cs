using System;
using System.Runtime.Serialization;

namespace Torrimex.Cip.RemotingInterfaces
{
	/// <summary>
	/// A failure as a remote client receives it: the original exception's type name, message and
	/// stack trace as text, so the client needs none of the server's assemblies.
	/// </summary>
	[Serializable]
	public class SerializableException : Exception
	{
		private string m_originalTypeName;
		private string m_originalStackTrace;

		public SerializableException(string originalTypeName, string message, string originalStackTrace)
			: base(message)
		{
			m_originalTypeName = originalTypeName;
			m_originalStackTrace = originalStackTrace;
		}

		protected SerializableException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			m_originalTypeName = info.GetString("OriginalTypeName");
			m_originalStackTrace = info.GetString("OriginalStackTrace");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("OriginalTypeName", m_originalTypeName);
			info.AddValue("OriginalStackTrace", m_originalStackTrace);
		}

		public string OriginalTypeName
		{
			get { return m_originalTypeName; }
		}

		public string OriginalStackTrace
		{
			get { return m_originalStackTrace; }
		}

		/// <summary>
		/// Returns the exception itself when it already is a SerializableException, since nested
		/// calls convert twice.
		/// </summary>
		public static SerializableException ConvertException(Exception exception)
		{
			SerializableException serializableException = exception as SerializableException;
			if (serializableException != null)
				return serializableException;

			return new SerializableException(exception.GetType().FullName, exception.Message, exception.StackTrace);
		}
	}
}
