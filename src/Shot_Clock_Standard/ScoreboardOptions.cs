/*
 * Declares every shot clock setting as a public option field, and the constructor builds each one
 * with its default. All key options and the video player share one KeyGroup that carries the
 * disallowed keys. The data output option gets five sport choices, and loading from a dictionary
 * runs inside the key group's wrapper. UIHelper reads the key fields on every press, and the v2
 * upgrader overwrites many of these defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.OptionsModular;
using GALRARIX.DataOutput;
using GALRARIX.OptionsModularUI;
using GALRARIX.ScoreBanner;

namespace Shot_Clock_Standard
{
    /// <summary>
    /// The shot clock's options; defaults as Shot Clock Standard v2's.
    /// </summary>
    class ScoreboardOptions : BaseOptionObject
    {
        /// <summary>
        /// Created first in the constructor because every KeyOption and the VideoPlayerOption take
        /// it as an argument.
        /// </summary>
        public KeyGroup KeyGroup;

        public TimeSpanOption TimeShotClockLength1;
        public TimeSpanOption TimeShotClockLength2;

        public KeyOption KeyResetShotClock1;
        public KeyOption KeyResetShotClock2;
        public KeyOption KeyStartShotClock;
        public KeyOption KeyStopShotClock;
        public KeyOption KeyClearValue;
        public KeyOption KeyBuzzerSound;
        public KeyOption KeyShowScoreboard;
        public KeyOption KeyShowCorrectionScreen;
        public KeyDebounceOption KeyDebounce;

        public ColorOption ColorBackground;
        public ColorOption ColorNumberBackground;
        public ColorOption ColorShotClock;
        public ColorOption ColorShotClockExpirationBorder;
        public BooleanOption SelectedElementDisplayScreenEnabled;
        public ColorOption SelectedElementDisplayScreenColor;
        public IntegerOption SelectedElementDisplayScreenThickness;
        public DigitTypeOption DigitType;

        public StringOption TextShotClock;
        public BooleanOption ShowTenthsOfSecondOnShotClock;
        public TimeSpanOption ShowTenthsOfSecondOnShotClockBelowTime;
        public BooleanOption ShotClockScreenExpirationBorderShotClockExpires;
        public BooleanOption AutoStartOnResetIfPreviouslyRunning;
        public BooleanOption AutoResetAtExpiration;
        public BooleanOption ConfirmCloseScoreboard;
        public BooleanOption ShowIntroScreenAtStartup;

        public SoundOption SoundBuzzer;
        public SoundOption SoundShotClockExpiration;
        public PictureOption PictureScoreboardLogo;
        public PictureOption PictureBackgroundPictureShotClockScreen;

        public BooleanOption VideosEnabled;
        public VideoPlayerOption VideoPlayer;
        public NoticeLoggerOption NoticeLogger;
        public DataOutputOption DataOutput;
        public BooleanOption ShowScoreBanner;
        public ScoreBannerOption ScoreBanner;
        public BooleanOption RelayControlEnabled;
        public GALRARIX.RelayControl.RelayOption Relay1;
        public GALRARIX.RelayControl.RelayOption Relay2;

        /// <summary>
        /// Field initializers run before the constructor body, so these five already exist when
        /// DataOutput's array is built; basketball's Id is passed there as the default.
        /// </summary>
        public readonly DataOutputOptionZalvimexSport ZalvimexSportBasketball = new DataOutputOptionZalvimexSport("basketball", "Basketball (Shot Clock)");
        public readonly DataOutputOptionZalvimexSport ZalvimexSportFootball = new DataOutputOptionZalvimexSport("football", "Football (Play Clock)");
        public readonly DataOutputOptionZalvimexSport ZalvimexSportHockeyLacrosse = new DataOutputOptionZalvimexSport("lacrosse", "Lacrosse (Shot Clock)");
        public readonly DataOutputOptionZalvimexSport ZalvimexSportSingleTimer = new DataOutputOptionZalvimexSport("single-timer", "Single Timer");
        public readonly DataOutputOptionZalvimexSport ZalvimexSportWaterPolo = new DataOutputOptionZalvimexSport("water-polo", "Water Polo (Shot Clock)");

        public ScoreboardOptions()
        {
            // UIHelper handles F1, F2 and F11 before any binding, so barring them keeps a user key
            // from being hidden behind them. The arrow keys are also barred, and
            // ArrowKeys_PreviewKeyDown makes them input keys.
            KeyGroup = new KeyGroup(new DisallowedKeys(new Keys[] {
                Keys.Escape, Keys.F1, Keys.F2, Keys.F10, Keys.F11, Keys.Capital, Keys.Tab, Keys.Menu, Keys.Return, Keys.NumLock, Keys.Scroll, Keys.LWin, Keys.RWin, Keys.Apps,
                Keys.D0, Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.D6, Keys.D7, Keys.D8, Keys.D9,
                Keys.NumPad0, Keys.NumPad1, Keys.NumPad2, Keys.NumPad3, Keys.NumPad4, Keys.NumPad5, Keys.NumPad6, Keys.NumPad7, Keys.NumPad8, Keys.NumPad9,
                Keys.Up, Keys.Down, Keys.Left, Keys.Right }));

            // 35 and 24 seconds, the same defaults the v2 upgrader gives its store before it
            // overwrites these from the registry.
            TimeShotClockLength1 = new TimeSpanOption(new TimeSpan(0, 0, 35));
            TimeShotClockLength2 = new TimeSpanOption(new TimeSpan(0, 0, 24));

            KeyResetShotClock1 = new KeyOption(Keys.R, "Reset Shot Clock 1", KeyGroup);
            KeyResetShotClock2 = new KeyOption(Keys.T, "Reset Shot Clock 2", KeyGroup);
            KeyStartShotClock = new KeyOption(Keys.S, "Start Shot Clock", KeyGroup);
            // While the stop key is None, UIHelper makes the start key toggle the clock instead of
            // only starting it.
            KeyStopShotClock = new KeyOption(Keys.None, "Stop Shot Clock", KeyGroup);
            KeyClearValue = new KeyOption(Keys.Back, "Clear Value", KeyGroup);
            KeyBuzzerSound = new KeyOption(Keys.B, "Sound Buzzer", KeyGroup);
            // None leaves these actions unbound, because UIHelper never matches None.
            KeyShowScoreboard = new KeyOption(Keys.None, "Show Shot Clock", KeyGroup);
            KeyShowCorrectionScreen = new KeyOption(Keys.None, "Show Correction Screen", KeyGroup);
            KeyDebounce = new KeyDebounceOption(false, TimeSpan.FromMilliseconds(250));

            ColorBackground = new ColorOption(Color.FromArgb(64, 64, 64));
            ColorNumberBackground = new ColorOption(Color.Black);
            ColorShotClock = new ColorOption(Color.Red);
            // The upgrader fills both this and ColorShotClock from the same v2 color.
            ColorShotClockExpirationBorder = new ColorOption(Color.Red);
            SelectedElementDisplayScreenEnabled = new BooleanOption(false);
            SelectedElementDisplayScreenColor = new ColorOption(Color.Orange);
            // 3 is also the upgrader's cap and fallback for the v2 thickness.
            SelectedElementDisplayScreenThickness = new IntegerOption(3);
            // Segments is in UIHelper.AllowedDigitTypes, and the upgrader replaces it only with
            // another type from that list.
            DigitType = new DigitTypeOption(GALRARIX.LED.LEDTypeEnum.Segments);

            TextShotClock = new StringOption("SHOT CLOCK");
            ShowTenthsOfSecondOnShotClock = new BooleanOption(false);
            ShowTenthsOfSecondOnShotClockBelowTime = new TimeSpanOption(new TimeSpan(0, 0, 5));
            // Defaults to true, but the v2 upgrader always sets it to false.
            ShotClockScreenExpirationBorderShotClockExpires = new BooleanOption(true);
            // The upgrader turns this on only when the v2 value parses to exactly 1.
            AutoStartOnResetIfPreviouslyRunning = new BooleanOption(true);
            AutoResetAtExpiration = new BooleanOption(false);
            ConfirmCloseScoreboard = new BooleanOption(true);
            ShowIntroScreenAtStartup = new BooleanOption(true);

            SoundBuzzer = new SoundOption();
            SoundShotClockExpiration = new SoundOption();
            PictureScoreboardLogo = new PictureOption();
            PictureBackgroundPictureShotClockScreen = new PictureOption();

            VideosEnabled = new BooleanOption(false);
            VideoPlayer = new VideoPlayerOption(KeyGroup);
            NoticeLogger = new NoticeLoggerOption();
            DataOutput = new DataOutputOption(true, new DataOutputOptionZalvimexSport[] { ZalvimexSportBasketball, ZalvimexSportFootball, ZalvimexSportHockeyLacrosse, ZalvimexSportSingleTimer, ZalvimexSportWaterPolo }, ZalvimexSportBasketball.Id);
            ShowScoreBanner = new BooleanOption(false);
            ScoreBanner = new ScoreBannerOption();
            RelayControlEnabled = new BooleanOption(false);
            Relay1 = new GALRARIX.RelayControl.RelayOption();
            Relay2 = new GALRARIX.RelayControl.RelayOption();
        }

        /// <summary>
        /// The base load is passed to KeyGroup.DeserializeWrapper as a delegate, so it runs only
        /// when and as the wrapper invokes it.
        /// </summary>
        protected override void DeserializeFromDictionary(DictionaryStringObject TheValue)
        {
            KeyGroup.DeserializeWrapper(() => base.DeserializeFromDictionary(TheValue));
        }
    }
}
