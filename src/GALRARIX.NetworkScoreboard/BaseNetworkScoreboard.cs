/*
 * Runs a scoreboard whose screens come from a stored profile, either as the operator PC or as a
 * receiver started by a program on another PC. As operator it loads the profiles from the registry
 * and opens a form for each local profile screen. For remote destinations it connects through a
 * ScoreboardConnectionClient and sends screen configs, options, file modification times and item
 * state as encoded NetworkScoreboardMessageLists. As receiver it sends its display list through a
 * callback, opens forms on ScreenConfig messages and fetches outdated option files piece by piece.
 * On both sides item changes leave ScoreboardNetworkConnection through MessagesToSend and enter
 * through ReceiveMessages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using GALRARIX.Scoreboard;
using GALRARIX.OptionsModular;
using GALRARIX.NetworkScoreboardCommon;
using GALRARIX.NetworkScoreboardComponents;
using GALRARIX.ScoreboardConnection;

namespace GALRARIX.NetworkScoreboard
{
	/// <summary>
	/// A scoreboard whose screens are opened from a profile. This is the part a single PC needs:
	/// the profile store, the screen type groups, the local destination and its screens.
	/// </summary>
	public abstract class BaseNetworkScoreboard : BaseScoreboard, INetworkScoreboard
	{
		/// <summary>
		/// Standalone is the operator role, set by StartupStandalone; Receiver is set by
		/// StartupReceiver and sends every outgoing list through the callback.
		/// </summary>
		public enum LaunchModeEnum
		{
			Standalone,
			Receiver
		}

		/// <summary>
		/// Operator mode by default, until StartupReceiver switches it.
		/// </summary>
		private LaunchModeEnum m_lLaunchMode = LaunchModeEnum.Standalone;
		private ScoreboardItemContainer m_oScoreboardItemContainer = new ScoreboardItemContainer();
		/// <summary>
		/// The backing field of the property below; set it only through the property, which moves
		/// the MessagesToSend handler.
		/// </summary>
		private ScoreboardNetworkConnection _m_oScoreboardNetworkConnection;
		private ProfileScreenTypeGroupList m_oProfileScreenTypeGroups;
		private ProfileOptions m_oProfileOptions = new ProfileOptions();
		/// <summary>
		/// Null until LoadProfiles, so SaveProfile does nothing before that.
		/// </summary>
		private OptionStorageRegistry.ParentKeyKeyPathOptions m_oProfileStorage;
		/// <summary>
		/// Created on the first read of Destinations, and always first in m_oDestinations after a
		/// sync.
		/// </summary>
		private DestinationLocal m_oDestinationLocal;
		private List<DestinationBase> m_oDestinations = new List<DestinationBase>();
		/// <summary>
		/// The forms open on this PC, keyed by profile screen; a screen on a remote destination
		/// never has an entry here.
		/// </summary>
		private Dictionary<ProfileScreen, BaseScoreboardForm> m_oForms = new Dictionary<ProfileScreen, BaseScoreboardForm>();
		private ScoreboardConnectionClient<NetworkMessage> m_oConnectionClient;
		/// <summary>
		/// The destination list whose ListChanged is watched, so SyncDestinations can move the
		/// handler when the current profile changes.
		/// </summary>
		private ProfileDestinationList m_oDestinationsFollowed;
		/// <summary>
		/// Remote screens by their config Guid, so a Launched reply can find its screen.
		/// </summary>
		private Dictionary<string, ScreenDestination> m_oRemoteScreenDestinations = new Dictionary<string, ScreenDestination>();
		/// <summary>
		/// The receivers that were sent StartScoreboard and have not disconnected since; only these
		/// get screen configs and lists.
		/// </summary>
		private List<ScoreboardConnectionReceiverClient> m_oStartedReceivers = new List<ScoreboardConnectionReceiverClient>();
		private INetworkScoreboard.SendNetworkScoreboardMessageListDelegate m_oSendNetworkScoreboardMessageListCallback;
		/// <summary>
		/// The forms opened on a receiver, keyed by the Guid of the operator's screen config.
		/// </summary>
		private Dictionary<string, BaseScoreboardForm> m_oReceiverForms = new Dictionary<string, BaseScoreboardForm>();

		/// <summary>
		/// Files up to 262144 bytes go in one message, larger ones in pieces of this size: a
		/// 600000-byte file goes as 262144, 262144 and 75712 bytes.
		/// </summary>
		private const int FILE_CONTENT_PIECE_SIZE = 256 * 1024;

		public delegate void ProfileScreensChangedEventHandler(BaseNetworkScoreboard sender);
		public delegate void PositionScreensUsingCoordinatesDisabledEventHandler(BaseNetworkScoreboard sender);
		internal delegate void ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler(BaseNetworkScoreboard sender, ProfileScreenTypeGroup TheProfileScreenTypeGroup, ProfileScreenType ProfileScreenTypeToEnableIfNoScreens);
		internal delegate void DestinationDisplaysUpdatedEventHandler(BaseNetworkScoreboard sender, DestinationBase TheDestination);

		/// <summary>
		/// The add and remove accessors of these events lock on the instance, so subscribing from
		/// several threads at once cannot lose a handler.
		/// </summary>
		public event ProfileScreensChangedEventHandler ProfileScreensChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ProfileScreensChangedEvent = (ProfileScreensChangedEventHandler)Delegate.Combine(ProfileScreensChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ProfileScreensChangedEvent = (ProfileScreensChangedEventHandler)Delegate.Remove(ProfileScreensChangedEvent, value);
			}
		}
		private ProfileScreensChangedEventHandler ProfileScreensChangedEvent;

		public event PositionScreensUsingCoordinatesDisabledEventHandler PositionScreensUsingCoordinatesDisabled
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				PositionScreensUsingCoordinatesDisabledEvent = (PositionScreensUsingCoordinatesDisabledEventHandler)Delegate.Combine(PositionScreensUsingCoordinatesDisabledEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				PositionScreensUsingCoordinatesDisabledEvent = (PositionScreensUsingCoordinatesDisabledEventHandler)Delegate.Remove(PositionScreensUsingCoordinatesDisabledEvent, value);
			}
		}
		private PositionScreensUsingCoordinatesDisabledEventHandler PositionScreensUsingCoordinatesDisabledEvent;

		internal event ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler ProfileScreenTypeGroupDisabledForOptionsRestore
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ProfileScreenTypeGroupDisabledForOptionsRestoreEvent = (ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler)Delegate.Combine(ProfileScreenTypeGroupDisabledForOptionsRestoreEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ProfileScreenTypeGroupDisabledForOptionsRestoreEvent = (ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler)Delegate.Remove(ProfileScreenTypeGroupDisabledForOptionsRestoreEvent, value);
			}
		}
		private ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler ProfileScreenTypeGroupDisabledForOptionsRestoreEvent;

		internal event DestinationDisplaysUpdatedEventHandler DestinationDisplaysUpdated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				DestinationDisplaysUpdatedEvent = (DestinationDisplaysUpdatedEventHandler)Delegate.Combine(DestinationDisplaysUpdatedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				DestinationDisplaysUpdatedEvent = (DestinationDisplaysUpdatedEventHandler)Delegate.Remove(DestinationDisplaysUpdatedEvent, value);
			}
		}
		private DestinationDisplaysUpdatedEventHandler DestinationDisplaysUpdatedEvent;

		public event INetworkScoreboard.ClosedEventHandler Closed
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ClosedEvent = (INetworkScoreboard.ClosedEventHandler)Delegate.Combine(ClosedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ClosedEvent = (INetworkScoreboard.ClosedEventHandler)Delegate.Remove(ClosedEvent, value);
			}
		}
		private INetworkScoreboard.ClosedEventHandler ClosedEvent;

		public BaseNetworkScoreboard()
		{
			// Assigned through the property, so the MessagesToSend handler is attached from the
			// start.
			m_oScoreboardNetworkConnection = new ScoreboardNetworkConnection(m_oScoreboardItemContainer);
		}

		private ScoreboardNetworkConnection m_oScoreboardNetworkConnection
		{
			get { return _m_oScoreboardNetworkConnection; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// The same handler leaves the old connection and joins the new one, so only the
				// current connection raises into this scoreboard.
				ScoreboardNetworkConnection.MessagesToSendEventHandler h = m_oScoreboardNetworkConnection_MessagesToSend;
				if (_m_oScoreboardNetworkConnection != null)
				{
					_m_oScoreboardNetworkConnection.MessagesToSend -= h;
				}

				_m_oScoreboardNetworkConnection = value;
				if (_m_oScoreboardNetworkConnection != null)
				{
					_m_oScoreboardNetworkConnection.MessagesToSend += h;
				}
			}
		}

		// *** Overridden by the scoreboard ***

		protected abstract ProfileScreenTypeGroupList GetProfileScreenTypeGroups();

		/// <summary>
		/// By default there are no ids, so a created default profile has no screens.
		/// </summary>
		protected virtual string[] GetProfileScreenTypeGroupIdsForDefaultProfile()
		{
			return new string[0];
		}

		protected abstract RegistryKey ProfileRegistryParentKey { get; }

		protected abstract string ProfileRegistryKeyPath { get; }

		protected abstract IBaseOptionStructure ScoreboardOptions { get; }

		protected virtual void ScoreboardOptionsReceived()
		{
		}

		/// <summary>
		/// Names the folder under local application data where a receiver keeps its copies of
		/// files.
		/// </summary>
		protected virtual string ProgramNameRegistry
		{
			get { return ProgramName; }
		}

		// *** Start and close ***

		public LaunchModeEnum LaunchMode
		{
			get { return m_lLaunchMode; }
		}

		protected ScoreboardItemContainer ScoreboardItemContainer
		{
			get { return m_oScoreboardItemContainer; }
		}

		protected ScoreboardNetworkConnection ScoreboardNetworkConnection
		{
			get { return m_oScoreboardNetworkConnection; }
		}

		public override void StartupStandalone()
		{
			// The standalone start only loads the profiles; the screens open later, in Launch.
			m_lLaunchMode = LaunchModeEnum.Standalone;
			LoadProfiles();
		}

		public override bool Launch()
		{
			return PostIntroLaunch();
		}

		/// <summary>
		/// Opens the screens of the current profile. Returns true if any opened.
		/// </summary>
		protected virtual bool PostIntroLaunch()
		{
			// The loop runs over a copy, so a change to the profile's screens while forms open
			// cannot break the enumeration.
			foreach (ProfileScreen TheProfileScreen in new List<ProfileScreen>(CurrentProfile.Screens))
			{
				ProfileScreenAddForProfileScreen(TheProfileScreen);
			}

			// Only local forms count, so a profile whose screens are all remote returns false.
			return m_oForms.Count > 0;
		}

		protected override void CloseScoreboard()
		{
			// The profile is saved before the base closes the scoreboard, and Closed is raised
			// last.
			SaveProfile();
			base.CloseScoreboard();
			INetworkScoreboard.ClosedEventHandler handler = ClosedEvent;
			if (handler != null)
			{
				handler(this);
			}
		}

		protected override void ForceClose()
		{
			// Both form sets are closed from copies, so changes to the dictionaries during closing
			// keep the loops valid, and each set is cleared afterwards.
			foreach (BaseScoreboardForm TheForm in new List<BaseScoreboardForm>(m_oForms.Values))
			{
				TheForm.CloseForm();
			}

			m_oForms.Clear();

			foreach (BaseScoreboardForm TheForm in new List<BaseScoreboardForm>(m_oReceiverForms.Values))
			{
				TheForm.CloseForm();
			}

			m_oReceiverForms.Clear();
		}

		// *** Profiles ***

		private void LoadProfiles()
		{
			// Reads the profile options from the registry key named by the subclass into
			// m_oProfileOptions.
			m_oProfileStorage = OptionStorageRegistry.Create(ProfileRegistryParentKey, ProfileRegistryKeyPath, m_oProfileOptions);
			m_oProfileStorage.Load();

			// When no profile matches CurrentProfileID, on a first run or with a dangling ID, a
			// Default profile is created with one local screen per default id, made current and
			// saved at once.
			if (CurrentProfile == null)
			{
				Profile TheProfile = new Profile();
				TheProfile.Name.Value = "Default";

				foreach (string TheID in GetProfileScreenTypeGroupIdsForDefaultProfile())
				{
					ProfileScreen TheProfileScreen = new ProfileScreen();
					TheProfileScreen.ScreenTypeID.Value = TheID;
					TheProfileScreen.DestinationID.Value = ProfileDestination.GetLocalDestinationID();
					TheProfile.Screens.Add(TheProfileScreen);
				}

				m_oProfileOptions.Profiles.Add(TheProfile);
				m_oProfileOptions.CurrentProfileID.Value = TheProfile.ID.Value;
				SaveProfile();
			}
		}

		public void SaveProfile()
		{
			if (m_oProfileStorage != null)
			{
				m_oProfileStorage.Save();
			}
		}

		internal ProfileOptions ProfileOptions
		{
			get { return m_oProfileOptions; }
		}

		internal Profile CurrentProfile
		{
			get
			{
				// A linear search by ID; the result is null when no profile matches.
				foreach (Profile TheProfile in m_oProfileOptions.Profiles)
				{
					if (TheProfile.ID.Value == m_oProfileOptions.CurrentProfileID.Value)
					{
						return TheProfile;
					}
				}
				return null;
			}
			set
			{
				Profile OldProfile = CurrentProfile;
				// Setting the same profile again closes nothing and raises no event.
				if (OldProfile == value)
				{
					return;
				}
				if (OldProfile != null)
				{
					// The old profile's screens close before the ID changes, and the new profile's
					// screens open after it.
					foreach (ProfileScreen TheProfileScreen in OldProfile.Screens)
					{
						ProfileScreenRemoveForProfileScreen(TheProfileScreen);
					}
				}
				// Null is stored as an empty ID, which no profile matches.
				m_oProfileOptions.CurrentProfileID.Value = (value == null) ? "" : value.ID.Value;
				if (value != null)
				{
					foreach (ProfileScreen TheProfileScreen in value.Screens)
					{
						ProfileScreenAddForProfileScreen(TheProfileScreen);
					}
				}
				ProfileScreensChangedEventHandler handler = ProfileScreensChangedEvent;
				if (handler != null)
				{
					handler(this);
				}
			}
		}

		public void ReplaceCurrentProfile(ReplaceProfileScreenList NewProfileScreens)
		{
			// Every replacement screen is local. Enabled ones are collected to be opened, and
			// disabled ones are parked directly in SavedScreens without opening.
			ProfileScreenList NewScreens = new ProfileScreenList();

			foreach (ReplaceProfileScreen TheReplaceScreen in NewProfileScreens)
			{
				ProfileScreen TheProfileScreen = new ProfileScreen();
				TheProfileScreen.ScreenTypeID.Value = TheReplaceScreen.ScreenTypeId;
				TheProfileScreen.DestinationID.Value = ProfileDestination.GetLocalDestinationID();
				TheProfileScreen.FormStateMode.Value = TheReplaceScreen.FormStateMode;
				TheProfileScreen.IsMaximized.Value = TheReplaceScreen.IsMaximized;
				TheProfileScreen.IsFullScreen.Value = TheReplaceScreen.IsFullScreen;
				TheProfileScreen.CurrentBounds = TheReplaceScreen.CurrentBounds;
				// The saved form bounds take the current bounds as well.
				TheProfileScreen.FormBounds = TheReplaceScreen.CurrentBounds;
				(TheReplaceScreen.Enabled ? NewScreens : CurrentProfile.SavedScreens).Add(TheProfileScreen);
			}

			// The old screens are removed from a copy, because each removal changes Screens and
			// also moves the screen into SavedScreens.
			foreach (ProfileScreen TheProfileScreen in new List<ProfileScreen>(CurrentProfile.Screens))
			{
				RemoveProfileScreenFromCurrentProfile(TheProfileScreen);
			}

			foreach (ProfileScreen TheProfileScreen in NewScreens)
			{
				AddProfileScreenToCurrentProfile(TheProfileScreen);
			}

			SaveProfile();
		}

		internal ProfileScreenTypeGroupList ProfileScreenTypeGroups
		{
			get
			{
				// Asked of the subclass once and then kept.
				if (m_oProfileScreenTypeGroups == null)
				{
					m_oProfileScreenTypeGroups = GetProfileScreenTypeGroups();
				}
				return m_oProfileScreenTypeGroups;
			}
		}

		internal ProfileScreenType GetProfileScreenTypeByID(string TheID)
		{
			// Searches every group's types in order; the first matching ID wins, and null means
			// unknown.
			foreach (ProfileScreenTypeGroup TheGroup in ProfileScreenTypeGroups.ProfileScreenTypeGroups)
			{
				foreach (ProfileScreenType TheType in TheGroup.ProfileScreenTypes)
				{
					if (TheType.ID == TheID)
					{
						return TheType;
					}
				}
			}
			return null;
		}

		internal ProfileScreen GetProfileScreenByScreenTypeGroupFromCurrentProfile(ProfileScreenTypeGroup TheProfileScreenTypeGroup)
		{
			// Returns the first screen of the current profile whose type belongs to the group;
			// screens of unknown types never match.
			foreach (ProfileScreen TheProfileScreen in CurrentProfile.Screens)
			{
				ProfileScreenType TheType = GetProfileScreenTypeByID(TheProfileScreen.ScreenTypeID.Value);
				if (TheType != null && TheType.ProfileScreenTypeGroup == TheProfileScreenTypeGroup)
				{
					return TheProfileScreen;
				}
			}
			return null;
		}

		public bool IsProfileScreenTypeGroupEnabled(ProfileScreenTypeGroup TheProfileScreenTypeGroup)
		{
			// A group counts as enabled while any screen of the current profile uses one of its
			// types.
			return GetProfileScreenByScreenTypeGroupFromCurrentProfile(TheProfileScreenTypeGroup) != null;
		}

		internal ProfileScreen GetSavedOrDefaultProfileScreenForScreenType(ProfileScreenType TheProfileScreenType)
		{
			// A screen of this type parked in SavedScreens is preferred, keeping its earlier
			// settings; otherwise a new local screen is returned without being added to any list.
			foreach (ProfileScreen TheProfileScreen in CurrentProfile.SavedScreens)
			{
				if (TheProfileScreen.ScreenTypeID.Value == TheProfileScreenType.ID)
				{
					return TheProfileScreen;
				}
			}

			ProfileScreen NewProfileScreen = new ProfileScreen();
			NewProfileScreen.ScreenTypeID.Value = TheProfileScreenType.ID;
			NewProfileScreen.DestinationID.Value = ProfileDestination.GetLocalDestinationID();
			return NewProfileScreen;
		}

		internal void AddProfileScreenToCurrentProfile(ProfileScreen TheProfileScreen)
		{
			// Taking the screen out of SavedScreens first keeps it in at most one of the two
			// lists.
			CurrentProfile.SavedScreens.Remove(TheProfileScreen);
			CurrentProfile.Screens.Add(TheProfileScreen);
			ProfileScreenAddForProfileScreen(TheProfileScreen);
			ProfileScreensChangedEventHandler handler = ProfileScreensChangedEvent;
			if (handler != null)
			{
				handler(this);
			}
		}

		internal void RemoveProfileScreenFromCurrentProfile(ProfileScreen TheProfileScreen)
		{
			// The screen's form closes, or its receiver is told to close it, before the screen
			// moves to SavedScreens.
			ProfileScreenRemoveForProfileScreen(TheProfileScreen);
			CurrentProfile.Screens.Remove(TheProfileScreen);
			CurrentProfile.SavedScreens.Add(TheProfileScreen);
			ProfileScreensChangedEventHandler handler = ProfileScreensChangedEvent;
			if (handler != null)
			{
				handler(this);
			}
		}

		internal void DisableProfileScreenTypeGroup(ProfileScreenTypeGroup TheProfileScreenTypeGroup, string TheReason, bool ForOptionsRestore)
		{
			ProfileScreen TheProfileScreen;

			// Each lookup finds only the first matching screen, so the loop repeats until none is
			// left.
			while ((TheProfileScreen = GetProfileScreenByScreenTypeGroupFromCurrentProfile(TheProfileScreenTypeGroup)) != null)
			{
				RemoveProfileScreenFromCurrentProfile(TheProfileScreen);
			}

			if (ForOptionsRestore)
			{
				ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler handler = ProfileScreenTypeGroupDisabledForOptionsRestoreEvent;
				if (handler != null)
				{
					// The group's first type is passed as the one for the handler to enable when
					// no screens remain.
					handler(this, TheProfileScreenTypeGroup, TheProfileScreenTypeGroup.ProfileScreenTypes[0]);
				}
			}
		}

		internal void DisablePositionUsingCoordinatesForScreen(ProfileScreen TheProfileScreen)
		{
			// Switches the screen to interactive full screen, pushes that into its
			// ScreenDestination and, if it has one, into its form or remote receiver.
			TheProfileScreen.FormStateMode.Value = FormState.FormStateModeEnum.Interactive;
			TheProfileScreen.IsFullScreen.Value = true;
			TheProfileScreen.UpdateScreenDestinationFromState();
			if (TheProfileScreen.ScreenDestination != null)
			{
				ProfileScreenEdit(TheProfileScreen.ScreenDestination);
			}
			PositionScreensUsingCoordinatesDisabledEventHandler handler = PositionScreensUsingCoordinatesDisabledEvent;
			if (handler != null)
			{
				handler(this);
			}
		}

		// *** Destinations ***

		internal List<DestinationBase> Destinations
		{
			get
			{
				// The local destination is created and hooked on the first read.
				if (m_oDestinationLocal == null)
				{
					m_oDestinationLocal = new DestinationLocal();
					m_oDestinationLocal.DisplaysUpdated += Destination_DisplaysUpdated;
					m_oDestinations.Add(m_oDestinationLocal);
				}
				// Every read resyncs, so the list follows the current profile's destinations.
				SyncDestinations();
				return m_oDestinations;
			}
		}

		private void Destination_DisplaysUpdated(DestinationBase sender)
		{
			DestinationDisplaysUpdatedEventHandler handler = DestinationDisplaysUpdatedEvent;
			if (handler != null)
			{
				handler(this, sender);
			}
		}

		internal DestinationBase GetDestinationByID(string TheID)
		{
			foreach (DestinationBase TheDestination in Destinations)
			{
				// Each destination's ID is derived again for every comparison; null means no
				// destination has the ID.
				if (ProfileDestination.GetDestinationID(TheDestination) == TheID)
				{
					return TheDestination;
				}
			}
			return null;
		}

		// *** Screens ***

		/// <summary>
		/// Opens the form of a profile screen on this computer.
		/// </summary>
		internal void ProfileScreenAddForProfileScreen(ProfileScreen TheProfileScreen)
		{
			ProfileScreenType TheType = GetProfileScreenTypeByID(TheProfileScreen.ScreenTypeID.Value);
			// Screens of unknown types and screens already open are skipped, so a second call
			// opens no second form.
			if (TheType == null || m_oForms.ContainsKey(TheProfileScreen))
			{
				return;
			}
			// Screens on other PCs get no local form; their config goes to the receiver instead.
			if (!ProfileDestination.DestinationIDIsLocal(TheProfileScreen.DestinationID.Value))
			{
				ProfileScreenAddForRemote(TheProfileScreen, TheType);
				return;
			}

			ScreenConfig TheScreenConfig = new ScreenConfig();
			// Each opening gets a new Guid, which identifies this screen's config in messages.
			TheScreenConfig.Guid = Guid.NewGuid().ToString();
			TheScreenConfig.ProfileScreenType = TheType;
			TheScreenConfig.ProfileScreenTypeID = TheType.ID;
			ScreenDestination TheScreenDestination = new ScreenDestination(GetDestinationByID(TheProfileScreen.DestinationID.Value), TheScreenConfig);
			TheProfileScreen.ScreenDestination = TheScreenDestination;
			TheProfileScreen.UpdateScreenDestinationFromState();

			// The form class comes from the screen type and is built with this scoreboard as its
			// constructor argument.
			BaseScoreboardForm TheForm = (BaseScoreboardForm)Activator.CreateInstance(TheType.Type, this);
			m_oForms[TheProfileScreen] = TheForm;

			// A saved state is applied only when there is one, meaning a positive saved width or a
			// mode other than interactive; otherwise the form keeps its own placement.
			if (TheProfileScreen.CurrentBoundsWidth.Value > 0 || TheProfileScreen.FormStateMode.Value != FormState.FormStateModeEnum.Interactive)
			{
				TheForm.LoadState(TheScreenConfig.FormState);
			}

			TheForm.StateChanged += Form_StateChanged;
			TheForm.Show();
			TheScreenDestination.Launched = true;
			// After Show, the form's actual state is saved back into the config and announced, so
			// listeners see where the form really opened.
			TheScreenConfig.FormState = TheForm.SaveState();
			TheScreenConfig.FormState.RaiseFormStateChanged();
		}

		/// <summary>
		/// A form the user moved or resized: its screen's config keeps the new state.
		/// </summary>
		private void Form_StateChanged(BaseScoreboardForm sender)
		{
			foreach (KeyValuePair<ProfileScreen, BaseScoreboardForm> TheItem in m_oForms)
			{
				if (TheItem.Value == sender)
				{
					// The screen is found by its form, and its config's state is replaced and
					// announced on every move or resize.
					ScreenConfig TheScreenConfig = TheItem.Key.ScreenDestination.ScreenConfig;
					TheScreenConfig.FormState = sender.SaveState();
					TheScreenConfig.FormState.RaiseFormStateChanged();
				}
			}
		}

		internal void ProfileScreenRemoveForProfileScreen(ProfileScreen TheProfileScreen)
		{
			BaseScoreboardForm TheForm;

			if (m_oForms.TryGetValue(TheProfileScreen, out TheForm))
			{
				// The entry is removed before the form closes, so a StateChanged raised while
				// closing no longer finds the screen.
				m_oForms.Remove(TheProfileScreen);
				// a modal dialog (the profile manager from the options) disables the other forms, and Mono does not close a disabled form
				TheForm.Enabled = true;
				TheForm.CloseForm();
			}
			else if (TheProfileScreen.ScreenDestination != null)
			{
				// With no local form, a screen with a destination is remote: its Guid is dropped
				// and its receiver is told to remove it.
				m_oRemoteScreenDestinations.Remove(TheProfileScreen.ScreenDestination.ScreenConfig.Guid);
				SendScreenConfig(TheProfileScreen.ScreenDestination, MessageScreenConfig.MessageScreenConfigTypeEnum.RemoveScreen);
			}
			// The destination link is cleared in either case, leaving the screen ready to be
			// opened again.
			TheProfileScreen.ScreenDestination = null;
		}

		internal void ProfileScreenEdit(ScreenDestination TheScreenDestination)
		{
			// A local form showing this destination reloads the config's state; a remote
			// destination is sent EditScreen instead.
			foreach (KeyValuePair<ProfileScreen, BaseScoreboardForm> TheItem in m_oForms)
			{
				if (TheItem.Key.ScreenDestination == TheScreenDestination)
				{
					TheItem.Value.LoadState(TheScreenDestination.ScreenConfig.FormState);
				}
			}
			if (TheScreenDestination.Destination is DestinationRemote)
			{
				SendScreenConfig(TheScreenDestination, MessageScreenConfig.MessageScreenConfigTypeEnum.EditScreen);
			}
		}

		internal void ProfileScreenLaunch(ScreenDestination TheScreenDestination)
		{
			ProfileScreenEdit(TheScreenDestination);
			// The screen is marked launched only after its config has been applied.
			TheScreenDestination.Launched = true;
		}

		internal void UpdateProfileScreenForDisplays(ScreenDestination TheScreenDestination, bool TheDisplaysChanged)
		{
			TheScreenDestination.RaiseUpdatedForDisplays();
		}

		internal void InitializeProfileScreenForFormFirstShow(ProfileScreen TheProfileScreen)
		{
			TheProfileScreen.CurrentBounds = Rectangle.Empty;
		}

		internal FormState GetFormStatePushedIntoDisplayBounds(ScreenDestination TheScreenDestination)
		{
			// The work is done on a clone, so the stored config keeps its bounds.
			FormState TheState = TheScreenDestination.ScreenConfig.FormState.Clone();
			Rectangle TheDisplayBounds = TheScreenDestination.Destination.ScreenBounds;
			// The size shrinks to the display and the position is then clamped inside it: a
			// display at (0, 0, 1920, 1080) and bounds (1800, 50, 400, 300) give (1520, 50, 400,
			// 300).
			if (TheState.Bounds != null && !TheDisplayBounds.IsEmpty)
			{
				Rectangle TheBounds = TheState.Bounds.Value;
				TheBounds.Width = Math.Min(TheBounds.Width, TheDisplayBounds.Width);
				TheBounds.Height = Math.Min(TheBounds.Height, TheDisplayBounds.Height);
				TheBounds.X = Math.Max(TheDisplayBounds.Left, Math.Min(TheBounds.X, TheDisplayBounds.Right - TheBounds.Width));
				TheBounds.Y = Math.Max(TheDisplayBounds.Top, Math.Min(TheBounds.Y, TheDisplayBounds.Bottom - TheBounds.Height));
				TheState.Bounds = TheBounds;
			}
			return TheState;
		}

		// *** Destinations on other computers ***

		/// <summary>
		/// Keeps one DestinationRemote, with its connection, per destination of the current profile.
		/// </summary>
		private void SyncDestinations()
		{
			// With no current profile an empty list is followed, which leaves only the local
			// destination.
			ProfileDestinationList TheProfileDestinations = (CurrentProfile == null) ? new ProfileDestinationList() : CurrentProfile.Destinations;
			List<DestinationBase> NewDestinations = new List<DestinationBase>();

			// The ListChanged handler moves to the followed list, so any edit of it resyncs.
			if (m_oDestinationsFollowed != TheProfileDestinations)
			{
				if (m_oDestinationsFollowed != null)
				{
					m_oDestinationsFollowed.ListChanged -= ProfileDestinations_ListChanged;
				}
				m_oDestinationsFollowed = TheProfileDestinations;
				m_oDestinationsFollowed.ListChanged += ProfileDestinations_ListChanged;
			}

			// The local destination is always first in the rebuilt list.
			NewDestinations.Add(m_oDestinationLocal);
			foreach (ProfileDestination TheProfileDestination in TheProfileDestinations)
			{
				// Remote destinations are matched to profile destinations by reference, so an
				// existing one keeps its client and connection.
				DestinationBase TheDestination = m_oDestinations.Find((DestinationBase d) => d is DestinationRemote && ((DestinationRemote)d).ProfileDestination == TheProfileDestination);
				if (TheDestination == null)
				{
					TheDestination = new DestinationRemote(TheProfileDestination);
					TheDestination.DisplaysUpdated += Destination_DisplaysUpdated;
					// A new destination's client is created by its profile destination and added
					// to the connection client, which connects to it.
					ConnectionClient.AddClient(TheProfileDestination.InitializeClient());
				}
				NewDestinations.Add(TheDestination);
			}

			List<DestinationBase> OldDestinations = new List<DestinationBase>(m_oDestinations);
			m_oDestinations.Clear();
			m_oDestinations.AddRange(NewDestinations);

			// a client disconnecting changes its destination in the list, which comes back here
			foreach (DestinationBase TheDestination in OldDestinations)
			{
				// Only remote destinations can drop out, since the local one is always added
				// again, so the casts hold; a dropped destination's client is removed and
				// destroyed.
				if (!NewDestinations.Contains(TheDestination))
				{
					ConnectionClient.RemoveClient(((DestinationRemote)TheDestination).Receiver);
					((DestinationRemote)TheDestination).ProfileDestination.DestroyClient();
				}
			}
		}

		private void ProfileDestinations_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			SyncDestinations();
		}

		private ScoreboardConnectionClient<NetworkMessage> ConnectionClient
		{
			get
			{
				if (m_oConnectionClient == null)
				{
					// Created on first use; the subclass's assembly is added to the search
					// assemblies used when message lists are encoded and decoded.
					m_oConnectionClient = new ScoreboardConnectionClient<NetworkMessage>();
					m_oConnectionClient.AddSearchAssembly(GetType().Assembly);
					m_oConnectionClient.ClientConnected += ConnectionClient_ClientConnected;
					m_oConnectionClient.ClientDisconnected += ConnectionClient_ClientDisconnected;
					m_oConnectionClient.MessageReceived += ConnectionClient_MessageReceived;
				}
				return m_oConnectionClient;
			}
		}

		private DestinationRemote GetDestinationForReceiver(ScoreboardConnectionReceiverBase TheReceiver)
		{
			// Finds a remote destination by its receiver reference; null when none matches.
			return (DestinationRemote)m_oDestinations.Find((DestinationBase d) => d is DestinationRemote && ((DestinationRemote)d).Receiver == TheReceiver);
		}

		/// <summary>
		/// Connects again to an edited destination's address and port.
		/// </summary>
		internal void ProfileDestinationEdited(ProfileDestination TheProfileDestination)
		{
			ScoreboardConnectionReceiverClient TheClient = TheProfileDestination.Client;
			if (TheClient == null)
			{
				return;
			}
			// The same client object is reused: it is taken out, given the new address and port,
			// and added back.
			ConnectionClient.RemoveClient(TheClient);
			TheClient.Address = TheProfileDestination.Address.Value;
			TheClient.Port = (int)TheProfileDestination.Port.Value;
			ConnectionClient.AddClient(TheClient);
		}

		/// <summary>
		/// A receiver answered: start the scoreboard there and send it the screens it shows.
		/// </summary>
		private void ConnectionClient_ClientConnected(ScoreboardConnectionClient<NetworkMessage> sender, ScoreboardConnectionReceiverClient TheClient)
		{
			DestinationRemote TheDestination = GetDestinationForReceiver(TheClient);
			MessageStartScoreboard TheStart = new MessageStartScoreboard();

			// StartScoreboard names this scoreboard's assembly and type so the receiver program
			// can create the same class; no referenced assembly files are listed.
			TheStart.AssemblyFile = GetType().Assembly.Location;
			TheStart.AssemblyName = GetType().Assembly.GetName().Name;
			TheStart.AssemblyFullName = GetType().Assembly.FullName;
			TheStart.TypeFullName = GetType().FullName;
			TheStart.ReferencedAssemblyFiles = new Dictionary<string, string>();
			sender.SendMessage(new NetworkMessage { MessageType = NetworkMessage.MessageTypeEnum.Initialize, Data = new MessageInitialize { ProgramName = ProgramName } }, TheClient);
			sender.SendMessage(new NetworkMessage { MessageType = NetworkMessage.MessageTypeEnum.StartScoreboard, Data = TheStart }, TheClient);
			// Only from here is the receiver counted as started, which SendScreenConfig requires,
			// so the screens are sent after this line.
			m_oStartedReceivers.Add(TheClient);

			foreach (ProfileScreen TheProfileScreen in CurrentProfile.Screens)
			{
				// When no destination matches the client, no screens are sent.
				if (TheDestination != null && TheProfileScreen.ScreenDestination != null && TheProfileScreen.ScreenDestination.Destination == TheDestination)
				{
					SendScreenConfig(TheProfileScreen.ScreenDestination, MessageScreenConfig.MessageScreenConfigTypeEnum.AddScreen);
				}
			}
		}

		private void ConnectionClient_ClientDisconnected(ScoreboardConnectionClient<NetworkMessage> sender, ScoreboardConnectionReceiverClient TheClient)
		{
			// A disconnected receiver stops getting lists and screen configs until it connects and
			// is started again.
			m_oStartedReceivers.Remove(TheClient);
		}

		private void ConnectionClient_MessageReceived(NetworkMessage TheMessage, ScoreboardConnectionReceiverBase TheReceiver)
		{
			DestinationRemote TheDestination = GetDestinationForReceiver(TheReceiver);
			// Messages from unknown receivers, and messages that are not NetworkScoreboard lists,
			// are dropped.
			if (TheDestination == null || TheMessage.MessageType != NetworkMessage.MessageTypeEnum.NetworkScoreboard)
			{
				return;
			}

			foreach (NetworkScoreboardMessage TheItem in new MessageEncoder<NetworkScoreboardMessageList>().StringToMessage((string)TheMessage.Data, ConnectionClient.GetSearchAssemblies()))
			{
				switch (TheItem.MessageType)
				{
					// A DisplayList is a receiver's first answer, sent by StartupReceiver: the
					// displays are stored, the destination is marked launched, and the options and
					// item state follow.
					case NetworkScoreboardMessage.MessageTypeEnum.DisplayList:
						TheDestination.ProfileDestination.Displays.FromDisplayList((DisplayList)TheItem.Data);
						TheDestination.Launched = true;
						TheDestination.SetDisplays((DisplayList)TheItem.Data);
						ReceiverStarted(TheReceiver);
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.Launched:
						ScreenDestination TheScreenDestination;
						// Launched carries the Guid of the screen config the receiver opened.
						if (m_oRemoteScreenDestinations.TryGetValue((string)TheItem.Data, out TheScreenDestination))
						{
							TheScreenDestination.Launched = true;
							UpdateProfileScreenForDisplays(TheScreenDestination, false);
						}
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.ScoreboardData:
						// Item changes made on the receiver are applied here as well.
						ScoreboardNetworkConnection.ReceiveMessages((ScoreboardMessageList)TheItem.Data);
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.FileRequest:
						foreach (string TheFilePath in ((MessageFileRequest)TheItem.Data).FileList)
						{
							// Each requested file starts at piece 0, which sends small files
							// whole.
							SendFileContent(TheFilePath, 0, TheReceiver);
						}
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.FileContentPartialConfirm:
						MessageFileContentPartial TheConfirm = (MessageFileContentPartial)TheItem.Data;
						// Each confirmation of a piece that is not the last pulls the next one, so
						// only one piece per file is in transit.
						if (!TheConfirm.IsFinalPiece)
						{
							SendFileContent(TheConfirm.FilePath, TheConfirm.PieceNumber + 1, TheReceiver);
						}
						break;
				}
			}
		}

		/// <summary>
		/// Tells a screen's receiver to add, edit or remove it.
		/// </summary>
		private void SendScreenConfig(ScreenDestination TheScreenDestination, MessageScreenConfig.MessageScreenConfigTypeEnum TheMessageType)
		{
			DestinationRemote TheDestination = TheScreenDestination.Destination as DestinationRemote;
			// Nothing is sent to a destination that is not remote, connected and started; its
			// screens go out as AddScreen when ClientConnected runs.
			if (TheDestination == null || TheDestination.Receiver == null || !TheDestination.Receiver.IsConnected || !m_oStartedReceivers.Contains(TheDestination.Receiver))
			{
				return;
			}

			MessageScreenConfig TheScreenMessage = new MessageScreenConfig();
			TheScreenMessage.MessageType = TheMessageType;
			// A clone is sent with ProfileScreenType cleared, leaving only the type ID; the stored
			// config keeps its type.
			TheScreenMessage.ScreenConfig = TheScreenDestination.ScreenConfig.Clone();
			TheScreenMessage.ScreenConfig.ProfileScreenType = null;
			NetworkScoreboardMessageList TheList = new NetworkScoreboardMessageList();
			TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.ScreenConfig, Data = TheScreenMessage });
			string sList = new MessageEncoder<NetworkScoreboardMessageList>().MessageToString(TheList, ConnectionClient.GetSearchAssemblies());
			ConnectionClient.SendMessage(new NetworkMessage { MessageType = NetworkMessage.MessageTypeEnum.NetworkScoreboard, Data = sList }, TheDestination.Receiver);
		}

		/// <summary>
		/// A screen on another computer: its config goes to the receiver there.
		/// </summary>
		private void ProfileScreenAddForRemote(ProfileScreen TheProfileScreen, ProfileScreenType TheType)
		{
			ScreenConfig TheScreenConfig = new ScreenConfig();
			TheScreenConfig.Guid = Guid.NewGuid().ToString();
			TheScreenConfig.ProfileScreenType = TheType;
			TheScreenConfig.ProfileScreenTypeID = TheType.ID;
			ScreenDestination TheScreenDestination = new ScreenDestination(GetDestinationByID(TheProfileScreen.DestinationID.Value), TheScreenConfig);
			TheProfileScreen.ScreenDestination = TheScreenDestination;
			TheProfileScreen.UpdateScreenDestinationFromState();
			// The Guid is registered before sending, so the Launched reply can find the screen.
			m_oRemoteScreenDestinations[TheScreenConfig.Guid] = TheScreenDestination;
			SendScreenConfig(TheScreenDestination, MessageScreenConfig.MessageScreenConfigTypeEnum.AddScreen);
		}

		/// <summary>
		/// A receiver's scoreboard has started: it gets the options, their files' times and the state of the scoreboard items.
		/// </summary>
		private void ReceiverStarted(ScoreboardConnectionReceiverBase TheReceiver)
		{
			// The options and file times come first and the full item state after them, all in one
			// list.
			NetworkScoreboardMessageList TheList = GetOptionsMessageList();
			TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.ScoreboardData, Data = ScoreboardNetworkConnection.GetStateMessages() });
			SendNetworkScoreboardMessageList(TheList, TheReceiver);
		}

		private void m_oScoreboardNetworkConnection_MessagesToSend(ScoreboardNetworkConnection sender, ScoreboardMessageList Messages)
		{
			NetworkScoreboardMessageList TheList = new NetworkScoreboardMessageList();
			// Every batch of item changes is forwarded, to all started receivers on the operator
			// or through the callback on a receiver.
			TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.ScoreboardData, Data = Messages });
			SendNetworkScoreboardMessageList(TheList, null);
		}

		/// <summary>
		/// Sends a list: from a receiver to the operator, from the operator to the given receiver or, with none given, to each
		/// started receiver.
		/// </summary>
		private void SendNetworkScoreboardMessageList(NetworkScoreboardMessageList TheList, object TheReceiver)
		{
			// The list is encoded only once, on the first matching receiver, and the string is
			// reused for the rest.
			string sList = null;

			if (m_lLaunchMode == LaunchModeEnum.Receiver)
			{
				// On a receiver the list always goes to the callback, with TheReceiver passed
				// through as given.
				m_oSendNetworkScoreboardMessageListCallback(new MessageEncoder<NetworkScoreboardMessageList>().MessageToString(TheList, ConnectionClient.GetSearchAssemblies()), TheReceiver);
				return;
			}

			foreach (ScoreboardConnectionReceiverClient TheClient in m_oStartedReceivers)
			{
				if (TheReceiver == null || TheReceiver == TheClient)
				{
					if (sList == null)
					{
						sList = new MessageEncoder<NetworkScoreboardMessageList>().MessageToString(TheList, ConnectionClient.GetSearchAssemblies());
					}
					ConnectionClient.SendMessage(new NetworkMessage { MessageType = NetworkMessage.MessageTypeEnum.NetworkScoreboard, Data = sList }, TheClient);
				}
			}
		}

		private bool IsOptionsFile(string TheFilePath)
		{
			// A path is served only when it is the value of one of this scoreboard's file options;
			// any other requested path is ignored.
			foreach (FileOption TheFile in FileOption.GetFilesFromOptionsStructure(ScoreboardOptions))
			{
				if (!string.IsNullOrEmpty(TheFile.Value) && TheFile.Value == TheFilePath)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sends a requested file whole, or a large one piece by piece, each after the receiver confirmed the one before.
		/// </summary>
		private void SendFileContent(string TheFilePath, long ThePieceNumber, ScoreboardConnectionReceiverBase TheReceiver)
		{
			if (!IsOptionsFile(TheFilePath))
			{
				return;
			}
			NetworkScoreboardMessageList TheList = new NetworkScoreboardMessageList();
			FileInfo TheFile = new FileInfo(TheFilePath);

			// Files up to one piece in size go whole, without any confirmation exchange.
			if (TheFile.Length <= FILE_CONTENT_PIECE_SIZE)
			{
				MessageFileContent TheContent = new MessageFileContent();
				TheContent.FilePath = TheFilePath;
				TheContent.FileContent = Convert.ToBase64String(File.ReadAllBytes(TheFilePath));
				TheContent.ModificationTimeUtc = TheFile.LastWriteTimeUtc.Ticks;
				TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.FileContent, Data = TheContent });
			}
			else
			{
				MessageFileContentPartial TheContent = new MessageFileContentPartial();
				// Every piece has the full size except the last: for 600000 bytes, piece 2 is
				// 600000 - 524288 = 75712 bytes.
				byte[] bPiece = new byte[Math.Min(FILE_CONTENT_PIECE_SIZE, TheFile.Length - ThePieceNumber * FILE_CONTENT_PIECE_SIZE)];
				using (FileStream TheStream = TheFile.OpenRead())
				{
					TheStream.Seek(ThePieceNumber * FILE_CONTENT_PIECE_SIZE, SeekOrigin.Begin);
					TheStream.Read(bPiece, 0, bPiece.Length);
				}
				TheContent.FilePath = TheFilePath;
				TheContent.FileContentPartial = Convert.ToBase64String(bPiece);
				TheContent.PieceNumber = ThePieceNumber;
				// A piece is final when the next one would start at or past the end: for 600000
				// bytes, piece 1 ends at 524288 and is not final, while piece 2 ends at 786432 and
				// is.
				TheContent.IsFinalPiece = (ThePieceNumber + 1) * FILE_CONTENT_PIECE_SIZE >= TheFile.Length;
				TheContent.ModificationTimeUtc = TheFile.LastWriteTimeUtc.Ticks;
				TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.FileContentPartial, Data = TheContent });
			}

			SendNetworkScoreboardMessageList(TheList, TheReceiver);
		}


		// *** Options ***

		/// <summary>
		/// Gives the options' files the local paths this scoreboard's options use.
		/// </summary>
		public void PopulateLocalFilePathsForOptions(IBaseOptionStructure TheOptions)
		{
			List<FileOption> TheFiles = FileOption.GetFilesFromOptionsStructure(TheOptions);
			List<FileOption> OurFiles = FileOption.GetFilesFromOptionsStructure(ScoreboardOptions);

			// a receiver's files are the copies it was sent
			if (m_lLaunchMode == LaunchModeEnum.Receiver)
			{
				// On a receiver each file option points at the path of its copy, whether or not
				// the copy exists yet; an empty value gets null.
				foreach (FileOption TheFile in TheFiles)
				{
					TheFile.LocalFilePath = string.IsNullOrEmpty(TheFile.Value) ? null : GetReceivedFilePath(TheFile.Value);
				}
				return;
			}

			// The operator pairs the files by position; where the values agree, the local path is
			// copied from this scoreboard's option, and the loop stops at the shorter list.
			for (int i = 0; i < TheFiles.Count && i < OurFiles.Count; i++)
			{
				if (TheFiles[i].Value == OurFiles[i].Value)
				{
					TheFiles[i].LocalFilePath = OurFiles[i].LocalFilePath;
				}
			}
		}

		/// <summary>
		/// Sends the options, and their files' modification times, to each started receiver.
		/// </summary>
		public void ScoreboardOptionsSend()
		{
			SendNetworkScoreboardMessageList(GetOptionsMessageList(), null);
		}

		private NetworkScoreboardMessageList GetOptionsMessageList()
		{
			NetworkScoreboardMessageList TheList = new NetworkScoreboardMessageList();
			MessageFileModificationTimes TheTimes = new MessageFileModificationTimes();

			foreach (FileOption TheFile in FileOption.GetFilesFromOptionsStructure(ScoreboardOptions))
			{
				// Only files that exist are listed, so a receiver never requests a missing one.
				if (File.Exists(TheFile.Value))
				{
					TheTimes.FileModificationTimes[TheFile.Value] = File.GetLastWriteTimeUtc(TheFile.Value).Ticks;
				}
			}

			// The options travel as their JSON text.
			TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.Options, Data = OptionStorageJSON.Create(ScoreboardOptions).Save() });
			TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.FileModificationTimes, Data = TheTimes });
			return TheList;
		}

		/// <summary>
		/// Where a receiver keeps its copy of an options' file of the operator's.
		/// </summary>
		private string GetReceivedFilePath(string TheFilePath)
		{
			// The copies live in a "Received Files" folder under local application data, in a
			// folder named by ProgramNameRegistry.
			string sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ProgramNameRegistry), "Received Files");
			// The operator's full path is flattened into one file name by turning each invalid
			// character into "_": on Windows, C:\Data\logo.png becomes C__Data_logo.png.
			return Path.Combine(sFolder, string.Join("_", TheFilePath.Split(Path.GetInvalidFileNameChars())));
		}

		// *** INetworkScoreboard: this scoreboard started by the receiver program on another PC ***

		public void StartupReceiver(INetworkScoreboard.SendNetworkScoreboardMessageListDelegate TheSendNetworkScoreboardMessageListCallback)
		{
			// The mode is set first, because SendNetworkScoreboardMessageList below chooses the
			// callback by it.
			m_lLaunchMode = LaunchModeEnum.Receiver;
			m_oSendNetworkScoreboardMessageListCallback = TheSendNetworkScoreboardMessageListCallback;
			m_oScoreboardNetworkConnection.SyncClocksEnabled = false;
			RecordSyncContext();

			NetworkScoreboardMessageList TheList = new NetworkScoreboardMessageList();
			// The local display list is the first message, which the operator answers with options
			// and item state.
			TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.DisplayList, Data = DisplayList.GetLocalDisplays() });
			SendNetworkScoreboardMessageList(TheList, null);
		}

		public void NetworkScoreboardMessageListReceived(string TheNetworkScoreboardMessageList, object TheReceiver)
		{
			// The list is decoded with the connection client's search assemblies, which creates
			// that client on first use even on a receiver.
			foreach (NetworkScoreboardMessage TheItem in new MessageEncoder<NetworkScoreboardMessageList>().StringToMessage(TheNetworkScoreboardMessageList, ConnectionClient.GetSearchAssemblies()))
			{
				switch (TheItem.MessageType)
				{
					case NetworkScoreboardMessage.MessageTypeEnum.ScreenConfig:
						ReceiverScreenConfig((MessageScreenConfig)TheItem.Data, TheReceiver);
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.Options:
						// The options are loaded first, then pointed at the local copies of their
						// files, and only then is the subclass told.
						OptionStorageJSON.Create(ScoreboardOptions).Load((string)TheItem.Data);
						PopulateLocalFilePathsForOptions(ScoreboardOptions);
						ScoreboardOptionsReceived();
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.ScoreboardData:
						ScoreboardNetworkConnection.ReceiveMessages((ScoreboardMessageList)TheItem.Data);
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.FileModificationTimes:
						MessageFileRequest TheRequest = new MessageFileRequest();
						foreach (KeyValuePair<string, long> TheFile in ((MessageFileModificationTimes)TheItem.Data).FileModificationTimes)
						{
							string sFilePath = GetReceivedFilePath(TheFile.Key);
							// in whole seconds: file systems keep times at different precisions
							if (!File.Exists(sFilePath) || File.GetLastWriteTimeUtc(sFilePath).Ticks / TimeSpan.TicksPerSecond < TheFile.Value / TimeSpan.TicksPerSecond)
							{
								// Missing copies and copies older by at least a whole second are
								// requested; a copy written at 10.2 s against an original at 10.7
								// s is not.
								TheRequest.FileList.Add(TheFile.Key);
							}
						}
						if (TheRequest.FileList.Count > 0)
						{
							NetworkScoreboardMessageList TheList = new NetworkScoreboardMessageList();
							TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.FileRequest, Data = TheRequest });
							SendNetworkScoreboardMessageList(TheList, TheReceiver);
						}
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.FileContent:
						MessageFileContent TheContent = (MessageFileContent)TheItem.Data;
						// The folder is created before the copy is written, which is then given
						// the operator's modification time.
						Directory.CreateDirectory(Path.GetDirectoryName(GetReceivedFilePath(TheContent.FilePath)));
						File.WriteAllBytes(GetReceivedFilePath(TheContent.FilePath), Convert.FromBase64String(TheContent.FileContent));
						ReceiverFileReceived(TheContent.FilePath, TheContent.ModificationTimeUtc);
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.FileContentPartial:
						ReceiverFileContentPartial((MessageFileContentPartial)TheItem.Data, TheReceiver);
						break;
				}
			}
		}

		/// <summary>
		/// Opens, moves or closes a screen the operator shows on this PC; an opened one is answered with Launched.
		/// </summary>
		private void ReceiverScreenConfig(MessageScreenConfig TheMessage, object TheReceiver)
		{
			BaseScoreboardForm TheForm;
			// TheForm stays null when the Guid is unknown.
			m_oReceiverForms.TryGetValue(TheMessage.ScreenConfig.Guid, out TheForm);

			switch (TheMessage.MessageType)
			{
				case MessageScreenConfig.MessageScreenConfigTypeEnum.AddScreen:
					ProfileScreenType TheType = GetProfileScreenTypeByID(TheMessage.ScreenConfig.ProfileScreenTypeID);
					// An existing form is not created again, and a screen of an unknown type gets
					// no form.
					if (TheForm == null && TheType != null)
					{
						TheForm = (BaseScoreboardForm)Activator.CreateInstance(TheType.Type, this);
						m_oReceiverForms[TheMessage.ScreenConfig.Guid] = TheForm;
						TheForm.LoadState(TheMessage.ScreenConfig.FormState);
						TheForm.Show();
					}
					// Launched is sent whether or not a form was created.
					NetworkScoreboardMessageList TheList = new NetworkScoreboardMessageList();
					TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.Launched, Data = TheMessage.ScreenConfig.Guid });
					SendNetworkScoreboardMessageList(TheList, TheReceiver);
					break;
				case MessageScreenConfig.MessageScreenConfigTypeEnum.EditScreen:
					if (TheForm != null)
					{
						TheForm.LoadState(TheMessage.ScreenConfig.FormState);
					}
					break;
				case MessageScreenConfig.MessageScreenConfigTypeEnum.RemoveScreen:
					if (TheForm != null)
					{
						m_oReceiverForms.Remove(TheMessage.ScreenConfig.Guid);
						TheForm.CloseForm();
					}
					break;
			}
		}

		/// <summary>
		/// Adds a piece of a large file to its copy and confirms it, so that the next comes.
		/// </summary>
		private void ReceiverFileContentPartial(MessageFileContentPartial TheContent, object TheReceiver)
		{
			// Pieces collect in a ".part" file beside the copy, which stays whole until the last
			// piece arrives.
			string sPartPath = GetReceivedFilePath(TheContent.FilePath) + ".part";
			byte[] bPiece = Convert.FromBase64String(TheContent.FileContentPartial);

			Directory.CreateDirectory(Path.GetDirectoryName(sPartPath));
			// Piece 0 starts a new part file, replacing any left over; later pieces append, which
			// relies on the in-order exchange of pieces and confirmations.
			using (FileStream TheStream = new FileStream(sPartPath, TheContent.PieceNumber == 0 ? FileMode.Create : FileMode.Append))
			{
				TheStream.Write(bPiece, 0, bPiece.Length);
			}
			if (TheContent.IsFinalPiece)
			{
				// The old copy is deleted first, because File.Move does not overwrite an existing
				// file.
				File.Delete(GetReceivedFilePath(TheContent.FilePath));
				File.Move(sPartPath, GetReceivedFilePath(TheContent.FilePath));
				ReceiverFileReceived(TheContent.FilePath, TheContent.ModificationTimeUtc);
			}

			// The same message returns as the confirmation without its data, so it carries the
			// path, number and final flag but not the bytes.
			TheContent.FileContentPartial = null;
			NetworkScoreboardMessageList TheList = new NetworkScoreboardMessageList();
			TheList.Add(new NetworkScoreboardMessage { MessageType = NetworkScoreboardMessage.MessageTypeEnum.FileContentPartialConfirm, Data = TheContent });
			SendNetworkScoreboardMessageList(TheList, TheReceiver);
		}

		/// <summary>
		/// A copy is complete: it takes the operator's file's time, and the options' files that name it use it.
		/// </summary>
		private void ReceiverFileReceived(string TheFilePath, long TheModificationTimeUtc)
		{
			// The copy takes the operator's time, so the next whole-second comparison finds it
			// current.
			File.SetLastWriteTimeUtc(GetReceivedFilePath(TheFilePath), new DateTime(TheModificationTimeUtc, DateTimeKind.Utc));
			PopulateLocalFilePathsForOptions(ScoreboardOptions);
		}

		public void Shutdown()
		{
			// A shutdown from the receiver program runs the scoreboard's own close process.
			DoCloseScoreboardProcess();
		}

		/// <summary>
		/// Exposes the base SyncContext to the receiver program through the interface.
		/// </summary>
		SynchronizationContext INetworkScoreboard.SyncContext
		{
			get { return SyncContext; }
		}
	}
}
