using System;
using System.IO;
using System.Text;

namespace GALRARIX.SerialConnection
{
    /// <summary>
    /// A serial port connection (COM port, or a /dev/tty device under Mono).
    /// </summary>
    /// <remarks>
    /// Under Mono, SerialPort.Open also sets the DTR and RTS lines, which a device without modem control lines
    /// (a pseudo-terminal, such as the pair socat makes) refuses; such a device is then written as a plain stream.
    /// Mono's SerialPort also lacks DiscardNull, ParityReplace and ReceivedBytesThreshold (they only shape received
    /// data); there they are kept here and not passed on.
    /// </remarks>
    internal class Serial : System.IO.Ports.SerialPort
    {
        private static readonly bool m_OnMono = Type.GetType("Mono.Runtime") != null;
        private FileStream m_oDeviceStream;
        private bool m_DiscardNull = false;
        private byte m_iParityReplace = 63;
        private int m_iReceivedBytesThreshold = 1;

        public new bool DiscardNull
        {
            get { return m_DiscardNull; }
            set { m_DiscardNull = value; if (!m_OnMono) base.DiscardNull = value; }
        }

        public new byte ParityReplace
        {
            get { return m_iParityReplace; }
            set { m_iParityReplace = value; if (!m_OnMono) base.ParityReplace = value; }
        }

        public new int ReceivedBytesThreshold
        {
            get { return m_iReceivedBytesThreshold; }
            set { m_iReceivedBytesThreshold = value; if (!m_OnMono) base.ReceivedBytesThreshold = value; }
        }

        public new bool IsOpen
        {
            get { return m_oDeviceStream != null || base.IsOpen; }
        }

        public new void Open()
        {
            try
            {
                base.Open();
            }
            catch (IOException) when (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                m_oDeviceStream = new FileStream(PortName, FileMode.Open, FileAccess.Write);
            }
        }

        public new void Write(string Text)
        {
            if (m_oDeviceStream == null)
            {
                base.Write(Text);
                return;
            }

            byte[] Bytes = Encoding.ASCII.GetBytes(Text);
            m_oDeviceStream.Write(Bytes, 0, Bytes.Length);
            m_oDeviceStream.Flush();
        }

        public new void Close()
        {
            if (m_oDeviceStream == null)
            {
                base.Close();
                return;
            }

            m_oDeviceStream.Dispose();
            m_oDeviceStream = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_oDeviceStream != null)
            {
                Close();
            }

            base.Dispose(disposing);
        }
    }
}
