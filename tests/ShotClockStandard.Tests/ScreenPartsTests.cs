/*
 * Tests the building blocks the screens are made of, each on its own, without a scoreboard. The
 * LED tests cover how LEDTime and LEDNumber map text to digits, size themselves and draw in the
 * fore colour. Other tests cover typed time entry through TimeHandler, KeyDebounce, the Highlight
 * frame, FullScreen with saving and loading WindowState, and VideoPlayer queue playback. Most
 * tests build controls that are never parented and inspect them directly; key presses go in by
 * reflection through the protected OnKeyDown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.LED;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class ScreenPartsTests
	{
		// An LED set up the way the screens' designers do it (properties in designer order)
		private static LEDTime Led(int FontSize, int Horiz, int Separator, int Vertical, long[] Parts, int Spacing, string Text, LEDTime.TextModeEnum Mode, LEDTypeEnum DigitType = LEDTypeEnum.Segments)
		{
			// The control is never parented or shown, so its size and digits come from these
			// properties alone.
			var led = new LEDTime();
			led.BackColor = Color.Black;
			led.DigitType = DigitType;
			led.FontSize = FontSize;
			led.ForeColor = Color.Red;
			led.PaddingHoriz = Horiz;
			led.PaddingSeparator = Separator;
			led.PaddingVertical = Vertical;
			led.Parts = Parts;
			led.SeparatorColor = Color.White;
			led.ShowSeparators = true;
			led.Spacing = Spacing;
			led.Text = Text;
			led.TextMode = Mode;
			return led;
		}

		private static string Digits(Control Led)
		{
			// Digits are read left to right by position; separators are not LEDDigit controls, so
			// they add nothing.
			return string.Concat(Led.Controls.OfType<LEDDigit>().OrderBy(d => d.Left).Select(d => d.Text));
		}

		// pixels drawn in the fore colour (red) by the digits
		private static int LitPixels(Control Led)
		{
			return Led.Controls.OfType<LEDDigit>().Sum(d => LitPixelsOfDigit(d));
		}

		private static int LitPixelsOfDigit(Control Digit)
		{
			using (var bmp = new Bitmap(Digit.Width, Digit.Height))
			{
				// A pixel counts as lit when it is strongly red with little green: red is the fore
				// colour, the white separator has high green and the black background has low red.
				Digit.DrawToBitmap(bmp, new Rectangle(Point.Empty, Digit.Size));
				int iLit = 0;
				for (int x = 0; x < bmp.Width; x++)
					for (int y = 0; y < bmp.Height; y++)
						if (bmp.GetPixel(x, y).R > 128 && bmp.GetPixel(x, y).G < 64)
							iLit++;
				return iLit;
			}
		}

		[Theory]
		[InlineData(LEDTypeEnum.Segments)]
		[InlineData(LEDTypeEnum.SegmentsThicker)]
		[InlineData(LEDTypeEnum.DotMatrix5x9)]
		[InlineData(LEDTypeEnum.Font)]
		public void LedTimeShowsShotClockTimesInEachDigitType(LEDTypeEnum DigitType)
		{
			// In Raw mode with two one-digit parts, the space in "2 4" takes the separator's
			// position, so the digits read "24".
			var led = Led(60, 6, 3, 4, new long[] { 9, 9 }, 5, "2 4", LEDTime.TextModeEnum.Raw, DigitType);
			Assert.Equal("24", Digits(led));
			int iLit24 = LitPixels(led);
			led.Text = "4.9";
			Assert.Equal("49", Digits(led));
			led.Text = "";
			Assert.Equal("  ", Digits(led));
			// A blank display must light fewer red pixels than "24", which shows that digits are
			// drawn in the fore colour.
			Assert.True(iLit24 > LitPixels(led), "digits are drawn in the fore colour");

			// Interpreted with parts 9 and 99, "1:56" puts 1 in the first part and 56 in the
			// second.
			var ledClock = Led(60, 6, 3, 4, new long[] { 9, 99 }, 5, "1:56", LEDTime.TextModeEnum.Interpreted, DigitType);
			Assert.Equal("156", Digits(ledClock));
		}

		[Fact]
		public void LedTimeSizesItselfAsItsDesignersExpect()
		{
			// control screen, portrait screen, landscape main clock and shot clock, penalty time (narrow leading 1)
			Assert.Equal(new Size(53, 37), Led(29, 6, 3, 4, new long[] { 9, 9 }, 5, "3 5", LEDTime.TextModeEnum.Raw).Size);
			Assert.Equal(new Size(384, 285), Led(233, 27, 23, 26, new long[] { 9, 9 }, 38, "3.5", LEDTime.TextModeEnum.Raw).Size);
			Assert.Equal(new Size(384, 145), Led(125, 10, 15, 10, new long[] { 99, 99 }, 22, "23:45", LEDTime.TextModeEnum.Interpreted).Size);
			Assert.Equal(new Size(386, 299), Led(253, 23, 15, 23, new long[] { 9, 9 }, 6, "3 5", LEDTime.TextModeEnum.Raw).Size);
			Assert.Equal(new Size(97, 37), Led(29, 6, 5, 4, new long[] { 19, 99 }, 10, "1:56", LEDTime.TextModeEnum.Interpreted).Size);

			// player number and digit preview
			var ledn = new LEDNumber { FontSize = 29, MaxValue = 99, PaddingHoriz = 6, PaddingVertical = 4, Spacing = 10, Text = "76" };
			Assert.Equal(new Size(54, 37), ledn.Size);
			Assert.Equal("76", Digits(ledn));
			Assert.Equal(new Size(35, 55), new LEDNumber { FontSize = 45, MaxValue = 9, PaddingHoriz = 5, PaddingVertical = 5, Spacing = 10 }.Size);
		}

		[Fact]
		public void LedTextFillsPositionsFromTheRight()
		{
			// Raw: one character per position, right-aligned; the separator takes a position
			var led = Led(29, 6, 3, 4, new long[] { 9, 9 }, 5, "5", LEDTime.TextModeEnum.Raw);
			// "5" fills only the rightmost of the two positions; "12 4" keeps its last three
			// characters, "2 4", whose space is the separator.
			Assert.Equal(" 5", Digits(led));
			led.Text = "12 4";
			Assert.Equal("24", Digits(led));

			// Interpreted: the last parts of the text fill the last parts, each right-aligned in its digits
			var ledClock = Led(29, 6, 3, 4, new long[] { 99, 99 }, 5, "7", LEDTime.TextModeEnum.Interpreted);
			// With parts 99 and 99, "7" right-aligns in the last part and leaves the first part
			// blank; "1:2:03" keeps its last two parts, " 2" and "03".
			Assert.Equal("   7", Digits(ledClock));
			ledClock.Text = "1:2:03";
			Assert.Equal(" 203", Digits(ledClock));
		}

		private static void Type(Control TheControl, params Keys[] TheKeys)
		{
			// OnKeyDown is protected; calling it by reflection runs the control's key handlers
			// without focus or a window.
			var oOnKeyDown = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			foreach (Keys TheKey in TheKeys)
				oOnKeyDown.Invoke(TheControl, new object[] { new KeyEventArgs(TheKey) });
		}

		[Fact]
		public void TimeHandlerSetsAClockFromTypedDigitsAndClearsItWithTheClearKey()
		{
			var oClock = new GALRARIX.TimeComponents.Clock(TimeSpan.Zero, TimeSpan.FromSeconds(24), true);
			var oHandler = new GALRARIX.TimeComponents.TimeHandler(GALRARIX.TimeComponents.TimeHandler.TimeModeEnum.SecondsDecimals, GALRARIX.TimeComponents.TimeHandler.TimeChangeUnitEnum.Seconds, GALRARIX.TimeComponents.TimeHandler.TimeChangeEntryModeEnum.MultiDigit);
			var led = Led(29, 6, 3, 4, new long[] { 9, 9 }, 5, "", LEDTime.TextModeEnum.Raw);
			oHandler.Source = new GALRARIX.TimeComponents.TimeFormatter(new GALRARIX.TimeComponents.TimeFormatterSeconds(1, TimeSpan.FromSeconds(5), 1), oClock);
			oHandler.Controller = oClock.GetExternalController();
			oHandler.ClearKey = Keys.Delete;
			// Passed by ref; afterwards the LED shows the handler's time and takes its typed keys.
			oHandler.AddLEDTime(ref led);

			// Digits from the top row and the number pad both count: 2 then 0 with Return sets the
			// clock to 20 s.
			Type(led, Keys.D2, Keys.NumPad0, Keys.Return);
			Assert.Equal(TimeSpan.FromSeconds(20), oClock.CurrentTime);
			Assert.Equal("20", Digits(led));
			// 4.5 is entered, then Down takes off one second, because the change unit is seconds,
			// which gives 3.5.
			Type(led, Keys.D4, Keys.Decimal, Keys.D5, Keys.Return, Keys.Down);
			Assert.Equal(TimeSpan.FromSeconds(3.5), oClock.CurrentTime);
			// The clear key, set to Delete above, empties the clock and drops the typed 9.
			Type(led, Keys.D9, Keys.Delete);
			Assert.True(oClock.IsEmpty);
			Type(led, Keys.Return);
			Assert.True(oClock.IsEmpty, "Enter with nothing typed sets nothing");

			// minutes and seconds, as the penalty times take them: the last two digits are seconds
			TimeSpan oEntered = TimeSpan.Zero;
			oHandler.TimeMode = GALRARIX.TimeComponents.TimeHandler.TimeModeEnum.MinutesSeconds;
			// With no controller, the typed time only reaches TimeEntered; in minutes-seconds
			// mode, 200 reads as 2:00.
			oHandler.Controller = null;
			oHandler.TimeEntered += (sender, NewTime) => oEntered = NewTime;
			Type(led, Keys.D2, Keys.D0, Keys.D0, Keys.Return);
			Assert.Equal(TimeSpan.FromMinutes(2), oEntered);
		}

		[Fact]
		public void KeyDebouncePassesAHeldKeyOnceAndDropsRepeatsWithinTheDelay()
		{
			// A 30 s delay is longer than the test runs, so every repeat made inside it is
			// dropped.
			var oDebounce = new KeyDebounce { Enabled = true, DuplicateKeyDelay = TimeSpan.FromSeconds(30) };
			var lstKeys = new List<Keys>();
			oDebounce.DebouncedKeyDown += (sender, TheKey) => lstKeys.Add(TheKey);

			oDebounce.KeyDown(Keys.A);
			oDebounce.KeyDown(Keys.A);	// held: the keyboard repeats it
			oDebounce.KeyUp(Keys.A);
			oDebounce.KeyDown(Keys.A);	// pressed again within the delay
			oDebounce.KeyDown(Keys.B);
			Assert.Equal(new[] { Keys.A, Keys.B }, lstKeys.ToArray());

			// after the delay a new press passes; disabled, every key down passes
			oDebounce.DuplicateKeyDelay = TimeSpan.Zero;
			oDebounce.ClearKeyUpRequirements();
			oDebounce.KeyDown(Keys.A);
			oDebounce.Enabled = false;
			oDebounce.KeyDown(Keys.A);
			Assert.Equal(new[] { Keys.A, Keys.B, Keys.A, Keys.A }, lstKeys.ToArray());
		}

		[Fact]
		public void HighlightFramesTheFocusedControl()
		{
			using (var frm = new Form())
			{
				var btn = new Button { Bounds = new Rectangle(50, 40, 100, 30) };
				var ctlHighlight = new Highlight { Thickness = 3, ThicknessProportion = 2f };
				frm.Controls.Add(btn);
				frm.Controls.Add(ctlHighlight);
				ctlHighlight.SelectedElement(btn);
				// The frame reaches Thickness times ThicknessProportion, 3 x 2 = 6 px, past each
				// side: 50-6 = 44, 40-6 = 34, 100+12 = 112, 30+12 = 42.
				Assert.Equal(new Rectangle(44, 34, 112, 42), ctlHighlight.Bounds);
				// In a WinForms Controls collection a higher index lies further back, so the frame
				// is drawn behind the button.
				Assert.True(frm.Controls.IndexOf(ctlHighlight) > frm.Controls.IndexOf(btn), "the frame lies behind the control");
				ctlHighlight.ElementNotSelected(btn);
				Assert.False(ctlHighlight.Visible);
			}
		}

		[Fact]
		public void FullScreenAndWindowStatePutAFormFullScreenAndRestoreItsSavedBounds()
		{
			var oOptions = new WindowStateOption();
			Form frm = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(100, 80, 400, 300) };
			try
			{
				frm.Show();
				var oFullScreen = new FullScreen(ref frm);
				// The first flip goes full screen with no border or control box; the second flip
				// restores a normal, sizable window with its control box.
				oFullScreen.FlipState();
				Assert.True(oFullScreen.IsFullScreen);
				Assert.Equal(FormBorderStyle.None, frm.FormBorderStyle);
				Assert.False(frm.ControlBox);
				oFullScreen.FlipState();
				Assert.Equal(FormWindowState.Normal, frm.WindowState);
				Assert.Equal(FormBorderStyle.Sizable, frm.FormBorderStyle);
				Assert.True(frm.ControlBox);

				frm.Bounds = new Rectangle(120, 90, 420, 310);
				// Save stores the form's current bounds in the options; a new form then gets them
				// back through Load.
				Assert.True(new WindowState(oOptions, ref frm).Save());
				Assert.Equal(420, oOptions.WindowWidth.Value);
			}
			finally
			{
				frm.Close();
			}
			Form frmAgain = new Form { StartPosition = FormStartPosition.Manual };
			try
			{
				frmAgain.Show();
				Assert.True(new WindowState(oOptions, ref frmAgain).Load());
				Assert.Equal(new Rectangle(120, 90, 420, 310), frmAgain.Bounds);
			}
			finally
			{
				frmAgain.Close();
			}
		}

		// Plays a queue of three (stand-in, one second) videos on a MediaPlayer; returns the files in the order played
		private static List<string> PlayQueue(GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum HowMany, GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue.PlayOrderEnum Order, out int Started, out int Ended)
		{
			// Three empty .wmv files in the temp folder fill the queue, in the order Video1,
			// Video2, Video3.
			var oQueue = new GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue();
			oQueue.NumberOfVideosToPlay.Value = HowMany;
			oQueue.PlayOrder.Value = Order;
			for (int i = 1; i <= 3; i++)
			{
				string sFile = Path.Combine(Path.GetTempPath(), "ShotClockStandard.Tests.Video" + i + ".wmv");
				File.WriteAllText(sFile, "");
				var oVideo = new GALRARIX.OptionsModular.VideoPlayerOptionVideo();
				oVideo.VideoFile.Value = sFile;
				oQueue.Videos.Add(oVideo);
			}
			var oOptions = new GALRARIX.OptionsModular.VideoPlayerOption();
			oOptions.VideoQueues.Add(oQueue);
			int iStarted = 0, iEnded = 0;
			var lstPlayed = new List<string>();
			using (var frm = new Form())
			{
				var mpVideo = new MediaPlayer { Dock = DockStyle.Fill };
				frm.Controls.Add(mpVideo);
				frm.Show();
				var oPlayer = new VideoPlayer { Options = oOptions, MediaPlayer = mpVideo };
				oPlayer.PlaybackStarted += sender => iStarted++;
				oPlayer.PlaybackEnded += sender => iEnded++;
				oPlayer.TriggerQueue(oQueue);
				var oWatch = System.Diagnostics.Stopwatch.StartNew();
				// Polls every 10 ms, pumping messages, until PlaybackEnded fires or 10 s pass.
				while (iEnded == 0 && oWatch.Elapsed.TotalSeconds < 10)
				{
					// A URL is added only when it differs from the last one recorded, so each
					// played file appears once per run of playback.
					if (mpVideo.URL != "" && (lstPlayed.Count == 0 || lstPlayed[lstPlayed.Count - 1] != mpVideo.URL))
						lstPlayed.Add(mpVideo.URL);
					Application.DoEvents();
					System.Threading.Thread.Sleep(10);
				}
			}
			Started = iStarted;
			Ended = iEnded;
			// The temp path, the extension and the file prefix are removed, which leaves names
			// such as Video2.
			return lstPlayed.ConvertAll(sFile => Path.GetFileNameWithoutExtension(sFile).Substring("ShotClockStandard.Tests.".Length));
		}

		[Fact]
		public void VideoPlayerPlaysAQueueInOrderOrAtRandomAsManyAsTheQueueSays()
		{
			var lstInOrder = PlayQueue(GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueOnce, GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue.PlayOrderEnum.InOrder, out int iStarted, out int iEnded);
			Assert.Equal(new[] { "Video1", "Video2", "Video3" }, lstInOrder.ToArray());
			// A whole queue raises PlaybackStarted and PlaybackEnded once each, not once per
			// video.
			Assert.Equal(1, iStarted);
			Assert.Equal(1, iEnded);

			var lstSingle = PlayQueue(GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.SingleVideo, GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue.PlayOrderEnum.InOrder, out iStarted, out iEnded);
			Assert.Equal(new[] { "Video1" }, lstSingle.ToArray());

			var lstRandom = PlayQueue(GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue.NumberOfVideosToPlayEnum.AllVideosInQueueOnce, GALRARIX.OptionsModular.VideoPlayerOptionVideoQueue.PlayOrderEnum.Random, out iStarted, out iEnded);
			// Random order is checked only as a set: each video is played exactly once.
			Assert.Equal(new[] { "Video1", "Video2", "Video3" }, lstRandom.OrderBy(sName => sName).ToArray());
		}
	}
}
