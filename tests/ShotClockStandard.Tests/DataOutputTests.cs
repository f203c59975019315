/*
 * Checks DataOutput end to end. A formatted shot clock and a StringValue share one
 * ScoreboardItemContainer, and the output writes them to a file, a UDP datagram or a TCP
 * connection as CSV, JSON or XML. Each test sets Options, then Enabled. Enabling writes at once,
 * and a new value or new Options while enabled rewrites the output, which the tests read back
 * straight away. Write failures go to a NoticeLogger file in the same per-test temporary folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using GALRARIX.DataOutput;
using GALRARIX.OptionsModular;
using GALRARIX.Scoreboard;
using GALRARIX.StringComponents;
using GALRARIX.TimeComponents;
using NoticeLog;
using Xunit;

namespace ShotClockStandard.Tests
{
	[Collection("WinForms")]
	public class DataOutputTests : IDisposable
	{
		/// <summary>
		/// This is a fresh folder for each test, since xUnit builds a new instance for every test;
		/// Dispose deletes it with everything in it.
		/// </summary>
		private string m_sFolder = Path.Combine(Path.GetTempPath(), "scs-dataoutput-" + Guid.NewGuid().ToString("N"));
		private ScoreboardItemContainer m_oItems = new ScoreboardItemContainer();
		private Clock m_oShotClock;
		private TimeFormatter m_oShotClockFormatted;
		private StringValue m_oCreatedBy;
		private NoticeLogger m_oNoticeLogger;
		private DataOutput m_oDataOutput;

		public DataOutputTests()
		{
			WinFormsLoop.Install();
			Directory.CreateDirectory(m_sFolder);
			// The clock, named "ShotClockTime", never appears in the expected output; only the
			// formatter "ShotClock" and "CreatedBy" do, as ShotClockValue and CreatedByValue.
			m_oShotClock = new Clock(TimeSpan.Zero, TimeSpan.FromSeconds(24), true, m_oItems, "ShotClockTime");
			m_oShotClock.CurrentTime = TimeSpan.FromSeconds(24);
			m_oShotClockFormatted = new TimeFormatter(new TimeFormatterSeconds(), m_oShotClock, m_oItems, "ShotClock");
			m_oCreatedBy = new StringValue("Gym 2", m_oItems, "CreatedBy");
			m_oNoticeLogger = new NoticeLogger(Path.Combine(m_sFolder, "notices.log"));
			// Logging to file at ErrorsWarnings level is what lets the unwritable-file test find
			// its warning in notices.log.
			m_oNoticeLogger.Options = new NoticeLoggerOption();
			m_oNoticeLogger.Options.LogNoticesToFile.Value = true;
			m_oNoticeLogger.Options.LogLevel.Value = NoticeLoggerOption.LogLevelEnum.ErrorsWarnings;
			m_oDataOutput = new DataOutput(m_oItems, "Shot Clock Standard", new Version(3, 0), m_oNoticeLogger);
		}

		public void Dispose()
		{
			// Output is turned off before the folder that holds its files is deleted.
			m_oDataOutput.Enabled = false;
			Directory.Delete(m_sFolder, true);
		}

		private DataOutputOption Output(DataOutputOption.OutputMethodEnum TheMethod, DataOutputOption.OutputFormatEnum TheFormat)
		{
			var oOptions = new DataOutputOption();
			oOptions.DataOutputEnabled.Value = true;
			oOptions.OutputMethod.Value = TheMethod;
			oOptions.OutputFormat.Value = TheFormat;
			oOptions.OutputMethodFileLocation.Value = Path.Combine(m_sFolder, "out.txt");
			return oOptions;
		}

		private void Start(DataOutputOption TheOptions)
		{
			m_oDataOutput.Options = TheOptions;
			m_oDataOutput.Enabled = true;
		}

		private string FileText()
		{
			return File.ReadAllText(Path.Combine(m_sFolder, "out.txt"));
		}

		[Fact]
		public void ItemsGoToAFileAsCsvJsonAndXml()
		{
			Start(Output(DataOutputOption.OutputMethodEnum.File, DataOutputOption.OutputFormatEnum.Csv));
			// CSV columns follow Scoreboard and Version in name order (CreatedBy before
			// ShotClock). Version 3.0 is written as "3.0", and the file ends with no line break.
			Assert.Equal("Scoreboard,Version,CreatedByValue,ShotClockValue\r\nShot Clock Standard,3.0,Gym 2,24", FileText());

			// Changing the time rewrites the file with no other call; counting down, 13.2 rounds
			// up to 14.
			m_oShotClock.CurrentTime = TimeSpan.FromSeconds(13.2);
			Assert.EndsWith(",Gym 2,14", FileText());

			m_oDataOutput.Options = Output(DataOutputOption.OutputMethodEnum.File, DataOutputOption.OutputFormatEnum.Json);
			// JSON, unlike CSV, lists the fields in the order they were added: ShotClock, then
			// CreatedBy.
			Assert.Equal("{\"Scoreboard\":\"Shot Clock Standard\",\"Version\":\"3.0\",\"ScoreboardFields\":{\"ShotClock\":{\"Value\":\"14\"},\"CreatedBy\":{\"Value\":\"Gym 2\"}}}", FileText());

			m_oDataOutput.Options = Output(DataOutputOption.OutputMethodEnum.File, DataOutputOption.OutputFormatEnum.Xml);
			Assert.Contains("<ShotClock Type=\"Object\"><Value Type=\"String\">14</Value></ShotClock>", FileText());
			Assert.StartsWith("<Data Type=\"Object\"><Scoreboard Type=\"String\">Shot Clock Standard</Scoreboard>", FileText());
		}
		internal static string ReadUntil(Stream TheStream, char TheEnd)
		{
			var oText = new StringBuilder();
			byte[] bBuffer = new byte[1];
			while (oText.Length == 0 || oText[oText.Length - 1] != TheEnd)
			{
				// Each one-byte read runs asynchronously while WinFormsLoop.RunUntil waits on it,
				// and the test fails with the text so far if nothing comes. A read of 0 bytes
				// means the sender closed, so the text is returned without TheEnd.
				var oTask = TheStream.ReadAsync(bBuffer, 0, 1);
				Assert.True(WinFormsLoop.RunUntil(() => oTask.IsCompleted), "nothing received; got: " + oText);
				if (oTask.Result == 0)
					break;
				oText.Append((char)bBuffer[0]);
			}
			return oText.ToString();
		}

		internal static string ReadOneConnection(TcpListener TheListener, char TheEnd)
		{
			var oAccept = TheListener.AcceptTcpClientAsync();
			Assert.True(WinFormsLoop.RunUntil(() => oAccept.IsCompleted));
			// Only the first connection is read, and its client is closed once TheEnd arrives.
			using (TcpClient oClient = oAccept.Result)
				return ReadUntil(oClient.GetStream(), TheEnd);
		}

		[Fact]
		public void ItemsGoOverUdpAndTcpToListenersOnThisMachine()
		{
			using (var oUdp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
			{
				DataOutputOption oOptions = Output(DataOutputOption.OutputMethodEnum.Udp, DataOutputOption.OutputFormatEnum.Csv);
				oOptions.OutputMethodUdpIP.Value = "127.0.0.1";
				oOptions.OutputMethodUdpPort.Value = ((IPEndPoint)oUdp.Client.LocalEndPoint).Port;
				Start(oOptions);
				IPEndPoint oFrom = null;
				// Receive gives up after five seconds instead of hanging the test when no datagram
				// comes.
				oUdp.Client.ReceiveTimeout = 5000;
				// Over UDP and TCP each message ends with character 3, which the file output does
				// not add.
				Assert.Equal("Scoreboard,Version,CreatedByValue,ShotClockValue\r\nShot Clock Standard,3.0,Gym 2,24\u0003", Encoding.UTF8.GetString(oUdp.Receive(ref oFrom)));
			}

			var oListener = new TcpListener(IPAddress.Loopback, 0);
			// The listener is started before the options name its port. Output is already enabled
			// here, so setting Options alone is expected to connect and send.
			oListener.Start();
			try
			{
				DataOutputOption oOptions = Output(DataOutputOption.OutputMethodEnum.Tcp, DataOutputOption.OutputFormatEnum.Json);
				oOptions.OutputMethodTcpIP.Value = "127.0.0.1";
				oOptions.OutputMethodTcpPort.Value = ((IPEndPoint)oListener.LocalEndpoint).Port;
				m_oDataOutput.Options = oOptions;
				Assert.Equal("{\"Scoreboard\":\"Shot Clock Standard\",\"Version\":\"3.0\",\"ScoreboardFields\":{\"ShotClock\":{\"Value\":\"24\"},\"CreatedBy\":{\"Value\":\"Gym 2\"}}}\u0003", ReadOneConnection(oListener, '\u0003'));
			}
			finally
			{
				m_oDataOutput.Enabled = false;
				oListener.Stop();
			}
		}

		private class RosterOutput : IScoreboardItem, IScoreboardDataOutputItem
		{
			/// <summary>
			/// This test item's state holds a list, "4" then "12", built anew on every read.
			/// </summary>
			public class RosterState : BaseOptionObject
			{
				public BaseOptionList<StringOption> Numbers = new BaseOptionList<StringOption>();
			}

			public string Name { get { return "Roster"; } }
			public event IScoreboardDataOutputItem.StateChangedEventHandler StateChanged;

			public BaseOptionObject State
			{
				get
				{
					var oState = new RosterState();
					oState.Numbers.Add(new StringOption("4"));
					oState.Numbers.Add(new StringOption("12"));
					return oState;
				}
			}
		}

		[Fact]
		public void CsvListsGoIntoColumnsOrRowsAndTheHeaderRowIsOptional()
		{
			m_oItems.AddScoreboardItem(new RosterOutput());
			DataOutputOption oOptions = Output(DataOutputOption.OutputMethodEnum.File, DataOutputOption.OutputFormatEnum.Csv);
			Start(oOptions);
			// With lists as columns, the Roster's two numbers become RosterNumbers1 and
			// RosterNumbers2, placed by name between CreatedBy and ShotClock.
			Assert.Equal("Scoreboard,Version,CreatedByValue,RosterNumbers1,RosterNumbers2,ShotClockValue\r\nShot Clock Standard,3.0,Gym 2,4,12,24", FileText());

			oOptions = Output(DataOutputOption.OutputMethodEnum.File, DataOutputOption.OutputFormatEnum.Csv);
			oOptions.OutputFormatCsvListRepresentation.Value = DataOutputOption.OutputFormatCsvListRepresentationEnum.Rows;
			oOptions.OutputFormatCsvIncludeColumnHeaderRow.Value = false;
			m_oDataOutput.Options = oOptions;
			// With lists as rows and no header, the first row carries the first number, 4. A
			// second row carries 12 under the Roster column, with every other column left empty.
			Assert.Equal("Shot Clock Standard,3.0,Gym 2,4,24\r\n,,,12,", FileText());
		}

		[Fact]
		public void AFileThatCannotBeWrittenIsReportedThroughTheNoticeLogger()
		{
			DataOutputOption oOptions = Output(DataOutputOption.OutputMethodEnum.File, DataOutputOption.OutputFormatEnum.Csv);
			// The "missing" folder is never created, so the output file cannot be written.
			oOptions.OutputMethodFileLocation.Value = Path.Combine(m_sFolder, "missing", "out.txt");
			Start(oOptions);
			m_oDataOutput.Enabled = false;

			string sLog = File.ReadAllText(Path.Combine(m_sFolder, "notices.log"));
			Assert.Contains("\tWarning\tData Output: Unable to write to output file \"" + oOptions.OutputMethodFileLocation.Value + "\"", sLog);
		}
	}
}
