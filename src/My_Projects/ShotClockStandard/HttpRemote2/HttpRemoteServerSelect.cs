/*
 * Builds the panel that starts and stops the web remote and shows how to reach it. Setting Options
 * or LocalEndPoint, pressing Start or Stop, and closing the Configure dialog all funnel into
 * RunningUpdated or UpdateConnectDisplay, which rebuild the status text, button states, connection
 * URL list and login details from the shared m_oOptions and m_oLocalEndPoint fields. Each
 * clickable span carries a LinkLabelAction or LinkUrlAction in its LinkData, and the click
 * handlers just run that object's DoAction. Start and Stop write Options.Running and raise
 * RunningChanged, while Configure writes the new settings back into Options and raises
 * ConfigChanged.
 */
using System;
using GALRARIX.HttpRemote2;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
namespace GALRARIX.HttpRemote2
{
	internal partial class HttpRemoteServerSelect : UserControl
	{
		public delegate void RunningChangedEventHandler(bool NewRunning);
		public event RunningChangedEventHandler RunningChanged;
		public delegate void ConfigChangedEventHandler();
		public event ConfigChangedEventHandler ConfigChanged;
		private HttpRemoteServerOption m_oOptions;
		private System.Net.IPEndPoint m_oLocalEndPoint;
		/// <summary>
		/// Labels currently in tlpConnectUrls, kept so each rebuild can remove them and unhook
		/// their click handler.
		/// </summary>
		private System.Collections.Generic.List<System.Windows.Forms.LinkLabel> m_oConnectUrlLabels;
		/// <summary>
		/// Assigning a new options object refreshes the whole display straight away.
		/// </summary>
		public HttpRemoteServerOption Options
		{
			get
			{
				return m_oOptions;
			}
			set
			{
				m_oOptions = value;
				LoadOptions();
			}
		}
		private void LoadOptions()
		{
			RunningUpdated();
		}
		/// <summary>
		/// Assigning the endpoint rebuilds the URLs, since its port becomes part of each URL.
		/// </summary>
		public IPEndPoint LocalEndPoint
		{
			get
			{
				return m_oLocalEndPoint;
			}
			set
			{
				m_oLocalEndPoint = value;
				UpdateConnectDisplay();
			}
		}
		
		private void RunningUpdated()
		{
			UpdateStatusLabel();
			
			UpdateRunningButtons();
			
			UpdateConnectDisplay();
		}
		
		private void UpdateStatusLabel()
		{
			if (m_oOptions == null)
			{
				return;
			}
			
			Label objLabel;
			
			objLabel = lblStatusValue;
			
			// Running is read without a null check here, unlike UpdateConnectDisplay.
			if (m_oOptions.Running.Value)
			{
				objLabel.Text = "Running";
				objLabel.ForeColor = Color.Green;
			}
			else
			{
				objLabel.Text = "Stopped";
				objLabel.ForeColor = Color.Red;
			}
			objLabel = null;
		}
		
		private void UpdateRunningButtons()
		{
			if (m_oOptions == null)
			{
				return;
			}
			
			btnStart.Enabled = !m_oOptions.Running.Value;
			btnStop.Enabled = m_oOptions.Running.Value;
		}
		
		private void UpdateConnectDisplay()
		{
			// Connection details are shown only when an endpoint is known and the options say the
			// server is running; otherwise the Configure and Start instructions are shown instead.
			bool bShowInfo = m_oLocalEndPoint != null && m_oOptions != null && m_oOptions.Running != null && m_oOptions.Running.Value;
			
			UpdateConnectUrls(bShowInfo);
			UpdateLoginDisplay(bShowInfo);
			// Runs after the URL and login panels are rebuilt, because the box height depends on
			// their current sizes.
			UpdateConnectUrlsBoxSize();
			
			lblInstructionsConfigure.Visible = !bShowInfo;
			lblInstructionsStart.Visible = !bShowInfo;
		}
		
