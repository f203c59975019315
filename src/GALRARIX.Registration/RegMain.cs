using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GALRARIX.Unikeys;

namespace GALRARIX.Registration
{
	internal class RegMain
	{
		//Used to register features as requiring a password override if not purchased.
		public enum FeatureStateReturn
		{
			Enable = 0x1,
			Disable = 0x0
		}
		
		/// <summary>
		/// The later names are aliases with the same numbers, so Expired, RegisteredExpired and
		/// RegistrationExpired compare equal and a switch may list only one of them.
		/// </summary>
		public enum RegistrationStatusEnum
		{
			RegisteredUnlimited = 0x1,
			RegisteredLimited = 0x2,
			RegistrationExpired = 0x3,
			Unregistered = 0x4,
			Expired = RegistrationExpired,
			RegisteredExpired = RegistrationExpired,
			NotRegistered = Unregistered
		}

		public enum VerifyRegReturn
		{
			Quit = 0x1,
			Run = 0x2
		}

		/// <summary>
		/// Sequential layout lets the operating system call fill the fields in declaration order;
		/// only wProcessorRevision is read, in ComputerSerialBase.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct SYSTEM_INFO
		{
			public int dwOemID;
			public int dwPageSize;
			public int lpMinimumApplicationAddress;
			public int lpMaximumApplicationAddress;
			public int dwActiveProcessorMask;
			public int dwNumberOfProcessors;
			public int dwProcessorType;
			public int dwAllocationGranularity;
			public short wProcessorLevel;
			public short wProcessorRevision;
		}

		/// <summary>
		/// Until TrialUnlimited, TrialDays or TrialNone is called the value stays at 0,
		/// TrialDurationUnknown. The aliases share numbers: DaysAfterInstalled and LicenseTrialDays
		/// equal TrialDurationNone, NoTrialOnlyLicensed equals TrialDurationUnlimited.
		/// </summary>
		internal enum TrialDurationEnum
		{
			TrialDurationUnknown = 0x0,
			TrialDurationUnlimited = 0x1,
			TrialDurationDays = 0x2,
			TrialDurationNone = 0x3,
			Days = TrialDurationDays,
			Unlimited = TrialDurationUnlimited,
			DaysAfterInstalled = TrialDurationNone,
			NoTrialOnlyLicensed = TrialDurationUnlimited,
			TrialAndLicenseTrialDays = TrialDurationDays,
			LicenseTrialDays = TrialDurationNone
		}

		/// <summary>
		/// Raised with true just before the in-run dialog is shown and with false after it closes,
		/// so the host can react while the dialog is up.
		/// </summary>
		public delegate void VerifyRegDuringRunVisibleChangedEventHandler(bool Visible);
		public event VerifyRegDuringRunVisibleChangedEventHandler VerifyRegDuringRunVisibleChanged;

		internal const long REGISTRATION_VERSION = 2L;

		/// <summary>
		/// The primary code is put into the program-code collection here, so it is always first and
		/// is iterated before any code added later. The dongle cache duration starts at zero, which
		/// means dongles are read on every check until DongleCacheDuration is set.
		/// </summary>
		public RegMain(string ProgramName, long ProgramCode, Version ProgramVersion, string WebsiteURL)
		{
			this.m_sProgramName = ProgramName;
			this.m_lProgramCode = ProgramCode;
			this.m_oProgramVersion = ProgramVersion;
			this.m_sWebsiteURL = WebsiteURL;
			this.m_oProgramCodes = new Collection();
			// The collection is keyed by the decimal text of the code; for example, code 42 is
			// stored under key "42", which is what AddLowerProgramCode looks up.
			this.m_oProgramCodes.Add(ProgramCode, Conversions.ToString(ProgramCode), null, null);
			this.m_oSiteLicenseInfos = new Collection();
			this.m_oPreviousVersionProgramCodes = new List<PreviousVersionProgramCodes>();
			this.m_sPreviousVersionDownloadUrl = "";
			this.m_sRegisterNowURL = "";
			this.m_oUnlicensedNoticeContainers = new List<ContainerControl>();
			this.m_oDongleCacheStopwatch = new Stopwatch();
			this.m_oRemoteRegistrationRecentChecks = new Dictionary<long, DateTime>();
		}

