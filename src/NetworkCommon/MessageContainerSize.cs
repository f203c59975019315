/*
 * Frames strings as a decimal length, then a delimiter, then exactly that many characters, and
 * rebuilds such frames from text that arrives in arbitrary pieces. CreateMessage builds one frame.
 * AddData scans each piece and buffers a partial length prefix or a partial body across calls,
 * then returns every completed frame and raises MessagesReceived with them. The parse state
 * (length chunks, body chunks, their running length and the expected length) persists between
 * calls, so one instance must be fed its pieces in arrival order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GALRARIX.NetworkCommon
{
	// This is the implementation of a network protocol for handling strings
	internal class MessageContainerSize : IMessageContainer
	{
		private IMessageContainer.MessagesReceivedEventHandler MessagesReceivedEvent;

		public event IMessageContainer.MessagesReceivedEventHandler MessagesReceived
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				MessagesReceivedEvent = (IMessageContainer.MessagesReceivedEventHandler)Delegate.Combine(MessagesReceivedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				MessagesReceivedEvent = (IMessageContainer.MessagesReceivedEventHandler)Delegate.Remove(MessagesReceivedEvent, value);
			}
		}

		/// <summary>
		/// Pieces of a length prefix that was split across calls; they are joined once the
		/// delimiter shows up.
		/// </summary>
		private List<string> m_oLengthChunks = new List<string>();
		private List<string> m_oMessageChunks = new List<string>();
		private int m_iMessageChunksLength = 0;
		/// <summary>
		/// -1 means a length prefix is expected next; zero or more means a body of that many
		/// characters is being collected.
		/// </summary>
		private int m_iCurrentMessageLength = -1;

		private string m_sMessageDelimiter;
		public string MessageDelimiter
		{
			get
			{
				return m_sMessageDelimiter;
			}
		}

		public MessageContainerSize(string MessageDelimiter)
		{
			m_sMessageDelimiter = MessageDelimiter;
		}

		public static string CreateMessage(string MessageData, string MessageDelimiter)
		{
			if (MessageData == null) MessageData = "";
			// With delimiter ":", "abc" becomes "3:abc" and null becomes "0:". Length counts
			// UTF-16 chars, the same unit AddData uses to cut bodies.
			return MessageData.Length.ToString() + MessageDelimiter + MessageData;
		}

		public string CreateMessage(string MessageData)
		{
			return MessageContainerSize.CreateMessage(MessageData, m_sMessageDelimiter);
		}

		// This method is thread-safe with respect to any other direct calls to this method.
		// But other methods can cause corruption of the data (buffers and current length/index).
		// So, do not use this container with a thread for each object if those
		// objects could somehow call AddData multiple times outside of this thread -
		// use MessageContainerSizeMultiple for that purpose instead.
		public string[] AddData(string NewData)
		{
			int i = 0;
			List<string> aFoundMessages = new List<string>(); // Never extremely large

			// Concurrent AddData calls on one instance run one at a time on this lock; the event
			// is raised only after it is released.
			lock (m_oMessageChunks)
			{
				long lLength = NewData.Length;

				while (i < lLength)
				{
					// If we do not know the message length then look for it.
					if (m_iCurrentMessageLength < 0)
					{
						int iIndex = NewData.IndexOf(m_sMessageDelimiter, i);
						if (iIndex >= 0)
						{
							// We found the location of the message length.
							// We must add it to length chunks then reconstruct the current length value
							string sChunk;
							sChunk = NewData.Substring(i, iIndex - i);
							m_oLengthChunks.Add(sChunk);

							sChunk = string.Join("", m_oLengthChunks.ToArray());
							m_oLengthChunks.Clear();
							int iNewMessageLength;
							// A non-numeric prefix such as "ab" throws, and the rest of NewData is
							// not processed.
							if (int.TryParse(sChunk, out iNewMessageLength))
							{
								m_iCurrentMessageLength = iNewMessageLength;
							}
							else
							{
								// Error - could not parse out the message length as a valid integer
								throw new System.Exception("Could not parse the length of a message from the string \"" + sChunk + "\".");
							}

							i = iIndex + m_sMessageDelimiter.Length;
						}
						else
						{
							m_oLengthChunks.Add(NewData.Substring(i));
							// No delimiter in the rest of the data, so the partial prefix is kept
							// and the loop ends.
							i = (int)lLength;
						}
					}

					// Once the message length is known, check whether the message is completely in the data.
					if (m_iCurrentMessageLength >= 0)
					{
						// Trace with ":" and pieces "3:ab" then "c4:": the first call reads length
						// 3 and buffers "ab" (2 chars). The second call sees 2 + 3 >= 3, takes 1
						// char "c" and emits "abc". It then reads prefix 4 and waits for that
						// body. A "0:" frame completes even at the very end of the data.
						if (m_iMessageChunksLength + (lLength - i) >= m_iCurrentMessageLength)
						{
							// We found the end of the first message in NewData
							int iNewLength = m_iCurrentMessageLength - m_iMessageChunksLength;
							string sChunk = NewData.Substring(i, iNewLength);
							m_oMessageChunks.Add(sChunk);
							m_iMessageChunksLength += iNewLength;
							sChunk = string.Join("", m_oMessageChunks.ToArray());
							m_oMessageChunks.Clear();
							m_iMessageChunksLength = 0;

							aFoundMessages.Add(sChunk);

							// Find the next message.
							m_iCurrentMessageLength = -1;
							i += iNewLength;
						}
						else if (i < lLength)
						{
							// We found the beginnings of the message but not the end - make sure to continue next time!
							string sChunk = NewData.Substring(i); // From i to the end of NewData
							m_oMessageChunks.Add(sChunk);
							m_iMessageChunksLength += sChunk.Length;
							i = (int)lLength; // Simply end the loop because we ran into the end of the string but not the end of the message.
						}
					}
				}
			}

			string[] aNewList = aFoundMessages.ToArray();
			if (aNewList.GetLength(0) > 0)
			{
				IMessageContainer.MessagesReceivedEventHandler handler = MessagesReceivedEvent;
				if (handler != null)
				{
					handler(this, aNewList);
				}
			}

			return aNewList;
		}
	}

	internal class MessageContainerSizeMultiple<MultipleItem> : MessageContainerMultipleGeneric<MultipleItem, MessageContainerSize>
	{
		private string m_sMessageDelimiter;

		public MessageContainerSizeMultiple(string MessageDelimiter) : base()
		{
			m_sMessageDelimiter = MessageDelimiter;
		}

		public string MessageDelimiter
		{
			get
			{
				return m_sMessageDelimiter;
			}
		}

		public override string CreateMessage(string MessageData)
		{
			return MessageContainerSize.CreateMessage(MessageData, m_sMessageDelimiter);
		}

		protected override MessageContainerSize CreateMessageContainer()
		{
			return new MessageContainerSize(m_sMessageDelimiter);
		}
	}
}
