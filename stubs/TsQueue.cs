// Stand-in for the maker's Torrimex.Toolkit.Collections library, which is not available: only the
// members this project calls.
using System;
using System.Collections;
using System.Threading;

namespace Torrimex.Toolkit.Collections
{
	public class ItemDequeuedEventArgs : EventArgs
	{
		private object m_item;

		public ItemDequeuedEventArgs(object item)
		{
			m_item = item;
		}

		public object Item
		{
			get { return m_item; }
		}
	}

	/// <summary>
	/// A thread-safe queue whose own thread raises ItemDequeued once for each item, in order,
	/// while the queue is enabled.
	/// </summary>
	public class TsQueue
	{
		public delegate void ItemDequeuedEventHandler(object sender, ItemDequeuedEventArgs e);

		public event ItemDequeuedEventHandler ItemDequeued;

		private Queue m_items;
		private bool m_enabled = false;

		public TsQueue(string name, int capacity)
		{
			m_items = new Queue(capacity);
			Thread thread = new Thread(new ThreadStart(Run));
			thread.Name = name;
			thread.IsBackground = true;
			thread.Start();
		}

		public bool Enabled
		{
			get { lock (m_items) { return m_enabled; } }
			set
			{
				lock (m_items)
				{
					m_enabled = value;
					Monitor.PulseAll(m_items);
				}
			}
		}

		public void Enqueue(object item)
		{
			lock (m_items)
			{
				m_items.Enqueue(item);
				Monitor.PulseAll(m_items);
			}
		}

		private void Run()
		{
			while (true)
			{
				object item;
				lock (m_items)
				{
					while (!m_enabled || m_items.Count == 0)
						Monitor.Wait(m_items);
					item = m_items.Dequeue();
				}

				ItemDequeuedEventHandler handler = ItemDequeued;
				if (handler != null)
					handler(this, new ItemDequeuedEventArgs(item));
			}
		}
	}
}
