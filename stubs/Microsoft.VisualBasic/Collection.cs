// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): VB's Collection, with the members that src calls.
// Items are numbered from 1 and may carry a key (case-insensitive). Written from the program's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.VisualBasic
{
	public sealed class Collection : IEnumerable
	{
		private sealed class Node
		{
			public readonly string Key;
			public readonly object Value;

			public Node(string TheKey, object TheValue)
			{
				Key = TheKey;
				Value = TheValue;
			}
		}

		private readonly List<Node> m_oNodes = new List<Node>();
		private readonly Dictionary<string, Node> m_oKeyedNodes = new Dictionary<string, Node>(StringComparer.OrdinalIgnoreCase);

		public Collection()
		{
		}

		public int Count
		{
			get
			{
				return m_oNodes.Count;
			}
		}

		/// <summary>
		/// The item at the 1-based Index
		/// </summary>
		public object this[int Index]
		{
			get
			{
				return m_oNodes[ListIndex(Index)].Value;
			}
		}

		/// <summary>
		/// The item added with Key
		/// </summary>
		public object this[string Key]
		{
			get
			{
				return KeyedNode(Key).Value;
			}
		}

		/// <summary>
		/// Adds Item at the end, or before / after the item that Before or After names (a 1-based index or a key)
		/// </summary>
		public void Add(object Item, string Key = null, object Before = null, object After = null)
		{
			if (Before != null && After != null)
			{
				throw new ArgumentException("'Before' and 'After' arguments cannot be combined.");
			}
			if (Key != null && m_oKeyedNodes.ContainsKey(Key))
			{
				throw new ArgumentException("Add failed. Duplicate key value supplied.", nameof(Key));
			}

			var oNode = new Node(Key, Item);
			if (Before != null)
			{
				m_oNodes.Insert(PositionOf(Before, nameof(Before)), oNode);
			}
			else if (After != null)
			{
				m_oNodes.Insert(PositionOf(After, nameof(After)) + 1, oNode);
			}
			else
			{
				m_oNodes.Add(oNode);
			}
			if (Key != null)
			{
				m_oKeyedNodes.Add(Key, oNode);
			}
		}

		/// <summary>
		/// Removes the item at the 1-based Index
		/// </summary>
		public void Remove(int Index)
		{
			int iPosition = ListIndex(Index);
			Node oNode = m_oNodes[iPosition];
			m_oNodes.RemoveAt(iPosition);
			if (oNode.Key != null)
			{
				m_oKeyedNodes.Remove(oNode.Key);
			}
		}

		/// <summary>
		/// Removes the item added with Key
		/// </summary>
		public void Remove(string Key)
		{
			Node oNode = KeyedNode(Key);
			m_oNodes.Remove(oNode);
			m_oKeyedNodes.Remove(oNode.Key);
		}

		public void Clear()
		{
			m_oNodes.Clear();
			m_oKeyedNodes.Clear();
		}

		public bool Contains(string Key)
		{
			if (Key == null)
			{
				throw new ArgumentNullException(nameof(Key));
			}
			return m_oKeyedNodes.ContainsKey(Key);
		}

		/// <summary>
		/// Walks the items in order; the collection may change meanwhile (the walk uses the items of its start)
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// The walk copies the items at its start, so items removed during it are still
			// returned and items added are not; VB's Collection enumerator follows such changes.
			Node[] oNodes = m_oNodes.ToArray();
			foreach (Node oNode in oNodes)
			{
				yield return oNode.Value;
			}
		}

		private int ListIndex(int Index)
		{
			if (Index < 1 || Index > m_oNodes.Count)
			{
				throw new IndexOutOfRangeException("Collection index must be in the range 1 to the size of the collection.");
			}
			return Index - 1;
		}

		private Node KeyedNode(string Key)
		{
			if (Key == null)
			{
				throw new IndexOutOfRangeException("Argument 'Key' is Nothing.");
			}
			Node oNode;
			if (!m_oKeyedNodes.TryGetValue(Key, out oNode))
			{
				throw new ArgumentException("Argument 'Key' is not a valid value: '" + Key + "'.", nameof(Key));
			}
			return oNode;
		}

		/// <summary>
		/// The 0-based list position of the item that Position names, a 1-based index or a key
		/// </summary>
		private int PositionOf(object Position, string ArgumentName)
		{
			string sKey = Position as string;
			if (sKey != null)
			{
				return m_oNodes.IndexOf(KeyedNode(sKey));
			}
			int iIndex;
			try
			{
				iIndex = Convert.ToInt32(Position);
			}
			catch (Exception)
			{
				throw new ArgumentException("Argument '" + ArgumentName + "' is not a valid value.", ArgumentName);
			}
			return ListIndex(iIndex);
		}
	}
}
