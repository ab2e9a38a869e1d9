/*
 * Wraps one SerialPort to a logger device and shows what it sends in a RichTextBox. Port settings
 * are kept as strings and are only parsed and applied inside open, so changing a property affects
 * the next open, not a port that is already open. open checks for a device by sending "t" and
 * reading one reply byte, and searchPort runs open on each system port in turn. Data arrives in
 * comPort_DataReceived on a worker thread and is passed to DisplayData for the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace MilaZo
{
    class ComManager
    {
        #region Class Variables

        #region Enumerations

        public enum MessageType
        {
            Incoming,
            Outgoing,
            Normal,
            Warning,
            Error
        }

        public enum TransmissionType
        {
            Text, Hex
        }

        #endregion


        #region Private Vars

        /// <summary>
        /// Parsed in open, baud and data bits with int.Parse and stop bits and parity with
        /// Enum.Parse, so a malformed value makes open return false.
        /// </summary>
        string _baudRate = string.Empty;
        string _parity = string.Empty;
        string _stopBits = string.Empty;
        string _dataBits = string.Empty;
        string _portName = string.Empty;

        TransmissionType _transType;

        /// <summary>
        /// DisplayData reads InvokeRequired on this box, so it must be set before searchPort runs
        /// or any data arrives.
        /// </summary>
        private RichTextBox _displayWindow;

        /// <summary>
        /// Created once and reused across every open and close. The DataReceived handler is
        /// attached in each constructor, so it stays attached for the object's lifetime.
        /// </summary>
        private SerialPort comPort = new SerialPort();

        /// <summary>
        /// Separate from comPort.IsOpen: set true right after Open succeeds, and cleared by close
        /// and by open's failure path.
        /// </summary>
        private bool _isOpen;
        #endregion

        #region Public Properties
        //-----[ Is Port Open? ]------------------------------------------------

        public bool isOpen
        {
            get
            {
                return _isOpen;
            }
            set
            {
                // Changes only the flag; the port itself is neither opened nor closed.
                _isOpen = value;
            }
        }
        //-----[ Baud Rate ]----------------------------------------------------
        public string BaudRate
        {
            get
            {
                return _baudRate;
            }
            set
            {
                _baudRate = value;
            }
        }

        //-----[ Parity ]-------------------------------------------------------
        public string Parity
        {
            get
            {
                return _parity;
            }
            set
            {
                _parity = value;
            }
        }

        //-----[ Stop Bits ]----------------------------------------------------
        public string StopBits
        {
            get
            {
                return _stopBits;
            }
            set
            {
                _stopBits = value;
            }
        }

        //-----[ Data Bits ]----------------------------------------------------
        public string DataBits
        {
            get
            {
                return _dataBits;
            }
            set
            {
                _dataBits = value;
            }
        }

        //-----[ PortName ]-------------------------------------------------
        public string PortName
        {
            get
            {
                return _portName;
            }
            set
            {
                _portName = value;
            }
        }

        //-----[ Transmission Type ]--------------------------------------------
        public TransmissionType CurrentTransmissionType
        {
            get
            {
                return _transType;
            }
            set
            {
                _transType = value;
            }
        }

        //-----[ Display Window ]-----------------------------------------------
        public RichTextBox DisplayWindow
        {
            get
            {
                return _displayWindow;
            }
            set
            {
                _displayWindow = value;
            }
        }
        #endregion

        #region Constructors

        public ComManager(string baud, string par, string sBits, string dBits, string name, RichTextBox tb)
        {
            _baudRate = baud;
            _parity = par;
            _stopBits = sBits;
            _dataBits = dBits;
            _portName = name;
            _displayWindow = tb;

            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
        }

        /// <summary>
        /// The box starts as null, so DisplayWindow must be assigned before anything is displayed.
        /// </summary>
        public ComManager()
        {
            _baudRate = "115200";
            _parity = "None";
            _stopBits = "1";
            _dataBits = "8";
            _portName = "COM5";

            _displayWindow = null;
            _transType = TransmissionType.Text;

            comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
        }
        #endregion

        #region Set Port State Methods

        /// <summary>
        /// Returns true once the port opens and one reply byte arrives within timeout milliseconds.
        /// Returns false for an empty name or any exception, such as a parse error, a busy port or
        /// a read timeout.
        /// </summary>
        public bool open(string port, int timeout)
        {
            if (port == "")
                return false;
            try
            {
                //close port if already open
                if (comPort.IsOpen)
                {
                    // SerialPort rejects a PortName change while open, so a port that is already
                    // open is closed before it is reconfigured.
                    comPort.Close();
                }

                // set the properties of our SerialPort Object      
                comPort.BaudRate = int.Parse(_baudRate);    //BaudRate
                comPort.DataBits = int.Parse(_dataBits);    //DataBits
                // Enum.Parse accepts names or numbers: "1" maps to StopBits.One by value, and
                // "None" maps to Parity.None by name.
                comPort.StopBits = (StopBits)Enum.Parse(typeof(StopBits), _stopBits);    //StopBits
                comPort.Parity = (Parity)Enum.Parse(typeof(Parity), _parity);    //Parity
                comPort.PortName = port;   //PortName
                // A finite timeout bounds the probe below, so a silent port ends in a
                // TimeoutException instead of hanging.
                comPort.WriteTimeout = timeout;
                comPort.ReadTimeout = timeout;
                comPort.Encoding = Encoding.UTF8;

                // open our serial port
                comPort.Open();

                // Set before the probe so that the catch block knows the port has to be closed
                // again.
                _isOpen = true;

                //check for connected device
                WriteData("t");

                int input = comPort.ReadByte();

                // Only a reply of 71 switches to infinite timeouts, so later reads and writes wait
                // indefinitely. Any other byte still returns true, with the finite timeouts kept.
                if (input == 71)
                {
                    comPort.ReadTimeout = SerialPort.InfiniteTimeout;
                    comPort.WriteTimeout = SerialPort.InfiniteTimeout;
                }
                return true;
            }
            catch (Exception)
            {
                // Releases a port that opened but failed the probe, so searchPort can move on to
                // the next candidate.
                if (_isOpen)
                {
                    close();
                }
                _isOpen = false;
                return false;
            }
        }

        /// <summary>
        /// Replaces the box's whole text with a cleaned copy of msg rather than appending to it.
        /// </summary>
        [STAThread]
        private void DisplayData(MessageType type, string msg)
        {
            // DataReceived runs on a worker thread, so the text box is only touched on its UI
            // thread. From the worker it is BeginInvoke, which does not wait: Invoke would wait for
            // the UI thread while close waits there for the worker.
            EventHandler anzeigen = new EventHandler(delegate
            {
                // Regex.Escape makes each pattern match its exact characters, so every occurrence
                // of these escape sequences is dropped as plain text.
                msg = Regex.Replace(msg, Regex.Escape("\x1B[0m"), "");
                msg = Regex.Replace(msg, Regex.Escape("\x1B[1m"), "");
                msg = Regex.Replace(msg, Regex.Escape("\x1B[2J"), "");
                msg = Regex.Replace(msg, Regex.Escape("\x1B[f"), "");
                // The order matters here: "[" is mapped to ">" only after the escape sequences
                // that contain it have been removed.
                msg = Regex.Replace(msg, Regex.Escape("~"), ">");
                msg = Regex.Replace(msg, Regex.Escape("}"), "*");
                msg = Regex.Replace(msg, Regex.Escape("["), ">");
                msg = Regex.Replace(msg, Regex.Escape("`"), "°");
                _displayWindow.Text = msg;
            });
            if (_displayWindow.InvokeRequired)
                _displayWindow.BeginInvoke(anzeigen);
            else
                anzeigen(this, EventArgs.Empty);
        }

        public void close()
        {
            if (comPort.IsOpen)
            {
                comPort.Close();
            }
            _isOpen = false;
        }

        public string[] listPorts()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Returns the first port name on which open succeeds, trying them in the order the system
        /// lists them. If none answers, it shows a not-found message and returns "".
        /// </summary>
        public string searchPort(Form form)
        {
            string[] ports = SerialPort.GetPortNames();
            foreach (string port in ports)
            {
                DisplayData(MessageType.Normal, "versuche " + port);
                // Repaints the form so that the progress text appears while the probe blocks the
                // UI thread.
                form.Refresh();
                // Each silent port costs up to 1000 ms, so five silent ports take about five
                // seconds.
                if (open(port, 1000))
                {
                    return port;
                }
            }
            DisplayData(MessageType.Normal, "GPS Logger nicht gefunden ");
            return "";
        }

        #endregion

        #region WriteData

        public void WriteData(string msg)
        {
            if (comPort.IsOpen)
            {
                comPort.Write(msg);
            }
        }

        #endregion

        #region Inbound Data

        /// <summary>
        /// Runs on a SerialPort worker thread. Any exception, such as a read timeout or the port
        /// closing mid-read, is swallowed, and that message is not displayed.
        /// </summary>
        private void comPort_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            // ReadTo blocks until a NUL arrives within ReadTimeout and returns the text before it;
            // the NUL itself is consumed.
            try
            {
                // Collecting the characters received to our 'buffer' (string) and display it on the screen
                string content = comPort.ReadTo("\0");
                // Sends a reply to the device after each NUL-terminated message, before the text
                // is displayed.
                WriteData("\x1B[\00");
                DisplayData(MessageType.Incoming, content);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #endregion
    }
}