		[DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
		private static extern void GetSystemInfo(ref RegMain.SYSTEM_INFO lpSystemInfo);

		/// <summary>
		/// Duplicates are skipped through the key lookup. Insertion order matters:
		/// RegistrationStatusInternalWithoutRollbackCheck and ProgramCodeRequiresOverride both
		/// depend on where a code sits in the list.
		/// </summary>
		public void AddLowerProgramCode(long ProgramCode)
		{
			if (!this.m_oProgramCodes.Contains(Conversions.ToString(ProgramCode)))
			{
				this.m_oProgramCodes.Add(ProgramCode, Conversions.ToString(ProgramCode), null, null);
			}
		}

		/// <summary>
		/// No duplicate check is made. Each entry is revisited on every status check, and whenever
		/// a dongle carries SiteProgramCode the computer password for LicenseAsProgramCode is
		/// rewritten.
		/// </summary>
		public void AddSiteLicenseProgramCode(long SiteProgramCode, long LicenseDays, long LicenseAsProgramCode)
		{
			RegMain.SiteLicenseInfo theSiteLicenseInfo = new RegMain.SiteLicenseInfo(SiteProgramCode, LicenseDays, LicenseAsProgramCode);
			this.m_oSiteLicenseInfos.Add(theSiteLicenseInfo, null, null, null);
		}

		/// <summary>
		/// Entries are searched in insertion order by CheckPreviousVersionRegistration and
		/// CheckPreviousVersionPassword, and the first match wins.
		/// </summary>
		public void AddPreviousVersionProgramCodes(long VersionNumber, long[] ProgramCodes)
		{
			this.m_oPreviousVersionProgramCodes.Add(new RegMain.PreviousVersionProgramCodes(VersionNumber, ProgramCodes));
		}

		public string PreviousVersionDownloadUrl
		{
			get
			{
				return this.m_sPreviousVersionDownloadUrl;
			}
			set
			{
				this.m_sPreviousVersionDownloadUrl = value;
			}
		}

		public void TrialUnlimited()
		{
			this.m_TrialDuration = RegMain.TrialDurationEnum.TrialDurationUnlimited;
		}

		/// <summary>
		/// Only this setter stores a day count; TrialUnlimited and TrialNone leave any earlier
		/// count in place.
		/// </summary>
		public void TrialDays(long TrialDays)
		{
			this.m_TrialDuration = RegMain.TrialDurationEnum.TrialDurationDays;
			this.m_lTrialDurationDays = TrialDays;
		}

		public void TrialNone()
		{
			this.m_TrialDuration = RegMain.TrialDurationEnum.TrialDurationNone;
		}

		public bool HideSerialReg
		{
			get
			{
				return this.m_HideSerialReg;
			}
			set
			{
				this.m_HideSerialReg = value;
			}
		}

		public string RegisterNowURL
		{
			get
			{
				return this.m_sRegisterNowURL;
			}
			set
			{
				this.m_sRegisterNowURL = value;
			}
		}

		/// <summary>
		/// A zero or negative duration turns caching off, as GetDongleInfos shows.
		/// </summary>
		public TimeSpan DongleCacheDuration
		{
			get
			{
				return this.m_oDongleCacheDuration;
			}
			set
			{
				this.m_oDongleCacheDuration = value;
			}
		}

		/// <summary>
		/// With the cache null, the next GetDongleInfos reads the dongles again and restarts the
		/// stopwatch.
		/// </summary>
		public void DongleCacheClear()
		{
			this.m_oDongleCache = null;
		}

		/// <summary>
		/// Walks the codes in insertion order. The flag turns true only once ProgramCode has been
		/// passed unregistered, and the first registered code ends the walk returning that flag. So
		/// the result is true only when ProgramCode is unregistered and a code listed after it is
		/// registered. For example, with codes [10, 20, 30] and only 30 registered, asking for 20
		/// returns true. Asking for 30, or asking for anything when no code is registered, returns
		/// false.
		/// </summary>
		public bool ProgramCodeRequiresOverride(long ProgramCode)
		{
			bool flag = false;
			IEnumerator enumerator = null;
			try
			{
				enumerator = this.m_oProgramCodes.GetEnumerator();
				while (enumerator.MoveNext())
				{
					long num = Conversions.ToLong(enumerator.Current);
					if (this.ProgramCodeRegistered(num))
					{
						return flag;
					}
					else if (num == ProgramCode)
					{
						flag = true;
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			return false;
		}

		/// <summary>
		/// Exposed as the IsRegistered indexer. It is true for limited and unlimited registrations
		/// and false for expired and unregistered ones. The default code 0 makes every program code
		/// count.
		/// </summary>
		[IndexerName("IsRegistered")]
		public bool this[long ProgramCode = 0L]
		{
			get
			{
				switch (this.get_RegistrationStatus(ProgramCode))
				{
				case RegistrationStatusEnum.RegisteredUnlimited:
				case RegistrationStatusEnum.RegisteredLimited:
					return true;
				}
				return false;
			}
		}

		[SpecialName]
		public RegistrationStatusEnum get_RegistrationStatus(long ProgramCode = 0L)
		{
			// The expiration date and dongle flag are filled in by the call but thrown away; only
			// the status is returned.
			DateTime expirationDate = DateTime.MinValue;
			bool haveUsbKey = false;
			return this.RegistrationStatusInternal(ref expirationDate, ProgramCode, ref haveUsbKey);
		}

		internal RegistrationStatusEnum RegistrationStatusInternal([Optional, DateTimeConstant(0L)] ref DateTime RetExpirationDate, [Optional, DefaultParameterValue(0L)] long ProgramCode, [Optional, DefaultParameterValue(false)] ref bool RetHaveUsbKeyForProgram)
		{
			// Only a limited registration is demoted when UsedDays is negative. An unlimited one,
			// with a year of 9000 or later, is unaffected by clock rollback.
			RegistrationStatusEnum result = this.RegistrationStatusInternalWithoutRollbackCheck(ref RetExpirationDate, ProgramCode, ref RetHaveUsbKeyForProgram);
			if (this.UsedDays() < 0L && result == RegistrationStatusEnum.RegisteredLimited)
			{
				result = RegistrationStatusEnum.RegistrationExpired;
			}
			return result;
		}

		/// <summary>
		/// Returns the later of the dongle and computer expirations, or the default DateTime when
		/// neither has a valid password. The dongle flag is set only by the dongle path.
		/// </summary>
		private DateTime ProgramCodeRegistrationExpiration(long ProgramCode, [Optional, DefaultParameterValue(false)] ref bool RetHaveUsbKeyForProgramCode)
		{
			RetHaveUsbKeyForProgramCode = false;
			// Starts at the default DateTime because UnikeysRegistered only replaces the date with
			// a later one, so the starting value acts as a floor.
			DateTime now = default(DateTime);
			DateTime result = default(DateTime);
			if (this.UnikeysRegistered(ref now, ProgramCode))
			{
				RetHaveUsbKeyForProgramCode = true;
				result = now;
			}
			if (this.ComputerRegistered(ref now, ProgramCode) && DateTime.Compare(now, result) > 0)
			{
				result = now;
			}
			return result;
		}

		/// <summary>
		/// A default date means no valid password on any dongle or in settings. A year of 9000 or
		/// later is treated as never expiring and skips the rollback test. A dated licence also
		/// fails when UsedDays is negative.
		/// </summary>
		public bool ProgramCodeRegistered(long ProgramCode)
		{
			bool haveUsbKey = false;
			DateTime dateTime = this.ProgramCodeRegistrationExpiration(ProgramCode, ref haveUsbKey);
			if (DateTime.Compare(dateTime, DateTime.MinValue) == 0)
			{
				return false;
			}
			DateTime now = DateAndTime.Now;

			if (!RegEncrypt.CheckExpirationDate(ref dateTime, ref now))
			{
				return false;
			}
			if (dateTime.Year >= 9000)
			{
				return true;
			}
			if (this.UsedDays() < 0L)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// There are two passes. Site licences first refresh stored computer passwords, so the
		/// program-code pass that follows already sees them. The expiration and dongle outputs are
		/// reset first, so a caller's earlier values never leak through.
		/// </summary>
		internal RegistrationStatusEnum RegistrationStatusInternalWithoutRollbackCheck([Optional, DateTimeConstant(0L)] ref DateTime RetExpirationDate, [Optional, DefaultParameterValue(0L)] long ProgramCode, [Optional, DefaultParameterValue(false)] ref bool RetHaveUsbKeyForProgram)
		{
			DateTime theDate = default(DateTime);
			bool flag = false;
			bool flag2 = false;
			RetExpirationDate = default(DateTime);
			RetHaveUsbKeyForProgram = false;
			IEnumerator enumerator = null;
			try
			{
				enumerator = this.m_oSiteLicenseInfos.GetEnumerator();
				while (enumerator.MoveNext())
				{
					RegMain.SiteLicenseInfo siteLicenseInfo = (RegMain.SiteLicenseInfo)enumerator.Current;
					DateTime dateTime = default(DateTime);
					// The site expiration is the earlier of the dongle's date and today plus
					// LicenseDays. For example, with LicenseDays 30, a dongle valid for a year
					// gives today+30, while a dongle expiring in 10 days gives that date.
					if (this.UnikeysRegistered(ref dateTime, siteLicenseInfo.SiteProgramCode))
					{
						RetHaveUsbKeyForProgram = true;
						DateTime today = DateAndTime.Today;
						DateTime dateTime2 = today.AddDays((double)siteLicenseInfo.LicenseDays);
						if (DateTime.Compare(dateTime, dateTime2) < 0)
						{
							dateTime2 = dateTime;
						}
						today = DateAndTime.Now;
						if (RegEncrypt.CheckExpirationDate(ref dateTime2, ref today))
						{
							// This write happens on every status check while the dongle is
							// present, so the stored computer expiration moves forward with
							// today's date each time.
							long licenseAsProgramCode = siteLicenseInfo.LicenseAsProgramCode;
							string text = this.get_ComputerSerialNumber(licenseAsProgramCode);
							this.set_ComputerPassword(licenseAsProgramCode, RegEncrypt.EncryptSerial(ref text, ref dateTime2));
						}
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			IEnumerator enumerator2 = null;
			try
			{
				enumerator2 = this.m_oProgramCodes.GetEnumerator();
				while (enumerator2.MoveNext())
				{
					long ProgramCode2 = Conversions.ToLong(enumerator2.Current);
					// The expiration is computed for every code, even after ProgramCode has been
					// reached, so RetHaveUsbKeyForProgram is true if any listed code has a dongle
					// password.
					DateTime dateTime3 = this.ProgramCodeRegistrationExpiration(ProgramCode2, ref flag);
					if (flag)
					{
						RetHaveUsbKeyForProgram = true;
					}
					// Once ProgramCode has been reached, later codes stop raising the date; with
					// ProgramCode 0 every code counts. For example, with codes [10, 20, 30] and
					// ProgramCode 20, only the dates of 10 and 20 are compared.
					if (!flag2)
					{
						if (DateTime.Compare(dateTime3, DateTime.MinValue) != 0 && DateTime.Compare(dateTime3, theDate) > 0)
						{
							theDate = dateTime3;
						}
						if ((ProgramCode <= 0L) ? false : ProgramCode2 == ProgramCode)
						{
							flag2 = true;
						}
					}
				}
			}
			finally
			{
				if (enumerator2 is IDisposable)
				{
					(enumerator2 as IDisposable).Dispose();
				}
			}
			RetExpirationDate = theDate;
			if (DateTime.Compare(RetExpirationDate, DateTime.MinValue) == 0)
			{
				return RegistrationStatusEnum.Unregistered;
			}
			// A year of 9000 or later marks a non-expiring licence, checked before the time
			// comparison.
			if (RetExpirationDate.Year >= 9000)
			{
				return RegistrationStatusEnum.RegisteredUnlimited;
			}
			ref DateTime now = ref RetExpirationDate;
			DateTime currentTime = DateAndTime.Now;
			if (RegEncrypt.CheckExpirationDate(ref now, ref currentTime))
			{
				return RegistrationStatusEnum.RegisteredLimited;
			}
			return RegistrationStatusEnum.RegistrationExpired;
		}

		/// <summary>
		/// Stored per user under a subkey named after the program code; an empty string comes back
		/// when nothing is stored.
		/// </summary>
		[SpecialName]
		internal string get_ComputerPassword(long ProgramCode)
		{
			return Interaction.GetSetting("M & D Registrations", Conversions.ToString(ProgramCode), "ComputerPassword", "");
		}

		[SpecialName]
		internal void set_ComputerPassword(long ProgramCode, string value)
		{
			Interaction.SaveSetting("M & D Registrations", Conversions.ToString(ProgramCode), "ComputerPassword", value);
		}

		/// <summary>
		/// CheckPassword takes the password field by reference, and whatever it leaves there is
		/// written back to settings whether the check succeeds or not.
		/// </summary>
		private bool ComputerRegistered(ref DateTime RetExpirationDate, long ProgramCode)
		{
			string TheSerial = this.get_ComputerSerialNumber(ProgramCode);
			long ProgramCode2 = ProgramCode;
			string thePasswordField = this.get_ComputerPassword(ProgramCode2);
			RegEncrypt.CheckPasswordEnum checkPasswordEnum = RegEncrypt.CheckPassword(ref TheSerial, ref thePasswordField, ref RetExpirationDate);
			this.set_ComputerPassword(ProgramCode2, thePasswordField);
			if (checkPasswordEnum != RegEncrypt.CheckPasswordEnum.Success)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// RetExpirationDate is only ever raised, never lowered, so the caller's starting value is
		/// a floor. The result is true when at least one dongle holds a valid password for the
		/// code.
		/// </summary>
		internal bool UnikeysRegistered(ref DateTime RetExpirationDate, long ProgramCode)
		{
			List<DongleInfo> list = this.GetDongleInfos();

			DongleInfo theDongle;
			DateTime dateTime = default(DateTime);
			bool result = false;
			using(List<DongleInfo>.Enumerator enumerator37 = list.GetEnumerator())
			{
				while(enumerator37.MoveNext())
				{
					theDongle = enumerator37.Current;
					if( this.UnikeyRegistered(ref theDongle, ref dateTime, ProgramCode) )
					{
						result = true;
						if (DateTime.Compare(dateTime, RetExpirationDate) > 0)
						{
							RetExpirationDate = dateTime;
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// The serial checked here comes from the dongle's hardware ID combined with the program
		/// code. Every password slot is tried, and the latest valid expiration wins. An empty array
		/// gives UBound -1, so the loop never runs and the result is false.
		/// </summary>
		private bool UnikeyRegistered(ref DongleInfo TheDongle, ref DateTime RetExpirationDate, long ProgramCode)
		{
			bool result = false;
			RetExpirationDate = default(DateTime);
			string[] passwords = TheDongle.Passwords;
			string TheHardwareID = RegEncrypt.UnikeySerial(TheDongle.HardwareID, ProgramCode);
			long firstIndex = 0L;
			long num = Information.UBound(passwords, 1);
			long i = firstIndex;
			DateTime d = default(DateTime);
			while (i <= num)
			{
				if (RegEncrypt.CheckPassword(ref TheHardwareID, ref passwords[i], ref d) == RegEncrypt.CheckPasswordEnum.Success)
				{
					result = true;
					if (DateTime.Compare(d, RetExpirationDate) > 0)
					{
						RetExpirationDate = d;
					}
				}
				checked
				{
					i += 1L;
				}
			}
			return result;
		}

		/// <summary>
		/// With caching on, a null cache or one older than the duration is refreshed from the
		/// hardware; otherwise the list cached at the last read is returned unchanged.
		/// </summary>
		private List<DongleInfo> GetDongleInfos()
		{
			if (this.m_oDongleCacheDuration > TimeSpan.Zero)
			{
				if (this.m_oDongleCache == null)
				{
					return this.GetDongleInfosFromDonglesAndCache();
				}
				if (this.m_oDongleCacheStopwatch.Elapsed <= this.m_oDongleCacheDuration)
				{
					return this.m_oDongleCache;
				}
				return this.GetDongleInfosFromDonglesAndCache();
			}
			else
			{

				return this.GetDongleInfosFromDongles();
			}
		}

		/// <summary>
		/// Each dongle is logged off right after its passwords are read, so the returned list holds
		/// only copied IDs and strings and can be cached.
		/// </summary>
		private List<DongleInfo> GetDongleInfosFromDongles()
		{
			List<DongleInfo> result = new List<DongleInfo>();
			Dongle[] array = Dongles.LogonKeys(4029, 35433, 0, 0);
			Dongle[] array2 = array;
			for (int i = 0; i < array2.Length; i = checked(i + 1))
			{
				Dongle dongle = array2[i];
				string[] passwords = RegEncrypt.UnikeyPasswords(ref dongle);
				DongleInfo item = new DongleInfo(dongle.HardwareID, passwords);
				result.Add(item);
				dongle.LogOff();
			}
			return result;
		}

		/// <summary>
		/// The stopwatch restarts after the read, so the cache's age is counted from the moment
		/// this list was built.
		/// </summary>
		private List<DongleInfo> GetDongleInfosFromDonglesAndCache()
		{
			this.m_oDongleCache = this.GetDongleInfosFromDongles();
			Stopwatch stopwatch = this.m_oDongleCacheStopwatch;
			stopwatch.Reset();
			stopwatch.Start();
			return this.m_oDongleCache;
		}

		[SpecialName]
		internal string get_ComputerSerialNumber(long ProgramCode)
		{
			return RegEncrypt.BuildFullSerialFromBase(RegEncrypt.SerialSourceEnum.Computer, ProgramCode, this.GetCachedComputerSerialBase());
		}

		/// <summary>
		/// Zero marks "not yet computed", so a computed base that is itself 0 would be recomputed
		/// on every call.
		/// </summary>
		private long GetCachedComputerSerialBase()
		{
			if (this.m_lComputerSerialBase == 0L)
			{
				this.m_lComputerSerialBase = this.ComputerSerialBase;
			}
			return this.m_lComputerSerialBase;
		}

		/// <summary>
		/// The base is the processor revision plus, for each character of the trimmed BIOS serial,
		/// its character code times a power of ten. Only the first BIOS instance is used, and the
		/// machine name stands in when WMI fails. The exponent cycles every 12 characters, and the
		/// sum is reduced modulo 10^12 after each step. For example, revision 3 and text "AB" give
		/// 3 + 65·1 + 66·10 = 728.
		/// </summary>
		private long ComputerSerialBase
		{
			get
			{
				RegMain.SYSTEM_INFO system_INFO = default(RegMain.SYSTEM_INFO);
				string text = "";
				try
				{
				RegMain.GetSystemInfo(ref system_INFO);
				}
				catch (Exception)
				{
					//no kernel32 (as on Mono): no processor revision
				}
				long num = (long)(system_INFO.wProcessorRevision);
				try
				{
				ManagementClass managementClass = new ManagementClass("Win32_BIOS");
				ManagementObjectCollection instances = managementClass.GetInstances();
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						object expression = RuntimeHelpers.GetObjectValue(enumerator.Current);
						ManagementObject managementObject = (ManagementObject)expression;
						text = Conversions.ToString(managementObject.Properties["SerialNumber"].Value);
						break;
					}
				}
				}
				catch (Exception)
				{
					//no WMI (as on Mono): the computer's name stands for the BIOS serial
					text = Environment.MachineName;
				}
				// Only the last 100 characters count. If WMI returns no instances the text stays
				// empty, and the base is just the processor revision.
				text = Strings.Right(Strings.Trim(text), 100);
				long num2 = 1L;
				long num3 = (long)Strings.Len(text);
				for (long num4 = num2; num4 <= num3; num4 += 1L)
				{
					long num5 = (long)Strings.Asc(Strings.Mid(text, (int)num4, 1));
					// Products reach at most 255·10^11, within the exact range of a double, so
					// rounding does not change the result before the modulo.
					num = checked(unchecked((long)Math.Round((double)num + (double)num5 * Math.Pow(10.0, (double)((num4 - 1L) % 12L)))));
					num = checked(unchecked((long)Math.Round((double)num % 1000000000000.0)));
				}
				return num;
			}
		}

		//
		// VerifyRegStartUp (runs at startup)
		//
		// Verifies that everything is in order. If it is not, this methods shows a dialog
		// to the user to help him fix the problem.
		//
		public RegMain.VerifyRegReturn VerifyRegStartUp()
		{
			// LogRun runs first, so the first-run and last-run dates exist before the status check
			// reads UsedDays.
			this.LogRun();
			RegMain.RegistrationStatusEnum registrationStatusEnum = this.get_RegistrationStatus(0L);
			// Only an unlimited registration skips the dialog; limited, expired and unregistered
			// states all show the startup dialog.
			if (registrationStatusEnum == RegMain.RegistrationStatusEnum.RegisteredUnlimited)
			{
				return RegMain.VerifyRegReturn.Run;
			}

			RegMain regMain = this;
			StartUp startUp = new StartUp(ref regMain);
			startUp.ShowDialog();
			StartUp.UserActionEnum userAction = startUp.UserAction;
			startUp.Dispose();
			RegMain.VerifyRegReturn result = default(RegMain.VerifyRegReturn);
			switch (userAction)
			{
			case StartUp.UserActionEnum.Run:
				result = RegMain.VerifyRegReturn.Run;
				break;
			case StartUp.UserActionEnum.Quit:
				result = RegMain.VerifyRegReturn.Quit;
				break;
			}
			return result;
		}

		//
		// VerifyRegDuringRun (runs during the application)
		//
		public RegMain.RegistrationStatusEnum VerifyRegDuringRun(long LockSeconds = 15L, long ProgramCode = 0L, FeatureWithDisable[] FeaturesNotPurchased = null, string AdditionalMessage = "")
		{
			// Every listed feature's Disabled flag is set to false before the check, so each call
			// starts with all of them enabled.
			this.LogRun();
			if (FeaturesNotPurchased != null)
			{
				FeatureWithDisable[] array = FeaturesNotPurchased;
				int num = 0;
				while (num < array.Length)
				{
					FeatureWithDisable featureWithDisable = array[num];
					featureWithDisable.Disabled = false;
					num = checked(num + 1);
				}
			}
			RegMain.RegistrationStatusEnum registrationStatusEnum = this.get_RegistrationStatus(ProgramCode);
			// nv is true while the in-run dialog is open, so a nested call made during that time
			// returns the current status at once instead of opening a second dialog.
			if (this.nv || registrationStatusEnum == RegMain.RegistrationStatusEnum.RegisteredUnlimited || registrationStatusEnum == RegMain.RegistrationStatusEnum.RegisteredLimited)
			{
				return registrationStatusEnum;
			}
			// The handler is copied to a local before the null test, so a handler removed between
			// the test and the call cannot cause a null invocation.
			RegMain.VerifyRegDuringRunVisibleChangedEventHandler verifyRegDuringRunVisibleChangedEvent = this.VerifyRegDuringRunVisibleChanged;
			if (verifyRegDuringRunVisibleChangedEvent != null)
			{
				verifyRegDuringRunVisibleChangedEvent(true);
			}
			this.nv = true;

			// The returned list records exactly which notices were added, so UnlicensedNoticesHide
			// removes only those after the dialog closes.
			List<UnlicensedNoticeInfo> list = this.UnlicensedNoticesShow();

			RegMain regMain = this;
			DuringRun duringRun = new DuringRun(ref regMain, LockSeconds, ProgramCode, FeaturesNotPurchased, AdditionalMessage);
			duringRun.ShowDialog();
			duringRun.Dispose();

			this.UnlicensedNoticesHide(list);

			this.nv = default(bool);
			verifyRegDuringRunVisibleChangedEvent = this.VerifyRegDuringRunVisibleChanged;
			if (verifyRegDuringRunVisibleChangedEvent != null)
			{
				verifyRegDuringRunVisibleChangedEvent(false);
			}
			// The status is read again after the dialog, so a change made while it was open is
			// what the caller gets.
			return this.get_RegistrationStatus(ProgramCode);
		}


		//
		// FeatureEnable (runs during the application)
		//
		public RegMain.FeatureStateReturn FeatureEnable(long ProgramCode, ref string FeatureName)
		{
			return this.FeatureEnable(ProgramCode, ref FeatureName, null);
		}

		/// <summary>
		/// When no override is needed the feature is enabled without a dialog. Otherwise the
		/// dialog's chosen FeatureStateReturn is returned; a null owner shows it without a parent
		/// window.
		/// </summary>
		public RegMain.FeatureStateReturn FeatureEnable(long ProgramCode, ref string FeatureName, IWin32Window owner)
		{
			if (!this.ProgramCodeRequiresOverride(ProgramCode))
			{
				return RegMain.FeatureStateReturn.Enable;
			}

			RegMain regMain = this;
			FeatureNotPurchased featureNotPurchased = new FeatureNotPurchased(ref regMain, ProgramCode, ref FeatureName);
			if (owner == null)
			{
				featureNotPurchased.ShowDialog();
			}
			else
			{
				featureNotPurchased.ShowDialog(owner);
			}
			
			RegMain.FeatureStateReturn userAction = featureNotPurchased.UserAction;
			featureNotPurchased.Dispose();
			return userAction;
		}

		public void ShowRegInfo()
		{
			RegMain regMain = this;
			RegInfo regInfo = new RegInfo(ref regMain);
			regInfo.ShowDialog();
			regInfo.Dispose();
		}

		/// <summary>
		/// Feature flags are reset the same way as in VerifyRegDuringRun, and the purchase dialog
		/// is always shown modally and disposed afterwards.
		/// </summary>
		public void ShowPurchaseInfo(IWin32Window owner = null, FeatureWithDisable[] FeaturesNotPurchased = null, string AdditionalMessage = "")
		{
			if (FeaturesNotPurchased != null)
			{
				FeatureWithDisable[] array = FeaturesNotPurchased;
				int num = 0;
				while (num < array.Length)
				{
					FeatureWithDisable featureWithDisable = array[num];
					featureWithDisable.Disabled = false;
					num = checked(num + 1);
				}
			}
			RegMain regMain = this;
			PurchaseInfo purchaseInfo = new PurchaseInfo(ref regMain, FeaturesNotPurchased, AdditionalMessage);
			if (owner == null)
			{
				purchaseInfo.ShowDialog();
			}
			else
			{
				purchaseInfo.ShowDialog(owner);
			}
			purchaseInfo.Dispose();
		}

		public List<ContainerControl> UnlicensedNoticeContainers
		{
			get
			{
				return this.m_oUnlicensedNoticeContainers;
			}
			set
			{
				this.m_oUnlicensedNoticeContainers = value;
			}
		}


		public Color UnlicensedNoticeBackColor
		{
			get
			{
				return this.m_lUnlicensedNoticeBackColor;
			}
			set
			{
				this.m_lUnlicensedNoticeBackColor = value;
			}
		}


		public Color UnlicensedNoticeForeColor
		{
			get
			{
				return this.m_lUnlicensedNoticeForeColor;
			}
			set
			{
				this.m_lUnlicensedNoticeForeColor = value;
			}
		}

		/// <summary>
		/// Built on the computer that needs a licence. The local time stamp is later checked
		/// against the requester's clock within five minutes.
		/// </summary>
		public RemoteRegistrationRequestData RemoteRegistrationCreateRequest(long ProgramCode)
		{
			RemoteRegistrationRequestData result = new RemoteRegistrationRequestData();
			result.ProgramCode = ProgramCode;
			result.ComputerSerialBase = this.GetCachedComputerSerialBase();
			result.CheckDateTime = DateAndTime.Now;
			return result;
		}

		/// <summary>
		/// Runs on the licensed computer. The rate limit is checked, and the request recorded,
		/// before anything else. A signature is added only when this computer has the requested
		/// code registered; an empty signature tells the requester it failed, and Message holds the
		/// reason.
		/// </summary>
		public RemoteRegistrationResponseData RemoteRegistrationProcessRequest(RemoteRegistrationRequestData RequestData)
		{
			RemoteRegistrationResponseData result = new RemoteRegistrationResponseData();
			result.ProgramCode = RequestData.ProgramCode;
			result.ComputerSerialBase = RequestData.ComputerSerialBase;
			result.CheckDateTime = RequestData.CheckDateTime;
			result.Signature = "";
			if (this.RemoteRegistrationComputerLimitExceeded(RequestData.ComputerSerialBase))
			{
				result.Message = "The computer limit has been exceeded.";
			}
			else
			{
				if (this.ProgramCodeRegistered(RequestData.ProgramCode))
				{
					result.Signature = this.RemoteRegistrationGetSignatureForRequest(RequestData);
					result.Message = "This program is licensed.";
				}
				else
				{
					result.Message = "This program is not licensed.";
				}
			}
			return result;
		}

		/// <summary>
		/// Accepts the response only if its time stamp is within five minutes of now in either
		/// direction, its code and serial base match this program and computer, and its signature
		/// matches a fresh HMAC. For example, a response stamped 10:00 and checked at 10:06 is 6
		/// minutes old and is rejected as expired.
		/// </summary>
		public bool RemoteRegistrationIsResponseRegistered(RemoteRegistrationResponseData ResponseData, long ProgramCode, [Optional, DefaultParameterValue("")] ref string ErrorMessage)
		{
			TimeSpan timeSpan = new TimeSpan(0, 5, 0);
			ErrorMessage = "";
			DateTime now = DateAndTime.Now;
			TimeSpan timeSpan2 = now.Subtract(ResponseData.CheckDateTime);
			timeSpan2 = new TimeSpan(Math.Abs(timeSpan2.Ticks));
			if (timeSpan2 > timeSpan)
			{
				ErrorMessage = "The response is expired or not yet valid.";
				return false;
			}
			if (ResponseData.ProgramCode != ProgramCode)
			{
				ErrorMessage = "The response is not for this program.";
				return false;
			}
			if (ResponseData.ComputerSerialBase != this.GetCachedComputerSerialBase())
			{
				ErrorMessage = "The response is not for this computer.";
				return false;
			}
			if (Operators.CompareString(ResponseData.Signature, "", false) == 0)
			{
				ErrorMessage = ResponseData.Message;
				return false;
			}
			string text = this.RemoteRegistrationGetSignatureForRequest(ResponseData);
			if (Operators.CompareString(ResponseData.Signature, text, false) != 0)
			{
				ErrorMessage = "The response signature is incorrect.";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Response data is passed here too, as in the verification step. The signed text joins the
		/// code, the serial base and CheckDateTime as a UTC file time, all in decimal, and hashes
		/// it with HMAC-SHA1 under a fixed ASCII key. The digest is returned as base64, so changing
		/// any of the three fields changes the signature.
		/// </summary>
		private string RemoteRegistrationGetSignatureForRequest(RemoteRegistrationRequestData RequestData)
		{
			byte[] array = Encoding.ASCII.GetBytes("REMOTE_REGISTRATION_SIGNATURE_KEY_PLACEHOLDER");
			string text = "";
			HMACSHA1 hMACSHA = new HMACSHA1(array);
			RemoteRegistrationRequestData requestData = RequestData;
			text += Conversions.ToString(requestData.ProgramCode);
			text += Conversions.ToString(requestData.ComputerSerialBase);
			DateTime checkDateTime = requestData.CheckDateTime;
			text += Conversions.ToString(checkDateTime.ToFileTimeUtc());
			byte[] bytes = Encoding.ASCII.GetBytes(text);
			byte[] array2 = hMACSHA.ComputeHash(bytes);
			string result = Convert.ToBase64String(array2);
			return result;
		}

		/// <summary>
		/// Entries older than one minute are dropped, and then this serial base is stamped with the
		/// current time. More than three distinct computers within the last minute counts as
		/// exceeded. For example, three other computers in the last 40 seconds plus this one makes
		/// 4, which is over the limit, while the same computer asking again only refreshes its own
		/// time stamp.
		/// </summary>
		private bool RemoteRegistrationComputerLimitExceeded(long ComputerSerialBase)
		{
			
			List<long> list = new List<long>();
			using(Dictionary<long, DateTime>.Enumerator enumerator37 = this.m_oRemoteRegistrationRecentChecks.GetEnumerator())
			{
				while (enumerator37.MoveNext())
				{
					KeyValuePair<long, DateTime> current = enumerator37.Current;
					DateTime now = DateAndTime.Now;
					TimeSpan timeSpan = now.Subtract(current.Value);
					TimeSpan t2 = new TimeSpan(0, 1, 0);
					if (timeSpan >= t2)
					{
						list.Add(current.Key);
					}
				}
			}

			// Stale keys are collected first and removed in a second loop, because removing from a
			// Dictionary while enumerating it throws.
			List<long>.Enumerator enumerator;
			using (enumerator = list.GetEnumerator())
			{
				while(enumerator.MoveNext())
				{
					long current16 = enumerator.Current;
					this.m_oRemoteRegistrationRecentChecks.Remove(current16);
				}
			}
			long checkedSerialBase = ComputerSerialBase;
			DateTime now2 = DateAndTime.Now;
			this.m_oRemoteRegistrationRecentChecks[checkedSerialBase] = now2;
			return this.m_oRemoteRegistrationRecentChecks.Count > 3;
		}

		/// <summary>
		/// Links a container to the notice placed in it, so the notice can be removed from that
		/// same container later.
		/// </summary>
		private sealed class UnlicensedNoticeInfo
		{
			public UnlicensedNoticeInfo(ContainerControl Container, UnlicensedNotice Notice)
			{
				this.Container = Container;
				this.Notice = Notice;
			}
			public ContainerControl Container;
			public UnlicensedNotice Notice;
		}

		/// <summary>
		/// A copy of one dongle's hardware ID and passwords that stays usable after the dongle has
		/// been logged off, which is what makes caching possible.
		/// </summary>
		private sealed class DongleInfo
		{
			public DongleInfo(long HardwareID, string[] Passwords)
			{
				this.HardwareID = HardwareID;
				this.Passwords = Passwords;
			}
			public long HardwareID;
			public string[] Passwords;
		}

		internal string WebsiteURL
		{
			get
			{
				return this.m_sWebsiteURL;
			}
		}

		internal string ProgramName
		{
			get
			{
				return this.m_sProgramName;
			}
		}

		internal long ProgramCodePrimary
		{
			get
			{
				return this.m_lProgramCode;
			}
		}

		/// <summary>
		/// Returns a new array in insertion order, with the primary code first; changing the array
		/// does not affect the registered codes.
		/// </summary>
		public long[] ProgramCodes
		{
			get
			{

				List<long> list = new List<long>();
				IEnumerator enumerator = null;
				try
				{
					enumerator = this.m_oProgramCodes.GetEnumerator();
					while(enumerator.MoveNext())
					{
						long item = Conversions.ToLong(enumerator.Current);
						list.Add(item);
					}
				}
				finally
				{
					if (enumerator is IDisposable)
					{
						(enumerator as IDisposable).Dispose();
					}
				}

				return list.ToArray();
			}
		}


		internal Version ProgramVersion
		{
			get
			{
				return this.m_oProgramVersion;
			}
		}

		sealed class PreviousVersionProgramCodes
		{
			public PreviousVersionProgramCodes(long VersionNumber, long[] ProgramCodes)
			{
				this.VersionNumber = VersionNumber;
				this.ProgramCodes = ProgramCodes;
			}
			public long VersionNumber;
			public long[] ProgramCodes;
		}

		/// <summary>
		/// SiteProgramCode is looked for on dongles. LicenseDays caps the granted period from
		/// today, and LicenseAsProgramCode is the code whose computer password is written.
		/// </summary>
		private sealed class SiteLicenseInfo
		{
			public SiteLicenseInfo(long SiteProgramCode, long LicenseDays, long LicenseAsProgramCode)
			{
				this.SiteProgramCode = SiteProgramCode;
				this.LicenseDays = LicenseDays;
				this.LicenseAsProgramCode = LicenseAsProgramCode;
			}
			public long SiteProgramCode;
			public long LicenseDays;
			public long LicenseAsProgramCode;
		}

		internal TrialDurationEnum TrialDuration
		{
			get
			{
				return this.m_TrialDuration;
			}
		}

		internal long TrialDurationDays
		{
			get
			{
				return this.m_lTrialDurationDays;
			}
		}
		
		public Icon Icon
		{
			get
			{
				return this.m_oIcon;
			}
			set
			{
				this.m_oIcon = value;
			}
		}

		//
		// private helper methods
		//

		private void LogRun()
		{
			// LastRun is left alone once a rollback has been detected, so the stored later date
			// keeps UsedDays negative until the clock passes it again.
			if (this.UsedDays() < 0L)
			{
				return;
			}
			DateTime utcNow = DateTime.UtcNow;
			this.SaveDateToRegistry("LastRun", utcNow);
		}
		
		/// <summary>
		/// Returns -1 when the first-run date lies after now and -2 when the last-run date fails
		/// its checks. Otherwise it returns the number of calendar-day boundaries between the first
		/// run and now, which is 0 on the very first call because that call creates the first-run
		/// date.
		/// </summary>
		internal long UsedDays()
		{
			if (!this.GetFirstRunDate(ref this.m_FirstRunDate))
			{
				return -1L;
			}
			if (!this.LastRunDateValid())
			{
				return -2L;
			}
			DateTime utcNow = DateTime.UtcNow;
			return DateAndTime.DateDiff(DateInterval.Day, this.m_FirstRunDate, utcNow, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
		}

		/// <summary>
		/// On the first call both FirstRun and LastRun are written as now, so later checks have a
		/// baseline. A stored date that lies in the future beyond the tolerance returns false with
		/// a default date.
		/// </summary>
		private bool GetFirstRunDate(ref DateTime RetDate)
		{
			DateTime dateTime = this.GetDateFromRegistry("FirstRun");
			if (DateTime.Compare(dateTime, DateTime.MinValue) == 0)
			{
				DateTime utcNow = DateTime.UtcNow;
				dateTime = utcNow;
				this.SaveDateToRegistry("FirstRun", dateTime);
				this.SaveDateToRegistry("LastRun", dateTime);
			}
			else if (this.DateRanBackwards(dateTime, DateTime.UtcNow))
			{
				RetDate = default(DateTime);
				return false;
			}
			RetDate = dateTime;
			return true;
		}

		/// <summary>
		/// A missing LastRun counts as valid. Otherwise it must not lie in the future, and the
		/// first-run date, loaded here if not yet cached, must not come after it.
		/// </summary>
		private bool LastRunDateValid()
		{
			DateTime dateTime = this.GetDateFromRegistry("LastRun");
			if (DateTime.Compare(dateTime, DateTime.MinValue) != 0)
			{
				if (this.DateRanBackwards(dateTime, DateTime.UtcNow))
				{
					return false;
				}
				if (DateTime.Compare(this.m_FirstRunDate, DateTime.MinValue) == 0 && !this.GetFirstRunDate(ref this.m_FirstRunDate))
				{
					return false;
				}
				if (this.DateRanBackwards(this.m_FirstRunDate, dateTime))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the value whose name ends in "Utc", stored in the "u" format. An unparseable value
		/// gives DateTime.MinValue, which callers treat as absent. Without that value it reads the
		/// un-suffixed name in the current culture's "G" format, deletes it, and saves the parsed
		/// date under the "Utc" name, so the next read takes the first branch.
		/// </summary>
		private DateTime GetDateFromRegistry(string DateName)
		{
			DateTime minValue = DateTime.MinValue;
			string setting = Interaction.GetSetting("M & D Registrations", Conversions.ToString(this.m_lProgramCode), DateName + "Utc", "");
			if (Operators.CompareString(setting, "", false) != 0)
			{
				if (DateTime.TryParseExact(setting, "u", CultureInfo.CurrentCulture, DateTimeStyles.None, out minValue))
				{
					return minValue;
				}
				return DateTime.MinValue;
			}
			else 
			{
				setting = Interaction.GetSetting("M & D Registrations", Conversions.ToString(this.m_lProgramCode), DateName, "");
				if (Operators.CompareString(setting, "", false) == 0)
				{
					return DateTime.MinValue;
				}
				try
				{
					Interaction.DeleteSetting("M & D Registrations", Conversions.ToString(this.m_lProgramCode), DateName);
				}
				catch (Exception)
				{
				}
				// AssumeLocal with AdjustToUniversal reads the text as local time and converts it
				// to UTC, matching the UTC values stored under the "Utc" names.
				if (DateTime.TryParseExact(setting, "G", CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeLocal, out minValue))
				{
					this.SaveDateToRegistry(DateName, minValue);
					return minValue;
				}
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// ToString("u") does not convert time zones, so callers must pass UTC values, as all
		/// callers here do.
		/// </summary>
		private void SaveDateToRegistry(string DateName, DateTime TheDate)
		{
			string value = TheDate.ToString("u");
			Interaction.SaveSetting("M & D Registrations", Conversions.ToString(this.m_lProgramCode), DateName + "Utc", value);
		}

		private bool DateRanBackwards(DateTime DateThatShouldBeEarlier, DateTime DateThatShouldBeLater)
		{
			// Allows 1435 minutes (23 h 55 min) of slack. For example, an earlier date of day 2 at
			// 10:00 against a later date of day 1 at 11:00 gives day 2 at 10:55, which is still
			// after 10:00, so this is not counted as running backwards.
			return DateTime.Compare(DateThatShouldBeLater.AddMinutes(1435.0), DateThatShouldBeEarlier) < 0;
		}

		/// <summary>
		/// Disposed containers are skipped. Each notice is added hidden, moved to child index 0 so
		/// it sits on top of the container's other controls, sized, and only then shown. A null
		/// container list gives an empty result.
		/// </summary>
		private List<UnlicensedNoticeInfo> UnlicensedNoticesShow()
		{
			List<UnlicensedNoticeInfo> list = new List<UnlicensedNoticeInfo>();
			
			if (this.m_oUnlicensedNoticeContainers != null)
			{
				using (List<ContainerControl>.Enumerator enumeration = this.m_oUnlicensedNoticeContainers.GetEnumerator())
				{
					while(enumeration.MoveNext())
					{
						ContainerControl container = enumeration.Current;
						if (!container.IsDisposed)
						{
							UnlicensedNotice unlicensedNotice = new UnlicensedNotice();
							unlicensedNotice.Visible = false;
							unlicensedNotice.BackColor = this.m_lUnlicensedNoticeBackColor;
							unlicensedNotice.ForeColor = this.m_lUnlicensedNoticeForeColor;
							container.Controls.Add(unlicensedNotice);
							container.Controls.SetChildIndex(unlicensedNotice, 0);
							unlicensedNotice.UpdateSizeStart();
							unlicensedNotice.Visible = true;
							list.Add(new UnlicensedNoticeInfo(container, unlicensedNotice));
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Containers disposed while the dialog was open are skipped, since their controls were
		/// disposed with them.
		/// </summary>
		private void UnlicensedNoticesHide(List<UnlicensedNoticeInfo> DisplayedNoticeInfos)
		{
			if (DisplayedNoticeInfos == null)
			{
				return;
			}
			using (List<UnlicensedNoticeInfo>.Enumerator enumeration = DisplayedNoticeInfos.GetEnumerator())
			{
				while(enumeration.MoveNext())
				{
					UnlicensedNoticeInfo displayedNoticeInfo = enumeration.Current;
					UnlicensedNoticeInfo displayedNoticeInfo2 = displayedNoticeInfo;
					if (!displayedNoticeInfo2.Container.IsDisposed)
					{
						displayedNoticeInfo2.Notice.Visible = false;
						displayedNoticeInfo2.Notice.UpdateSizeEnd();
						displayedNoticeInfo2.Container.Controls.Remove(displayedNoticeInfo2.Notice);
						displayedNoticeInfo2.Notice.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Returns the first previous version, in insertion order, that has any registered code;
		/// versions with null code arrays are skipped. (false, 0) means none was found.
		/// </summary>
		internal RegMain.CheckPreviousVersionRegistrationResult CheckPreviousVersionRegistration()
		{
			using (List<PreviousVersionProgramCodes>.Enumerator enumeration = this.m_oPreviousVersionProgramCodes.GetEnumerator())
			{
				while(enumeration.MoveNext())
				{
					PreviousVersionProgramCodes previousVersion = enumeration.Current;
					if (previousVersion.ProgramCodes != null)
					{
						long[] programCodes = previousVersion.ProgramCodes;
						for (int i = 0; i < programCodes.Length; i = checked(i + 1))
						{
							long ProgramCode = programCodes[i];
							if (this.ProgramCodeRegistered(ProgramCode))
							{
								return new RegMain.CheckPreviousVersionRegistrationResult(true, previousVersion.VersionNumber);
							}
						}
					}
				}
			}
			return new RegMain.CheckPreviousVersionRegistrationResult(false, 0L);
		}

		/// <summary>
		/// Tests a typed password against this computer's serial for each previous-version code
		/// without storing it. The date CheckPassword produces is ignored.
		/// </summary>
		internal RegMain.CheckPreviousVersionRegistrationResult CheckPreviousVersionPassword(string ThePassword)
		{
			DateTime dateTime = default(DateTime);
			using (List<PreviousVersionProgramCodes>.Enumerator enumeration = this.m_oPreviousVersionProgramCodes.GetEnumerator())
			{
				while(enumeration.MoveNext())
				{
					PreviousVersionProgramCodes previousVersion = enumeration.Current;
					if (previousVersion.ProgramCodes != null)
					{
						long[] programCodes = previousVersion.ProgramCodes;
						for (int i = 0; i < programCodes.Length; i = checked(i + 1))
						{
							long ProgramCode = programCodes[i];
							string TheSerial = this.get_ComputerSerialNumber(ProgramCode);

							if (RegEncrypt.CheckPassword(ref TheSerial, ref ThePassword, ref dateTime) == RegEncrypt.CheckPasswordEnum.Success)
							{
								return new RegMain.CheckPreviousVersionRegistrationResult(true, previousVersion.VersionNumber);
							}
						}
					}
				}
			}
			return new RegMain.CheckPreviousVersionRegistrationResult(false, 0L);
		}

		/// <summary>
		/// A VersionNumber of 0 goes with IsRegistered false when no previous version matched.
		/// </summary>
		internal struct CheckPreviousVersionRegistrationResult
		{
			public CheckPreviousVersionRegistrationResult(bool IsRegistered, long VersionNumber)
			{
				this.IsRegistered = IsRegistered;
				this.VersionNumber = VersionNumber;
			}

			public bool IsRegistered;
			public long VersionNumber;
		}

		private string m_sProgramName;
		private long m_lProgramCode;
		/// <summary>
		/// Holds each code as a long, keyed by its decimal text, in insertion order with the
		/// primary code first.
		/// </summary>
		private Collection m_oProgramCodes;
		private Version m_oProgramVersion;
		private string m_sWebsiteURL;
		private Collection m_oSiteLicenseInfos;
		private List<PreviousVersionProgramCodes> m_oPreviousVersionProgramCodes;
		private string m_sPreviousVersionDownloadUrl;
		/// <summary>
		/// True only while VerifyRegDuringRun has its dialog open; it blocks nested dialogs.
		/// </summary>
		private bool nv;
		private string m_sRegisterNowURL;
		private bool m_HideSerialReg;
		/// <summary>
		/// Zero until the first GetCachedComputerSerialBase call computes it.
		/// </summary>
		private long m_lComputerSerialBase;
		private TrialDurationEnum m_TrialDuration;
		private long m_lTrialDurationDays;
		/// <summary>
		/// Filled in by UsedDays and LastRunDateValid from settings; a default value means it has
		/// not been loaded yet.
		/// </summary>
		private DateTime m_FirstRunDate;
		private Icon m_oIcon;
		private List<ContainerControl> m_oUnlicensedNoticeContainers;
		private Color m_lUnlicensedNoticeBackColor;
		private Color m_lUnlicensedNoticeForeColor;
		private TimeSpan m_oDongleCacheDuration;
		private Stopwatch m_oDongleCacheStopwatch;
		/// <summary>
		/// Null until the first cached read and again after DongleCacheClear.
		/// </summary>
		private List<DongleInfo> m_oDongleCache;
		/// <summary>
		/// Maps a requesting computer's serial base to the time of its last request; entries older
		/// than a minute are removed on each new request.
		/// </summary>
		private Dictionary<long, DateTime> m_oRemoteRegistrationRecentChecks;
	}
}
