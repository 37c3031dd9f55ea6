/*
 * Keeps two listener lists, one for control and one for navbus messages, and fans each incoming
 * message out to them. Callers register and unregister through the Add and Remove methods.
 * HandleMessage delivers a message to the listeners in whichever lists its interfaces select,
 * working on a copy of each list taken under that list's lock. A listener whose call fails with a
 * RemotingException is unregistered; other failures are only logged.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using Torrimex.Cip.RemotingInterfaces;

namespace Torrimex.Cip
{
    /// <summary>
    /// Provides management for listeners of control and navbus messages
    /// </summary>
    public class CipMessageListenerHandler : IDisposable
    {
        /// <summary>
        /// Both lists are synchronized wrappers. The check-then-add and check-then-remove steps
        /// below also lock SyncRoot, which is the object the wrapper itself locks, so each pair
        /// runs as one step.
        /// </summary>
        private ArrayList mControlMessageListeners;
        private ArrayList mNavbusMessageListeners;
        private bool disposed = false;

		public CipMessageListenerHandler()
		{
			this.mControlMessageListeners = ArrayList.Synchronized(new ArrayList());
			this.mNavbusMessageListeners = ArrayList.Synchronized(new ArrayList());
		}

		~CipMessageListenerHandler()
		{
			this.Dispose(false);
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The flag makes repeated calls harmless. The disposing argument is not consulted, so the
		/// finalizer and Dispose() do the same thing: drop the references to both lists.
		/// </summary>
		public void Dispose(bool disposing)
		{
			if (!disposed)
			{
				disposed = true;
				this.mControlMessageListeners = null;
				this.mNavbusMessageListeners = null;
			}
		}

		public void Close()
		{
			this.Dispose();
		}

		#endregion // IDisposable Members

		#region Public Methods

		/// <summary>
		/// Null is ignored, and a listener already in the list is not added again, so each listener
		/// gets at most one call per message.
		/// </summary>
		public void AddControlListener(IControlMessageListener listener)
		{
			if (listener != null)
			{
				lock (this.mControlMessageListeners.SyncRoot)
				{
					if (!this.mControlMessageListeners.Contains(listener))
						this.mControlMessageListeners.Add(listener);
				}
			}
		}

		public void RemoveControlListener(IControlMessageListener listener)
		{
			if (listener != null)
			{
				lock (this.mControlMessageListeners.SyncRoot)
				{
					if (this.mControlMessageListeners.Contains(listener))
						this.mControlMessageListeners.Remove(listener);
				}
			}
		}

		public void AddNavbusListener(INavbusMessageListener listener)
		{
			if (listener != null)
			{
				lock (this.mNavbusMessageListeners.SyncRoot)
				{
					if (!this.mNavbusMessageListeners.Contains(listener))
						this.mNavbusMessageListeners.Add(listener);
				}
			}
		}

		public void RemoveNavbusListener(INavbusMessageListener listener)
		{
			if (listener != null)
			{
				lock (this.mNavbusMessageListeners.SyncRoot)
				{
					if (this.mNavbusMessageListeners.Contains(listener))
						this.mNavbusMessageListeners.Remove(listener);
				}
			}
		}

		#endregion // Public Methods

		#region Internal Methods

		/// <summary>
		/// A message can implement both interfaces; it then reaches the navbus listeners first and
		/// the control listeners second.
		/// </summary>
		internal void HandleMessage(CipMessage msg)
		{
			CipMessage.INavbusMessage navbusMsg = msg as CipMessage.INavbusMessage;
			if (navbusMsg != null)
			{
				object[] ls = null;
				lock (this.mNavbusMessageListeners.SyncRoot)
				{
					// The copy lets listeners be called outside the lock, so the removal below can
					// run without changing the collection being enumerated and without holding the
					// lock during a remote call.
					ls = this.mNavbusMessageListeners.ToArray();
				}

				foreach (INavbusMessageListener l in ls)
				{
					string log = string.Format("Calling {0}.NotifyNavbusMessageListener: ({1}):",
						msg.GetType().Name, l.GetType().Name);
					CipController.TraceFilter.WriteLine(TraceLevel.Verbose, log);
					
					try
					{
						navbusMsg.NotifyNavbusMessageListener(l);
					}
					catch (RemotingException remEx)
					{
						// A RemotingException is taken to mean the listener can no longer be
						// reached, so it is unregistered; the rest of the copied list still gets
						// the message.
						CipController.TraceFilter.WriteLine(TraceLevel.Verbose, "Listener removed from mNavbusMessageListeners due to exception: " + remEx.Message);
						this.RemoveNavbusListener(l);
					}
					catch (Exception ex)
					{
						// Any other exception is logged as a warning, and the listener stays
						// registered.
						string str = string.Format("Error occured in {0}.NotifyNavbusMessageListener({1}): {2}",
							msg.GetType().Name, l.GetType().Name, ex.Message);
						CipController.TraceFilter.WriteLine(TraceLevel.Warning, str);
					}
				}
			}
			
			CipMessage.IControlMessage controlMsg = msg as CipMessage.IControlMessage;
			if (controlMsg != null)
			{
				object[] ls = null;
				lock (this.mControlMessageListeners.SyncRoot)
				{
					ls = this.mControlMessageListeners.ToArray();
				}

				foreach (IControlMessageListener l in ls)
				{
					string log = string.Format("Calling {0}.NotifyNavbusMessageListener: ({1}):",
						msg.GetType().Name, l.GetType().Name);
					CipController.TraceFilter.WriteLine(TraceLevel.Verbose, log);
					
					try
					{
						controlMsg.NotifyControlMessageListener(l);
					}
					catch (RemotingException remEx)
					{
						CipController.TraceFilter.WriteLine(TraceLevel.Verbose, "Listener removed from mControlMessageListeners due to exception: " + remEx.Message);
						this.RemoveControlListener(l);
					}
					catch (Exception ex)
					{
						string str = string.Format("Error occured in {0}.NotifyControlMessageListener({1}): {2}",
							msg.GetType().Name, l.GetType().Name, ex.Message);
						CipController.TraceFilter.WriteLine(TraceLevel.Warning, str);
					}
				}
			}
		}

		#endregion // Internal Methods
	}
}
