using System;
using System.Threading;

namespace Torrimex.Cip
{
	/// <summary>
	/// Represents the transaction of the sending messages and receiving response.
	/// The client thread which sent the message will block until the response message arrive or timeout.
	/// </summary>
	internal class CipTransaction : IDisposable
	{
		internal CipTransaction(CipMessage message)
		{
			mMessage = message;
			// Starts unsignalled so the sending thread blocks until a response sets it or the wait
			// times out.
			mWaitHandle = new ManualResetEvent(false);
		}

		~CipTransaction()
		{
			this.Dispose(false);
		}

		// Implements IDisposable interface
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		// Allows clients to use the class like a file object.
		public void Close()
		{
			Dispose();
		}

		#region Internal Properties

		internal CipMessage Message
		{
			set { mMessage = value; }
			get { return mMessage; }
		}

		internal CipMessage Response
		{
			// Response should be set before WaitHandle is signalled so the waiter sees it on
			// waking.
			set { mResponse = value; }
			get { return mResponse; }
		}

		internal ManualResetEvent WaitHandle
		{
			get { return mWaitHandle; }
		}

		#endregion // Internal Properties

		#region Private Methods

		private void Dispose(bool explicitDisposing)
		{
			if (explicitDisposing)
			{
				// Only an explicit Dispose closes the handle; the finalizer leaves it, since the
				// event may already have been finalized.
				mWaitHandle.Close();
			}
		}

		#endregion // Private Methods

		#region Private Data Members

		private CipMessage		mMessage;
		private CipMessage		mResponse;
		private ManualResetEvent	mWaitHandle;

		#endregion // Private Data Members
	}
}