		private void UpdateLoginDisplay(bool ShowInfo)
		{
			if (m_oOptions == null)
			{
				return;
			}
			
			UpdateUsernameDisplay();
			UpdatePasswordDisplay();
			
			// The show-password box appears only when a password is set, since an empty password
			// is displayed as "[None Required]".
			chkShowPassword.Visible = m_oOptions.Password.Value.Length > 0;
			pnlLogin.Visible = ShowInfo;
		}

		private void UpdateUsernameDisplay()
		{
			if (m_oOptions == null)
			{
				return;
			}
			
			LinkLabel TheLabel;
			string TheText;
			if (m_oOptions.Username.Value.Length == 0)
			{
				TheLabel = lblUsernameValue;
				TheText = "[None Required]";
				UpdateLinkLabel(ref TheLabel, ref TheText, false);
				lblUsernameValue = TheLabel;
			}
			else
			{
				TheLabel = lblUsernameValue;
				TheText = m_oOptions.Username.Value;
				UpdateLinkLabel(ref TheLabel, ref TheText, true);
				m_oOptions.Username.Value = TheText;
				lblUsernameValue = TheLabel;
			}
		}
		
		private void UpdatePasswordDisplay()
		{
			if (m_oOptions == null)
			{
				return;
			}
			
			LinkLabel TheLabel;
			string TheText;
			if (m_oOptions.Password.Value.Length == 0)
			{
				TheLabel = lblPasswordValue;
				TheText = "[None Required]";
				UpdateLinkLabel(ref TheLabel, ref TheText, false);
				lblPasswordValue = TheLabel;
			}
			else if (chkShowPassword.Checked)
			{
				TheLabel = lblPasswordValue;
				TheText = m_oOptions.Password.Value;
				UpdateLinkLabel(ref TheLabel, ref TheText, true);
				m_oOptions.Password.Value = TheText;
				lblPasswordValue = TheLabel;
			}
			else
			{
				TheLabel = lblPasswordValue;
				TheText = string.Empty.PadLeft(m_oOptions.Password.Value.Length, '*');
				// The label shows one asterisk per password character, but the Copy link still
				// copies the real password. For "secret" the label reads "******   Copy".
				UpdateLinkLabel(ref TheLabel, ref TheText, true, m_oOptions.Password.Value);
				lblPasswordValue = TheLabel;
			}
		}
		
		/// <summary>
		/// Appends "   Copy" after the text when MakeLink is true and attaches a copy action to
		/// just that word. For TheText "admin", the label becomes "admin   Copy" and the link
		/// starts at 5 + 3 = 8 with length 4. LinkValue, when given, replaces the text that gets
		/// copied.
		/// </summary>
		private void UpdateLinkLabel(ref LinkLabel TheLinkLabel, ref string TheText, bool MakeLink, string LinkValue = null)
		{
			string CopyText = "Copy";
			string CopySpacing = "   ";
			
			// Old links are cleared first so that repeated refreshes never stack copy links on top
			// of each other.
			TheLinkLabel.Links.Clear();
			
			string ShownText = TheText;
			string UseValueCopy;
			if (LinkValue == null)
			{
				UseValueCopy = TheText;
			}
			else
			{
				UseValueCopy = LinkValue;
			}
			
			if (MakeLink)
			{
				ShownText += CopySpacing + CopyText;
				TheLinkLabel.Links.Add(TheText.Length + CopySpacing.Length, CopyText.Length, new LinkLabelAction(ref UseValueCopy, LinkLabelAction.ActionEnum.Copy));
			}
			
			TheLinkLabel.Text = ShownText;
		}
		
