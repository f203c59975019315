/*
 * Round-trip tests for the modular option trees: saving to and loading from the registry,
 * rendering as JSON and XML, copying, null members, encrypted values and export with an embedded
 * picture. Each test instance gets its own registry path, and Dispose deletes it. Because xUnit
 * builds a new instance for each test and disposes it afterwards, no test sees another's keys.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.DataOutput;
using GALRARIX.OptionsModular;
using GALRARIX.RelayControl;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class OptionsTests : IDisposable
	{
		/// <summary>
		/// The new Guid makes the path unique for each test instance.
		/// </summary>
		private readonly string m_sKeyPath = @"Software\VB and VBA Program Settings\ShotClockStandardTests\" + Guid.NewGuid().ToString("N");

		public void Dispose()
		{
			Registry.CurrentUser.DeleteSubKeyTree(m_sKeyPath, false);
		}

		/// <summary>
		/// Builds a queue with the given name and one video for each file path, in order.
		/// </summary>
		private static VideoPlayerOptionVideoQueue NewQueue(string Name, params string[] Files)
		{
			var oQueue = new VideoPlayerOptionVideoQueue();
			oQueue.Name.Value = Name;
			foreach (string sFile in Files)
			{
				var oVideo = new VideoPlayerOptionVideo();
				oVideo.VideoFile.Value = sFile;
				oQueue.Videos.Add(oVideo);
			}
			return oQueue;
		}

		[Fact]
		public void RegistrySaveAndLoadGiveBackTheTreeWithListsAsListKeys()
		{
			var oOptions = new VideoPlayerOption();
			oOptions.VideoQueues.Add(NewQueue("Warmup", "/v/a.mp4", "/v/b.mp4"));
			oOptions.VideoQueues[0].TriggerKey.Value = Keys.F5;
			oOptions.VideoQueues[0].PlayOrder.Value = VideoPlayerOptionVideoQueue.PlayOrderEnum.Random;

			// Save returns true when the whole tree has been written.
			Assert.True(new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_sKeyPath, oOptions).Save());

			using (RegistryKey oVideos = Registry.CurrentUser.OpenSubKey(m_sKeyPath + @"\VideoQueues\1\Videos"))
			{
				// A list is stored as a key whose default value is LIST. Its items are subkeys
				// numbered from 1, which is why the first queue is under VideoQueues\1.
				Assert.Equal("LIST", oVideos.GetValue(""));
				Assert.Equal(new[] { "1", "2" }, oVideos.GetSubKeyNames().OrderBy(s => s));
				Assert.Equal("/v/b.mp4", oVideos.OpenSubKey("2").GetValue("VideoFile"));
			}

			var oLoaded = new VideoPlayerOption();
			new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_sKeyPath, oLoaded).Load();

			VideoPlayerOptionVideoQueue oQueue = oLoaded.VideoQueues[0];
			Assert.Equal("Warmup", oQueue.Name.Value);
			// The queue's ID is saved and read back, not made anew on load.
			Assert.Equal(oOptions.VideoQueues[0].ID.Value, oQueue.ID.Value);
			Assert.Equal(Keys.F5, oQueue.TriggerKey.Value);
			Assert.Equal(VideoPlayerOptionVideoQueue.PlayOrderEnum.Random, oQueue.PlayOrder.Value);
			Assert.Equal(new[] { "/v/a.mp4", "/v/b.mp4" }, new[] { oQueue.Videos[0].VideoFilePath, oQueue.Videos[1].VideoFilePath });
		}

		[Fact]
		public void MissingKeyOrValueLoadsDefaults()
		{
			var oOptions = new DataOutputOption();
			oOptions.OutputMethodUdpPort.Value = 9000;
			oOptions.OutputMethodTcpPort.Value = 9001;
			oOptions.OutputMethodZalvimexNetworkAuthorizedBots.Add(new DataOutputOptionAuthorizedBot());
			oOptions.OutputMethodUdpTerminatingDelimiter.Codes.Clear();
			var oStorage = new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_sKeyPath, oOptions);
			oStorage.Save();

			using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(m_sKeyPath, true))
			{
				// Removes just one value from the saved key, to see what a missing value loads as.
				oKey.DeleteValue("OutputMethodUdpPort");
			}
			// Set after the save, so the load must overwrite it with the saved 9001.
			oOptions.OutputMethodTcpPort.Value = 1;
			oStorage.Load();
			// The missing value falls back to the default port 8080.
			Assert.Equal(8080, oOptions.OutputMethodUdpPort.Value);
			Assert.Equal(9001, oOptions.OutputMethodTcpPort.Value);
			// An empty list that was saved comes back empty, not refilled with the default code.
			Assert.Empty(oOptions.OutputMethodUdpTerminatingDelimiter.Codes);

			// Loading from a key that does not exist resets every member: the TCP port goes back
			// to 8080, the bot list empties, and the delimiter again holds a single code of 0.
			oStorage.KeyPath = m_sKeyPath + @"\NotThere";
			oStorage.Load();
			Assert.Equal(8080, oOptions.OutputMethodTcpPort.Value);
			Assert.Empty(oOptions.OutputMethodZalvimexNetworkAuthorizedBots);
			Assert.Equal(0, Assert.Single(oOptions.OutputMethodUdpTerminatingDelimiter.Codes).Code.Value);
		}

		[Fact]
		public void EncryptedOptionIsNotStoredInClearAndReadsBack()
		{
			var oRelay = new RelayOption();
			oRelay.Username.Value = "operator";
			oRelay.Password.Value = "s3cret-Pa55";
			new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_sKeyPath, oRelay).Save();

			using (RegistryKey oKey = Registry.CurrentUser.OpenSubKey(m_sKeyPath))
			{
				Assert.Equal("operator", oKey.GetValue("Username"));
				// The password value in the registry must not contain the clear text, while the
				// user name is stored as it is.
				Assert.DoesNotContain("s3cret", (string)oKey.GetValue("Password"));
			}

			var oLoaded = new RelayOption();
			new OptionStorageRegistry.ParentKeyKeyPathOptions(Registry.CurrentUser, m_sKeyPath, oLoaded).Load();
			Assert.Equal("s3cret-Pa55", oLoaded.Password.Value);
		}

		[Fact]
		public void JsonAndXmlRenderTheDataOutputTree()
		{
			var oData = new DataOption();
			oData.Scoreboard.Value = "Shot Clock Standard";
			oData.Version.Value = "3.0";
			oData.ScoreboardFields["Delimiter"] = new DataOutputOptionDelimiter(false, new DataOutputOptionDelimiterCommon[0]);

			// Every leaf is written as a string, the numeric code too, and a fresh delimiter
			// carries one code "0".
			Assert.Equal("{\"Scoreboard\":\"Shot Clock Standard\",\"Version\":\"3.0\",\"ScoreboardFields\":{\"Delimiter\":"
				+ "{\"DelimiterType\":\"Common\",\"CommonId\":\"\",\"Text\":\"\",\"Codes\":[{\"Code\":\"0\"}]}}}",
				new OptionStorageJSON(Formatting.None).SaveOptions(oData));
			// With Indented formatting, each member starts a new line indented by the given
			// string.
			Assert.Contains("\n  \"Version\": \"3.0\"", new OptionStorageJSON(Formatting.Indented, "  ").SaveOptions(oData));
			// Each XML element carries a Type attribute for its kind, and list items are named
			// Item.
			Assert.Equal("<Data Type=\"Object\"><Scoreboard Type=\"String\">Shot Clock Standard</Scoreboard><Version Type=\"String\">3.0</Version>"
				+ "<ScoreboardFields Type=\"Object\"><Delimiter Type=\"Object\"><DelimiterType Type=\"String\">Common</DelimiterType>"
				+ "<CommonId Type=\"String\"></CommonId><Text Type=\"String\"></Text><Codes Type=\"Array\"><Item Type=\"Object\">"
				+ "<Code Type=\"String\">0</Code></Item></Codes></Delimiter></ScoreboardFields></Data>",
				new OptionStorageXML(false, "\t").SaveOptions(oData));
		}

		[Fact]
		public void KeyGroupGivesDuplicateAndDisallowedKeysTheFirstFreeDefault()
		{
			var oOptions = new Shot_Clock_Standard.ScoreboardOptions();
			// The JSON gives KeyResetShotClock2 and KeyStartShotClock the same code, and
			// KeyBuzzerSound another one. The expected values show that the first option to hold a
			// code keeps it, while the later duplicate and the disallowed one each fall back to
			// the next free default.
			new OptionStorageJSON().LoadOptions(oOptions, "{\"KeyResetShotClock2\":\"83\",\"KeyStartShotClock\":\"83\",\"KeyBuzzerSound\":\"27\"}");

			Assert.Equal(new[] { Keys.R, Keys.S, Keys.A, Keys.B }, new[] { oOptions.KeyResetShotClock1.Value, oOptions.KeyResetShotClock2.Value, oOptions.KeyStartShotClock.Value, oOptions.KeyBuzzerSound.Value });
		}

		[Fact]
		public void NullMembersAreSkipped()
		{
			var oRelay = new RelayOption();
			oRelay.Username = null;

			// Serialize must leave out the null Username entirely, and Deserialize must accept
			// data without it.
			var oData = (DictionaryStringObject)oRelay.Serialize();
			oRelay.Deserialize(oData);

			Assert.Equal(new[] { "IpAddress", "Port", "Password" }, oData.Keys);
		}

		[Fact]
		public void CopiedListHoldsItsOwnItems()
		{
			VideoPlayerOptionVideoQueue oOriginal = NewQueue("Intro", "/v/a.mp4", "/v/b.mp4");
			var oCopy = new VideoPlayerOptionVideoQueue();
			// Copy must give the copy its own video items, so changing or removing them leaves the
			// original's list intact.
			oCopy.Copy(oOriginal);
			oCopy.Videos[0].VideoFile.Value = "/v/c.mp4";
			oCopy.Videos.RemoveAt(1);

			Assert.Equal("Intro", oCopy.Name.Value);
			Assert.Equal(2, oOriginal.Videos.Count);
			Assert.Equal("/v/a.mp4", oOriginal.Videos[0].VideoFilePath);
		}

		[Fact]
		public void ExportedOptionsImportWithTheirPictureIntoTheFolder()
		{
			string sDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			string sImported = System.IO.Path.Combine(sDir, "Imported Files");
			System.IO.Directory.CreateDirectory(sDir);
			string sPicture = System.IO.Path.Combine(sDir, "logo.png");
			System.IO.File.WriteAllBytes(sPicture, new byte[] { 137, 80, 78, 71, 1, 2, 3 });
			var oOptions = new Shot_Clock_Standard.ScoreboardOptions();
			oOptions.PictureScoreboardLogo.Value = sPicture;
			oOptions.TimeShotClockLength1.Value = TimeSpan.FromSeconds(17);
			string sError = null;
			string sData = Shot_Clock_Standard.frmOptions.ExportOptions(oOptions, ref sError);
			// The picture is deleted before the import, so the file can only come from the
			// exported data itself.
			System.IO.File.Delete(sPicture);

			System.Collections.Generic.List<string> oCreated = null;
			// The picture is written into the Imported Files folder under a new name with the same
			// extension, and the new path is returned in oCreated.
			Shot_Clock_Standard.ScoreboardOptions oImported = Shot_Clock_Standard.frmOptions.ImportOptions(sData, sImported, ref oCreated, ref sError);
			string sNewPicture = oImported.PictureScoreboardLogo.Value;
			byte[] oBytes = System.IO.File.ReadAllBytes(sNewPicture);
			System.IO.Directory.Delete(sDir, true);

			Assert.Null(sError);
			Assert.Equal(TimeSpan.FromSeconds(17), oImported.TimeShotClockLength1.Value);
			Assert.Equal(new[] { sNewPicture }, oCreated);
			Assert.Equal(sImported, System.IO.Path.GetDirectoryName(sNewPicture));
			Assert.Equal(".png", System.IO.Path.GetExtension(sNewPicture));
			Assert.Equal(new byte[] { 137, 80, 78, 71, 1, 2, 3 }, oBytes);
			// A picture option that was never set comes back as an empty string.
			Assert.Equal("", oImported.PictureBackgroundPictureShotClockScreen.Value);
		}
	}
}
