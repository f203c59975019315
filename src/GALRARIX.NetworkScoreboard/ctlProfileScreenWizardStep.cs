/*
 * Gives every wizard step a shared data object and three lifecycle hooks. The wizard hands over
 * the data through Initialize, then calls StepEnter, StepExit or StepCancel, which forward to
 * virtual Internal methods that subclasses override; the base versions do nothing. Steps report
 * back through three events: CanContinueChanged carries the current CanContinue value when
 * CheckCanContinue runs, and the other two pass selector event args on unchanged.
 */
using System;
using System.Windows.Forms;

namespace GALRARIX.NetworkScoreboard
{
	/// <summary>
	/// One step of the screen wizard: it reads and changes the wizard's data as it is entered, left or cancelled.
	/// </summary>
	internal partial class ctlProfileScreenWizardStep : UserControl
	{
		/// <summary>
		/// Null until Initialize runs, so a hook that reads Data before then gets null.
		/// </summary>
		private ProfileScreenWizardData m_oData;

		public delegate void ProfileScreenChangedEventHandler(object sender, ProfileScreenSelector.ProfileScreenChangedEventArgs e);
		public delegate void PositionUsingCoordinatesSelectingEventHandler(object sender, ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs e);
		public delegate void CanContinueChangedEventHandler(object sender, bool CanContinue);

		public event ProfileScreenChangedEventHandler ProfileScreenChanged;
		public event PositionUsingCoordinatesSelectingEventHandler PositionUsingCoordinatesSelecting;
		public event CanContinueChangedEventHandler CanContinueChanged;

		public ctlProfileScreenWizardStep()
		{
			InitializeComponent();
		}

		public void Initialize(ProfileScreenWizardData TheData)
		{
			m_oData = TheData;
		}

		protected ProfileScreenWizardData Data
		{
			get
			{
				return m_oData;
			}
		}

		public void StepEnter()
		{
			StepEnterInternal();
		}

		public void StepExit(bool IsForward)
		{
			StepExitInternal(IsForward);
		}

		public void StepCancel()
		{
			StepCancelInternal();
		}

		protected virtual void StepEnterInternal()
		{
		}

		protected virtual void StepExitInternal(bool IsForward)
		{
		}

		protected virtual void StepCancelInternal()
		{
		}

		/// <summary>
		/// The base step never blocks moving on. An override must call CheckCanContinue whenever
		/// its answer may change, because CheckCanContinue is the only place the event is raised.
		/// </summary>
		public virtual bool CanContinue
		{
			get
			{
				return true;
			}
		}

		protected void CheckCanContinue()
		{
			CanContinueChanged?.Invoke(this, CanContinue);
		}

		protected void OnProfileScreenChanged(ProfileScreenSelector.ProfileScreenChangedEventArgs e)
		{
			ProfileScreenChanged?.Invoke(this, e);
		}

		protected void OnPositionUsingCoordinatesSelecting(ProfileScreenSelector.PositionUsingCoordinatesSelectingEventArgs e)
		{
			PositionUsingCoordinatesSelecting?.Invoke(this, e);
		}
	}
}
