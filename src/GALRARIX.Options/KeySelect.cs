/*
 * Captures a single keyboard key chosen by the user. Clicking the key label, or pressing Enter
 * while the hidden text box has focus, enters request mode, and the next key-down is offered
 * through KeyPressed. Keys with no name are rejected, KeyChanging handlers may cancel, and
 * otherwise KeyChosen stores the key, leaves request mode and raises KeyChanged. A tiny off-screen
 * text box holds focus to receive keystrokes, while the label paints the focus rectangle. The
 * control's width is the label width plus the box width, plus the remove button when it is shown.
 */
using GALRARIX.Common;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GALRARIX.Options
{
	partial class KeySelect : GALRARIX.CommonInterfaces.ISkipChildControls, IKeyUser
	{
		private string m_sKeyLabel = "Key:";
		private string m_sKeyNameDisplay;
		private System.Windows.Forms.Keys m_lKeyCode;
		private Color m_BackColorActive = Color.Yellow;
		/// <summary>
		/// True while the control waits for the next key; the label then shows the active colour.
		/// </summary>
		private bool m_RequestingKey;
		private long m_lLabelWidth = 100;
		private long m_lBoxWidth = 100;
		private bool m_RemoveButtonVisible = false;
		private bool m_ChangingSize;
		public delegate void KeyChangedEventHandler(ref KeySelect sender, System.Windows.Forms.Keys NewKey);
		public delegate void KeyChangingEventHandler(ref KeySelect sender, System.Windows.Forms.Keys NewKey, ref bool Cancel);

		private KeyChangingEventHandler KeyChangingEvent;
		public event KeyChangingEventHandler KeyChanging {
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			add {
				KeyChangingEvent = (KeyChangingEventHandler) Delegate.Combine(KeyChangingEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			remove {
				KeyChangingEvent = (KeyChangingEventHandler) Delegate.Remove(KeyChangingEvent, value);
			}
		}

		private KeyChangedEventHandler KeyChangedEvent;
		public event KeyChangedEventHandler KeyChanged {
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			add {
				KeyChangedEvent = (KeyChangedEventHandler) Delegate.Combine(KeyChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			remove {
				KeyChangedEvent = (KeyChangedEventHandler) Delegate.Remove(KeyChangedEvent, value);
			}
		}

		public string KeyLabel {
			get { return m_sKeyLabel; }
			set {
				m_sKeyLabel = value;
				this.lblName.Text = m_sKeyLabel;
			}
		}

		public string KeyName {
			get { return m_sKeyNameDisplay; }
			set { m_sKeyNameDisplay = value; }
		}

		/// <summary>
		/// Setting the key in code skips KeyChanging but always raises KeyChanged. UpdateText is
		/// needed because StopRequesting refreshes the text only when a request was active.
		/// </summary>
		public System.Windows.Forms.Keys KeyCode {
			get { return m_lKeyCode; }
			set {
				KeyChosen(ref value);
				UpdateText();

			}
		}

		public Color BackColorActive {
			get { return m_BackColorActive; }
			set { m_BackColorActive = value; }
		}

		public long LabelWidth {
			get { return m_lLabelWidth; }
			set {
				m_lLabelWidth = value;
				UpdateSize();
			}
		}

		public long BoxWidth {
			get { return m_lBoxWidth; }
			set {
				m_lBoxWidth = value;
				UpdateSize();
			}
		}

		public bool RemoveButtonVisible {
			get { return m_RemoveButtonVisible; }
			set {
				m_RemoveButtonVisible = value;
				UpdateSize();
			}
		}

		private void RequestKey()
		{
			m_RequestingKey = true;
			this.lblKey.BackColor = m_BackColorActive;
			this.lblKey.Text = "Press a Key";
		}

		private void KeyPressed(Keys TheKey)
		{
			if (m_RequestingKey) {
				// An empty name from KeyCodeToStr means the key is rejected; request mode stays on
				// so the user can try again.
				if (Operators.CompareString( CommonFunctions.KeyCodeToStr(TheKey), "", false) == 0) {
					this.lblKey.Text = "Choose Another";
				} else {
					bool Cancel = false;
					KeyChangingEventHandler TempEvent = KeyChangingEvent;
					if (TempEvent != null) {
						KeySelect Sender = this;
						TempEvent(ref Sender, TheKey, ref Cancel);
					}

					// A handler may veto the key through Cancel, which leaves the request open.
					if (Cancel) {
						this.lblKey.Text = "Choose Another";
					} else {
						KeyChosen(ref TheKey);
					}
				}
			}

		}

		private void KeyChosen(ref System.Windows.Forms.Keys NewKey)
		{
			m_lKeyCode = NewKey;
			StopRequesting();
			KeyChangedEventHandler TempEvent = KeyChangedEvent;
			if (TempEvent != null) {
				KeySelect Sender = this;
				TempEvent(ref Sender, NewKey);
			}
		}

		private void StopRequesting()
		{
			if (m_RequestingKey) {
				m_RequestingKey = false;
				this.lblKey.BackColor = SystemColors.Window;
				UpdateText();
			}
		}

		private void UpdateText()
		{
			this.lblKey.Text = CommonFunctions.KeyCodeToStr(m_lKeyCode);
		}

		private void lblKey_Click(object sender, EventArgs e)
		{
			if (!m_RequestingKey) {
				RequestKey();
			} else {
				StopRequesting();
			}
			// Focus moves to the hidden text box so that it receives the keystrokes.
			txtKey.Focus();
		}

		private void lblKey_Paint(object sender, PaintEventArgs e)
		{
			if (txtKey.Focused)
				ControlPaint.DrawFocusRectangle(e.Graphics, this.lblKey.ClientRectangle);
		}



		private void txtKey_Enter(object sender, EventArgs e)
		{
			lblKey.Invalidate();
		}

		private void txtKey_KeyDown(object sender, KeyEventArgs e)
		{
			if (!m_RequestingKey) {
				if (e.KeyCode == Keys.Return) {
					RequestKey();
				}
			} else {
				KeyPressed(e.KeyCode);
			}
			// Suppressing every key press keeps the hidden text box empty. While requesting,
			// Return is itself accepted as a candidate key.
			e.SuppressKeyPress = true;
		}

		private void txtKey_Leave(object sender, EventArgs e)
		{
			// Losing focus abandons the request and restores the current key's text.
			StopRequesting();
			lblKey.Invalidate();
		}

		private void btnRemoveKey_Click(object sender, EventArgs e)
		{
			if (Interaction.MsgBox("Are you sure you want to remove this key?", MsgBoxStyle.YesNo, "Remove Key") != MsgBoxResult.Yes)
				return;
			// Goes through the property, so KeyChanged is raised with Keys.None.
			this.KeyCode = Keys.None;
		}

		private void KeySelect_FontChanged(System.Object sender, System.EventArgs e)
		{
			this.lblName.Font = new Font(this.Font, FontStyle.Bold);
			this.lblKey.Font = this.Font;
			UpdateSize();
		}

		private void KeySelect_ForeColorChanged(object sender, EventArgs e)
		{
			this.lblKey.ForeColor = this.ForeColor;
			this.lblName.ForeColor = this.ForeColor;
		}

		private void KeySelect_SizeChanged(object sender, EventArgs e)
		{
			if (!m_ChangingSize)
				UpdateControlSize();
		}

		private void UpdateSize()
		{
			lblKey.AutoSize = true;
			// Pads and auto-sizes the label to measure the text height before the real text is
			// restored.
			lblKey.Text = " " + lblKey.Text + " ";
			UpdateText();
			// Adds a third in integer arithmetic: a measured height of 15 gives 20, and 13 gives
			// 17.
			long TextHeight = Conversions.ToInteger((lblKey.Height * 4) / 3);
			lblKey.AutoSize = false;
			// Centres the name label vertically; a height of 20 and a name label of 13 give a top
			// of 3.
			lblName.Top = Conversions.ToInteger((TextHeight - lblName.Height) / 2);
			lblKey.Size = new Size((int)m_lBoxWidth, (int)TextHeight);
			lblKey.Left = (int)m_lLabelWidth;

			// Keeps the focus-holding text box off-screen and out of view.
			txtKey.Bounds = new Rectangle(-10, -10, 5, 5);
			if (m_RemoveButtonVisible) {
				// The remove button is a square as tall as the key box, placed at its right edge.
				btnRemoveKey.Bounds = new Rectangle(lblKey.Right, lblKey.Top, (int)TextHeight, (int)TextHeight);
				btnRemoveKey.Visible = true;
			} else {
				btnRemoveKey.Visible = false;
			}

			UpdateControlSize();
		}

		private void UpdateControlSize()
		{
			m_ChangingSize = true;
			// For example, a label width of 100 plus a box width of 100 gives 200, plus the button
			// width when it is visible.
			int ControlWidth = Conversions.ToInteger(m_lLabelWidth + m_lBoxWidth);
			if (m_RemoveButtonVisible) {
				ControlWidth += btnRemoveKey.Width;
			}
			this.Size = new Size(ControlWidth, lblKey.Height);
			m_ChangingSize = false;
		}

        public KeySelect()
        {
            this.FontChanged += new System.EventHandler(this.KeySelect_FontChanged);
            this.ForeColorChanged += new System.EventHandler(this.KeySelect_ForeColorChanged);
            this.SizeChanged += new System.EventHandler(this.KeySelect_SizeChanged);
            this.InitializeComponent();
            // Applies the default label text over the designer's value.
            this.lblName.Text = m_sKeyLabel;
            UpdateSize();
        }

		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			this.lblName.Scale(factor);
			this.lblKey.Scale(factor);
			this.btnRemoveKey.Scale(factor);
			// The base class does not scale the children, so the widths are scaled here; the
			// layout is then rebuilt from them.
			m_lBoxWidth = (long)System.Math.Round(m_lBoxWidth * factor.Width);
			m_lLabelWidth = (long)System.Math.Round(m_lLabelWidth * factor.Width);
			base.ScaleControl(factor, specified & BoundsSpecified.Location);
			UpdateSize();
		}
		protected override bool ScaleChildren {
			get { return false; }
		}

	}
}
