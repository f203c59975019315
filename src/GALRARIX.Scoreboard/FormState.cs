/*
 * Holds a scoreboard form's window placement (mode, bounds, maximized and full-screen flags,
 * display and current bounds) as nullable values, where null means the value is not given. The
 * setters raise nothing: callers set values and then call RaiseFormStateChanged themselves to
 * notify subscribers. Clone and Equals let callers copy a state and compare two states value by
 * value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using GALRARIX.Common;
namespace GALRARIX.Scoreboard
{
/// <summary>
/// Class to encapsulate a scoreboard form state
/// </summary>
public class FormState
	{

		/// <summary>
		/// Handlers receive the state that changed.
		/// </summary>
		public delegate void FormStateChangedEventHandler(FormState sender);

		/// <summary>
		/// Enumeration of form state modes (interactive, display, desktop)
		/// </summary>

		#region ENUMERATIONS
		public enum FormStateModeEnum
		{
			Interactive,
			Display,
			Desktop,
			Specified
		}
		#endregion
		#region FIELDS
		private FormStateModeEnum? _FormStateMode;
		private Rectangle? _Bounds;
		private bool? _IsMaximized;
		private bool? _IsFullScreen;
		private Display _Display;
		private Rectangle? _CurrentBounds;
		#endregion

		/// <summary>
		/// Backing delegate for FormStateChanged; the add and remove accessors combine into it and
		/// remove from it.
		/// </summary>
		private FormStateChangedEventHandler FormStateChangedEvent;

		#region PROPERTIES
		public FormStateModeEnum? FormStateMode
		{
			get
			{
				return _FormStateMode;
			}
			set
			{
				_FormStateMode = value;
			}
		}
		public Rectangle? Bounds
		{
			get
			{
				return _Bounds;
			}
			set
			{
				_Bounds = value;
			}
		}
		public bool? IsMaximized
		{
			get
			{
				return _IsMaximized;
			}
			set
			{
				_IsMaximized = value;
			}
		}
		public bool? IsFullScreen
		{
			get
			{
				return _IsFullScreen;
			}
			set
			{
				_IsFullScreen = value;
			}
		}
		public Display Display
		{
			get
			{
				return _Display;
			}
			set
			{
				_Display = value;
			}
		}
		public Rectangle? CurrentBounds
		{
			get
			{
				return _CurrentBounds;
			}
			set
			{
				_CurrentBounds = value;
			}
		}
		#endregion
		#region EVENTS
		public event FormStateChangedEventHandler FormStateChanged
		{
			// Synchronized locks on this instance, so concurrent subscribes and unsubscribes do
			// not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				FormStateChangedEvent = (FormStateChangedEventHandler)System.Delegate.Combine(FormStateChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				FormStateChangedEvent = (FormStateChangedEventHandler)System.Delegate.Remove(FormStateChangedEvent, value);
			}
		}
		#endregion

		#region OTHER PUBLIC SUBS

		/// <summary>
		/// Raises the FormStateChanged event
		/// </summary>
		public void RaiseFormStateChanged()
		{
			// Handlers run synchronously on the caller's thread; with no subscribers this does
			// nothing.
			FormStateChangedEvent?.Invoke(this);
		}

		#endregion

		#region UTILITY PUBLIC SUBS

		/// <summary>
		/// Returns a clone of the instance
		/// </summary>
		public FormState Clone()
		{
			// The copy is shallow: the nullable structs are copied, but the Display reference and
			// the subscriber delegate are shared with the original, so the clone raises to the
			// same handlers.
			return (FormState) this.MemberwiseClone();
		}

		/// <summary>
		/// Tests for equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Each property pair counts as equal when both are null or both hold the same value;
			// one null and one set is unequal.
			if ((obj is FormState)) {
				FormState ToTest = (FormState)obj;

				if ((ToTest.FormStateMode != null) != (this.FormStateMode != null)) {
					return false;
				}
				if ((ToTest.FormStateMode != null && ToTest.FormStateMode != this.FormStateMode)) {
					return false;
				}
				if ((ToTest.Bounds != null) != (this.Bounds != null)) {
					return false;
				}
				if ((ToTest.Bounds != null && ToTest.Bounds != this.Bounds)) {
					return false;
				}
				if ((ToTest.IsMaximized != null) != (this.IsMaximized != null)) {
					return false;
				}
				if ((ToTest.IsMaximized != null && ToTest.IsMaximized != this.IsMaximized)) {
					return false;
				}
				if ((ToTest.IsFullScreen != null) != (this.IsFullScreen != null)) {
					return false;
				}
				if ((ToTest.IsFullScreen != null && ToTest.IsFullScreen != this.IsFullScreen)) {
					return false;
				}
				if ((ToTest.Display == null) != (this.Display == null)) {
					return false;
				}
				// Displays count as equal when their Bounds match, even if they are different
				// objects.
				if ((ToTest.Display != null && ToTest.Display.Bounds != this.Display.Bounds)) {
					return false;
				}
				if ((ToTest.CurrentBounds != null) != (this.CurrentBounds != null)) {
					return false;
				}
				if ((ToTest.CurrentBounds != null && ToTest.CurrentBounds != this.CurrentBounds)) {
					return false;
				}
				return true;
			}
			// A null or non-FormState argument falls through to reference equality and so returns
			// false.
			return base.Equals(obj);
		}
		#endregion

	}
}
