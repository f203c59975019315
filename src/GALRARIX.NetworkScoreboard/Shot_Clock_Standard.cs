using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Mail;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Drawing.Design;
using System.Management;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.Scoreboard;
using GALRARIX.OptionsModular;
using GALRARIX.ScoreboardConnection;

namespace GALRARIX.NetworkScoreboard
{
	/*Contains content of files.*/
	internal class MessageFileContent
	{
		public string FilePath;
		public string FileContent;
		public long ModificationTimeUtc;

		public MessageFileContent()
		{
		}
	}

	/*Contains partial content of a single file.*/
	internal class MessageFileContentPartial
	{
		public string FilePath;
		public string FileContentPartial;
		public long PieceNumber;
		public bool IsFinalPiece;
		public long ModificationTimeUtc;

		public MessageFileContentPartial()
		{
		}
	}

	/*Modification times of files.*/
	internal class MessageFileModificationTimes
	{
		public System.Collections.Generic.Dictionary<string, long> FileModificationTimes;

		public MessageFileModificationTimes()
		{
			FileModificationTimes = new System.Collections.Generic.Dictionary<string, long>();
		}
	}

	/*Request the content of files.*/
	internal class MessageFileRequest
	{
		public System.Collections.Generic.List<string> FileList;

		public MessageFileRequest()
		{
			FileList = new System.Collections.Generic.List<string>();
		}
	}

	/*Screen config*/
	internal class MessageScreenConfig
	{
		public MessageScreenConfigTypeEnum MessageType;
		public ScreenConfig ScreenConfig;

		public MessageScreenConfig()
		{
		}

		public enum MessageScreenConfigTypeEnum
		{
			AddScreen = 1,
			RemoveScreen = 2,
			EditScreen = 3,
			StateChange = 4
		}
	}
}

