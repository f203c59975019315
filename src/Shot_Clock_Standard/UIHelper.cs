/*
 * Static helpers for the forms: time formatting, the allowed digit types, the correction dialog
 * and key handling. Key down and key up only start and stop the buzzer. The debounced handler maps
 * a key to one scoreboard action and reads the current bindings from TheScoreboard.Options on
 * every press, so a rebinding takes effect at once. The scoreboard-form variants wrap the form in
 * a FormWrapper and forward, and the debounced one handles F11 first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRARIX.Common;
using GALRARIX.LED;
using GALRARIX.Scoreboard;

namespace Shot_Clock_Standard
{
    /// <summary>
    /// What the screens share: the keys that run the scoreboard, time formats and the correction screen.
    /// </summary>
    static class UIHelper
    {
        /// <summary>
        /// Builds a new array on each call; the upgrader copies a v2 digit type only if it is found
        /// here.
        /// </summary>
        public static IEnumerable<LEDTypeEnum> AllowedDigitTypes
        {
            // The types LEDDigit draws; it shows any other as Segments.
            get { return new LEDTypeEnum[] { LEDTypeEnum.Segments, LEDTypeEnum.SegmentsThicker, LEDTypeEnum.DotMatrix5x9, LEDTypeEnum.Font }; }
        }

        /// <summary>
        /// Whole minutes come from TotalMinutes truncated, and seconds from the Seconds part padded
        /// to two digits: 95.7 s gives "1:35", and 65 min 3 s gives "65:03" because hours fold into
        /// the minutes.
        /// </summary>
        public static string FormatTimeAsMinutesAndSeconds(TimeSpan TheTime)
        {
            return ((int)TheTime.TotalMinutes).ToString() + ":" + TheTime.Seconds.ToString("00");
        }

        /// <summary>
        /// Truncates toward zero, so 24.9 s gives "24".
        /// </summary>
        public static string FormatTimeAsSeconds(TimeSpan TheTime)
        {
            return ((int)TheTime.TotalSeconds).ToString();
        }

        // *** Keys: the buzzer sounds while its key is held; the other actions run on the debounced key ***

        public static bool ExecuteScoreboardActionForKeyDownForm(KeyEventArgs e, ShotClockStandard TheScoreboard, FormWrapper TheForm)
        {
            // An unbound buzzer option holds Keys.None, so the first test keeps it from matching.
            if (e.KeyCode != Keys.None && e.KeyCode == TheScoreboard.Options.KeyBuzzerSound.Value)
            {
                TheScoreboard.SoundBuzzerStart();
                return true;
            }
            return false;
        }

        public static bool ExecuteScoreboardActionForKeyUpForm(KeyEventArgs e, ShotClockStandard TheScoreboard, FormWrapper TheForm)
        {
            if (e.KeyCode != Keys.None && e.KeyCode == TheScoreboard.Options.KeyBuzzerSound.Value)
            {
                TheScoreboard.SoundBuzzerStop();
                return true;
            }
            return false;
        }

        public static bool ExecuteScoreboardActionForKeyDebouncedForm(Keys TheKey, ShotClockStandard TheScoreboard, FormWrapper TheForm)
        {
            ScoreboardOptions TheOptions = TheScoreboard.Options;

            // Keys.None returns false before any binding is compared, so options left at None,
            // such as the default stop key, never fire.
            if (TheKey == Keys.None)
            {
                return false;
            }
            else if (TheKey == Keys.F1)
            {
                // F1 and F2 are tested before the bindings and are on the KeyGroup's disallowed
                // list, so no binding can take them.
                TheScoreboard.ShowHelp(TheForm);
            }
            else if (TheKey == Keys.F2)
            {
                TheScoreboard.ShowOptions(TheForm);
            }
            else if (TheKey == TheOptions.KeyResetShotClock1.Value)
            {
                // Branches are tried in a fixed order, so if two options held the same key, only
                // the earlier one would act: reset 1 before reset 2, start before stop.
                TheScoreboard.ShotClockTimeReset1();
            }
            else if (TheKey == TheOptions.KeyResetShotClock2.Value)
            {
                TheScoreboard.ShotClockTimeReset2();
            }
            else if (TheKey == TheOptions.KeyStartShotClock.Value)
            {
                // Without a stop key (as v2's start/stop key), the start key starts and stops the clock.
                if (TheOptions.KeyStopShotClock.Value == Keys.None)
                {
                    TheScoreboard.ShotClockTimeController.ToggleRunning();
                }
                else
                {
                    TheScoreboard.ShotClockTimeController.StartRunning();
                }
            }
            else if (TheKey == TheOptions.KeyStopShotClock.Value)
            {
                TheScoreboard.ShotClockTimeController.StopRunning();
            }
            else if (TheKey == TheOptions.KeyShowScoreboard.Value)
            {
                TheScoreboard.ShowScoreboard();
            }
            else if (TheKey == TheOptions.KeyShowCorrectionScreen.Value)
            {
                ShowCorrectionScreen(TheForm, TheScoreboard);
            }
            else
            {
                // Any key not bound here goes to the video player, and its result becomes this
                // method's result.
                return TheScoreboard.VideoPlayerController.TriggerKeyPressed(TheKey);
            }
            return true;
        }

        public static bool ExecuteScoreboardActionForKeyDownScoreboardForm(KeyEventArgs e, ShotClockStandard TheScoreboard, BaseScoreboardForm TheForm)
        {
            return ExecuteScoreboardActionForKeyDownForm(e, TheScoreboard, new FormWrapper(TheForm));
        }

        public static bool ExecuteScoreboardActionForKeyUpScoreboardForm(KeyEventArgs e, ShotClockStandard TheScoreboard, BaseScoreboardForm TheForm)
        {
            return ExecuteScoreboardActionForKeyUpForm(e, TheScoreboard, new FormWrapper(TheForm));
        }

        public static bool ExecuteScoreboardActionForKeyDebouncedScoreboardForm(Keys TheKey, ShotClockStandard TheScoreboard, BaseScoreboardForm TheForm)
        {
            // F11 toggles full screen only on scoreboard forms and is checked before the shared
            // handler.
            if (TheKey == Keys.F11)
            {
                TheForm.FlipFullScreen();
                return true;
            }
            return ExecuteScoreboardActionForKeyDebouncedForm(TheKey, TheScoreboard, new FormWrapper(TheForm));
        }

        /// <summary>
        /// Lets the arrow keys reach the form instead of moving the focus.
        /// </summary>
        public static void ArrowKeys_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// Seeds the dialog with the clock's last tick time and applies the edited time only when
        /// the dialog returns OK, so cancelling leaves the clock unchanged; the using block
        /// disposes the form either way.
        /// </summary>
        public static void ShowCorrectionScreen(FormWrapper owner, ShotClockStandard TheScoreboard)
        {
            using (frmShotClockCorrection TheForm = new frmShotClockCorrection())
            {
                TheForm.Time = TheScoreboard.ShotClockTime.LastTickTime;
                if (TheForm.ShowDialog(owner) == DialogResult.OK)
                {
                    TheScoreboard.ShotClockTimeController.SetTime(TheForm.Time);
                }
            }
        }
    }
}
