/*
 * Sends scoreboard data over a serial port and keeps re-sending the last successful payload every
 * three seconds while the port stays open. SendData creates and configures a Serial on first use,
 * opens it if needed, writes an augmented copy of the data followed by a newline, then stores a
 * clone and restarts the timer. The timer's Tick handler feeds that stored clone back into
 * SendData. Any failure while creating, opening, writing or closing disposes the connection, sets
 * it to null and raises ErrorOccurred, so the next SendData starts over with a fresh connection.
 */
using System;
using System.Windows.Forms;
using GALRARIX.SerialConnection;
using System.Threading;
using Microsoft.VisualBasic;

namespace GALRARIX.Zalvimex
{
    internal class ZalvimexSerial
    {
        // ----- Private fields -----
        private Serial m_oSerial;
        /// <summary>
        /// Read only when a new Serial is created, so changing it has no effect until the current
        /// connection has been released by Disconnect or by an error.
        /// </summary>
        private string m_sComPort;
        private const int AutoSendDataFrequencyMilliseconds = 3000;
        /// <summary>
        /// Must be assigned through m_oAutoSendTimer_ so that the Tick handler gets attached;
        /// assigning this field directly leaves the timer unwired.
        /// </summary>
        private System.Windows.Forms.Timer m_oAutoSendTimer;
        /// <summary>
        /// Holds a clone of the last data that was written successfully, and is null until the
        /// first success. Disconnect does not clear it, but Tick still skips sending once the
        /// connection is gone.
        /// </summary>
        private ZalvimexScoreboardData m_oAutoSendData;
        
        // -------------------------
        
        // ***** Properties *****
        private Serial m_oSerial_
        {
            get
            {
                return m_oSerial;
            }
            set
            {
                m_oSerial = value;
            }
        }
        
        private System.Windows.Forms.Timer m_oAutoSendTimer_
        {
            get
            {
                return m_oAutoSendTimer;
            }
            set
            {
                // The old timer is unhooked before the new one is hooked, so the handler is never
                // attached twice or left on a timer that is no longer used.
                if (!(m_oAutoSendTimer == null))
                {
                    m_oAutoSendTimer.Tick -= m_oAutoSendTimer_Tick;
                }
                m_oAutoSendTimer = value;
                if (!(m_oAutoSendTimer == null))
                {
                    m_oAutoSendTimer.Tick += m_oAutoSendTimer_Tick;
                }
            }
        }
        
        // **********************
        
        // ----- Events raised -----
        public delegate void ErrorOccurredEventHandler(ZalvimexSerial sender, string ErrorMessage);
        
        public event ErrorOccurredEventHandler ErrorOccurred;
        
        // -------------------------
        
        public ZalvimexSerial()
        {
            // Assigned through the property rather than the field so that m_oAutoSendTimer_Tick is
            // subscribed.
            m_oAutoSendTimer_ = new System.Windows.Forms.Timer();
            m_oAutoSendData = null;
            m_oAutoSendTimer.Interval = AutoSendDataFrequencyMilliseconds;
        }
        
        public string ComPort
        {
            get
            {
                return m_sComPort;
            }
            set
            {
                m_sComPort = value;
            }
        }
        
        /// <summary>
        /// Lists the port names present when it is called and may return an empty array; these are
        /// the values expected for ComPort.
        /// </summary>
        public static string[] ComPortOptions
        {
            get
            {
                return System.IO.Ports.SerialPort.GetPortNames();
            }
        }
        