		private void UpdateConnectUrls(bool ShowInfo)
		{
			// Layout is suspended while rows are removed and added, so the table lays out only
			// once.
			tlpConnectUrls.SuspendLayout();
			
			foreach (LinkLabel RemLabel in m_oConnectUrlLabels)
			{
				tlpConnectUrls.Controls.Remove(RemLabel);
				// Unhooking the handler before dropping the label keeps removed labels from still
				// holding a reference to this control.
				RemLabel.LinkClicked -= lblConnectUrl_LinkClicked;
			}
			m_oConnectUrlLabels.Clear();
			
			List<string> UrlBaseList = GetConnectUrlBaseList();
			
			foreach (string UrlBase in UrlBaseList)
			{
				LinkLabel NewLabel = CreateConnectUrlLinkLabel(GetConnectUrl(UrlBase));
				tlpConnectUrls.Controls.Add(NewLabel);
				m_oConnectUrlLabels.Add(NewLabel);
				NewLabel.LinkClicked += lblConnectUrl_LinkClicked;
				
				tlpConnectUrls.RowCount = m_oConnectUrlLabels.Count;
				// Row styles are never removed. Existing ones are reused and set to AutoSize, and
				// a new one is added only when the table has fewer styles than labels.
				if (tlpConnectUrls.RowStyles.Count < m_oConnectUrlLabels.Count)
				{
					tlpConnectUrls.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				}
				else
				{
					tlpConnectUrls.RowStyles[m_oConnectUrlLabels.Count - 1].SizeType = SizeType.AutoSize;
				}
			}
			// Set again after the loop so that an empty URL list also resets the row count, to
			// zero.
			tlpConnectUrls.RowCount = m_oConnectUrlLabels.Count;
			
			tlpConnectUrls.ResumeLayout();
			
			pnlConnectUrls.Visible = ShowInfo;
			lblConnectUrlLabel.Visible = ShowInfo;
		}

		/// <summary>
		/// Lists the host name first, if it is not empty, followed by every IPv4 address of the
		/// local host, in the order DNS returns them.
		/// </summary>
		private List<string> GetConnectUrlBaseList()
		{
			List<string> ReturnList = new List<string>();
			
			object CompName = My.MyProject.Computer.Name;
			if (Operators.ConditionalCompareObjectNotEqual(CompName, "", false))
			{
				ReturnList.Add(Conversions.ToString(CompName));
			}
			
			ReturnList.AddRange(GetComputerIps());
			
			return ReturnList;
		}
		
		private LinkLabel CreateConnectUrlLinkLabel(string Url)
		{
			LinkLabel ReturnLabel = new LinkLabel();
			
			string OpenText = "Open";
			string CopyText = "Copy";
			string Spacing = "   ";
			
			ReturnLabel.Margin = new Padding(0, 0, 0, 0);
			ReturnLabel.UseMnemonic = false;
			ReturnLabel.AutoSize = true;
			ReturnLabel.Text = Url + Spacing + OpenText + Spacing + CopyText;
			ReturnLabel.Links.Clear();
			ReturnLabel.Links.Add(Url.Length + Spacing.Length, OpenText.Length, new LinkUrlAction(ref Url, LinkUrlAction.ActionEnum.Launch));
			ReturnLabel.Links.Add(Url.Length + Spacing.Length + OpenText.Length + Spacing.Length, CopyText.Length, new LinkUrlAction(ref Url, LinkUrlAction.ActionEnum.Copy));
			
			return ReturnLabel;
		}
		
		private string GetConnectUrl(string UrlBase)
		{
			string ReturnUrl = "http://" + UrlBase;
			if (m_oLocalEndPoint != null && m_oLocalEndPoint.Port != 80)
			{
				ReturnUrl += ":" + Conversions.ToString(m_oLocalEndPoint.Port);
			}
			
			return ReturnUrl;
		}
		
		private string GetComputerIp()
		{
			IPAddress[] IpAddresses = Dns.GetHostAddresses("");
			
			foreach (IPAddress IpAddress in IpAddresses)
			{
				if (IpAddress.AddressFamily == AddressFamily.InterNetwork)
				{
					return IpAddress.ToString();
				}
			}
			
			return "";
		}
		
