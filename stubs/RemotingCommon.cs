// Stand-in for the maker's Torrimex.RemotingCommon library, which is not available: only the
// members this project calls.
using System;

namespace Torrimex.RemotingCommon
{
	/// <summary>A remoting object whose lease never expires.</summary>
	public class LiveForeverMarshalByRefObject : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>A part that a host program starts and stops.</summary>
	public interface IController
	{
		void Start();
		void Stop();
		bool IsRunning { get; }
	}
}