        /// <summary>
        /// Stopping the timer first means a tick cannot fire in the middle of a send. Every failure
        /// path returns with the timer still stopped, so auto-send stays off until a later call
        /// succeeds.
        /// </summary>
        public void SendData(ZalvimexScoreboardData Data)
        {
            // Disable auto-send so that there's no concurrency issue (theoretically!!) with serial connection. Basically, this sub is asynchronous, but we're meant to behave synchronously.
            m_oAutoSendTimer.Stop();
            
            // Creat the serial object if we don't already have one
            if (m_oSerial_ == null)
            {
                try
                {
                    // The object is created and configured inside a single try block, so a
                    // throwing setter also releases the connection and reports the error.
                    m_oSerial_ = new Serial();

                    Serial rSerial = m_oSerial;
                    rSerial.BaudRate = 19200;
                    rSerial.DataBits = 8;
                    rSerial.DiscardNull = false;
                    rSerial.DtrEnable = false;
                    rSerial.Handshake = System.IO.Ports.Handshake.None;
                    rSerial.Parity = System.IO.Ports.Parity.None;
                    rSerial.ParityReplace = 63;
                    rSerial.PortName = this.m_sComPort;
                    rSerial.ReadBufferSize = 4096;
                    rSerial.ReadTimeout = -1;
                    rSerial.ReceivedBytesThreshold = 1;
                    rSerial.RtsEnable = false;
                    rSerial.StopBits = System.IO.Ports.StopBits.One;
                    rSerial.WriteBufferSize = 2048;
                    rSerial.WriteTimeout = -1;
                }
                // Catch any connection errors
                catch (Exception ex)
                {
                    // Release the serial connection
                    DisposeAndReleaseSerial();

                    // Send the error up
                    if (!(this.ErrorOccurred == null))
                    {
                        this.ErrorOccurred(this, "Error creating serial connection: " + ex.Message);
                    }
                    return;
                }
            }

            // Open connection if it isn't already
            if (!m_oSerial_.IsOpen)
            {
                // Open connection
                try
                {
                    // A failed open disposes the Serial, so the next call rebuilds and
                    // reconfigures it from ComPort.
                    m_oSerial_.Open();
                }
                // Catch any connection errors
                catch (Exception ex)
                {
                    // Release the serial connection
                    DisposeAndReleaseSerial();

                    // Send the error up
                    if (!(this.ErrorOccurred == null))
                    {
                        this.ErrorOccurred(this, "Error opening serial connection: " + ex.Message);
                    }
                    return;
                }
            }

            // Insert extra objects needed for Zalvimex
            var NewData = Data.Clone();
            // Working on a clone keeps the caller's object unchanged. Because the stored copy is
            // also cloned from the original Data, every auto-send inserts the extra data again
            // from scratch.
            NewData.InsertExtraDataBeforeSend();

            // Append a newline character to the end of the data being sent
            var Output = NewData.Data + "\n";

            // Send the data
            try
            {
                // The newline is sent with the payload and marks the end of each record.
                m_oSerial.Write(Output);
            }
            // Catch any connection errors
            catch (Exception ex)
            {
                // Release the serial connection
                DisposeAndReleaseSerial();

                // Send the error up
                if (!(this.ErrorOccurred == null))
                {
                    this.ErrorOccurred(this, "Error sending serial data: " + ex.Message);
                }
                return;
            }

            
            // We successfully sent data! Save this in case we should need to do an auto-send later on.
            m_oAutoSendData = Data.Clone();
            
            // Start the auto-send timer
            m_oAutoSendTimer.Start();
        }
        
        /// <summary>
        /// After this, m_oSerial is null, so any pending tick returns without sending, and the next
        /// SendData call reopens the port.
        /// </summary>
        public void Disconnect()
        {
            if (!(m_oSerial == null))
            {
                if (m_oSerial.IsOpen)
                {
                    try
                    {
                        m_oSerial.Close();
                    }
                    catch (Exception ex)
                    {
                        // Release the serial connection
                        DisposeAndReleaseSerial();

                        // Send the error up
                        if (!(this.ErrorOccurred == null))
                        {
                            this.ErrorOccurred(this, "Error closing serial connection: " + ex.Message);
                        }
                        return;
                    }
                }
                DisposeAndReleaseSerial();
            }
        }
        
        /// <summary>
        /// Dispose errors are swallowed, so the field always ends up null and callers can rely on a
        /// fresh start.
        /// </summary>
        private void DisposeAndReleaseSerial()
        {
            if (m_oSerial == null)
            {
                return;
            }

            try
            {
                m_oSerial.Dispose();
            }
            catch (Exception)
            {
                // Ignore any errors; we're releasing it anyway; nothing we can do about it.
            }

            m_oSerial = null;
        }
        
        /// <summary>
        /// Example: a successful SendData at 0 s starts the timer, which fires at 3 s. The resend
        /// here stops and then restarts the timer, so the next tick comes at 6 s. If a resend
        /// fails, the cycle ends.
        /// </summary>
        private void m_oAutoSendTimer_Tick(object sender, EventArgs e)
        {
            // Disable auto-send so that there's no concurrency issue (theoretically!!) with serial connection.
            m_oAutoSendTimer.Stop();

            // Make sure we have something to send
            if (m_oAutoSendData == null)
            {
                return;
            }

            // Serial connection exists?
            if (m_oSerial == null)
            {
                // These checks mean a tick never creates or opens a connection; only an explicit
                // SendData call from outside can do that.
                return;
            }

            // Connected?
            if (!m_oSerial.IsOpen)
            {
                return;
            }

            // Send the data
            SendData(m_oAutoSendData);
        }
    }
}
