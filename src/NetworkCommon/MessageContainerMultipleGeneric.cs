/*
 * Keeps one message container per item and sends each item's incoming text to that item's own
 * container, so partial messages from different items never mix. AddDataForItem creates a
 * container the first time it sees an item and feeds it the data under the dictionary lock. It
 * then raises MessagesReceived outside the lock, and only when at least one message was completed.
 * Subclasses supply the container factory and the message framing through CreateMessageContainer
 * and CreateMessage.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GALRARIX.NetworkCommon
{
	// This class can be used to represent messages separated by a delimiter (where the message
	// could have multiple delimiters in it).  A separate message container is kept for each item
	// (for example, each connection).  When new data arrives for an item, any messages that were
	// completed by that data are returned.  If there are zero messages, an empty array is returned.
	// This class is a "wrapper" around one message container per item.
	internal abstract class MessageContainerMultipleGeneric<MultipleItem, MessageContainerType> where MessageContainerType : IMessageContainer
	{
		/// <summary>
		/// Guarded by locking on the dictionary itself; AddItem, RemoveItem and AddDataForItem take
		/// this lock, but ContainsItem reads without it.
		/// </summary>
		private Dictionary<MultipleItem, MessageContainerType> m_oItems = new Dictionary<MultipleItem, MessageContainerType>();

		public delegate void MessagesReceivedEventHandler(object sender, MultipleItem TheItem, string[] Messages);

		private MessagesReceivedEventHandler MessagesReceivedEvent;

		public event MessagesReceivedEventHandler MessagesReceived
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				MessagesReceivedEvent = (MessagesReceivedEventHandler)Delegate.Combine(MessagesReceivedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				MessagesReceivedEvent = (MessagesReceivedEventHandler)Delegate.Remove(MessagesReceivedEvent, value);
			}
		}

		public abstract string CreateMessage(string MessageData);
		protected abstract MessageContainerType CreateMessageContainer();

		public void AddItem(MultipleItem TheItem)
		{
			lock (m_oItems)
			{
				AddItemNoLock(TheItem);
			}
		}

		/// <summary>
		/// The caller must already hold the m_oItems lock. Adding an item that already exists
		/// replaces its container and drops any partial message it was holding.
		/// </summary>
		private void AddItemNoLock(MultipleItem TheItem)
		{
			// new connection, create matching output buffer
			m_oItems[TheItem] = CreateMessageContainer();
		}

		public bool ContainsItem(MultipleItem TheItem)
		{
			return m_oItems.ContainsKey(TheItem);
		}

		public bool RemoveItem(MultipleItem TheItem)
		{
			lock (m_oItems)
			{
				return m_oItems.Remove(TheItem);
			}
		}

		public string[] AddDataForItem(MultipleItem TheItem, string NewData)
		{
			string[] aNewList;
			lock (m_oItems)
			{
				// Data for an unknown item registers that item on the spot, so calling AddItem
				// first is optional.
				if (!ContainsItem(TheItem))
				{
					AddItemNoLock(TheItem);
				}
				MessageContainerType oConnection = m_oItems[TheItem];
				aNewList = oConnection.AddData(NewData);
			}

			// The event fires after the lock is released, so handlers can call back into this
			// object without blocking on it. Copying the delegate first means an unsubscribe that
			// races with this code cannot null it between the check and the call.
			if (aNewList.GetLength(0) > 0)
			{
				MessagesReceivedEventHandler handler = MessagesReceivedEvent;
				if (handler != null)
				{
					handler(this, TheItem, aNewList);
				}
			}

			return aNewList;
		}
	}
}
