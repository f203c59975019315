using System;
using System.Collections.Generic;
using System.Drawing;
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
		public enum LaunchModeEnum
		{
			Standalone,
			Receiver
		}

		private LaunchModeEnum m_lLaunchMode = LaunchModeEnum.Standalone;
		private ScoreboardItemContainer m_oScoreboardItemContainer = new ScoreboardItemContainer();
		private ScoreboardNetworkConnection m_oScoreboardNetworkConnection;
		private ProfileScreenTypeGroupList m_oProfileScreenTypeGroups;
		private ProfileOptions m_oProfileOptions = new ProfileOptions();
		private OptionStorageRegistry.ParentKeyKeyPathOptions m_oProfileStorage;
		private DestinationLocal m_oDestinationLocal;
		private List<DestinationBase> m_oDestinations = new List<DestinationBase>();
		private Dictionary<ProfileScreen, BaseScoreboardForm> m_oForms = new Dictionary<ProfileScreen, BaseScoreboardForm>();
		private ScoreboardConnectionClient<NetworkMessage> m_oConnectionClient;
		private ProfileDestinationList m_oDestinationsFollowed;
		private Dictionary<string, ScreenDestination> m_oRemoteScreenDestinations = new Dictionary<string, ScreenDestination>();
		private List<ScoreboardConnectionReceiverClient> m_oStartedReceivers = new List<ScoreboardConnectionReceiverClient>();

		public delegate void ProfileScreensChangedEventHandler(BaseNetworkScoreboard sender);
		public delegate void PositionScreensUsingCoordinatesDisabledEventHandler(BaseNetworkScoreboard sender);
		internal delegate void ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler(BaseNetworkScoreboard sender, ProfileScreenTypeGroup TheProfileScreenTypeGroup, ProfileScreenType ProfileScreenTypeToEnableIfNoScreens);
		internal delegate void DestinationDisplaysUpdatedEventHandler(BaseNetworkScoreboard sender, DestinationBase TheDestination);

		public event ProfileScreensChangedEventHandler ProfileScreensChanged;
		public event PositionScreensUsingCoordinatesDisabledEventHandler PositionScreensUsingCoordinatesDisabled;
		internal event ProfileScreenTypeGroupDisabledForOptionsRestoreEventHandler ProfileScreenTypeGroupDisabledForOptionsRestore;
		internal event DestinationDisplaysUpdatedEventHandler DestinationDisplaysUpdated;
		public event INetworkScoreboard.ClosedEventHandler Closed;

		public BaseNetworkScoreboard()
		{
			m_oScoreboardNetworkConnection = new ScoreboardNetworkConnection(m_oScoreboardItemContainer);
		}

		// *** Overridden by the scoreboard ***

		protected abstract ProfileScreenTypeGroupList GetProfileScreenTypeGroups();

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
			foreach (ProfileScreen TheProfileScreen in new List<ProfileScreen>(CurrentProfile.Screens))
			{
				ProfileScreenAddForProfileScreen(TheProfileScreen);
			}

			return m_oForms.Count > 0;
		}

		protected override void CloseScoreboard()
		{
			SaveProfile();
			base.CloseScoreboard();
			Closed?.Invoke(this);
		}

		protected override void ForceClose()
		{
			foreach (BaseScoreboardForm TheForm in new List<BaseScoreboardForm>(m_oForms.Values))
			{
				TheForm.CloseForm();
			}

			m_oForms.Clear();
		}

		// *** Profiles ***

		private void LoadProfiles()
		{
			m_oProfileStorage = OptionStorageRegistry.Create(ProfileRegistryParentKey, ProfileRegistryKeyPath, m_oProfileOptions);
			m_oProfileStorage.Load();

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
				if (OldProfile == value)
				{
					return;
				}
				if (OldProfile != null)
				{
					foreach (ProfileScreen TheProfileScreen in OldProfile.Screens)
					{
						ProfileScreenRemoveForProfileScreen(TheProfileScreen);
					}
				}
				m_oProfileOptions.CurrentProfileID.Value = (value == null) ? "" : value.ID.Value;
				if (value != null)
				{
					foreach (ProfileScreen TheProfileScreen in value.Screens)
					{
						ProfileScreenAddForProfileScreen(TheProfileScreen);
					}
				}
				ProfileScreensChanged?.Invoke(this);
			}
		}

		public void ReplaceCurrentProfile(ReplaceProfileScreenList NewProfileScreens)
		{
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
				TheProfileScreen.FormBounds = TheReplaceScreen.CurrentBounds;
				(TheReplaceScreen.Enabled ? NewScreens : CurrentProfile.SavedScreens).Add(TheProfileScreen);
			}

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
				if (m_oProfileScreenTypeGroups == null)
				{
					m_oProfileScreenTypeGroups = GetProfileScreenTypeGroups();
				}
				return m_oProfileScreenTypeGroups;
			}
		}

		internal ProfileScreenType GetProfileScreenTypeByID(string TheID)
		{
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
			return GetProfileScreenByScreenTypeGroupFromCurrentProfile(TheProfileScreenTypeGroup) != null;
		}

		internal ProfileScreen GetSavedOrDefaultProfileScreenForScreenType(ProfileScreenType TheProfileScreenType)
		{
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
			CurrentProfile.SavedScreens.Remove(TheProfileScreen);
			CurrentProfile.Screens.Add(TheProfileScreen);
			ProfileScreenAddForProfileScreen(TheProfileScreen);
			ProfileScreensChanged?.Invoke(this);
		}

		internal void RemoveProfileScreenFromCurrentProfile(ProfileScreen TheProfileScreen)
		{
			ProfileScreenRemoveForProfileScreen(TheProfileScreen);
			CurrentProfile.Screens.Remove(TheProfileScreen);
			CurrentProfile.SavedScreens.Add(TheProfileScreen);
			ProfileScreensChanged?.Invoke(this);
		}

		internal void DisableProfileScreenTypeGroup(ProfileScreenTypeGroup TheProfileScreenTypeGroup, string TheReason, bool ForOptionsRestore)
		{
			ProfileScreen TheProfileScreen;

			while ((TheProfileScreen = GetProfileScreenByScreenTypeGroupFromCurrentProfile(TheProfileScreenTypeGroup)) != null)
			{
				RemoveProfileScreenFromCurrentProfile(TheProfileScreen);
			}

			if (ForOptionsRestore)
			{
				ProfileScreenTypeGroupDisabledForOptionsRestore?.Invoke(this, TheProfileScreenTypeGroup, TheProfileScreenTypeGroup.ProfileScreenTypes[0]);
			}
		}

		internal void DisablePositionUsingCoordinatesForScreen(ProfileScreen TheProfileScreen)
		{
			TheProfileScreen.FormStateMode.Value = FormState.FormStateModeEnum.Interactive;
			TheProfileScreen.IsFullScreen.Value = true;
			TheProfileScreen.UpdateScreenDestinationFromState();
			if (TheProfileScreen.ScreenDestination != null)
			{
				ProfileScreenEdit(TheProfileScreen.ScreenDestination);
			}
			PositionScreensUsingCoordinatesDisabled?.Invoke(this);
		}

		// *** Destinations ***

		internal List<DestinationBase> Destinations
		{
			get
			{
				if (m_oDestinationLocal == null)
				{
					m_oDestinationLocal = new DestinationLocal();
					m_oDestinationLocal.DisplaysUpdated += (DestinationBase sender) => DestinationDisplaysUpdated?.Invoke(this, sender);
					m_oDestinations.Add(m_oDestinationLocal);
				}
				SyncDestinations();
				return m_oDestinations;
			}
		}

		internal DestinationBase GetDestinationByID(string TheID)
		{
			foreach (DestinationBase TheDestination in Destinations)
			{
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
			if (TheType == null || m_oForms.ContainsKey(TheProfileScreen))
			{
				return;
			}
			if (!ProfileDestination.DestinationIDIsLocal(TheProfileScreen.DestinationID.Value))
			{
				ProfileScreenAddForRemote(TheProfileScreen, TheType);
				return;
			}

			ScreenConfig TheScreenConfig = new ScreenConfig();
			TheScreenConfig.Guid = Guid.NewGuid().ToString();
			TheScreenConfig.ProfileScreenType = TheType;
			TheScreenConfig.ProfileScreenTypeID = TheType.ID;
			ScreenDestination TheScreenDestination = new ScreenDestination(GetDestinationByID(TheProfileScreen.DestinationID.Value), TheScreenConfig);
			TheProfileScreen.ScreenDestination = TheScreenDestination;
			TheProfileScreen.UpdateScreenDestinationFromState();

			BaseScoreboardForm TheForm = (BaseScoreboardForm)Activator.CreateInstance(TheType.Type, this);
			m_oForms[TheProfileScreen] = TheForm;

			if (TheProfileScreen.CurrentBoundsWidth.Value > 0 || TheProfileScreen.FormStateMode.Value != FormState.FormStateModeEnum.Interactive)
			{
				TheForm.LoadState(TheScreenConfig.FormState);
			}

			TheForm.StateChanged += (BaseScoreboardForm sender) =>
			{
				TheScreenConfig.FormState = sender.SaveState();
				TheScreenConfig.FormState.RaiseFormStateChanged();
			};
			TheForm.Show();
			TheScreenDestination.Launched = true;
			TheScreenConfig.FormState = TheForm.SaveState();
			TheScreenConfig.FormState.RaiseFormStateChanged();
		}

		internal void ProfileScreenRemoveForProfileScreen(ProfileScreen TheProfileScreen)
		{
			BaseScoreboardForm TheForm;

			if (m_oForms.TryGetValue(TheProfileScreen, out TheForm))
			{
				m_oForms.Remove(TheProfileScreen);
				// a modal dialog (the profile manager from the options) disables the other forms, and Mono does not close a disabled form
				TheForm.Enabled = true;
				TheForm.CloseForm();
			}
			else if (TheProfileScreen.ScreenDestination != null)
			{
				m_oRemoteScreenDestinations.Remove(TheProfileScreen.ScreenDestination.ScreenConfig.Guid);
				SendScreenConfig(TheProfileScreen.ScreenDestination, MessageScreenConfig.MessageScreenConfigTypeEnum.RemoveScreen);
			}
			TheProfileScreen.ScreenDestination = null;
		}

		internal void ProfileScreenEdit(ScreenDestination TheScreenDestination)
		{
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
			FormState TheState = TheScreenDestination.ScreenConfig.FormState.Clone();
			Rectangle TheDisplayBounds = TheScreenDestination.Destination.ScreenBounds;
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
			ProfileDestinationList TheProfileDestinations = (CurrentProfile == null) ? new ProfileDestinationList() : CurrentProfile.Destinations;
			List<DestinationBase> NewDestinations = new List<DestinationBase>();

			if (m_oDestinationsFollowed != TheProfileDestinations)
			{
				if (m_oDestinationsFollowed != null)
				{
					m_oDestinationsFollowed.ListChanged -= ProfileDestinations_ListChanged;
				}
				m_oDestinationsFollowed = TheProfileDestinations;
				m_oDestinationsFollowed.ListChanged += ProfileDestinations_ListChanged;
			}

			NewDestinations.Add(m_oDestinationLocal);
			foreach (ProfileDestination TheProfileDestination in TheProfileDestinations)
			{
				DestinationBase TheDestination = m_oDestinations.Find((DestinationBase d) => d is DestinationRemote && ((DestinationRemote)d).ProfileDestination == TheProfileDestination);
				if (TheDestination == null)
				{
					TheDestination = new DestinationRemote(TheProfileDestination);
					TheDestination.DisplaysUpdated += (DestinationBase sender) => DestinationDisplaysUpdated?.Invoke(this, sender);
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
					m_oConnectionClient = new ScoreboardConnectionClient<NetworkMessage>();
					m_oConnectionClient.AddSearchAssembly(GetType().Assembly);
					m_oConnectionClient.ClientConnected += ConnectionClient_ClientConnected;
					m_oConnectionClient.ClientDisconnected += (ScoreboardConnectionClient<NetworkMessage> sender, ScoreboardConnectionReceiverClient TheClient) => m_oStartedReceivers.Remove(TheClient);
					m_oConnectionClient.MessageReceived += ConnectionClient_MessageReceived;
				}
				return m_oConnectionClient;
			}
		}

		private DestinationRemote GetDestinationForReceiver(ScoreboardConnectionReceiverBase TheReceiver)
		{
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

			TheStart.AssemblyFile = GetType().Assembly.Location;
			TheStart.AssemblyName = GetType().Assembly.GetName().Name;
			TheStart.AssemblyFullName = GetType().Assembly.FullName;
			TheStart.TypeFullName = GetType().FullName;
			TheStart.ReferencedAssemblyFiles = new Dictionary<string, string>();
			sender.SendMessage(new NetworkMessage { MessageType = NetworkMessage.MessageTypeEnum.Initialize, Data = new MessageInitialize { ProgramName = ProgramName } }, TheClient);
			sender.SendMessage(new NetworkMessage { MessageType = NetworkMessage.MessageTypeEnum.StartScoreboard, Data = TheStart }, TheClient);
			m_oStartedReceivers.Add(TheClient);

			foreach (ProfileScreen TheProfileScreen in CurrentProfile.Screens)
			{
				if (TheDestination != null && TheProfileScreen.ScreenDestination != null && TheProfileScreen.ScreenDestination.Destination == TheDestination)
				{
					SendScreenConfig(TheProfileScreen.ScreenDestination, MessageScreenConfig.MessageScreenConfigTypeEnum.AddScreen);
				}
			}
		}

		private void ConnectionClient_MessageReceived(NetworkMessage TheMessage, ScoreboardConnectionReceiverBase TheReceiver)
		{
			DestinationRemote TheDestination = GetDestinationForReceiver(TheReceiver);
			if (TheDestination == null || TheMessage.MessageType != NetworkMessage.MessageTypeEnum.NetworkScoreboard)
			{
				return;
			}

			foreach (NetworkScoreboardMessage TheItem in new MessageEncoder<NetworkScoreboardMessageList>().StringToMessage((string)TheMessage.Data, ConnectionClient.GetSearchAssemblies()))
			{
				switch (TheItem.MessageType)
				{
					case NetworkScoreboardMessage.MessageTypeEnum.DisplayList:
						TheDestination.ProfileDestination.Displays.FromDisplayList((DisplayList)TheItem.Data);
						TheDestination.Launched = true;
						TheDestination.SetDisplays((DisplayList)TheItem.Data);
						break;
					case NetworkScoreboardMessage.MessageTypeEnum.Launched:
						ScreenDestination TheScreenDestination;
						if (m_oRemoteScreenDestinations.TryGetValue((string)TheItem.Data, out TheScreenDestination))
						{
							TheScreenDestination.Launched = true;
							UpdateProfileScreenForDisplays(TheScreenDestination, false);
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
			if (TheDestination == null || TheDestination.Receiver == null || !TheDestination.Receiver.IsConnected || !m_oStartedReceivers.Contains(TheDestination.Receiver))
			{
				return;
			}

			MessageScreenConfig TheScreenMessage = new MessageScreenConfig();
			TheScreenMessage.MessageType = TheMessageType;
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
			m_oRemoteScreenDestinations[TheScreenConfig.Guid] = TheScreenDestination;
			SendScreenConfig(TheScreenDestination, MessageScreenConfig.MessageScreenConfigTypeEnum.AddScreen);
		}


		// *** Options ***

		/// <summary>
		/// Gives the options' files the local paths this scoreboard's options use.
		/// </summary>
		public void PopulateLocalFilePathsForOptions(IBaseOptionStructure TheOptions)
		{
			List<FileOption> TheFiles = FileOption.GetFilesFromOptionsStructure(TheOptions);
			List<FileOption> OurFiles = FileOption.GetFilesFromOptionsStructure(ScoreboardOptions);

			for (int i = 0; i < TheFiles.Count && i < OurFiles.Count; i++)
			{
				if (TheFiles[i].Value == OurFiles[i].Value)
				{
					TheFiles[i].LocalFilePath = OurFiles[i].LocalFilePath;
				}
			}
		}

		/// <summary>
		/// Sends the options to the receivers; a single PC has none.
		/// </summary>
		public void ScoreboardOptionsSend()
		{
		}

		// *** INetworkScoreboard (receivers are not part of a single PC) ***

		public void StartupReceiver(INetworkScoreboard.SendNetworkScoreboardMessageListDelegate TheSendNetworkScoreboardMessageListCallback)
		{
			throw new NotSupportedException("This scoreboard runs on a single PC.");
		}

		public void NetworkScoreboardMessageListReceived(string TheNetworkScoreboardMessageList, object TheReceiver)
		{
			throw new NotSupportedException("This scoreboard runs on a single PC.");
		}

		public void Shutdown()
		{
			DoCloseScoreboardProcess();
		}

		SynchronizationContext INetworkScoreboard.SyncContext
		{
			get { return SyncContext; }
		}
	}
}