namespace GALRARIX.NetworkScoreboard.My.Resources
{
	[StandardModule()]
	[System.Diagnostics.DebuggerNonUserCode()]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::Microsoft.VisualBasic.HideModuleName()]
	internal sealed class Resources
	{
		private static ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager temp = new ResourceManager("GALRARIX.NetworkScoreboard.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		internal static Bitmap Add
		{
			get
			{
				object obj = ResourceManager.GetObject("Add", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Bitmap Arrow_Next
		{
			get
			{
				object obj = ResourceManager.GetObject("Arrow_Next", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Bitmap Arrow_Previous
		{
			get
			{
				object obj = ResourceManager.GetObject("Arrow_Previous", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Bitmap Copy
		{
			get
			{
				object obj = ResourceManager.GetObject("Copy", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Bitmap Edit
		{
			get
			{
				object obj = ResourceManager.GetObject("Edit", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Bitmap Remove
		{
			get
			{
				object obj = ResourceManager.GetObject("Remove", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Bitmap Warning
		{
			get
			{
				object obj = ResourceManager.GetObject("Warning", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
	}
}

namespace GALRARIX.NetworkScoreboard.My
{
	[StandardModule()]
	[System.Diagnostics.DebuggerNonUserCode()]
	[global::Microsoft.VisualBasic.HideModuleName()]
	internal sealed class MySettingsProperty
	{
		[global::System.ComponentModel.Design.HelpKeyword("My.Settings")]
		internal static global::GALRARIX.NetworkScoreboard.My.MySettings Settings
		{
			get
			{
				return global::GALRARIX.NetworkScoreboard.My.MySettings.Default;
			}
		}
	}

	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0" +
		".0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
	{
		private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));

		public MySettings()
		{
		}

		public static MySettings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}

namespace GALRARIX.NetworkScoreboard
{
	internal class NetworkScoreboardMessage
	{
		public MessageTypeEnum MessageType;
		public object Data;

		public NetworkScoreboardMessage()
		{
		}

		public enum MessageTypeEnum
		{
			ScoreboardData = 1,
			ScreenConfig = 2,
			DisplayList = 3,
			Launched = 4,
			Options = 5,
			FileModificationTimes = 6,
			FileRequest = 7,
			FileContent = 8,
			FileContentPartial = 9,
			FileContentPartialConfirm = 10
		}
	}

	internal class NetworkScoreboardMessageList : System.Collections.Generic.List<NetworkScoreboardMessage>
	{
	}

	internal class NonResizeableDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		public NonResizeableDesigner()
		{
		}
		public override System.Windows.Forms.Design.SelectionRules SelectionRules
		{
			get
			{
				System.Windows.Forms.Design.SelectionRules _selectionRules = default(System.Windows.Forms.Design.SelectionRules);
				_selectionRules = _selectionRules | System.Windows.Forms.Design.SelectionRules.AllSizeable;
				return (System.Windows.Forms.Design.SelectionRules)((int)base.SelectionRules & ~(int)_selectionRules);
			}
		}
	}

	internal class Profile : BaseOptionObject, System.ComponentModel.INotifyPropertyChanged
	{
		public GALRARIX.OptionsModular.StringOption ID;
		public virtual GALRARIX.OptionsModular.StringOption Name
		{
			get
			{
				return _Name;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Name != null)
					_Name.ValueChanged -= Name_ValueChanged;
				_Name = value;
				if (_Name != null)
					_Name.ValueChanged += Name_ValueChanged;
			}
		}

		private GALRARIX.OptionsModular.StringOption _Name;
		public ProfileScreenList Screens;
		public ProfileDestinationList Destinations;
		public ProfileScreenList SavedScreens;
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;




		public Profile() : base()
		{
			ID = new GALRARIX.OptionsModular.StringOption(GetNewID());
			Name = new GALRARIX.OptionsModular.StringOption();
			Screens = new ProfileScreenList();
			Destinations = new ProfileDestinationList();
			SavedScreens = new ProfileScreenList();
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedEvent, value);
			}
		}

		public string DisplayName
		{
			get
			{
				return Name.Value;
			}
		}

		private void OnPropertyChanged(string PropertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler evt = PropertyChangedEvent;
			if (evt != null)
				evt(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
		}

		private void Name_ValueChanged(BaseOptionValue<string> sender, string NewValue)
		{
			OnPropertyChanged("DisplayName");
		}

		public static string GetNewID()
		{
			System.Guid guid = System.Guid.NewGuid();
			return guid.ToString();
		}

		public void UseNewID()
		{
			ID.Value = GetNewID();
		}

		public long LocalScreenCount()
		{
			long count = 0L;
			foreach (ProfileScreen s in Screens)
			{
				if (ProfileDestination.DestinationIDIsLocal(s.DestinationID.Value))
					count += 1L;
			}
			return count;
		}
	}

	internal class ProfileDestination : BaseOptionObject, System.ComponentModel.INotifyPropertyChanged
	{
		private const string DESTINATION_ID_LOCAL = "LOCAL";
		public GALRARIX.OptionsModular.StringOption ID;
		public virtual GALRARIX.OptionsModular.StringOption Name
		{
			get
			{
				return _Name;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_Name != null)
					_Name.ValueChanged -= Name_ValueChanged;
				_Name = value;
				if (_Name != null)
					_Name.ValueChanged += Name_ValueChanged;
			}
		}

		private GALRARIX.OptionsModular.StringOption _Name;
		public GALRARIX.OptionsModular.StringOption Address;
		public GALRARIX.OptionsModular.LongOption Port;
		public ProfileDisplayList Displays;
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		private GALRARIX.ScoreboardConnection.ScoreboardConnectionReceiverClient m_oClient
		{
			get
			{
				return _m_oClient;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_m_oClient != null)
				{
					_m_oClient.Disconnected -= m_oClient_Disconnected;
					_m_oClient.Connected -= m_oClient_Connected;
				}
				_m_oClient = value;
				if (_m_oClient != null)
				{
					_m_oClient.Disconnected += m_oClient_Disconnected;
					_m_oClient.Connected += m_oClient_Connected;
				}
			}
		}

		private ScoreboardConnectionReceiverClient _m_oClient;




		public ProfileDestination() : base()
		{
			ID = new GALRARIX.OptionsModular.StringOption(GetNewID());
			Name = new GALRARIX.OptionsModular.StringOption();
			Address = new GALRARIX.OptionsModular.StringOption();
			Port = new GALRARIX.OptionsModular.LongOption(0L);
			Displays = new ProfileDisplayList();
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				PropertyChangedEvent = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedEvent, value);
			}
		}




		public string DisplayName
		{
			get
			{
				return Name.Value;
			}
		}

		public bool DisplayConnected
		{
			get
			{
				if (m_oClient == null)
					return false;
				if (!m_oClient.IsConnected)
					return false;
				return true;
			}
		}

		private void OnPropertyChanged(string PropertyName)
		{
			System.ComponentModel.PropertyChangedEventHandler evt = PropertyChangedEvent;
			if (evt != null)
				evt(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
		}

		private void Name_ValueChanged(BaseOptionValue<string> sender, string NewValue)
		{
			OnPropertyChanged("DisplayName");
		}

		public static string GetNewID()
		{
			System.Guid guid = System.Guid.NewGuid();
			return guid.ToString();
		}

		public void UseNewID()
		{
			ID.Value = GetNewID();
		}

		public static bool DestinationIDIsLocal(string TheID)
		{
			return Operators.CompareString(TheID, DESTINATION_ID_LOCAL, false) == 0;
		}

		public static string GetLocalDestinationID()
		{
			return DESTINATION_ID_LOCAL;
		}

		public static string GetDestinationID(DestinationBase TheDestination)
		{
			if (TheDestination is DestinationLocal)
				return DESTINATION_ID_LOCAL;
			if (TheDestination is DestinationRemote)
			{
				DestinationRemote dr = ((DestinationRemote)(TheDestination));
				if (dr.ProfileDestination != null)
					return dr.ProfileDestination.ID.Value;
				return "";
			}
			return "";
		}

		public GALRARIX.ScoreboardConnection.ScoreboardConnectionReceiverClient InitializeClient()
		{
			m_oClient = new GALRARIX.ScoreboardConnection.ScoreboardConnectionReceiverClient();
			m_oClient.Address = Address.Value;
			m_oClient.Port = checked((int)Port.Value);
			return m_oClient;
		}

		public void DestroyClient()
		{
			m_oClient = null;
		}

		public GALRARIX.ScoreboardConnection.ScoreboardConnectionReceiverClient Client
		{
			get
			{
				return m_oClient;
			}
			set
			{
				m_oClient = value;
			}
		}

		private void m_oClient_Connected(GALRARIX.ScoreboardConnection.ScoreboardConnectionReceiverClient sender)
		{
			OnPropertyChanged("DisplayConnected");
		}

		private void m_oClient_Disconnected(GALRARIX.ScoreboardConnection.ScoreboardConnectionReceiverClient sender)
		{
			OnPropertyChanged("DisplayConnected");
		}
	}

	internal class ProfileDestinationList : GALRARIX.OptionsModular.BaseOptionList<ProfileDestination>
	{
		public ProfileDestinationList()
		{
		}

		public void Sort()
		{
			SortByComparison((_x, _y) => string.Compare(_x.Name.Value, _y.Name.Value));
		}
	}

	internal class ProfileDisplay : BaseOptionObject
	{
		public GALRARIX.OptionsModular.LongOption BoundsX;
		public GALRARIX.OptionsModular.LongOption BoundsY;
		public GALRARIX.OptionsModular.LongOption BoundsWidth;
		public GALRARIX.OptionsModular.LongOption BoundsHeight;

		public ProfileDisplay() : base()
		{
			BoundsX = new GALRARIX.OptionsModular.LongOption(0L);
			BoundsY = new GALRARIX.OptionsModular.LongOption(0L);
			BoundsWidth = new GALRARIX.OptionsModular.LongOption(0L);
			BoundsHeight = new GALRARIX.OptionsModular.LongOption(0L);
		}

		public System.Drawing.Rectangle Bounds
		{
			get
			{
				System.Drawing.Rectangle _Bounds = new System.Drawing.Rectangle((int)BoundsX.Value, (int)BoundsY.Value, (int)BoundsWidth.Value, (int)BoundsHeight.Value);
				return _Bounds;
			}
			set
			{
				BoundsX.Value = value.X;
				BoundsY.Value = value.Y;
				BoundsWidth.Value = value.Width;
				BoundsHeight.Value = value.Height;
			}
		}

		public static ProfileDisplay FromDisplay(GALRARIX.Scoreboard.Display TheDisplay)
		{
			var _display = new ProfileDisplay();
			_display.Bounds = TheDisplay.Bounds;
			return _display;
		}

		public GALRARIX.Scoreboard.Display ToDisplay()
		{
			GALRARIX.Scoreboard.Display _display = new GALRARIX.Scoreboard.Display(Bounds);
			return _display;
		}
	}

	internal class ProfileDisplayList : GALRARIX.OptionsModular.BaseOptionList<ProfileDisplay>
	{
		public ProfileDisplayList()
		{
		}

		public void FromDisplayList(GALRARIX.Scoreboard.DisplayList TheDisplayList)
		{
			this.Clear();
			foreach (GALRARIX.Scoreboard.Display _display in TheDisplayList)
				this.Add(ProfileDisplay.FromDisplay(_display));
		}

		public GALRARIX.Scoreboard.DisplayList ToDisplayList()
		{
			GALRARIX.Scoreboard.DisplayList _displayList = new GALRARIX.Scoreboard.DisplayList();
			foreach (ProfileDisplay _pDisplay in this)
				_displayList.Add(_pDisplay.ToDisplay());
			return _displayList;
		}
	}

	internal class ProfileList : GALRARIX.OptionsModular.BaseOptionList<Profile>
	{
		public ProfileList()
		{
		}

		public void Sort()
		{
			SortByComparison((_x, _y) => string.Compare(_x.Name.Value, _y.Name.Value));
		}
	}

	internal class ProfileOptions : BaseOptionObject
	{
		public ProfileList Profiles;
		public GALRARIX.OptionsModular.StringOption CurrentProfileID;

		public ProfileOptions() : base()
		{
			Profiles = new ProfileList();
			CurrentProfileID = new GALRARIX.OptionsModular.StringOption();
		}
	}

	internal class ProfileScreen : BaseOptionObject
	{
		public GALRARIX.OptionsModular.StringOption ScreenTypeID;
		public GALRARIX.OptionsModular.StringOption DestinationID;
		public GALRARIX.OptionsModular.EnumOption<GALRARIX.Scoreboard.FormState.FormStateModeEnum> FormStateMode;
		public GALRARIX.OptionsModular.LongOption FormBoundsX;
		public GALRARIX.OptionsModular.LongOption FormBoundsY;
		public GALRARIX.OptionsModular.LongOption FormBoundsWidth;
		public GALRARIX.OptionsModular.LongOption FormBoundsHeight;
		public GALRARIX.OptionsModular.BooleanOption IsMaximized;
		public GALRARIX.OptionsModular.BooleanOption IsFullScreen;
		public GALRARIX.OptionsModular.LongOption DisplayBoundsX;
		public GALRARIX.OptionsModular.LongOption DisplayBoundsY;
		public GALRARIX.OptionsModular.LongOption DisplayBoundsWidth;
		public GALRARIX.OptionsModular.LongOption DisplayBoundsHeight;
		public GALRARIX.OptionsModular.LongOption CurrentBoundsX;
		public GALRARIX.OptionsModular.LongOption CurrentBoundsY;
		public GALRARIX.OptionsModular.LongOption CurrentBoundsWidth;
		public GALRARIX.OptionsModular.LongOption CurrentBoundsHeight;

		public delegate void FormStateChangedEventHandler(ProfileScreen sender);
		public event FormStateChangedEventHandler FormStateChanged
		{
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
		public virtual ScreenDestination ScreenDestination
		{
			get
			{
				return _ScreenDestination;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (_ScreenDestination != null)
					_ScreenDestination.FormStateChanged -= ScreenDestination_FormStateChanged;
				_ScreenDestination = value;
				if (_ScreenDestination != null)
					_ScreenDestination.FormStateChanged += ScreenDestination_FormStateChanged;
			}
		}

		private ScreenDestination _ScreenDestination;
		private FormStateChangedEventHandler FormStateChangedEvent;

		public ProfileScreen() : base()
		{
			ScreenTypeID = new GALRARIX.OptionsModular.StringOption();
			DestinationID = new GALRARIX.OptionsModular.StringOption();
			FormStateMode = new GALRARIX.OptionsModular.EnumOption<GALRARIX.Scoreboard.FormState.FormStateModeEnum>(GALRARIX.Scoreboard.FormState.FormStateModeEnum.Interactive);
			FormBoundsX = new GALRARIX.OptionsModular.LongOption(0L);
			FormBoundsY = new GALRARIX.OptionsModular.LongOption(0L);
			FormBoundsWidth = new GALRARIX.OptionsModular.LongOption(100L);
			FormBoundsHeight = new GALRARIX.OptionsModular.LongOption(100L);
			IsMaximized = new GALRARIX.OptionsModular.BooleanOption(false);
			IsFullScreen = new GALRARIX.OptionsModular.BooleanOption(false);
			DisplayBoundsX = new GALRARIX.OptionsModular.LongOption(0L);
			DisplayBoundsY = new GALRARIX.OptionsModular.LongOption(0L);
			DisplayBoundsWidth = new GALRARIX.OptionsModular.LongOption(100L);
			DisplayBoundsHeight = new GALRARIX.OptionsModular.LongOption(100L);
			CurrentBoundsX = new GALRARIX.OptionsModular.LongOption(0L);
			CurrentBoundsY = new GALRARIX.OptionsModular.LongOption(0L);
			CurrentBoundsWidth = new GALRARIX.OptionsModular.LongOption(0L);
			CurrentBoundsHeight = new GALRARIX.OptionsModular.LongOption(0L);
		}

		public System.Drawing.Rectangle FormBounds
		{
			get
			{
				System.Drawing.Rectangle _Bounds = new System.Drawing.Rectangle((int)FormBoundsX.Value, (int)FormBoundsY.Value, (int)FormBoundsWidth.Value, (int)FormBoundsHeight.Value);
				return _Bounds;
			}
			set
			{
				FormBoundsX.Value = value.X;
				FormBoundsY.Value = value.Y;
				FormBoundsWidth.Value = value.Width;
				FormBoundsHeight.Value = value.Height;
			}
		}

		public System.Drawing.Rectangle DisplayBounds
		{
			get
			{
				System.Drawing.Rectangle _Bounds = new System.Drawing.Rectangle((int)DisplayBoundsX.Value, (int)DisplayBoundsY.Value, (int)DisplayBoundsWidth.Value, (int)DisplayBoundsHeight.Value);
				return _Bounds;
			}
			set
			{
				DisplayBoundsX.Value = value.X;
				DisplayBoundsY.Value = value.Y;
				DisplayBoundsWidth.Value = value.Width;
				DisplayBoundsHeight.Value = value.Height;
			}
		}

		public System.Drawing.Rectangle CurrentBounds
		{
			get
			{
				System.Drawing.Rectangle _Bounds = new System.Drawing.Rectangle((int)CurrentBoundsX.Value, (int)CurrentBoundsY.Value, (int)CurrentBoundsWidth.Value, (int)CurrentBoundsHeight.Value);
				return _Bounds;
			}
			set
			{
				CurrentBoundsX.Value = value.X;
				CurrentBoundsY.Value = value.Y;
				CurrentBoundsWidth.Value = value.Width;
				CurrentBoundsHeight.Value = value.Height;
			}
		}

		internal void UpdateStateFromScreenDestination()
		{
			if (this.ScreenDestination != null)
			{
				if (ScreenDestination.ScreenConfig == null)
					return;
				if (ScreenDestination.ScreenConfig.FormState == null)
					return;
				GALRARIX.Scoreboard.FormState _formState = ScreenDestination.ScreenConfig.FormState;
				if (_formState.FormStateMode != null)
					FormStateMode.Value = (GALRARIX.Scoreboard.FormState.FormStateModeEnum)(_formState.FormStateMode);
				if (_formState.Bounds != null)
					this.FormBounds = (System.Drawing.Rectangle)(_formState.Bounds);
				if (_formState.IsMaximized != null)
					IsMaximized.Value = (bool)(_formState.IsMaximized);
				if (_formState.IsFullScreen != null)
					IsFullScreen.Value = (bool)(_formState.IsFullScreen);
				if (_formState.Display != null)
					this.DisplayBounds = _formState.Display.Bounds;
				if (_formState.CurrentBounds != null)
					this.CurrentBounds = (System.Drawing.Rectangle)(_formState.CurrentBounds);
			}
		}

		internal void UpdateScreenDestinationFromState()
		{
			GALRARIX.Scoreboard.FormState _formState = new GALRARIX.Scoreboard.FormState();
			if (this.ScreenDestination != null)
			{
				if (ScreenDestination.ScreenConfig == null)
					return;
				_formState.FormStateMode = FormStateMode.Value;
				_formState.Bounds = FormBounds;
				_formState.IsMaximized = IsMaximized.Value;
				_formState.IsFullScreen = IsFullScreen.Value;
				_formState.Display = new GALRARIX.Scoreboard.Display(DisplayBounds);
				_formState.CurrentBounds = CurrentBounds;
				ScreenDestination.ScreenConfig.FormState = _formState;
			}
		}

		private void ScreenDestination_FormStateChanged(ScreenDestination sender)
		{
			UpdateStateFromScreenDestination();
			FormStateChangedEventHandler localFormStateChangedEvent = FormStateChangedEvent;
			if (localFormStateChangedEvent != null)
				localFormStateChangedEvent(this);
		}

		public bool PositionUsingCoordinatesSelected
		{
			get
			{
				switch (FormStateMode.Value)
				{
					case GALRARIX.Scoreboard.FormState.FormStateModeEnum.Interactive:
						{
							if (!(IsFullScreen.Value))
								return true;
							break;
						}
					case GALRARIX.Scoreboard.FormState.FormStateModeEnum.Specified:
						{
							return true;
						}
				}
				return false;
			}
		}
	}

	internal class ProfileScreenList : GALRARIX.OptionsModular.BaseOptionList<ProfileScreen>
	{
		public ProfileScreenList()
		{
		}
	}
}
