using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Security.Cryptography;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Drawing2D;
using appWelriRa;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        // The serial port that is used to communicate with the cash register
        /// <summary>
        /// Static, so every FormChannels instance shares one port object; assigning MySerialPort on
        /// one form replaces the port seen by all others.
        /// </summary>
        private static SerialPort mySerialPort = new SerialPort();
   
        #region Variable Declarations

        /// <summary>
        /// These fields are static, so every FormChannels instance shares the same last TX and RX
        /// text; both start empty until traffic occurs.
        /// </summary>
        private static string sMessageTX = String.Empty;                                    // Data transmitted to the port in text form
        private static string sMessageRX = String.Empty;                                    // Data received from the port in text form

        // Used to pass what data has been transmitted and received to the logging form
        private static Boolean bViewMsgTX = false;
        /// <summary>
        /// The view flags start false, so the logging form shows nothing until one is set.
        /// </summary>
        private static Boolean bViewMsgRX = false;

        /// <summary>
        /// All three control flags are static and start false, so a new form shares and inherits
        /// whatever state an earlier instance left.
        /// </summary>
        private static Boolean bStop = false;               // Indicates whether just close down
        private static Boolean bEditMode = false;           // Indicates whether we are in edit mode
        private static Boolean bAbortEditing = false;       // Indicates whether we must abort editing
        #endregion


        #region Variable Declarations

        private static string sMsg = string.Empty;

        #endregion

        /// <summary>
        /// Values are pinned explicitly to 0-3, so any cast or stored integer keeps its meaning
        /// even if members are reordered.
        /// </summary>
        private enum TaskbarLocation
        {
            TOP = 0,
            BOTTOM = 1,
            LEFT = 2,
            RIGHT = 3
        }
    }
}
