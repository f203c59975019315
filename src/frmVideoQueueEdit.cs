/*
 * Provides a modal dialog for editing one video queue: its name, trigger key, ordered video list
 * and three playback settings. The caller sets ProgramName, Options and Mode, then assigns
 * VideoQueue, which binds the grid to the queue's Videos list and connects the trigger key and
 * radio-button bindings to the queue's option objects. Each option's ValueChanged event re-runs
 * UpdateVideoQueueControls, which enables controls and switches WhereToStart away from FirstVideo
 * when the other settings rule it out. Grid selection sets m_oCurrentVideo, which drives the move
 * buttons. Video list edits go straight into the queue's list as they happen; the typed name is
 * written back only when the form closes with OK.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.OptionsModular;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace GALRARIX.OptionsModularUI
{
	[DesignerGenerated()]
	internal class frmVideoQueueEdit : Form
	{
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The base Dispose sits in finally so it still runs if disposing the component
			// container throws.
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		internal virtual Label lblName
		{
			get
			{
				return _lblName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblName = value;
			}
		}
		private Label _lblName;
		internal virtual TextBox txtName
		{
			get
			{
				return _txtName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_txtName = value;
			}
		}
		private TextBox _txtName;
		internal virtual Button btnCancel
		{
			get
			{
				return _btnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Removing the handler from the old button before attaching it to the new one
				// keeps exactly one Click subscription, however often the property is reassigned;
				// the delegates match because they point at the same method on this form.
				EventHandler value_Click = new EventHandler(this.btnCancel_Click);
				if (_btnCancel != null)
				{
					_btnCancel.Click -= value_Click;
				}
				_btnCancel = value;
				if (_btnCancel != null)
				{
					_btnCancel.Click += value_Click;
				}
			}
		}
		private Button _btnCancel;
		internal virtual Button btnOk
		{
			get
			{
				return _btnOk;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = new EventHandler(this.btnOk_Click);
				if (_btnOk != null)
				{
					_btnOk.Click -= value_Click;
				}
				_btnOk = value;
				if (_btnOk != null)
				{
					_btnOk.Click += value_Click;
				}
			}
		}
		private Button _btnOk;
		internal virtual Label lblKeyChange
		{
			get
			{
				return _lblKeyChange;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblKeyChange = value;
			}
		}
		private Label _lblKeyChange;
		/// <summary>
		/// Shows the trigger key; the constructor hands it to m_oTriggerKeyBinding, which connects
		/// it to the queue's trigger key option.
		/// </summary>
		internal virtual GALRARIX.Options.KeySelect ksVideoQueueTriggerKey
		{
			get
			{
				return _ksVideoQueueTriggerKey;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ksVideoQueueTriggerKey = value;
			}
		}
		private GALRARIX.Options.KeySelect _ksVideoQueueTriggerKey;
		internal virtual Label lblVideosInQueue
		{
			get
			{
				return _lblVideosInQueue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblVideosInQueue = value;
			}
		}
		private Label _lblVideosInQueue;
		/// <summary>
		/// Hidden by the designer; VideoPreview and VideoChange use it only as a helper to preview
		/// a file or prompt for a new one.
		/// </summary>
		internal virtual GALRARIX.Options.MediaSelect msMedia
		{
			get
			{
				return _msMedia;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_msMedia = value;
			}
		}
		private GALRARIX.Options.MediaSelect _msMedia;
		internal virtual Label lblVideoQueueSettings
		{
			get
			{
				return _lblVideoQueueSettings;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblVideoQueueSettings = value;
			}
		}
		private Label _lblVideoQueueSettings;
		internal virtual Button btnVideoRemoveAll
		{
			get
			{
				return _btnVideoRemoveAll;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = new EventHandler(this.btnVideoRemoveAll_Click);
				if (_btnVideoRemoveAll != null)
				{
					_btnVideoRemoveAll.Click -= value_Click;
				}
				_btnVideoRemoveAll = value;
				if (_btnVideoRemoveAll != null)
				{
					_btnVideoRemoveAll.Click += value_Click;
				}
			}
		}
		private Button _btnVideoRemoveAll;
		/// <summary>
		/// Four handlers move together here: tooltips, the image-button clicks, selection tracking
		/// for the move buttons, and restyling when the grid is enabled or disabled.
		/// </summary>
		internal virtual DataGridView dgvVideos
		{
			get
			{
				return _dgvVideos;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				DataGridViewCellToolTipTextNeededEventHandler value_CellToolTipTextNeeded = new DataGridViewCellToolTipTextNeededEventHandler(this.dgvVideos_CellToolTipTextNeeded);
				DataGridViewCellEventHandler value_CellContentClick = new DataGridViewCellEventHandler(this.dgvVideos_CellContentClick);
				EventHandler value_SelectionChanged = new EventHandler(this.dgvVideos_SelectionChanged);
				EventHandler value_EnabledChanged = new EventHandler(this.dgvVideos_EnabledChanged);
				if (_dgvVideos != null)
				{
					_dgvVideos.CellToolTipTextNeeded -= value_CellToolTipTextNeeded;
					_dgvVideos.CellContentClick -= value_CellContentClick;
					_dgvVideos.SelectionChanged -= value_SelectionChanged;
					_dgvVideos.EnabledChanged -= value_EnabledChanged;
				}
				_dgvVideos = value;
				if (_dgvVideos != null)
				{
					_dgvVideos.CellToolTipTextNeeded += value_CellToolTipTextNeeded;
					_dgvVideos.CellContentClick += value_CellContentClick;
					_dgvVideos.SelectionChanged += value_SelectionChanged;
					_dgvVideos.EnabledChanged += value_EnabledChanged;
				}
			}
		}
		private DataGridView _dgvVideos;
		internal virtual DataGridViewTextBoxColumn colVideoFileName
		{
			get
			{
				return _colVideoFileName;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_colVideoFileName = value;
			}
		}
		private DataGridViewTextBoxColumn _colVideoFileName;
		/// <summary>
		/// The three image-button columns are found by their Name in dgvVideos_CellContentClick,
		/// dgvVideos_CellToolTipTextNeeded and ScaleControl, so renaming a column silently breaks
		/// those lookups.
		/// </summary>
		internal virtual DataGridViewImageButtonColumn colVideoPreview
		{
			get
			{
				return _colVideoPreview;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_colVideoPreview = value;
			}
		}
		private DataGridViewImageButtonColumn _colVideoPreview;
		internal virtual DataGridViewImageButtonColumn colVideoChange
		{
			get
			{
				return _colVideoChange;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_colVideoChange = value;
			}
		}
		private DataGridViewImageButtonColumn _colVideoChange;
		internal virtual DataGridViewImageButtonColumn colVideoRemove
		{
			get
			{
				return _colVideoRemove;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_colVideoRemove = value;
			}
		}
		private DataGridViewImageButtonColumn _colVideoRemove;
		internal virtual Button btnVideoMoveDown
		{
			get
			{
				return _btnVideoMoveDown;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = new EventHandler(this.btnVideoMoveDown_Click);
				if (_btnVideoMoveDown != null)
				{
					_btnVideoMoveDown.Click -= value_Click;
				}
				_btnVideoMoveDown = value;
				if (_btnVideoMoveDown != null)
				{
					_btnVideoMoveDown.Click += value_Click;
				}
			}
		}
		private Button _btnVideoMoveDown;
		internal virtual Button btnVideoAdd
		{
			get
			{
				return _btnVideoAdd;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = new EventHandler(this.btnVideoAdd_Click);
				if (_btnVideoAdd != null)
				{
					_btnVideoAdd.Click -= value_Click;
				}
				_btnVideoAdd = value;
				if (_btnVideoAdd != null)
				{
					_btnVideoAdd.Click += value_Click;
				}
			}
		}
		private Button _btnVideoAdd;
		internal virtual Button btnVideoMoveUp
		{
			get
			{
				return _btnVideoMoveUp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler value_Click = new EventHandler(this.btnVideoMoveUp_Click);
				if (_btnVideoMoveUp != null)
				{
					_btnVideoMoveUp.Click -= value_Click;
				}
				_btnVideoMoveUp = value;
				if (_btnVideoMoveUp != null)
				{
					_btnVideoMoveUp.Click += value_Click;
				}
			}
		}
		private Button _btnVideoMoveUp;
		internal virtual Panel pnlNumberOfVideosToPlay
		{
			get
			{
				return _pnlNumberOfVideosToPlay;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlNumberOfVideosToPlay = value;
			}
		}
		private Panel _pnlNumberOfVideosToPlay;
		internal virtual RadioButton rbNumberOfVideosToPlayAllVideosInQueueForever
		{
			get
			{
				return _rbNumberOfVideosToPlayAllVideosInQueueForever;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbNumberOfVideosToPlayAllVideosInQueueForever = value;
			}
		}
		private RadioButton _rbNumberOfVideosToPlayAllVideosInQueueForever;
		internal virtual RadioButton rbNumberOfVideosToPlayAllVideosInQueueOnce
		{
			get
			{
				return _rbNumberOfVideosToPlayAllVideosInQueueOnce;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbNumberOfVideosToPlayAllVideosInQueueOnce = value;
			}
		}
		private RadioButton _rbNumberOfVideosToPlayAllVideosInQueueOnce;
		internal virtual Label lblNumberOfVideosToPlay
		{
			get
			{
				return _lblNumberOfVideosToPlay;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblNumberOfVideosToPlay = value;
			}
		}
		private Label _lblNumberOfVideosToPlay;
		internal virtual RadioButton rbNumberOfVideosToPlaySingleVideo
		{
			get
			{
				return _rbNumberOfVideosToPlaySingleVideo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbNumberOfVideosToPlaySingleVideo = value;
			}
		}
		private RadioButton _rbNumberOfVideosToPlaySingleVideo;
		internal virtual RadioButton rbNumberOfVideosToPlayUntilEndOfQueue
		{
			get
			{
				return _rbNumberOfVideosToPlayUntilEndOfQueue;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbNumberOfVideosToPlayUntilEndOfQueue = value;
			}
		}
		private RadioButton _rbNumberOfVideosToPlayUntilEndOfQueue;
		internal virtual Panel pnlPlayOrder
		{
			get
			{
				return _pnlPlayOrder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlPlayOrder = value;
			}
		}
		private Panel _pnlPlayOrder;
		internal virtual Label lblPlayOrder
		{
			get
			{
				return _lblPlayOrder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblPlayOrder = value;
			}
		}
		private Label _lblPlayOrder;
		internal virtual RadioButton rbPlayOrderInOrder
		{
			get
			{
				return _rbPlayOrderInOrder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbPlayOrderInOrder = value;
			}
		}
		private RadioButton _rbPlayOrderInOrder;
		internal virtual RadioButton rbPlayOrderRandom
		{
			get
			{
				return _rbPlayOrderRandom;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbPlayOrderRandom = value;
			}
		}
		private RadioButton _rbPlayOrderRandom;
		internal virtual Panel pnlWhereToStart
		{
			get
			{
				return _pnlWhereToStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_pnlWhereToStart = value;
			}
		}
		private Panel _pnlWhereToStart;
		internal virtual RadioButton rbWhereToStartUnfinishedBeginning
		{
			get
			{
				return _rbWhereToStartUnfinishedBeginning;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbWhereToStartUnfinishedBeginning = value;
			}
		}
		private RadioButton _rbWhereToStartUnfinishedBeginning;
		internal virtual RadioButton rbWhereToStartCurrentPosition
		{
			get
			{
				return _rbWhereToStartCurrentPosition;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbWhereToStartCurrentPosition = value;
			}
		}
		private RadioButton _rbWhereToStartCurrentPosition;
		internal virtual Label lblWhereToStart
		{
			get
			{
				return _lblWhereToStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_lblWhereToStart = value;
			}
		}
		private Label _lblWhereToStart;
		internal virtual RadioButton rbWhereToStartNextVideo
		{
			get
			{
				return _rbWhereToStartNextVideo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbWhereToStartNextVideo = value;
			}
		}
		private RadioButton _rbWhereToStartNextVideo;
		internal virtual RadioButton rbWhereToStartFirstVideo
		{
			get
			{
				return _rbWhereToStartFirstVideo;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_rbWhereToStartFirstVideo = value;
			}
		}
		private RadioButton _rbWhereToStartFirstVideo;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblKeyChange = new System.Windows.Forms.Label();
			this.ksVideoQueueTriggerKey = new GALRARIX.Options.KeySelect();
			this.lblVideosInQueue = new System.Windows.Forms.Label();
			this.msMedia = new GALRARIX.Options.MediaSelect();
			this.lblVideoQueueSettings = new System.Windows.Forms.Label();
			this.btnVideoRemoveAll = new System.Windows.Forms.Button();
			this.dgvVideos = new System.Windows.Forms.DataGridView();
			this.colVideoFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colVideoPreview = new GALRARIX.Common.DataGridViewImageButtonColumn();
			this.colVideoChange = new GALRARIX.Common.DataGridViewImageButtonColumn();
			this.colVideoRemove = new GALRARIX.Common.DataGridViewImageButtonColumn();
			this.btnVideoMoveDown = new System.Windows.Forms.Button();
			this.btnVideoAdd = new System.Windows.Forms.Button();
			this.btnVideoMoveUp = new System.Windows.Forms.Button();
			this.pnlNumberOfVideosToPlay = new System.Windows.Forms.Panel();
			this.rbNumberOfVideosToPlayAllVideosInQueueForever = new System.Windows.Forms.RadioButton();
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce = new System.Windows.Forms.RadioButton();
			this.lblNumberOfVideosToPlay = new System.Windows.Forms.Label();
			this.rbNumberOfVideosToPlaySingleVideo = new System.Windows.Forms.RadioButton();
			this.rbNumberOfVideosToPlayUntilEndOfQueue = new System.Windows.Forms.RadioButton();
			this.pnlPlayOrder = new System.Windows.Forms.Panel();
			this.lblPlayOrder = new System.Windows.Forms.Label();
			this.rbPlayOrderInOrder = new System.Windows.Forms.RadioButton();
			this.rbPlayOrderRandom = new System.Windows.Forms.RadioButton();
			this.pnlWhereToStart = new System.Windows.Forms.Panel();
			this.rbWhereToStartUnfinishedBeginning = new System.Windows.Forms.RadioButton();
			this.rbWhereToStartCurrentPosition = new System.Windows.Forms.RadioButton();
			this.lblWhereToStart = new System.Windows.Forms.Label();
			this.rbWhereToStartNextVideo = new System.Windows.Forms.RadioButton();
			this.rbWhereToStartFirstVideo = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.dgvVideos)).BeginInit();
			this.pnlNumberOfVideosToPlay.SuspendLayout();
			this.pnlPlayOrder.SuspendLayout();
			this.pnlWhereToStart.SuspendLayout();
			this.SuspendLayout();
			//
			//lblName
			//
			this.lblName.AutoSize = true;
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			System.Drawing.Point _Point1 = new System.Drawing.Point(20, 23);
			this.lblName.Location = _Point1;
			this.lblName.Name = "lblName";
			System.Drawing.Size _Size1 = new System.Drawing.Size(116, 13);
			this.lblName.Size = _Size1;
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Video queue name:";
			//
			//txtName
			//
			this.txtName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			System.Drawing.Point _Point2 = new System.Drawing.Point(142, 20);
			this.txtName.Location = _Point2;
			this.txtName.MaxLength = 25;
			this.txtName.Name = "txtName";
			System.Drawing.Size _Size2 = new System.Drawing.Size(156, 20);
			this.txtName.Size = _Size2;
			this.txtName.TabIndex = 1;
			//
			//btnCancel
			//
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			System.Drawing.Point _Point3 = new System.Drawing.Point(582, 442);
			this.btnCancel.Location = _Point3;
			this.btnCancel.Name = "btnCancel";
			System.Drawing.Size _Size3 = new System.Drawing.Size(75, 23);
			this.btnCancel.Size = _Size3;
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//btnOk
			//
			this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			System.Drawing.Point _Point4 = new System.Drawing.Point(501, 442);
			this.btnOk.Location = _Point4;
			this.btnOk.Name = "btnOk";
			System.Drawing.Size _Size4 = new System.Drawing.Size(75, 23);
			this.btnOk.Size = _Size4;
			this.btnOk.TabIndex = 15;
			this.btnOk.Text = "&OK";
			this.btnOk.UseVisualStyleBackColor = true;
			//
			//lblKeyChange
			//
			this.lblKeyChange.AutoSize = true;
			System.Drawing.Point _Point5 = new System.Drawing.Point(49, 97);
			this.lblKeyChange.Location = _Point5;
			this.lblKeyChange.Name = "lblKeyChange";
			System.Drawing.Size _Size5 = new System.Drawing.Size(152, 13);
			this.lblKeyChange.Size = _Size5;
			this.lblKeyChange.TabIndex = 3;
			this.lblKeyChange.Text = "Click on current key to change";
			//
			//ksVideoQueueTriggerKey
			//
			this.ksVideoQueueTriggerKey.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			this.ksVideoQueueTriggerKey.BackColor = System.Drawing.Color.Transparent;
			this.ksVideoQueueTriggerKey.BackColorActive = System.Drawing.Color.Yellow;
			this.ksVideoQueueTriggerKey.BoxWidth = 100L;
			this.ksVideoQueueTriggerKey.KeyCode = System.Windows.Forms.Keys.F1;
			this.ksVideoQueueTriggerKey.KeyLabel = "Play queue key:";
			this.ksVideoQueueTriggerKey.KeyName = "Play Queue Key";
			this.ksVideoQueueTriggerKey.LabelWidth = 110L;
			System.Drawing.Point _Point6 = new System.Drawing.Point(20, 74);
			this.ksVideoQueueTriggerKey.Location = _Point6;
			this.ksVideoQueueTriggerKey.Name = "ksVideoQueueTriggerKey";
			this.ksVideoQueueTriggerKey.RemoveButtonVisible = true;
			System.Drawing.Size _Size6 = new System.Drawing.Size(230, 20);
			this.ksVideoQueueTriggerKey.Size = _Size6;
			this.ksVideoQueueTriggerKey.TabIndex = 2;
			//
			//lblVideosInQueue
			//
			this.lblVideosInQueue.AutoSize = true;
			this.lblVideosInQueue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			System.Drawing.Point _Point7 = new System.Drawing.Point(20, 143);
			this.lblVideosInQueue.Location = _Point7;
			this.lblVideosInQueue.Name = "lblVideosInQueue";
			System.Drawing.Size _Size7 = new System.Drawing.Size(105, 13);
			this.lblVideosInQueue.Size = _Size7;
			this.lblVideosInQueue.TabIndex = 4;
			this.lblVideosInQueue.Text = "Videos In Queue:";
			//
			//msMedia
			//
			this.msMedia.BackColor = System.Drawing.Color.Transparent;
			this.msMedia.ChangeButtonText = "Change";
			this.msMedia.ClearButtonText = "Clear";
			this.msMedia.DefaultButtonText = "Default";
			this.msMedia.FileNameWidth = 100L;
			System.Drawing.Point _Point8 = new System.Drawing.Point(538, 31);
			this.msMedia.Location = _Point8;
			this.msMedia.Media = null;
			this.msMedia.MediaLabel = "Media 1:";
			this.msMedia.Name = "msMedia";
			System.Drawing.Size _Size8 = new System.Drawing.Size(347, 39);
			this.msMedia.Size = _Size8;
			this.msMedia.TabIndex = 10;
			this.msMedia.Visible = false;
			//
			//lblVideoQueueSettings
			//
			this.lblVideoQueueSettings.AutoSize = true;
			this.lblVideoQueueSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
			System.Drawing.Point _Point9 = new System.Drawing.Point(383, 77);
			this.lblVideoQueueSettings.Location = _Point9;
			this.lblVideoQueueSettings.Name = "lblVideoQueueSettings";
			System.Drawing.Size _Size9 = new System.Drawing.Size(130, 13);
			this.lblVideoQueueSettings.Size = _Size9;
			this.lblVideoQueueSettings.TabIndex = 11;
			this.lblVideoQueueSettings.Text = "Video Queue Settings";
			//
			//btnVideoRemoveAll
			//
			System.Drawing.Point _Point10 = new System.Drawing.Point(184, 388);
			this.btnVideoRemoveAll.Location = _Point10;
			this.btnVideoRemoveAll.Name = "btnVideoRemoveAll";
			System.Drawing.Size _Size10 = new System.Drawing.Size(114, 23);
			this.btnVideoRemoveAll.Size = _Size10;
			this.btnVideoRemoveAll.TabIndex = 9;
			this.btnVideoRemoveAll.Text = "Remove All";
			this.btnVideoRemoveAll.UseVisualStyleBackColor = true;
			//
			//dgvVideos
			//
			this.dgvVideos.AllowUserToAddRows = false;
			this.dgvVideos.AllowUserToDeleteRows = false;
			this.dgvVideos.AllowUserToResizeColumns = false;
			this.dgvVideos.AllowUserToResizeRows = false;
			this.dgvVideos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvVideos.ColumnHeadersVisible = false;
			System.Windows.Forms.DataGridViewColumn[] _ColumnArray1 = {this.colVideoFileName, this.colVideoPreview, this.colVideoChange, this.colVideoRemove};
			this.dgvVideos.Columns.AddRange(_ColumnArray1);
			System.Drawing.Point _Point11 = new System.Drawing.Point(23, 159);
			this.dgvVideos.Location = _Point11;
			this.dgvVideos.MultiSelect = false;
			this.dgvVideos.Name = "dgvVideos";
			this.dgvVideos.RowHeadersVisible = false;
			this.dgvVideos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			System.Drawing.Size _Size11 = new System.Drawing.Size(275, 223);
			this.dgvVideos.Size = _Size11;
			this.dgvVideos.TabIndex = 5;
			//
			//colVideoFileName
			//
			this.colVideoFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colVideoFileName.DataPropertyName = "VideoFileName";
			this.colVideoFileName.HeaderText = "File Name";
			this.colVideoFileName.Name = "colVideoFileName";
			this.colVideoFileName.ReadOnly = true;
			//
			//colVideoPreview
			//
			this.colVideoPreview.HeaderText = "";
			this.colVideoPreview.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.eye_16xLG;
			this.colVideoPreview.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
			this.colVideoPreview.Name = "colVideoPreview";
			this.colVideoPreview.ReadOnly = true;
			this.colVideoPreview.Width = 25;
			//
			//colVideoChange
			//
			this.colVideoChange.HeaderText = "";
			this.colVideoChange.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.PencilAngled_16xLG;
			this.colVideoChange.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
			this.colVideoChange.Name = "colVideoChange";
			this.colVideoChange.ReadOnly = true;
			this.colVideoChange.Width = 25;
			//
			//colVideoRemove
			//
			this.colVideoRemove.HeaderText = "";
			this.colVideoRemove.Image = GALRARIX.OptionsModularUI.My.Resources.Resources.action_Cancel_16xMD;
			this.colVideoRemove.ImageSizeMode = GALRARIX.Common.DataGridViewImageButtonColumn.ImageSizeModeEnum.Normal;
			this.colVideoRemove.Name = "colVideoRemove";
			this.colVideoRemove.ReadOnly = true;
			this.colVideoRemove.Width = 25;
			//
			//btnVideoMoveDown
			//
			System.Drawing.Point _Point12 = new System.Drawing.Point(304, 273);
			this.btnVideoMoveDown.Location = _Point12;
			this.btnVideoMoveDown.Name = "btnVideoMoveDown";
			System.Drawing.Size _Size12 = new System.Drawing.Size(30, 30);
			this.btnVideoMoveDown.Size = _Size12;
			this.btnVideoMoveDown.TabIndex = 7;
			this.btnVideoMoveDown.Text = "\\/";
			this.btnVideoMoveDown.UseVisualStyleBackColor = true;
			//
			//btnVideoAdd
			//
			System.Drawing.Point _Point13 = new System.Drawing.Point(23, 388);
			this.btnVideoAdd.Location = _Point13;
			this.btnVideoAdd.Name = "btnVideoAdd";
			System.Drawing.Size _Size13 = new System.Drawing.Size(114, 23);
			this.btnVideoAdd.Size = _Size13;
			this.btnVideoAdd.TabIndex = 8;
			this.btnVideoAdd.Text = "Add Video";
			this.btnVideoAdd.UseVisualStyleBackColor = true;
			//
			//btnVideoMoveUp
			//
			System.Drawing.Point _Point14 = new System.Drawing.Point(304, 237);
			this.btnVideoMoveUp.Location = _Point14;
			this.btnVideoMoveUp.Name = "btnVideoMoveUp";
			System.Drawing.Size _Size14 = new System.Drawing.Size(30, 30);
			this.btnVideoMoveUp.Size = _Size14;
			this.btnVideoMoveUp.TabIndex = 6;
			this.btnVideoMoveUp.Text = "/\\";
			this.btnVideoMoveUp.UseVisualStyleBackColor = true;
			//
			//pnlNumberOfVideosToPlay
			//
			this.pnlNumberOfVideosToPlay.Controls.Add(this.rbNumberOfVideosToPlayAllVideosInQueueForever);
			this.pnlNumberOfVideosToPlay.Controls.Add(this.rbNumberOfVideosToPlayAllVideosInQueueOnce);
			this.pnlNumberOfVideosToPlay.Controls.Add(this.lblNumberOfVideosToPlay);
			this.pnlNumberOfVideosToPlay.Controls.Add(this.rbNumberOfVideosToPlaySingleVideo);
			this.pnlNumberOfVideosToPlay.Controls.Add(this.rbNumberOfVideosToPlayUntilEndOfQueue);
			System.Drawing.Point _Point15 = new System.Drawing.Point(403, 105);
			this.pnlNumberOfVideosToPlay.Location = _Point15;
			this.pnlNumberOfVideosToPlay.Name = "pnlNumberOfVideosToPlay";
			System.Drawing.Size _Size15 = new System.Drawing.Size(252, 102);
			this.pnlNumberOfVideosToPlay.Size = _Size15;
			this.pnlNumberOfVideosToPlay.TabIndex = 12;
			//
			//rbNumberOfVideosToPlayAllVideosInQueueForever
			//
			this.rbNumberOfVideosToPlayAllVideosInQueueForever.AutoSize = true;
			System.Drawing.Point _Point16 = new System.Drawing.Point(20, 85);
			this.rbNumberOfVideosToPlayAllVideosInQueueForever.Location = _Point16;
			this.rbNumberOfVideosToPlayAllVideosInQueueForever.Name = "rbNumberOfVideosToPlayAllVideosInQueueForever";
			System.Drawing.Size _Size16 = new System.Drawing.Size(190, 17);
			this.rbNumberOfVideosToPlayAllVideosInQueueForever.Size = _Size16;
			this.rbNumberOfVideosToPlayAllVideosInQueueForever.TabIndex = 4;
			this.rbNumberOfVideosToPlayAllVideosInQueueForever.TabStop = true;
			this.rbNumberOfVideosToPlayAllVideosInQueueForever.Text = "Play all videos in the queue forever";
			this.rbNumberOfVideosToPlayAllVideosInQueueForever.UseVisualStyleBackColor = true;
			//
			//rbNumberOfVideosToPlayAllVideosInQueueOnce
			//
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce.AutoSize = true;
			System.Drawing.Point _Point17 = new System.Drawing.Point(20, 62);
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce.Location = _Point17;
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce.Name = "rbNumberOfVideosToPlayAllVideosInQueueOnce";
			System.Drawing.Size _Size17 = new System.Drawing.Size(197, 17);
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce.Size = _Size17;
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce.TabIndex = 3;
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce.TabStop = true;
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce.Text = "Play all videos in the queue one time";
			this.rbNumberOfVideosToPlayAllVideosInQueueOnce.UseVisualStyleBackColor = true;
			//
			//lblNumberOfVideosToPlay
			//
			this.lblNumberOfVideosToPlay.AutoSize = true;
			System.Drawing.Point _Point18 = new System.Drawing.Point(0, 0);
			this.lblNumberOfVideosToPlay.Location = _Point18;
			this.lblNumberOfVideosToPlay.Name = "lblNumberOfVideosToPlay";
			System.Drawing.Size _Size18 = new System.Drawing.Size(176, 13);
			this.lblNumberOfVideosToPlay.Size = _Size18;
			this.lblNumberOfVideosToPlay.TabIndex = 0;
			this.lblNumberOfVideosToPlay.Text = "Each time I trigger this video queue:";
			//
			//rbNumberOfVideosToPlaySingleVideo
			//
			this.rbNumberOfVideosToPlaySingleVideo.AutoSize = true;
			System.Drawing.Point _Point19 = new System.Drawing.Point(20, 16);
			this.rbNumberOfVideosToPlaySingleVideo.Location = _Point19;
			this.rbNumberOfVideosToPlaySingleVideo.Name = "rbNumberOfVideosToPlaySingleVideo";
			System.Drawing.Size _Size19 = new System.Drawing.Size(175, 17);
			this.rbNumberOfVideosToPlaySingleVideo.Size = _Size19;
			this.rbNumberOfVideosToPlaySingleVideo.TabIndex = 1;
			this.rbNumberOfVideosToPlaySingleVideo.TabStop = true;
			this.rbNumberOfVideosToPlaySingleVideo.Text = "Play a single video in the queue";
			this.rbNumberOfVideosToPlaySingleVideo.UseVisualStyleBackColor = true;
			//
			//rbNumberOfVideosToPlayUntilEndOfQueue
			//
			this.rbNumberOfVideosToPlayUntilEndOfQueue.AutoSize = true;
			System.Drawing.Point _Point20 = new System.Drawing.Point(20, 39);
			this.rbNumberOfVideosToPlayUntilEndOfQueue.Location = _Point20;
			this.rbNumberOfVideosToPlayUntilEndOfQueue.Name = "rbNumberOfVideosToPlayUntilEndOfQueue";
			System.Drawing.Size _Size20 = new System.Drawing.Size(169, 17);
			this.rbNumberOfVideosToPlayUntilEndOfQueue.Size = _Size20;
			this.rbNumberOfVideosToPlayUntilEndOfQueue.TabIndex = 2;
			this.rbNumberOfVideosToPlayUntilEndOfQueue.TabStop = true;
			this.rbNumberOfVideosToPlayUntilEndOfQueue.Text = "Play until the end of the queue";
			this.rbNumberOfVideosToPlayUntilEndOfQueue.UseVisualStyleBackColor = true;
			//
			//pnlPlayOrder
			//
			this.pnlPlayOrder.Controls.Add(this.lblPlayOrder);
			this.pnlPlayOrder.Controls.Add(this.rbPlayOrderInOrder);
			this.pnlPlayOrder.Controls.Add(this.rbPlayOrderRandom);
			System.Drawing.Point _Point21 = new System.Drawing.Point(403, 230);
			this.pnlPlayOrder.Location = _Point21;
			this.pnlPlayOrder.Name = "pnlPlayOrder";
			System.Drawing.Size _Size21 = new System.Drawing.Size(252, 56);
			this.pnlPlayOrder.Size = _Size21;
			this.pnlPlayOrder.TabIndex = 13;
			//
			//lblPlayOrder
			//
			this.lblPlayOrder.AutoSize = true;
			System.Drawing.Point _Point22 = new System.Drawing.Point(0, 0);
			this.lblPlayOrder.Location = _Point22;
			this.lblPlayOrder.Name = "lblPlayOrder";
			System.Drawing.Size _Size22 = new System.Drawing.Size(57, 13);
			this.lblPlayOrder.Size = _Size22;
			this.lblPlayOrder.TabIndex = 0;
			this.lblPlayOrder.Text = "Play order:";
			//
			//rbPlayOrderInOrder
			//
			this.rbPlayOrderInOrder.AutoSize = true;
			System.Drawing.Point _Point23 = new System.Drawing.Point(20, 16);
			this.rbPlayOrderInOrder.Location = _Point23;
			this.rbPlayOrderInOrder.Name = "rbPlayOrderInOrder";
			System.Drawing.Size _Size23 = new System.Drawing.Size(61, 17);
			this.rbPlayOrderInOrder.Size = _Size23;
			this.rbPlayOrderInOrder.TabIndex = 1;
			this.rbPlayOrderInOrder.TabStop = true;
			this.rbPlayOrderInOrder.Text = "In order";
			this.rbPlayOrderInOrder.UseVisualStyleBackColor = true;
			//
			//rbPlayOrderRandom
			//
			this.rbPlayOrderRandom.AutoSize = true;
			System.Drawing.Point _Point24 = new System.Drawing.Point(20, 39);
			this.rbPlayOrderRandom.Location = _Point24;
			this.rbPlayOrderRandom.Name = "rbPlayOrderRandom";
			System.Drawing.Size _Size24 = new System.Drawing.Size(65, 17);
			this.rbPlayOrderRandom.Size = _Size24;
			this.rbPlayOrderRandom.TabIndex = 2;
			this.rbPlayOrderRandom.TabStop = true;
			this.rbPlayOrderRandom.Text = "Random";
			this.rbPlayOrderRandom.UseVisualStyleBackColor = true;
			//
			//pnlWhereToStart
			//
			this.pnlWhereToStart.Controls.Add(this.rbWhereToStartUnfinishedBeginning);
			this.pnlWhereToStart.Controls.Add(this.rbWhereToStartCurrentPosition);
			this.pnlWhereToStart.Controls.Add(this.lblWhereToStart);
			this.pnlWhereToStart.Controls.Add(this.rbWhereToStartNextVideo);
			this.pnlWhereToStart.Controls.Add(this.rbWhereToStartFirstVideo);
			System.Drawing.Point _Point25 = new System.Drawing.Point(403, 309);
			this.pnlWhereToStart.Location = _Point25;
			this.pnlWhereToStart.Name = "pnlWhereToStart";
			System.Drawing.Size _Size25 = new System.Drawing.Size(252, 102);
			this.pnlWhereToStart.Size = _Size25;
			this.pnlWhereToStart.TabIndex = 14;
			//
			//rbWhereToStartUnfinishedBeginning
			//
			this.rbWhereToStartUnfinishedBeginning.AutoSize = true;
			System.Drawing.Point _Point26 = new System.Drawing.Point(20, 39);
			this.rbWhereToStartUnfinishedBeginning.Location = _Point26;
			this.rbWhereToStartUnfinishedBeginning.Name = "rbWhereToStartUnfinishedBeginning";
			System.Drawing.Size _Size26 = new System.Drawing.Size(225, 17);
			this.rbWhereToStartUnfinishedBeginning.Size = _Size26;
			this.rbWhereToStartUnfinishedBeginning.TabIndex = 2;
			this.rbWhereToStartUnfinishedBeginning.TabStop = true;
			this.rbWhereToStartUnfinishedBeginning.Text = "From the beginning of the unfinished video";
			this.rbWhereToStartUnfinishedBeginning.UseVisualStyleBackColor = true;
			//
			//rbWhereToStartCurrentPosition
			//
			this.rbWhereToStartCurrentPosition.AutoSize = true;
			System.Drawing.Point _Point27 = new System.Drawing.Point(20, 62);
			this.rbWhereToStartCurrentPosition.Location = _Point27;
			this.rbWhereToStartCurrentPosition.Name = "rbWhereToStartCurrentPosition";
			System.Drawing.Size _Size27 = new System.Drawing.Size(212, 17);
			this.rbWhereToStartCurrentPosition.Size = _Size27;
			this.rbWhereToStartCurrentPosition.TabIndex = 3;
			this.rbWhereToStartCurrentPosition.TabStop = true;
			this.rbWhereToStartCurrentPosition.Text = "From where I left off in the current video";
			this.rbWhereToStartCurrentPosition.UseVisualStyleBackColor = true;
			//
			//lblWhereToStart
			//
			this.lblWhereToStart.AutoSize = true;
			System.Drawing.Point _Point28 = new System.Drawing.Point(0, 0);
			this.lblWhereToStart.Location = _Point28;
			this.lblWhereToStart.Name = "lblWhereToStart";
			System.Drawing.Size _Size28 = new System.Drawing.Size(126, 13);
			this.lblWhereToStart.Size = _Size28;
			this.lblWhereToStart.TabIndex = 0;
			this.lblWhereToStart.Text = "Where to start each time:";
			//
			//rbWhereToStartNextVideo
			//
			this.rbWhereToStartNextVideo.AutoSize = true;
			System.Drawing.Point _Point29 = new System.Drawing.Point(20, 85);
			this.rbWhereToStartNextVideo.Location = _Point29;
			this.rbWhereToStartNextVideo.Name = "rbWhereToStartNextVideo";
			System.Drawing.Size _Size29 = new System.Drawing.Size(105, 17);
			this.rbWhereToStartNextVideo.Size = _Size29;
			this.rbWhereToStartNextVideo.TabIndex = 4;
			this.rbWhereToStartNextVideo.TabStop = true;
			this.rbWhereToStartNextVideo.Text = "At the next video";
			this.rbWhereToStartNextVideo.UseVisualStyleBackColor = true;
			//
			//rbWhereToStartFirstVideo
			//
			this.rbWhereToStartFirstVideo.AutoSize = true;
			System.Drawing.Point _Point30 = new System.Drawing.Point(20, 16);
			this.rbWhereToStartFirstVideo.Location = _Point30;
			this.rbWhereToStartFirstVideo.Name = "rbWhereToStartFirstVideo";
			System.Drawing.Size _Size30 = new System.Drawing.Size(101, 17);
			this.rbWhereToStartFirstVideo.Size = _Size30;
			this.rbWhereToStartFirstVideo.TabIndex = 1;
			this.rbWhereToStartFirstVideo.TabStop = true;
			this.rbWhereToStartFirstVideo.Text = "At the first video";
			this.rbWhereToStartFirstVideo.UseVisualStyleBackColor = true;
			//
			//frmVideoQueueEdit
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			System.Drawing.Size _Size31 = new System.Drawing.Size(669, 477);
			this.ClientSize = _Size31;
			this.Controls.Add(this.lblKeyChange);
			this.Controls.Add(this.ksVideoQueueTriggerKey);
			this.Controls.Add(this.lblVideosInQueue);
			this.Controls.Add(this.msMedia);
			this.Controls.Add(this.lblVideoQueueSettings);
			this.Controls.Add(this.btnVideoRemoveAll);
			this.Controls.Add(this.dgvVideos);
			this.Controls.Add(this.btnVideoMoveDown);
			this.Controls.Add(this.btnVideoAdd);
			this.Controls.Add(this.btnVideoMoveUp);
			this.Controls.Add(this.pnlNumberOfVideosToPlay);
			this.Controls.Add(this.pnlPlayOrder);
			this.Controls.Add(this.pnlWhereToStart);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVideoQueueEdit";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Video Queue";
			((System.ComponentModel.ISupportInitialize)(this.dgvVideos)).EndInit();
			this.pnlNumberOfVideosToPlay.ResumeLayout(false);
			this.pnlNumberOfVideosToPlay.PerformLayout();
			this.pnlPlayOrder.ResumeLayout(false);
			this.pnlPlayOrder.PerformLayout();
			this.pnlWhereToStart.ResumeLayout(false);
			this.pnlWhereToStart.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		#region Public constructors -------------------------------------------------
		
		/// <summary>
		/// The bindings are created before InitializeComponent and given their controls after it,
		/// because the controls they pair with exist only once InitializeComponent has run.
		/// </summary>
		public frmVideoQueueEdit()
		{
			// Hooked here rather than through a control property, so the name write-back in
			// frmVideoQueueEdit_FormClosed runs for every way the form closes.
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmVideoQueueEdit_FormClosed);
			m_oTriggerKeyBinding = new KeyBinding();
			m_oNumberOfVideosToPlayBinding = new NumberOfVideosToPlayRadioButtonBinding();
			m_oPlayOrderBinding = new PlayOrderRadioButtonBinding();
			m_oWhereToStartBinding = new WhereToStartRadioButtonBinding();
			
			// This call is required by the designer.
			InitializeComponent();
			
			// Add any initialization after the InitializeComponent() call.
			m_oTriggerKeyBinding.KeySelect = ksVideoQueueTriggerKey;
			
			// Pairs each NumberOfVideosToPlay value with its radio button so the binding can
			// translate between the option value and the checked button.
			m_oNumberOfVideosToPlayBinding.ValueRadioButtonPairs = new RadioButtonBinding<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum, EnumOption<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum>>.ValueRadioButtonPair[] {RadioButtonBinding<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum, EnumOption<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.SingleVideo, rbNumberOfVideosToPlaySingleVideo), RadioButtonBinding<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum, EnumOption<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.UntilEndOfQueue, rbNumberOfVideosToPlayUntilEndOfQueue), RadioButtonBinding<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum, EnumOption<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueOnce, rbNumberOfVideosToPlayAllVideosInQueueOnce), RadioButtonBinding<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum, EnumOption<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueForever, rbNumberOfVideosToPlayAllVideosInQueueForever)};
			// Same pairing for play order: InOrder and Random.
			m_oPlayOrderBinding.ValueRadioButtonPairs = new RadioButtonBinding<VideoPlayerOptionVideoQueue.PlayOrderEnum, EnumOption<VideoPlayerOptionVideoQueue.PlayOrderEnum>>.ValueRadioButtonPair[] {RadioButtonBinding<VideoPlayerOptionVideoQueue.PlayOrderEnum, EnumOption<VideoPlayerOptionVideoQueue.PlayOrderEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.PlayOrderEnum.InOrder, rbPlayOrderInOrder), RadioButtonBinding<VideoPlayerOptionVideoQueue.PlayOrderEnum, EnumOption<VideoPlayerOptionVideoQueue.PlayOrderEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.PlayOrderEnum.Random, rbPlayOrderRandom)};
			// Same pairing for the four start positions. FirstVideo's button can later be disabled
			// by UpdateVideoQueueControls.
			m_oWhereToStartBinding.ValueRadioButtonPairs = new RadioButtonBinding<VideoPlayerOptionVideoQueue.WhereToStartEnum, EnumOption<VideoPlayerOptionVideoQueue.WhereToStartEnum>>.ValueRadioButtonPair[] {RadioButtonBinding<VideoPlayerOptionVideoQueue.WhereToStartEnum, EnumOption<VideoPlayerOptionVideoQueue.WhereToStartEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.WhereToStartEnum.FirstVideo, rbWhereToStartFirstVideo), RadioButtonBinding<VideoPlayerOptionVideoQueue.WhereToStartEnum, EnumOption<VideoPlayerOptionVideoQueue.WhereToStartEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.WhereToStartEnum.UnfinishedBeginning, rbWhereToStartUnfinishedBeginning), RadioButtonBinding<VideoPlayerOptionVideoQueue.WhereToStartEnum, EnumOption<VideoPlayerOptionVideoQueue.WhereToStartEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.WhereToStartEnum.CurrentPosition, rbWhereToStartCurrentPosition), RadioButtonBinding<VideoPlayerOptionVideoQueue.WhereToStartEnum, EnumOption<VideoPlayerOptionVideoQueue.WhereToStartEnum>>.CreateValueRadioButtonPair(VideoPlayerOptionVideoQueue.WhereToStartEnum.NextVideo, rbWhereToStartNextVideo)};
			
			// Gives the grid its starting colours. The other controls are enabled or disabled only
			// once VideoQueue is assigned.
			UpdateVideosGridAppearance();
		}
		
		#endregion
		
		#region Private methods ---------------------------------------------
		
		#region dgvVideos -----------------------------------------------------------
		
		/// <summary>
		/// Reached when UpdateVideoQueueControls toggles dgvVideos.Enabled, so the colours follow
		/// the enabled state.
		/// </summary>
		private void dgvVideos_EnabledChanged(object sender, System.EventArgs e)
		{
			UpdateVideosGridAppearance();
		}
		
		/// <summary>
		/// Colours the grid by hand to match its enabled state, since the grid's own disabled look
		/// changes little. Header visual styles are turned off when disabled because themed headers
		/// ignore the custom header ForeColor.
		/// </summary>
		private void UpdateVideosGridAppearance()
		{
			System.Windows.Forms.DataGridView dgv = dgvVideos;
			// Enabled
			if (dgv.Enabled)
			{
				dgv.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
				dgv.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
				dgv.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
				dgv.EnableHeadersVisualStyles = true;
				// Disabled
			}
			else
			{
				dgv.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
				dgv.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
				dgv.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
				dgv.EnableHeadersVisualStyles = false;
				// Clear the selection
				dgv.ClearSelection();
			}
			
			// cleanup
			dgv = null;
		}
		
		/// <summary>
		/// Reached for every selection change, including those made by VideoListSelectVideo and
		/// ClearSelection.
		/// </summary>
		private void dgvVideos_SelectionChanged(object sender, System.EventArgs e)
		{
			CheckVideoListVideoSelection();
		}
		
		#endregion
		
		#region btnOk -----------------------------------------------------------
		
		/// <summary>
		/// OK has no DialogResult in the designer, so this handler decides whether the dialog may
		/// close. Both checks use the trimmed name, so a name of only spaces counts as empty.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// get / test name
			string sName = Strings.Trim(txtName.Text);
			// An empty name shows a message and keeps the dialog open; nothing is written to the
			// queue.
			if (Operators.CompareString(sName, "", false) == 0)
			{
				// ProgramName supplies the message box title, so it should be set before the
				// dialog is shown.
				Interaction.MsgBox("Video queue name is required.", MsgBoxStyle.OkOnly, m_sProgramName);
				return;
			}
			// name in use
			if (m_oOptions != null && Conversions.ToBoolean(m_oOptions.VideoQueueNameInUse(sName, m_oVideoQueue)))
			{
				// The check is made only when Options was assigned; without it, any non-empty name
				// is accepted. The queue being edited is passed along with the name.
				Interaction.MsgBox("A video queue with this name already exists.  Please choose another name.", MsgBoxStyle.OkOnly, m_sProgramName);
				return;
			}
			
			// return
			DialogResult = System.Windows.Forms.DialogResult.OK;
			// Close raises FormClosed, where the trimmed name is written to the queue because
			// DialogResult is now OK.
			Close();
		}
		
		#endregion
		
		#region btnCancel -----------------------------------------------------------
		
		/// <summary>
		/// Cancel is also the form's CancelButton with DialogResult Cancel, so Esc ends up here as
		/// well.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		
		#endregion
		
		#region general -----------------------------------------------------------
		
		/// <summary>
		/// Only the name is held back until closing. Cancel, Esc or the title-bar close leave
		/// DialogResult other than OK, so the queue keeps its old name.
		/// </summary>
		private void frmVideoQueueEdit_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// update values
			if (DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				if (m_oVideoQueue != null)
				{
					// Trimmed again so the stored value equals the one btnOk_Click checked.
					m_oVideoQueue.Name.Value = Strings.Trim(txtName.Text);
				}
			}
		}
		
		/// <summary>
		/// Called when VideoQueue is assigned and whenever one of the queue's four options changes.
		/// With no queue, every queue-level control is disabled. The move and remove-all buttons
		/// are left to UpdateVideoControls.
		/// </summary>
		private void UpdateVideoQueueControls()
		{
			bool bEnabled = (m_oVideoQueue != null);
			// WhereToStart.FirstVideo need to be updated
			if (bEnabled && m_oVideoQueue.WhereToStart.Value == VideoPlayerOptionVideoQueue.WhereToStartEnum.FirstVideo && !WhereToStartFirstVideoAllowed())
			{
				// Example: a queue set to SingleVideo with WhereToStart FirstVideo is switched to
				// NextVideo here. If the option raises ValueChanged on this assignment,
				// m_oWhereToStart_ValueChanged re-enters this method; the second pass makes no
				// change because the value is no longer FirstVideo.
				m_oVideoQueue.WhereToStart.Value = VideoPlayerOptionVideoQueue.WhereToStartEnum.NextVideo;
			}
			
			// UpdateControls
			dgvVideos.Enabled = bEnabled;
			btnVideoAdd.Enabled = bEnabled;
			ksVideoQueueTriggerKey.Enabled = bEnabled;
			rbNumberOfVideosToPlaySingleVideo.Enabled = bEnabled;
			rbNumberOfVideosToPlayUntilEndOfQueue.Enabled = bEnabled;
			rbNumberOfVideosToPlayAllVideosInQueueOnce.Enabled = bEnabled;
			rbNumberOfVideosToPlayAllVideosInQueueForever.Enabled = bEnabled;
			rbPlayOrderInOrder.Enabled = bEnabled;
			rbPlayOrderRandom.Enabled = bEnabled;
			// FirstVideo stays disabled while the current settings rule it out. The value check
			// above ensures it is never left selected while disabled.
			rbWhereToStartFirstVideo.Enabled = (bEnabled && WhereToStartFirstVideoAllowed());
			rbWhereToStartUnfinishedBeginning.Enabled = bEnabled;
			rbWhereToStartCurrentPosition.Enabled = bEnabled;
			rbWhereToStartNextVideo.Enabled = bEnabled;
		}
		
		/// <summary>
		/// FirstVideo is allowed only when more than one video plays per trigger and the order is
		/// InOrder. Example: UntilEndOfQueue with InOrder returns true; AllVideosInQueueForever
		/// with Random returns false; SingleVideo returns false whatever the order.
		/// </summary>
		private bool WhereToStartFirstVideoAllowed()
		{
			if (m_oVideoQueue == null)
			{
				return false;
			}
			// The three multi-video values only break out to the play-order test; a value matching
			// no case also falls through.
			switch (m_oVideoQueue.NumberOfVideosToPlay.Value)
			{
				case VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.SingleVideo:
					{
						return false;
					}
				case VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.UntilEndOfQueue:
				case VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueOnce:
				case VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueForever:
					{
						break;
					}
			}
			switch (m_oVideoQueue.PlayOrder.Value)
			{
				case VideoPlayerOptionVideoQueue.PlayOrderEnum.InOrder:
					{
						break;
					}
				case VideoPlayerOptionVideoQueue.PlayOrderEnum.Random:
					{
						return false;
					}
			}
			// Reached only when neither switch returned false.
			return true;
		}
		
		/// <summary>
		/// MultiSelect is off, so at most one row is selected and row 0 of SelectedRows is that
		/// row. Its DataBoundItem is the video object from the queue's list.
		/// </summary>
		private void CheckVideoListVideoSelection()
		{
			if (dgvVideos.SelectedRows.Count == 0)
			{
				VideoListVideoSelected(null);
			}
			else
			{
				VideoListVideoSelected((VideoPlayerOptionVideo)dgvVideos.SelectedRows[0].DataBoundItem);
			}
			if (!dgvVideos.Enabled)
			{
				// A disabled grid shows no selection. Clearing it raises SelectionChanged again,
				// which comes back here with no rows selected and resets the current video to
				// null.
				dgvVideos.ClearSelection();
			}
		}
		
		/// <summary>
		/// The only place m_oCurrentVideo is set, so the move buttons always reflect the latest
		/// selection.
		/// </summary>
		private void VideoListVideoSelected(VideoPlayerOptionVideo TheVideo)
		{
			m_oCurrentVideo = TheVideo;
			UpdateVideoControls();
		}
		
		/// <summary>
		/// The position is looked up by reference in the queue's list. Example with three videos:
		/// index 0 enables only Down, index 2 enables only Up, index 1 enables both, and -1 (not in
		/// the list) enables neither.
		/// </summary>
		private void UpdateVideoControls()
		{
			int intCurrentVideoIndex = -1;
			bool blnMoveUpEnabled = false;
			bool blnMoveDownEnabled = false;
			bool blnHasSelectedVideo = (m_oCurrentVideo != null);
			if (blnHasSelectedVideo && m_oVideoQueue != null)
			{
				intCurrentVideoIndex = m_oVideoQueue.Videos.IndexOf(m_oCurrentVideo);
				blnMoveUpEnabled = (intCurrentVideoIndex > 0);
				blnMoveDownEnabled = (intCurrentVideoIndex >= 0) && (intCurrentVideoIndex < m_oVideoQueue.Videos.Count - 1);
			}
			btnVideoMoveUp.Enabled = blnMoveUpEnabled;
			btnVideoMoveDown.Enabled = blnMoveDownEnabled;
			// Remove All depends only on the list being non-empty, not on the selection.
			btnVideoRemoveAll.Enabled = (m_oVideoQueue != null && m_oVideoQueue.Videos.Count > 0);
		}
		
		#endregion
		
		#endregion
		
		#region Public enumerated types ----------------------------------------------
		
		/// <summary>
		/// In this form the mode only chooses the window caption, through the Mode setter.
		/// </summary>
		internal enum ModeEnum
		{
			Add,
			Edit,
			Copy
		}
		#endregion
		
		#region Public properties -------------------------------------------------
		
		/// <summary>
		/// Used only for the name-in-use check in btnOk_Click; null skips that check.
		/// </summary>
		public VideoPlayerOption Options
		{
			get
			{
				return m_oOptions;
			}
			set
			{
				m_oOptions = value;
			}
		}
		
		/// <summary>
		/// Assigning a queue rebinds the grid and the option handlers. Assigning null unbinds
		/// everything and disables the controls. The name box is filled only when a queue is given.
		/// </summary>
		public VideoPlayerOptionVideoQueue VideoQueue
		{
			get
			{
				return m_oVideoQueue;
			}
			set
			{
				m_oVideoQueue = value;
				if (m_oVideoQueue != null)
				{
					txtName.Text = m_oVideoQueue.Name.Value;
				}
				// update controls to match whether we have a video queue or not
				if (m_oVideoQueue == null)
				{
					// Setting the option properties to null detaches this form's ValueChanged
					// handlers from the previous queue's options.
					dgvVideos.DataSource = null;
					m_oTriggerKey = null;
					m_oNumberOfVideosToPlay = null;
					m_oPlayOrder = null;
					m_oWhereToStart = null;
				}
				else
				{
					// Turned off before binding so the grid keeps only its four designer columns;
					// colVideoFileName gets its text through its DataPropertyName.
					dgvVideos.AutoGenerateColumns = false;
					// The grid shows the queue's own Videos list, so adding, removing or
					// reordering videos changes the queue directly.
					dgvVideos.DataSource = m_oVideoQueue.Videos;
					// Each assignment goes through a property setter that moves the ValueChanged
					// subscription from the old option to this queue's option.
					m_oTriggerKey = m_oVideoQueue.TriggerKey;
					m_oNumberOfVideosToPlay = m_oVideoQueue.NumberOfVideosToPlay;
					m_oPlayOrder = m_oVideoQueue.PlayOrder;
					m_oWhereToStart = m_oVideoQueue.WhereToStart;
				}
				// Each binding gets the same option object this form now listens to, or null when
				// there is no queue.
				m_oTriggerKeyBinding.KeyOption = m_oTriggerKey;
				m_oNumberOfVideosToPlayBinding.Option = m_oNumberOfVideosToPlay;
				m_oPlayOrderBinding.Option = m_oPlayOrder;
				m_oWhereToStartBinding.Option = m_oWhereToStart;
				// Queue controls are refreshed first because they set the grid's enabled state,
				// which can clear the selection that UpdateVideoControls reads.
				UpdateVideoQueueControls();
				UpdateVideoControls();
			}
		}
		private VideoPlayerOptionVideoQueue m_oVideoQueue;
		/// <summary>
		/// Changing the mode changes only the caption: Add, Edit or Copy Video Queue.
		/// </summary>
		public ModeEnum Mode
		{
			get
			{
				return m_oMode;
			}
			set
			{
				m_oMode = value;
				switch (m_oMode)
				{
					case ModeEnum.Add:
						{
							this.Text = "Add Video Queue";
							break;
						}
					case ModeEnum.Edit:
						{
							this.Text = "Edit Video Queue";
							break;
						}
					case ModeEnum.Copy:
						{
							this.Text = "Copy Video Queue";
							break;
						}
				}
			}
		}
		private ModeEnum m_oMode;
		/// <summary>
		/// Used as the title of every message box this form shows.
		/// </summary>
		public string ProgramName
		{
			get
			{
				return m_sProgramName;
			}
			set
			{
				m_sProgramName = value;
			}
		}
		private VideoPlayerOption m_oOptions;
		private string m_sProgramName;
		
		#endregion
		
		#region Public item properties ---------------------------------------------

		#region m_oTriggerKey -----------------------------------------------------

		/// <summary>
		/// Setting this moves the ValueChanged subscription from the previous key option to the new
		/// one, so only the current queue's key option notifies the form. A null value simply
		/// detaches.
		/// </summary>
		private KeyOption m_oTriggerKey
		{
			get
			{
				return _m_oTriggerKey;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				BaseOptionValue<Keys>.ValueChangedEventHandler value_ValueChanged = new BaseOptionValue<Keys>.ValueChangedEventHandler(this.m_oTriggerKey_ValueChanged);
				if (_m_oTriggerKey != null)
				{
					_m_oTriggerKey.ValueChanged -= value_ValueChanged;
				}
				_m_oTriggerKey = value;
				if (_m_oTriggerKey != null)
				{
					_m_oTriggerKey.ValueChanged += value_ValueChanged;
				}
			}
		}
		private KeyOption _m_oTriggerKey;
		/// <summary>
		/// Connects ksVideoQueueTriggerKey to whatever KeyOption the VideoQueue setter hands it.
		/// </summary>
		private KeyBinding m_oTriggerKeyBinding;

		#endregion

		#region m_oNumberOfVideosToPlay -----------------------------------------------------

		/// <summary>
		/// Same subscription swap as m_oTriggerKey. This value matters because SingleVideo rules
		/// out starting at the first video.
		/// </summary>
		private EnumOption<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum> m_oNumberOfVideosToPlay
		{
			get
			{
				return _m_oNumberOfVideosToPlay;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				BaseOptionValue<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum>.ValueChangedEventHandler value_ValueChanged = new BaseOptionValue<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum>.ValueChangedEventHandler(this.m_oNumberOfVideosToPlay_ValueChanged);
				if (_m_oNumberOfVideosToPlay != null)
				{
					_m_oNumberOfVideosToPlay.ValueChanged -= value_ValueChanged;
				}
				_m_oNumberOfVideosToPlay = value;
				if (_m_oNumberOfVideosToPlay != null)
				{
					_m_oNumberOfVideosToPlay.ValueChanged += value_ValueChanged;
				}
			}
		}
		private EnumOption<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum> _m_oNumberOfVideosToPlay;
		/// <summary>
		/// Created in the constructor and paired there with the four number-of-videos radio
		/// buttons.
		/// </summary>
		private NumberOfVideosToPlayRadioButtonBinding m_oNumberOfVideosToPlayBinding;

		#endregion
		
		#region m_oPlayOrder -----------------------------------------------------

		/// <summary>
		/// Same subscription swap. Random play order also rules out starting at the first video.
		/// </summary>
		private EnumOption<VideoPlayerOptionVideoQueue.PlayOrderEnum> m_oPlayOrder
		{
			get
			{
				return _m_oPlayOrder;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				BaseOptionValue<VideoPlayerOptionVideoQueue.PlayOrderEnum>.ValueChangedEventHandler value_ValueChanged = new BaseOptionValue<VideoPlayerOptionVideoQueue.PlayOrderEnum>.ValueChangedEventHandler(this.m_oPlayOrder_ValueChanged);
				if (_m_oPlayOrder != null)
				{
					_m_oPlayOrder.ValueChanged -= value_ValueChanged;
				}
				_m_oPlayOrder = value;
				if (_m_oPlayOrder != null)
				{
					_m_oPlayOrder.ValueChanged += value_ValueChanged;
				}
			}
		}
		private EnumOption<VideoPlayerOptionVideoQueue.PlayOrderEnum> _m_oPlayOrder;
		private PlayOrderRadioButtonBinding m_oPlayOrderBinding;

		#endregion
		
		#region m_oWhereToStart -----------------------------------------------------

		/// <summary>
		/// Same subscription swap. UpdateVideoQueueControls can write this option itself when
		/// FirstVideo becomes disallowed.
		/// </summary>
		private EnumOption<VideoPlayerOptionVideoQueue.WhereToStartEnum> m_oWhereToStart
		{
			get
			{
				return _m_oWhereToStart;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				BaseOptionValue<VideoPlayerOptionVideoQueue.WhereToStartEnum>.ValueChangedEventHandler value_ValueChanged = new BaseOptionValue<VideoPlayerOptionVideoQueue.WhereToStartEnum>.ValueChangedEventHandler(this.m_oWhereToStart_ValueChanged);
				if (_m_oWhereToStart != null)
				{
					_m_oWhereToStart.ValueChanged -= value_ValueChanged;
				}
				_m_oWhereToStart = value;
				if (_m_oWhereToStart != null)
				{
					_m_oWhereToStart.ValueChanged += value_ValueChanged;
				}
			}
		}
		private EnumOption<VideoPlayerOptionVideoQueue.WhereToStartEnum> _m_oWhereToStart;
		private WhereToStartRadioButtonBinding m_oWhereToStartBinding;

		#endregion
		
		#endregion //Public item properties
		
		#region Private variables -------------------------------------------------
		
		/// <summary>
		/// The selected video, or null. Set only by VideoListVideoSelected, and read by the move
		/// buttons and UpdateVideoControls.
		/// </summary>
		private VideoPlayerOptionVideo m_oCurrentVideo;
		
		#endregion //Private variables
		
		#region Private properties ------------------------------------------------
		
		#region m_oTriggerKey -----------------------------------------------------
		
		/// <summary>
		/// No key-specific work is done; a key change simply re-runs the queue-level control
		/// update.
		/// </summary>
		private void m_oTriggerKey_ValueChanged(BaseOptionValue<Keys> sender, Keys NewValue)
		{
			UpdateVideoQueueControls();
		}
		#endregion
		#region m_oNumberOfVideosToPlay -----------------------------------------------------

		/// <summary>
		/// A change here can make FirstVideo disallowed, so the update may switch WhereToStart and
		/// disable its button.
		/// </summary>
		private void m_oNumberOfVideosToPlay_ValueChanged(BaseOptionValue<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum> sender, VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum NewValue)
		{
			UpdateVideoQueueControls();
		}
		#endregion
		#region m_oPlayOrder -----------------------------------------------------

		/// <summary>
		/// Switching to Random disallows FirstVideo, and switching back to InOrder can enable it
		/// again.
		/// </summary>
		private void m_oPlayOrder_ValueChanged(BaseOptionValue<VideoPlayerOptionVideoQueue.PlayOrderEnum> sender, VideoPlayerOptionVideoQueue.PlayOrderEnum NewValue)
		{
			UpdateVideoQueueControls();
		}
		#endregion
		#region m_oWhereToStart -----------------------------------------------------

		/// <summary>
		/// This also runs when UpdateVideoQueueControls itself moves the value to NextVideo.
		/// </summary>
		private void m_oWhereToStart_ValueChanged(BaseOptionValue<VideoPlayerOptionVideoQueue.WhereToStartEnum> sender, VideoPlayerOptionVideoQueue.WhereToStartEnum NewValue)
		{
			UpdateVideoQueueControls();
		}
		#endregion
		#endregion //Private properties
		
		#region New methods -------------------------------------------------------

		#region btnVideoAdd -----------------------------------------

		/// <summary>
		/// Files are chosen through a MediaPlayer helper that can return several names at once. A
		/// null or empty result means nothing was picked, and the handler returns without touching
		/// the list.
		/// </summary>
		private void btnVideoAdd_Click(object sender, System.EventArgs e)
		{
			MediaPlayer oHelper = new MediaPlayer();
			VideoPlayerOptionVideo oAddedVideo = null;
			string[] asFileNames = oHelper.PromptForMultipleFiles();
			if (asFileNames == null)
			{
				return;
			}
			if (asFileNames.Length == 0)
			{
				return;
			}
			// Tested after the prompt. The Add button is disabled when there is no queue, so this
			// case is not normally reached.
			if (m_oVideoQueue == null)
			{
				return;
			}

			// Create the video objects
			foreach (string sFileName in asFileNames)
			{
				// Empty entries are skipped, so they create no video.
				if (Operators.CompareString(sFileName, "", false) == 0)
				{
					continue;
				}
				oAddedVideo = new VideoPlayerOptionVideo();
				oAddedVideo.VideoFile.Value = sFileName;
				// Each video is appended to the end of the queue's list in the order the names
				// were returned.
				m_oVideoQueue.Videos.Add(oAddedVideo);
			}
			// Only the last video created is selected. Example: picking two files appends both and
			// selects the second; if every name was empty, nothing is added and the selection is
			// left alone.
			if (oAddedVideo != null)
			{
				VideoListSelectVideo(oAddedVideo);
			}
		}

		#endregion
		#region dgvVideos -----------------------------------------

		/// <summary>
		/// Clicks on the three image-button columns act on the row's video. The column is picked by
		/// Name, so clicks on the file name column do nothing.
		/// </summary>
		private void dgvVideos_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Negative indices are header cells, which have no video behind them.
			if (e.ColumnIndex < 0)
			{
				return;
			}
			if (e.RowIndex < 0)
			{
				return;
			}

			string sColumnName = dgvVideos.Columns[e.ColumnIndex].Name;
			switch (sColumnName)
			{
				case "colVideoPreview":
					{
						VideoPreview((VideoPlayerOptionVideo)dgvVideos.Rows[e.RowIndex].DataBoundItem);
						break;
					}
				case "colVideoChange":
					{
						VideoChange((VideoPlayerOptionVideo)dgvVideos.Rows[e.RowIndex].DataBoundItem);
						break;
					}
				case "colVideoRemove":
					{
						VideoRemove((VideoPlayerOptionVideo)dgvVideos.Rows[e.RowIndex].DataBoundItem);
						break;
					}
			}
		}

		/// <summary>
		/// The hidden media selector is loaded with the file and shows the preview with this form
		/// as owner.
		/// </summary>
		private void VideoPreview(VideoPlayerOptionVideo TheVideo)
		{
			msMedia.Media = TheVideo.VideoFile.Value;
			msMedia.PreviewMedia(this);
		}

		/// <summary>
		/// The chooser starts from the current file. Afterwards, an empty result (and a null one,
		/// which the VB comparison treats as empty) leaves the video unchanged; any other result
		/// replaces its file.
		/// </summary>
		private void VideoChange(VideoPlayerOptionVideo TheVideo)
		{
			msMedia.Media = TheVideo.VideoFile.Value;
			msMedia.ChooseMedia();
			if (Operators.CompareString(msMedia.Media, "", false) != 0)
			{
				TheVideo.VideoFile.Value = msMedia.Media;
			}
		}

		/// <summary>
		/// Nothing is removed unless the user answers Yes. The video is removed from the queue's
		/// list itself, not just from the grid.
		/// </summary>
		private void VideoRemove(VideoPlayerOptionVideo TheVideo)
		{
			if (Interaction.MsgBox("Are you sure you want to remove this video?", MsgBoxStyle.YesNo, m_sProgramName) != MsgBoxResult.Yes)
			{
				return;
			}
			if (m_oVideoQueue != null)
			{
				m_oVideoQueue.Videos.Remove(TheVideo);
			}
		}
		/// <summary>
		/// The file name cell shows VideoFileName, while its tooltip shows the full VideoFilePath;
		/// the button columns get fixed captions.
		/// </summary>
		private void dgvVideos_CellToolTipTextNeeded(object sender, System.Windows.Forms.DataGridViewCellToolTipTextNeededEventArgs e)
		{
			if (e.ColumnIndex < 0)
			{
				return;
			}
			if (e.RowIndex < 0)
			{
				return;
			}
				
			string sColumnName = dgvVideos.Columns[e.ColumnIndex].Name;
			switch (sColumnName)
			{
				case "colVideoFileName":
					{
						e.ToolTipText = ((VideoPlayerOptionVideo)dgvVideos.Rows[e.RowIndex].DataBoundItem).VideoFilePath;
						break;
					}
				case "colVideoPreview":
					{
						e.ToolTipText = "Preview Video";
						break;
					}
				case "colVideoChange":
					{
						e.ToolTipText = "Change Video";
						break;
					}
				case "colVideoRemove":
					{
						e.ToolTipText = "Remove Video";
						break;
					}
			}
		}

		#endregion
		#region btnVideoRemoveAll -----------------------------------------

		/// <summary>
		/// After a Yes answer the queue's entire list is emptied in one call.
		/// </summary>
		private void btnVideoRemoveAll_Click(object sender, System.EventArgs e)
		{
			if (Interaction.MsgBox("Are you sure you want to remove all videos from this queue?", MsgBoxStyle.YesNo, m_sProgramName) != MsgBoxResult.Yes)
			{
				return;
			}
			if (m_oVideoQueue != null)
			{
				m_oVideoQueue.Videos.Clear();
			}
		}

		#endregion
		#region btnVideoMoveUp -----------------------------------------

		/// <summary>
		/// Example: with [A, B, C] and B selected at index 1, removing gives [A, C] and inserting
		/// at 0 gives [B, A, C]. B is selected again because the remove and insert disturb the
		/// grid's selection.
		/// </summary>
		private void btnVideoMoveUp_Click(object sender, System.EventArgs e)
		{
			if (m_oVideoQueue == null)
			{
				return;
			}
			if (m_oCurrentVideo == null)
			{
				return;
			}
			VideoPlayerOptionVideo oVideo = m_oCurrentVideo;
			int intVideoIndex = m_oVideoQueue.Videos.IndexOf(oVideo);
			// Covers both the top row (index 0) and a video that is no longer in the list (-1).
			if (intVideoIndex < 1)
			{
				return;
			}
			m_oVideoQueue.Videos.RemoveAt(intVideoIndex);
			m_oVideoQueue.Videos.Insert(intVideoIndex - 1, oVideo);
			VideoListSelectVideo(oVideo);
		}

		#endregion
		#region btnVideoMoveDown -----------------------------------------

		/// <summary>
		/// Example: with [A, B, C] and B selected at index 1, removing gives [A, C] and inserting
		/// at 2 gives [A, C, B]. B is then selected again.
		/// </summary>
		private void btnVideoMoveDown_Click(object sender, System.EventArgs e)
		{
			if (m_oVideoQueue == null)
			{
				return;
			}
			if (m_oCurrentVideo == null)
			{
				return;
			}
			VideoPlayerOptionVideo oVideo = m_oCurrentVideo;
			int intVideoIndex = m_oVideoQueue.Videos.IndexOf(oVideo);
			if (intVideoIndex >= 0)
			{
				// The last video cannot move down; with three videos, index 2 returns here.
				if (intVideoIndex >= m_oVideoQueue.Videos.Count - 1)
				{
					return;
				}
				m_oVideoQueue.Videos.RemoveAt(intVideoIndex);
				m_oVideoQueue.Videos.Insert(intVideoIndex + 1, oVideo);
				VideoListSelectVideo(oVideo);
			}
		}
		
		/// <summary>
		/// Rows are matched by reference to their bound object. With MultiSelect off, selecting the
		/// row deselects any other. The resulting SelectionChanged updates m_oCurrentVideo and the
		/// move buttons.
		/// </summary>
		private void VideoListSelectVideo(VideoPlayerOptionVideo TheVideo)
		{
			foreach (System.Windows.Forms.DataGridViewRow oRow in dgvVideos.Rows)
			{
				if (oRow.DataBoundItem == TheVideo)
				{
					oRow.Selected = true;
				}
			}
		}

		#endregion

		#endregion
		
		#region Overrides -------------------------------------------------------
		
		/// <summary>
		/// The three image-button columns have a fixed width of 25, while the file name column
		/// fills the remaining space. Their widths are scaled here so the icons keep room when the
		/// form is auto-scaled.
		/// </summary>
		protected override void ScaleControl(System.Drawing.SizeF factor, System.Windows.Forms.BoundsSpecified specified)
		{
			if ((specified & System.Windows.Forms.BoundsSpecified.Width) != 0)
			{
				System.Windows.Forms.DataGridViewColumn col = default(System.Windows.Forms.DataGridViewColumn);
				col = dgvVideos.Columns["colVideoPreview"];
					// Example: an AutoScaleFactor width of 1.5 gives 25 × 1.5 = 37.5, which
					// Math.Round turns into 38 (halves round to the even integer).
					col.Width = (int)System.Math.Round(col.Width * this.AutoScaleFactor.Width);
				col = dgvVideos.Columns["colVideoChange"];
					col.Width = (int)System.Math.Round(col.Width * this.AutoScaleFactor.Width);
				col = dgvVideos.Columns["colVideoRemove"];
					col.Width = (int)System.Math.Round(col.Width * this.AutoScaleFactor.Width);
			}
			// Scaling is handed on to the base class after the column widths are adjusted.
			base.ScaleControl(factor, specified);
		}
		
		#endregion
		
		#region Private classes -------------------------------------------------------
		
		/// <summary>
		/// Differs from the base binding only in returning SingleVideo as DefaultComponentValue.
		/// </summary>
		private class NumberOfVideosToPlayRadioButtonBinding : RadioButtonBinding<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum, EnumOption<VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum>>
		{
			
			#region Public constructors ---------------------------------------
			
			public NumberOfVideosToPlayRadioButtonBinding() : base()
			{
			}
			
			#endregion
			
			#region Protected properties ---------------------------------------
			
			protected override VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum DefaultComponentValue
			{
				get
				{
					return VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.SingleVideo;
				}
			}
			
			#endregion
			
		}
		/// <summary>
		/// Differs from the base binding only in returning InOrder as DefaultComponentValue.
		/// </summary>
		private class PlayOrderRadioButtonBinding : RadioButtonBinding<VideoPlayerOptionVideoQueue.PlayOrderEnum, EnumOption<VideoPlayerOptionVideoQueue.PlayOrderEnum>>
		{
			
			#region Public constructors ---------------------------------------
			
			public PlayOrderRadioButtonBinding() : base()
			{
			}
			
			#endregion
			
			#region Protected properties ---------------------------------------
			
			protected override VideoPlayerOptionVideoQueue.PlayOrderEnum DefaultComponentValue
			{
				get
				{
					return VideoPlayerOptionVideoQueue.PlayOrderEnum.InOrder;
				}
			}
			
			#endregion
			
		}
		
		/// <summary>
		/// Differs from the base binding only in returning FirstVideo as DefaultComponentValue.
		/// That value can still be switched to NextVideo by UpdateVideoQueueControls when the other
		/// settings disallow it.
		/// </summary>
		private class WhereToStartRadioButtonBinding : RadioButtonBinding<VideoPlayerOptionVideoQueue.WhereToStartEnum, EnumOption<VideoPlayerOptionVideoQueue.WhereToStartEnum>>
		{
			
			#region Public constructors ---------------------------------------
			
			public WhereToStartRadioButtonBinding() : base()
			{
			}
			
			#endregion
			
			#region Protected properties ---------------------------------------
			
			protected override VideoPlayerOptionVideoQueue.WhereToStartEnum DefaultComponentValue
			{
				get
				{
					return VideoPlayerOptionVideoQueue.WhereToStartEnum.FirstVideo;
				}
			}
			
			#endregion
			
		}
		#endregion
		
	}
	
}
