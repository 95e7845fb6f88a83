/*
 * Holds the state of a Windows Forms window that works with equipment over serial ports. It keeps
 * architecture helper objects, data tables, buffers, flags, counters and drawing objects, and many
 * of them are exposed through get/set properties that only store and return a field, with no
 * checks or side effects. The constructor builds the designer controls first and then takes the
 * element host's child as a pageUserControl. That reference can only be read after
 * InitializeComponent has created the host. Every property hands back the live field, so a caller
 * that sets a DataTable, list or array replaces the object the form works with. A caller that
 * reads one can change its contents in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using appWelriRa.Architecture;
using System.Data.OleDb;
using System.Security.Cryptography;
using Microsoft.Reporting.WinForms;
using wpfUserControls;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region Objetos da arquitetura

        /// <summary>
        /// Each helper is constructed when the form is, and before InitializeComponent runs,
        /// because field initializers execute ahead of the constructor body.
        /// </summary>
        private ClassSegurityLog csg = new ClassSegurityLog();
        private ClassConnection cc = new ClassConnection();
        private ClassModule cm = new ClassModule();
        private ClassConfig cf = new ClassConfig();
        private ClassMain cmn = new ClassMain();
        private ClassLanguages cl = new ClassLanguages();
        private ClassProduction cp = new ClassProduction();
        private ClassEquipments ce = new ClassEquipments();
        private ClassCommunication cmm = new ClassCommunication();
        private ClassTXRXEquipments cxx = new ClassTXRXEquipments();
        #endregion

        #region Variaveis Globais

        /// <summary>
        /// These working tables start with no columns and no rows, so reading a column by name
        /// fails until a schema has been added or loaded.
        /// </summary>
        DataTable dtValues = new DataTable();
        DataTable dtValuesCalibration = new DataTable();
        DataTable dtFileXLS = new DataTable();
        DataTable dtPorts = new DataTable();

        /// <summary>
        /// Three flags with valid indexes 0 to 2; an index of 3 or above throws
        /// IndexOutOfRangeException.
        /// </summary>
        private bool[] bVerifyPack = new bool[3];
        private List<string> listDataToRead01 = new List<string>(); //Array p/ trabalhar valores binários
        /// <summary>
        /// Like the first list, these start empty, so Count is zero and indexing any position
        /// throws until items are added.
        /// </summary>
        private List<string> listDataToRead02 = new List<string>();
        private List<string> listDataToRead03 = new List<string>();
        private List<string> listDataToRead04 = new List<string>();

        private int iComando = 0;
        private int iNrPorts = 0;
        private string sValue = string.Empty;
        private string sStatus = string.Empty;
        List<string> listDadosBinario = new List<string>();
        List<string> listDadosDecimalParaLer = new List<string>();
        List<string> listDadosDecimalParaSalvar = new List<string>();
        /// <summary>
        /// Both dictionaries start empty; indexing a key that was never added throws
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        Dictionary<int, string> dicDadosDecimalParaLer = new Dictionary<int, string>();
        Dictionary<int, string> dicDadosDecimalParaSalvar = new Dictionary<int, string>();
        /// <summary>
        /// Every one of these strings starts as "0" rather than empty, so joining b07 down to b00
        /// gives eight digits even before any assignment.
        /// </summary>
        string b07 = "0", b06 = "0", b05 = "0", b04 = "0", b03 = "0", b02 = "0", b01 = "0", b00 = "0", uniByte = "0";
        Dictionary<int, string> tbVetor = new Dictionary<int, string>();

        #endregion

        #region serial

        /// <summary>
        /// SerialID
        /// </summary>
        public SerialPort MySerialPort
        {
            // The setter replaces only the reference, without opening or closing either the old or
            // the new port.
            get { return mySerialPort; }
            set { mySerialPort = value; }
        }

        List<string> sSerialPorts = new List<string>();
        
        
        /// <summary>
        /// List of ports fixed to the apllication
        /// </summary>
        /// <value>The serial ports.</value>
        public List<string> SSerialPorts
        {
            // The getter returns the list itself, so Add or Remove through this property changes
            // the form's own list; the setter swaps in the caller's list and accepts null.
            get { return sSerialPorts; }
            set { sSerialPorts = value; }
        }

        /// <summary>
        /// Ports to scanning
        /// </summary>
        /// <value>The i number ports.</value>
        public int INumberPorts
        {
            get { return iNumberPorts; }
            set { iNumberPorts = value; }
        }

        /// <summary>
        /// Data page (Engineering Mode)
        /// </summary>
        public int IDataPage
        {
            get { return iDataPage; }
            set { iDataPage = value; }
        }

        /// <summary>
        /// Define working mode of software
        /// 0 - Engineering Mode
        /// 1 - Development Mode
        /// 2 - Production Mode
        /// </summary>
        public int IModoExecucao
        {
            // The setter does no range check, so any int is stored, including values outside the
            // three modes listed in the summary.
            get { return iModoExecucao; }
            set { iModoExecucao = value; }
        }
        #endregion

        #region Equipment

        int iIDAgent = 0;
        /// <summary>
        /// This variable receives the agent's code from the database
        /// </summary>
        public int IIdAgent
        {
            get { return iIDAgent; }
            set { iIDAgent = value; }
        }

        int iSerialNumber = 0;
        /// <summary>
        /// Agent serial number
        /// </summary>
        public int ISerialNumber
        {
            get { return iSerialNumber; }
            set { iSerialNumber = value; }
        }

        /// <summary>
        /// Code Product
        /// </summary>
        public string SProductCode
        {
            get { return sProductCode; }
            set { sProductCode = value; }
        }

        /// <summary>
        /// Both dates default to the moment the form is constructed, because DateTime.Now is read
        /// when the field initializers run, not when the property is read.
        /// </summary>
        DateTime dCalibrationDate = DateTime.Now;
        /// <summary>
        /// Calibration date of equipment
        /// </summary>
        public DateTime DCalibrationDate
        {
            get { return dCalibrationDate; }
            set { dCalibrationDate = value; }
        }

        DateTime dBirthDate = DateTime.Now;
        /// <summary>
        /// Manufacturing date of equipment
        /// </summary>
        public DateTime DBirthDate
        {
            get { return dBirthDate; }
            set { dBirthDate = value; }
        }

        /// <summary>
        /// Versions are decimals that start at 0, so a value such as 1.2 keeps its exact decimal
        /// digits instead of a binary floating-point approximation.
        /// </summary>
        decimal dVersionHardware = 0;
        /// <summary>
        /// Board version
        /// </summary>
        public decimal DVersionHardware
        {
            get { return dVersionHardware; }
            set { dVersionHardware = value; }
        }

        decimal dVersionFirmware = 0;
        /// <summary>
        /// Main machine software version
        /// </summary>
        public decimal DVersionFirmware
        {
            get { return dVersionFirmware; }
            set { dVersionFirmware = value; }
        }

        bool bActive = false;
        /// <summary>
        /// Control to safety system variables
        /// </summary>
        public bool BActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        /// <summary>
        /// Id of Device Type (Only when application starting)
        /// from database
        /// </summary>
        int iIDTpEquipment = 0;
        /// <summary>
        /// IIDTpEquipment and IIDTpEquipmentDB are backed by separate fields, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public int IIDTpEquipment
        {
            get { return iIDTpEquipment; }
            set { iIDTpEquipment = value; }
        }

        int iIDTpEquipmentDB = 0;
        public int IIDTpEquipmentDB
        {
            get { return iIDTpEquipmentDB; }
            set { iIDTpEquipmentDB = value; }
        }

        /// <summary>
        /// Id of Product Type
        /// from database
        /// </summary>
        int iIDTpProduct = 0;
        public int IIDTpProduct
        {
            get { return iIDTpProduct; }
            set { iIDTpProduct = value; }
        }

        int iIDUser = 0;
        /// <summary>
        /// Id user
        /// </summary>
        public int IIDUser
        {
            get { return iIDUser; }
            set { iIDUser = value; }
        }

        int iIDTest = 0;
        /// <summary>
        /// Id Test
        /// </summary>
        public int IIDTest
        {
            get { return iIDTest; }
            set { iIDTest = value; }
        }

        /// <summary>
        /// Define se tela estará maximizada ou em modo normal
        /// atribuindo o valor (Maximized / Normal)
        /// </summary>
        public string SWindowState
        {
            get { return sWindowState; }
            set { sWindowState = value; }
        }

        /// <summary>
        /// Table translation
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Setting DT replaces the table reference; any code that kept the old table keeps working
        /// on that old instance.
        /// </summary>
        public DataTable DT
        {
            get { return dt; }
            set { dt = value; }
        }
        DataTable dtEquipments = new DataTable();
        DataTable dtTests = new DataTable();
        public DataTable DTEquipments
        {
            get { return dtEquipments; }
            set { dtEquipments = value; }
        }
        public DataTable DtTests
        {
            get { return dtTests; }
            set { dtTests = value; }
        }

        /// <summary>
        /// 0 - IDH
        /// 1 - ECS
        /// 2 - KG30
        /// </summary>
        public int IEquipamento
        {
            // The value is stored without a check, so numbers outside 0 to 2 from the summary are
            // kept as given.
            get { return iEquipamento; }
            set { iEquipamento = value; }
        }

        public DateTime DCalibragem
        {
            get { return dCalibragem; }
            set { dCalibragem = value; }
        }

        public string SVersaoFirmware
        {
            get { return sVersaoFirmware; }
            set { sVersaoFirmware = value; }
        }

        public string SVersaoHardware
        {
            get { return sVersaoHardware; }
            set { sVersaoHardware = value; }
        }

        public string SSoftwareVersion
        {
            get { return sSoftwareVersion; }
            set { sSoftwareVersion = value; }
        }

        public int IEscalaCFK
        {
            get { return iEscalaCFK; }
            set { iEscalaCFK = value; }
        }
        /// <summary>
        /// Starts at 0 and is changed only through INBytes in this code.
        /// </summary>
        int iNBytes = 0;
        public int INBytes
        {
            get { return iNBytes; }
            set { iNBytes = value; }
        }

        public int IModoTransmissao
        {
            get { return iModoTransmissao; }
            set { iModoTransmissao = value; }
        }

        /// <summary>
        /// Fourteen slots, indexes 0 to 13; the setter can put in an array of any length, or null,
        /// so the length is not fixed at 14.
        /// </summary>
        int[] iArrayOpcoes = new int[14];
        public int[] IArrayOpcoes
        {
            get { return iArrayOpcoes; }
            set { iArrayOpcoes = value; }
        }
        /// <summary>
        /// Maps an int key to a decimal and starts empty; Add with a key that is already present
        /// throws ArgumentException.
        /// </summary>
        Dictionary<int, decimal> dicCasasDecimais = new Dictionary<int, decimal>();

        Dictionary<int, string> dicMenuOfButton = new Dictionary<int, string>();

        public int IReportSaved
        {
            get { return iReportSaved; }
            set { iReportSaved = value; }
        }

        public DateTime DFabricacao
        {
            get { return dFabricacao; }
            set { dFabricacao = value; }
        }

        /// <summary>
        /// 250 ints, all zero at first, with valid indexes 0 to 249.
        /// </summary>
        int[] byteTX = new int[250];

        bool bAlreadyIdentified = false;

        string sUniByte = string.Empty;

        /// <summary>
        /// Control that check if connect equipment is the same regarding this time.
        /// On the contrary, you must update the context
        /// </summary>
        public bool BRefreshDGV
        {
            get { return bRefreshDGV; }
            set { bRefreshDGV = value; }
        }

        string sBuffer = string.Empty;
        /// <summary>
        /// The fifty slots hold null until assigned, not empty strings, so reading an unassigned
        /// slot and calling a string method on it throws NullReferenceException.
        /// </summary>
        string[] sBufferIn = new string[50];
        public string[] SBufferIn
        {
            get { return sBufferIn; }
            set { sBufferIn = value; }
        }

        /// <summary>
        /// Keys use the default string comparer, which is ordinal and case-sensitive, so "COM1" and
        /// "com1" are different keys.
        /// </summary>
        Dictionary<string, int> dicPortID = new Dictionary<string, int>();
        #region Variaveis de Trabalho

        string sBits = string.Empty;


        string sPasswordSave = string.Empty;

        bool bDebug = false;

        #endregion

        #region Separadores

        /// <summary>
        /// String.Split with this array breaks text only on the two-character CRLF sequence as a
        /// whole, so a lone newline character stays inside a part.
        /// </summary>
        string[] sSeparators1 = new[] { "\r\n" };
        /// <summary>
        /// Splitting "1.2-3" on these six characters gives "1", "2" and "3"; adjacent separators
        /// produce empty entries unless StringSplitOptions.RemoveEmptyEntries is passed.
        /// </summary>
        char[] sSeparators2 = new[] { '\\', '.', '-', '/', ' ', ':' };

        #endregion
        #endregion
        #region Autenticacao

        string sLogin = "";
        string sFullName = "";

        /// <summary>
        /// Both privilege levels start at 0 and change only through their properties in this code.
        /// </summary>
        int iPrivilegeFE = 0;
        int iPrivilegeDB = 0;

        public string SLogin
        {
            get { return sLogin; }
            set { sLogin = value; }
        }

        public string SFullName
        {
            get { return sFullName; }
            set { sFullName = value; }
        }

        public int IPrivilegeFE
        {
            get { return iPrivilegeFE; }
            set { iPrivilegeFE = value; }
        }

        public int IPrivilegeDB
        {
            get { return iPrivilegeDB; }
            set { iPrivilegeDB = value; }
        }
        #endregion
        #region Componentes

        bool bOpacity = false;
        string sEquipamento = "";
        string sIsPort = "";
        string sSerialNumber = string.Empty;
        string sPort = string.Empty;

        #endregion

        #region Carregamento da Interface
        int[] iDataProtocol = new int[10];
        #endregion

        #region Define os eventos para controlar o formulario
        int iTogMove;
        int iMValX;
        int iMValY;
        /// <summary>
        /// Three-argument FromArgb takes red, green and blue from 0 to 255 and sets alpha to 255,
        /// so each of these colours is fully opaque.
        /// </summary>
        Color myBlackDark = Color.FromArgb(35, 39, 45);
        Color myBlackDarkLess = Color.FromArgb(46, 51, 57);
        Color myBlueDark = Color.FromArgb(0, 120, 215);
        Color myBlueDarkLess = Color.FromArgb(14, 191, 244);
        Color myBlueNavy = Color.FromArgb(41, 57, 85);
        int iRowIndex = 0;
        int iColIndex = 0;


        #endregion


        #region Miscellaneous

        int iMaximumRegistersLimit = 160;
        /// <summary>
        /// ushort covers 0 to 65535, so a negative int or one above that range needs an explicit
        /// cast, which wraps in an unchecked context.
        /// </summary>
        ushort iOldValue = 0;
        string sOldValue = string.Empty;
        int iCommand = 0;
        int iDevice = 0;

        bool bScanning = false;

        

        /// <summary>
        /// Only bFirstTimeSaveReference has an initializer in this declaration; bSuccessCmd06,
        /// bFirstTime and bDataBlocked start false as field defaults.
        /// </summary>
        bool bSuccessCmd06, bFirstTime, bFirstTimeSaveReference = true, bDataBlocked = false;
        string sPathName = string.Empty, sError = string.Empty;
        int iRegisterRelay = 0;
        int iRegisterCO = 0;
        int iPollTimeOld = 0;
        int iAddressOld = 0;
        int iTimeOutOld = 0;
        int iStartRegisterOld = 0;
        int iLengthOld = 0;
        List<bool> lstPass = new List<bool>();
        /// <summary>
        /// Both arrays have eight elements, indexes 0 to 7, all zero at start.
        /// </summary>
        int[] iVectorPass = new int[8];
        int[] iVectorPassButtons = new int[8];
        /// <summary>
        /// 255 unsigned 16-bit slots, indexes 0 to 254, all zero at start.
        /// </summary>
        ushort[] byBufferRelay = new ushort[255];

        bool bAnswer = false;
        DataTable dtTemp = new DataTable();
        DataTable dtReport = new DataTable();
        DataTable dtLog = new DataTable();
        DataTable dtLogCO = new DataTable();
        DataTable dtLogSensors = new DataTable();
        DataTable dtChecklistOfAll = new DataTable();
        int iMyTurn = 0;
        int iControlsGroup = 1;
        int iSaveGroup = 0;
        bool bWaitMS = false;
        int iWaitMS = 0;
        /// <summary>
        /// Created unsignaled, so the first WaitOne blocks until some thread calls Set; after it
        /// releases one waiting thread it resets itself, so each Set lets through at most one wait.
        /// Because the field is readonly, the event object is never replaced.
        /// </summary>
        private readonly System.Threading.AutoResetEvent mWaitForThread = new System.Threading.AutoResetEvent(false);

        #region Others

        /// <summary>
        /// Each initial value fits in ushort because the largest, 20000, is below 65535;
        /// uiCalibration and uiRealValueCOVariation start at 0.
        /// </summary>
        ushort ui00mA = 0, ui04mA = 4000, ui10mA = 10000, ui20mA = 20000, uiADmA = 20000, uiCalibration = 0;
        ushort uiRealValueCO00mA = 0, uiRealValueCO04mA = 4000, uiRealValueCO10mA = 10000, uiRealValueCO20mA = 20000, uiRealValueCOADmA = 20000, uiRealValueCOVariation = 0;
        /// <summary>
        /// short holds -32768 to 32767, which is narrower than the ushort fields above, so copying
        /// a value over 32767 into it needs a cast.
        /// </summary>
        short shRest = 0;
        Dictionary<int, int> dicControlSen = new Dictionary<int, int>();
        short shSingle = 0;

        #endregion

        #region consumption

        /// <summary>
        /// These are public fields rather than properties, so other classes can read, change or
        /// replace them directly.
        /// </summary>
        public Dictionary<int, int> dicInternal_TestingRoutines = new Dictionary<int, int>();
        public Dictionary<int, int> dicExternal_EnablesTesting = new Dictionary<int, int>();

        //Auxiliar time
        string sDD = string.Empty, sHH = string.Empty, sMM = string.Empty;

        /// <summary>
        /// Timestamp taken when the form is constructed, not when it is first shown.
        /// </summary>
        DateTime dtTestsTimer = DateTime.Now;

        bool bTakeBreakCFAD = false;

        int iFirstMRESensor = 0, iSecondMRESensor = 0;

        int iSectionForTimeout = 0;

        bool bDataSave = false;
        bool isBusy = false;
        int iResultOfAll = 0;
        #endregion
        /// <summary>
        /// To establish a correspondence between the tests, in addition to sequential
        /// the second key is exactly the routine number encoded in CFAD
        /// </summary>
        public Dictionary<int, int> dicConvertTestsInTests = new Dictionary<int, int>();
        int iTimeoutRelays = 200;


        #endregion

        #region Variables

        char[] sRun = { '/', '-', '\\' };
        /// <summary>
        /// Each Graphics, Brush and Pen starts null, so drawing with one before it is assigned
        /// throws NullReferenceException.
        /// </summary>
        public Graphics gObjectLD = null;
        public Graphics gObjectBR = null;
        public Graphics gObjectBT = null;
        public Graphics gObjectRL = null;
        public Graphics gObjectCO = null;
        public Graphics gObjectSC = null;
        public Graphics gObjectSG = null;
        public Brush red = null;
        public Brush backgroud = null;
        public Pen penColor = null;

        int iChoiceColor = 0;

        int iTheLastChoiceOfEquipment = 0;
        decimal dTheLastChoiceOfHardwareVersion = 0;
        decimal dTheLastChoiceOfFirmwareVersion = 0;
        bool bGoDoIt = true;
        #endregion


        #region Gabarito de Controle

        /// <summary>
        /// Four rows by two columns of strings, indexed [0..3, 0..1], all null at start.
        /// </summary>
        private string[,] sTableOfWorkedTemperatures = new string[4, 2];
        int iTestSequence = 0;
        /// <summary>
        /// Starts at -1 rather than 0; if it is used as an array index before being set, the access
        /// throws IndexOutOfRangeException.
        /// </summary>
        int iNumberOfTest = -1;

        /// <summary>
        /// All five flags start true, unlike most flags in this form, which default to false.
        /// </summary>
        bool bTheNextText = true, b1Position = true, b2Position = true, b3Position = true, b4Position = true;

        int iSeqNum = 0;

        /// <summary>
        /// Camera status...
        /// </summary>
        int iStatusCamera = 0;

        /// <summary>
        /// Eight limits, indexes 0 to 7, and five partial results, indexes 0 to 4; all start at
        /// zero.
        /// </summary>
        int[] iLimitOfRetest = new int[8];

        int[] iParcialResult = new int[5];

        bool bOnlyOneTime_SC = true;
        int iBetweenMM_SC = 0;

        int iResultTestsDB = 0;
        int iResultTestsFE = 0;

        bool bFound = false;

        int iTest = 0;

        bool bActive_dgvRegisters_SelectionChanged = false;

        int iBurningTime = 0;

        int[] iSaveValues = new int[4];

        int iAgroupCount = 0;
        int iByteRelays = 0;

        bool bContinuePass = false;

        string sButtonsEnableded = "";
        #endregion

        #region InputWithLabel

        bool bGroundZero = true;

        /// <summary>
        /// This variable is to get out loop in CO, if any error has occurred.
        /// </summary>
        int iGetOutCO = 0;

        /// <summary>
        /// Using in pageUserControlPage definition.
        /// Responds to which of the modes will be executed.
        /// </summary>
        Dictionary<string, int> dicTurns = new Dictionary<string, int>();

        #region Logica

        /// <summary>
        /// Both flags start true and are set together in one declaration.
        /// </summary>
        bool isFirstTimeSC = true, isFirstTimeEP = true;

        #endregion
        #endregion

        #region Variables

        /// <summary>
        /// Signing up to button press
        /// </summary>
        bool bChangeManualAutomatic = false;

        /// <summary>
        /// The cronometer object
        /// </summary>
        DateTime dtCronometer = new DateTime();

        /// <summary>
        /// Indicates the gauging temperature of temperature sensors.
        /// </summary>
        int iGauging = 0;

        /// <summary>
        /// Two 4 by 4 grids with indexes [0..3, 0..3]; iTempSensorAll holds decimals, and all cells
        /// start at zero.
        /// </summary>
        int[,] iTestSensorAll = new int[4, 4];
        decimal[,] iTempSensorAll = new decimal[4, 4];
        bool bUpdateReference = true;
        /// <summary>
        /// Four rows by two columns of decimals, all zero at start.
        /// </summary>
        decimal[,] decValuesTemperatureReferenceMM = new decimal[4, 2];

        //0 - LD 1 - BR 2 - BT 3 - RL
        int[] iPassSG = new int[4];

        string sGlobalFlag = string.Empty;

        #region Ensaios

        bool bStartTests = false;

        List<int> lstNumberOfTest = new List<int>();

        /// <summary>
        /// 36 results, indexes 0 to 35; the final results array below holds 4, indexes 0 to 3.
        /// </summary>
        int[] iResultTestLD = new int[36];
        bool bTestLD = false;
        int iL = 0;

        int[] iResultFinalLD = new int[4];


        #endregion

        #endregion

        /// <summary>
        /// Left null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormChannels()
        {
            // InitializeComponent has to run first, because it creates myElementHost; reading the
            // host's Child before that would fail.
            InitializeComponent();
            // The as cast gives null instead of throwing when the child is missing or is not a
            // pageUserControl, so puc can be null after construction.
            puc = myElementHost.Child as pageUserControl;
        }
    }
}
