using System;
using System.Diagnostics;

namespace GALRARIX.Timing
{
    /// <summary>
    /// Keeps a clock time that moves with the real elapsed time while running, counting down or up.
    /// </summary>
    public class TimeKeeper
    {
        /// <summary>
        /// The direction the time moves in while running.
        /// </summary>
        public enum CountDirectionEnum
        {
            Down,
            Up
        }

        /// <summary>
        /// The clock time when the stopwatch was last started or the time was last set.
        /// </summary>
        private TimeSpan m_oBaseTime = TimeSpan.Zero;

        /// <summary>
        /// Measures the time elapsed since the clock last started running.
        /// </summary>
        private Stopwatch m_oStopwatch = new Stopwatch();

        private CountDirectionEnum m_oDirection = CountDirectionEnum.Down;

        /// <summary>
        /// Gets or sets whether the time is moving.
        /// </summary>
        public bool Running
        {
            get { return m_oStopwatch.IsRunning; }
            set
            {
                if (value == m_oStopwatch.IsRunning)
                {
                    return;
                }

                m_oBaseTime = ClockTime;
                m_oStopwatch.Reset();

                if (value)
                {
                    m_oStopwatch.Start();
                }
            }
        }

        /// <summary>
        /// Gets or sets the current time of the clock.
        /// </summary>
        public TimeSpan ClockTime
        {
            get
            {
                if (m_oDirection == CountDirectionEnum.Up)
                {
                    return m_oBaseTime + m_oStopwatch.Elapsed;
                }

                return m_oBaseTime - m_oStopwatch.Elapsed;
            }
            set
            {
                m_oBaseTime = value;

                if (m_oStopwatch.IsRunning)
                {
                    m_oStopwatch.Restart();
                }
            }
        }

        /// <summary>
        /// Gets or sets the direction the time moves in.
        /// </summary>
        public CountDirectionEnum Direction
        {
            get { return m_oDirection; }
            set
            {
                ClockTime = ClockTime;
                m_oDirection = value;
            }
        }
    }
}
