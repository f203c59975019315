namespace GALRARIX.SerialConnection
{
    /// <summary>
    /// A serial port connection (COM port, or a /dev/tty device under Mono).
    /// </summary>
    internal class Serial : System.IO.Ports.SerialPort
    {
    }
}
