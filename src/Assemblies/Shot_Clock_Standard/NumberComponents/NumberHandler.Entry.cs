using System;
using System.Windows.Forms;

namespace GALRARIX.NumberComponents
{
    internal partial class NumberHandler
    {
        /// <summary>
        /// Digit entry on a focused LED number: digits then Enter set the value; + or - first makes the digits a
        /// change (applied at once by a single digit unless multiple digits are calculated, then at Enter);
        /// Up and Down change the value by one when allowed; the clear key clears it.
        /// </summary>
        /// <remarks></remarks>
        private void LEDNumberKeyDown(object sender, KeyEventArgs e)
        {
            if (!m_AllowUserInput)
                return;

            switch (e.KeyCode)
            {
                case var @case when Keys.NumPad0 <= @case && @case <= Keys.NumPad9:
                case var case1 when Keys.D0 <= case1 && case1 <= Keys.D9:
                    {
                        m_sTyped = m_sTyped + Convert.ToString(e.KeyCode >= Keys.NumPad0 ? e.KeyCode - Keys.NumPad0 : e.KeyCode - Keys.D0);
                        if (m_Mode != ModeEnum.Unknown && !m_MultiDigitCalc)
                            EnterTyped();
                        break;
                    }

                case Keys.Add:
                case Keys.Oemplus:
                    {
                        ResetEntryState();
                        m_Mode = ModeEnum.Add;
                        break;
                    }

                case Keys.Subtract:
                case Keys.OemMinus:
                    {
                        ResetEntryState();
                        m_Mode = ModeEnum.Substract;
                        break;
                    }

                case Keys.Return:
                    {
                        EnterTyped();
                        break;
                    }

                case Keys.Space:
                    {
                        ResetEntryState();
                        break;
                    }

                case Keys.Up:
                case Keys.Down:
                    {
                        if (m_UpDownKeysIncrementDecrement)
                        {
                            ResetEntryState();
                            OnValueChange(e.KeyCode == Keys.Up ? 1 : -1);
                        }

                        break;
                    }

                default:
                    {
                        if (e.KeyCode == m_lClearKey)
                        {
                            ResetEntryState();
                            OnValueCleared();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the typed value, or changes by it after + or -, and starts a fresh entry.
        /// </summary>
        /// <remarks></remarks>
        private void EnterTyped()
        {
            if (string.IsNullOrEmpty(m_sTyped))
                return;
            long TheTyped = long.Parse(m_sTyped);
            ModeEnum TheMode = m_Mode;
            ResetEntryState();
            if (TheMode == ModeEnum.Unknown)
                OnValueSet(TheTyped);
            else
                OnValueChange(TheTyped * (long)TheMode);
        }
    }
}