		/// <summary>
		/// Dns.GetHostAddresses with an empty name returns the local host's addresses. Only IPv4
		/// entries are kept, so a host with only IPv6 addresses yields an empty list.
		/// </summary>
		private List<string> GetComputerIps()
		{
			List<string> ReturnList = new List<string>();
			
			IPAddress[] IpAddresses = Dns.GetHostAddresses("");
			
			foreach (IPAddress IpAddress in IpAddresses)
			{
				if (IpAddress.AddressFamily == AddressFamily.InterNetwork)
				{
					ReturnList.Add(IpAddress.ToString());
				}
			}
			
			return ReturnList;
		}
		
		public HttpRemoteServerSelect()
		{
			m_oLocalEndPoint = null;
			
			// Must exist before InitializeComponent and RunningUpdated, because UpdateConnectUrls
			// loops over this list.
			m_oConnectUrlLabels = new List<LinkLabel>();
			
			InitializeComponent();
			
			// With Options still null at this point, RunningUpdated leaves the status and buttons
			// alone and hides the URL and login panels.
			tlpConnectUrls.AutoSize = true;
			
			// Add any initialization after the InitializeComponent() call.
			
			RunningUpdated();
		}
		
		private void chkShowPassword_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			UpdatePasswordDisplay();
		}
		
		private void btnStart_Click(System.Object sender, System.EventArgs e)
		{
			SetRunning(true);
		}
		
		private void btnStop_Click(System.Object sender, System.EventArgs e)
		{
			SetRunning(false);
		}
		
