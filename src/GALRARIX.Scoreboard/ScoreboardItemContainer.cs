/*
 * Collects scoreboard items in insertion order without duplicates, and tells subscribers about
 * each new item through ScoreboardItemAdded. Callers read the items through ItemsReadOnly, which
 * cannot be used to add or remove, so every addition goes through AddScoreboardItem and raises its
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GALRARIX.Common;
namespace GALRARIX.Scoreboard
{
/// <summary>
/// Holds a list of ScoreboardItems. The container raises an event for each item added.
/// </summary>

public class ScoreboardItemContainer
{

	#region FIELDS

	/// <summary>
	/// Created in the constructor and never replaced, so ItemsReadOnly views always reflect later
	/// additions.
	/// </summary>
	private List<IScoreboardItem> m_oScoreboardItems;

	#endregion

	public delegate void ScoreboardItemAddedEventHandler(ScoreboardItemContainer sender, IScoreboardItem NewScoreboardItem);
	private ScoreboardItemAddedEventHandler ScoreboardItemAddedEvent;

	#region CONSTRUCTORS

	/// <summary>
	/// Initializes a new instance.
	/// </summary>

	public ScoreboardItemContainer()
	{
		m_oScoreboardItems = new List<IScoreboardItem>();
	}

	#endregion

	#region EVENTS

	/// <summary>
	/// Raised when an item is added
	/// </summary>

	public event ScoreboardItemAddedEventHandler ScoreboardItemAdded
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			ScoreboardItemAddedEvent = (ScoreboardItemAddedEventHandler)System.Delegate.Combine(ScoreboardItemAddedEvent, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			ScoreboardItemAddedEvent = (ScoreboardItemAddedEventHandler)System.Delegate.Remove(ScoreboardItemAddedEvent, value);
		}
	}

	#endregion

	#region CONTAINER MANIPULATION

	/// <summary>
	/// Adds an item to the container, unless already present
	/// </summary>

	public void AddScoreboardItem(IScoreboardItem TheScoreboardItem)
	{
		//Only add if not already in our list
		if ((m_oScoreboardItems.Contains(TheScoreboardItem))) {
			// Contains uses the items' equality, so adding an item a second time does nothing and
			// raises no event.
			return;
		}

		m_oScoreboardItems.Add(TheScoreboardItem);
		// Raised only after the item is in the list, so handlers already see it through
		// ItemsReadOnly.
		ScoreboardItemAddedEvent?.Invoke(this,TheScoreboardItem);
	}

	#endregion

	#region PROPERTIES

	/// <summary>
	/// Returns a Readonly view of the list of items
	/// </summary>

	public System.Collections.ObjectModel.ReadOnlyCollection<IScoreboardItem> ItemsReadOnly
	{
		get
		{
			// AsReadOnly wraps the live list instead of copying it, so a view handed out earlier
			// also shows items added later.
			return m_oScoreboardItems.AsReadOnly();
		}
	}
	#endregion
}
}
