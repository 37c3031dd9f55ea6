// Stand-in for the maker's Torrimex.Navsuite.CommandQueue library, which is not available: only the
// members this project calls.
using System;
using System.Collections;
using System.Threading;

namespace Torrimex.Navsuite.CommandQueue
{
	public interface ICommand
	{
		object Execute();
	}

	/// <summary>
	/// Runs accepted commands one at a time on its own thread. A disabled queue refuses new
	/// commands; commands it accepted still run.
	/// </summary>
	public class CommandQueue : IDisposable
	{
		#region PendingCommand class

		private class PendingCommand
		{
			internal ICommand Command;
			internal object Result;
			internal Exception Error;
			internal ManualResetEvent Done = new ManualResetEvent(false);
		}

		#endregion

		private string m_name;
		private Queue m_commands = new Queue();
		private bool m_enabled = false;
		private bool m_disposed = false;

		public CommandQueue(string name)
		{
			m_name = name;
			Thread thread = new Thread(new ThreadStart(Run));
			thread.Name = name;
			thread.IsBackground = true;
			thread.Start();
		}

		public bool Enabled
		{
			get { lock (m_commands) { return m_enabled; } }
			set { lock (m_commands) { m_enabled = value; } }
		}

		/// <summary>Commands accepted and not yet run.</summary>
		public int Count
		{
			get { lock (m_commands) { return m_commands.Count; } }
		}

		/// <summary>
		/// Blocks until the command has run, then returns its result or rethrows its exception.
		/// </summary>
		public object AcceptAndWaitForResult(ICommand command)
		{
			PendingCommand pending = new PendingCommand();
			pending.Command = command;
			lock (m_commands)
			{
				if (m_disposed)
					throw new ObjectDisposedException(m_name);
				if (!m_enabled)
					throw new InvalidOperationException(string.Format("Command queue {0} is disabled.", m_name));
				m_commands.Enqueue(pending);
				Monitor.PulseAll(m_commands);
			}

			pending.Done.WaitOne();
			pending.Done.Close();
			if (pending.Error != null)
				throw pending.Error;
			return pending.Result;
		}

		public void Dispose()
		{
			lock (m_commands)
			{
				m_disposed = true;
				m_enabled = false;
				Monitor.PulseAll(m_commands);
			}
		}

		private void Run()
		{
			while (true)
			{
				PendingCommand pending;
				lock (m_commands)
				{
					while (!m_disposed && m_commands.Count == 0)
						Monitor.Wait(m_commands);
					if (m_commands.Count == 0)
						return;
					pending = (PendingCommand)m_commands.Dequeue();
				}

				try
				{
					pending.Result = pending.Command.Execute();
				}
				catch (Exception exception)
				{
					pending.Error = exception;
				}
				pending.Done.Set();
			}
		}
	}
}