		private void lblLogin_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Only links that carry an action object do anything, so plain text spans are ignored.
			if (e.Link.LinkData is LinkLabelAction)
			{
				LinkLabelAction TheAction = (LinkLabelAction) e.Link.LinkData;
				TheAction.DoAction();
			}
		}
		
		private void lblConnectUrl_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (e.Link.LinkData is LinkUrlAction)
			{
				LinkUrlAction TheAction = (LinkUrlAction) e.Link.LinkData;
				TheAction.DoAction();
			}
		}

		private void btnConfigure_Click(System.Object sender, System.EventArgs e)
		{
			if (m_oOptions == null)
			{
				return;
			}
			
			frmHttpRemoteServerConfig ConfigForm = new frmHttpRemoteServerConfig();
			
			IWin32Window ParentWindow;
			// Falls back to this control as the dialog owner when it is not yet on a form.
			if (ParentForm == null)
			{
				ParentWindow = this;
			}
			else
			{
				ParentWindow = ParentForm;
			}
			
			bool bWasRunning = m_oOptions.Running.Value;
			
			ConfigForm.Port = m_oOptions.Port.Value;
			ConfigForm.PortAuto = m_oOptions.PortAuto.Value;
			ConfigForm.Username = m_oOptions.Username.Value;
			ConfigForm.Password = m_oOptions.Password.Value;
			// The dialog starts with the current settings, and nothing is written back unless the
			// user presses OK.
			if (ConfigForm.ShowDialog(ParentWindow) == DialogResult.OK)
			{
				if (bWasRunning)
				{
					// The server is stopped before the new port and login are stored, so the
					// restart below picks them up.
					SetRunning(false);
				}
				
				m_oOptions.Port.Value = ConfigForm.Port;
				m_oOptions.PortAuto.Value = ConfigForm.PortAuto;
				m_oOptions.Username.Value = ConfigForm.Username;
				m_oOptions.Password.Value = ConfigForm.Password;
				
				if (ConfigChanged != null)
				{
					ConfigChanged();
				}
			}
			ConfigForm.Dispose();
			
			// The server restarts whenever it was running before, even if the dialog was
			// cancelled, which gives a stop and start only after OK.
			if (bWasRunning)
			{
				SetRunning(true);
			}
		}
		
		private void SetRunning(bool NewRunning)
		{
			if (m_oOptions == null)
			{
				return;
			}
			
			// Writes the new state into the shared options first, so both the refresh and the
			// RunningChanged listeners see the same stored value.
			m_oOptions.Running.Value = NewRunning;
			RunningUpdated();
			
			if (RunningChanged != null)
			{
				RunningChanged(m_oOptions.Running.Value);
			}
		}
		
		/// <summary>
		/// Lets the URL box grow to fit its rows but never past the space left over by the other
		/// rows of tlpMain, and never below 1 pixel. With client height 331, box top 103, divider
		/// 25, login 66 plus a 25 margin and troubleshooting 17 plus a 25 margin, the limit is 331
		/// − 103 − 25 − 91 − 42 = 70.
		/// </summary>
		private void UpdateConnectUrlsBoxSize()
		{
			int TargetConnectUrlsBoxHeight;
			TargetConnectUrlsBoxHeight = ClientSize.Height;
			TargetConnectUrlsBoxHeight -= pnlConnectUrls.Top;
			TargetConnectUrlsBoxHeight -= pnlDivider.Height;
			TargetConnectUrlsBoxHeight -= pnlLogin.Height + pnlLogin.Margin.Vertical;
			TargetConnectUrlsBoxHeight -= pnlTroubleshooting.Height + pnlTroubleshooting.Margin.Vertical;
			
			pnlConnectUrls.Height = Math.Max(Math.Min(tlpConnectUrls.Height + tlpConnectUrls.Margin.Vertical, TargetConnectUrlsBoxHeight), 1);
		}
		
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
			UpdateConnectUrlsBoxSize();
		}
		
		private void lblTroubleshooting_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.vendor-site.example/webremotetroubleshooting/");
		}

		/// <summary>
		/// Holds the text to copy, captured when the link is built. The ref parameter is only read,
		/// so later changes to the caller's variable are not picked up.
		/// </summary>
		private class LinkLabelAction
		{
			public enum ActionEnum : int
			{
				Copy
			}
			private string m_sText;
			private ActionEnum m_lAction;
			public LinkLabelAction(ref string NewText, ActionEnum NewAction)
			{
				m_sText = NewText;
				m_lAction = NewAction;
			}
			public string Text
			{
				set
				{
					m_sText = value;
				}
				get
				{
					return m_sText;
				}
			}
			public ActionEnum Action
			{
				set
				{
					m_lAction = value;
				}
				get
				{
					return m_lAction;
				}
			}
			public void DoAction()
			{
				switch (m_lAction)
				{
					case ActionEnum.Copy:
						GALRARIX.Common.CommonFunctions.CopyTextToClipboard(m_sText);
						break;
				}
			}
		}
		
		private class LinkUrlAction
		{
			public enum ActionEnum : int
			{
				Launch,
				Copy
			}
			private string m_sUrl;
			private ActionEnum m_lAction;
			public LinkUrlAction(ref string NewUrl, ActionEnum NewAction)
			{
				m_sUrl = NewUrl;
				m_lAction = NewAction;
			}
			public string Url
			{
				set
				{
					m_sUrl = value;
				}
				get
				{
					return m_sUrl;
				}
			}
			public ActionEnum Action
			{
				set
				{
					m_lAction = value;
				}
				get
				{
					return m_lAction;
				}
			}
			/// <summary>
			/// Launch hands the URL to the shell through Process.Start, while Copy places it on the
			/// clipboard.
			/// </summary>
			public void DoAction()
			{
				switch (m_lAction)
				{
					case ActionEnum.Launch:
						Process.Start(m_sUrl);
						break;
					case ActionEnum.Copy:
						GALRARIX.Common.CommonFunctions.CopyTextToClipboard(m_sUrl);
						break;
				}
			}
		}
		
		internal class NoVerticalResizeDesigner : System.Windows.Forms.Design.ControlDesigner
		{
			
			public override System.Windows.Forms.Design.SelectionRules SelectionRules
			{
				get
				{
					// Removes the left and right sizing handles in the designer, leaving the other
					// sizing handles in place.
					return base.SelectionRules & ~(System.Windows.Forms.Design.SelectionRules.LeftSizeable | System.Windows.Forms.Design.SelectionRules.RightSizeable);
				}
			}
		}
	}
}
