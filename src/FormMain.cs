/*
 * Main window of a production test station. At load it chooses the connection mode, shows a login
 * dialog once, merges the configuration, equipment, privilege and test tables into one shared
 * DataSet, and binds the production table to the grid. The DataSet ds, the SerialPort mySerialPort
 * and the logged user's fields are the shared state that the handlers read and pass to child
 * forms. Test, burning and reset actions refresh and open a port through UpdateSerialPort, then
 * drive the device with register reads and writes. The test actions run
 * WorksWithPage50AndIdentification to get the unit's date, serial number and equipment type before
 * they open FormChannels, and the filter controls re-query the production rows and rebind the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
//
using System.Linq;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Deployment.Application;
using System.Threading;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Media;
using System.Net.NetworkInformation;
//
using appWelriRa.Architecture;
using appWelriRa.Presentation;
using appWelriRa.Properties;

namespace appWelriRa
{
    public class FormMain : Form
    {
        #region - Variables -

        /// <summary>
        /// Helper objects are created once per form, and each handler reuses the same instance, so
        /// any state they hold lasts as long as the form.
        /// </summary>
        ClassSegurityLog csg = new ClassSegurityLog();
        ClassConnection cc = new ClassConnection();
        ClassModule cm = new ClassModule();
        ClassConfig cf = new ClassConfig();
        ClassMain cmn = new ClassMain();
        ClassLanguages cl = new ClassLanguages();
        ClassProduction cp = new ClassProduction();
        ClassEquipments ce = new ClassEquipments();
        ClassTests ct = new ClassTests();
        ClassCommunication cmm = new ClassCommunication();
        ClassTXRXEquipments cxx = new ClassTXRXEquipments();
        ClassPrivilege cpv = new ClassPrivilege();

        /// <summary>
        /// Reassigned by miReportGenerate_Click to the EP3 or EP4 report table of the selected row
        /// before it is handed to the report form.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Single DataSet that every loaded table is merged into. Later code finds tables by name
        /// ("Equipments", "Tests", "Privilege", "Production", "SpecificProduct"), and the indexer
        /// gives null for a missing name, so these names must match what the loaders return.
        /// </summary>
        DataSet ds = new DataSet();
        DataColumn[] dcKeysUS = new DataColumn[1];

        /// <summary>
        /// Port object handed to FormChannels, FormBurning and FormSerialPort; UpdateSerialPort
        /// changes its name and line settings rather than assigning a new object.
        /// </summary>
        private SerialPort mySerialPort = new SerialPort();
        /// <summary>
        /// Port names found by the last UpdateSerialPort run, with COM1 and COM2 left out; passed
        /// to FormSerialPort and FormChannels.
        /// </summary>
        private List<string> sSerialPorts = new List<string>();

        private int iIDUser = 0; // ID do Usuário se logado
        private string sLogin = ""; // Login do Usuário se logado
        private string sFullName = ""; // Nome Completo do Usuário se logado
        private int iPrivilegeFE = 0; // Nível de Privilégio para o Front-End se logado
        private int iPrivilegeDB = 0; // Nível de Privilégio para o BackData se logado
        private bool isLogged = false; // Verifica se logou

        private DataTable dtEquipments = new DataTable();
        private DataTable dtTests = new DataTable();
        private DataTable dtUsers = new DataTable();
        private DataTable dtPrivilege = new DataTable();

        private string sStation = "";
        private int iNumberPorts = 0;
        /// <summary>
        /// Filled from the device by WorksWithPage50AndIdentification and from the selected grid
        /// row by miReportGenerate_Click; miNewTest_Click sets it to 0 before detection so an
        /// earlier unit's number is not reused.
        /// </summary>
        private int iSerialNumber = 0;
        private int iOrder = 0;
        /// <summary>
        /// Equipment type taken from word 21 of the identity block; compared with iEQUIPMENT_EP3
        /// and iEQUIPMENT_EP4 to pick the form mode and the report query.
        /// </summary>
        private int iIDTpEquipment = 0;
        private int iIDTpEquipmentDB = 0;

        private bool bRefreshDGV = false;
        /// <summary>
        /// Start-up progress: 1 after the connection check and 2 once a login succeeds.
        /// FormMain_Load exits the program if the value is still 1 after the login loop.
        /// </summary>
        private int iSystemStatus = 0;
        private DateTime dCalibrationDate;
        private int iLocalRemote = 1; // 1=Remoto e 0=Local
        /// <summary>
        /// FormMain_Load sets this to 1 or 0 from the remote check, and miExit_Click writes no
        /// closing log entry when it is -1.
        /// </summary>
        private int iConn = 0; // 1=Remoto e 0=Local e -1=nenhum
        private string sProductCode = "";
        /// <summary>
        /// Memory page the form believes the device is on: 0 or 50 after detection, passed to
        /// FormChannels as IDataPage.
        /// </summary>
        private int iDataPage = 0;
        private int iModoExecucao = 0; // 1=Novo teste, 2=Retestar aprovado e 3=Testar entao nao aprovado

        /// <summary>
        /// Scratch arguments for the register calls. Each protocol step overwrites them just before
        /// its call, so their values between calls mean nothing.
        /// </summary>
        private int iRowIndex = 0;
        private int iColIndex = 0;
        private int iAddress = 0;
        private int iStartRegister = 0;
        private int iLengthOrValue = 0;
        private int iGetout = 0;

        private string sFavoritePort = "";

        /// <summary>
        /// Poll interval passed to the register writes and FormSerialPort, and the timeout given to
        /// FormSerialPort. Both are set back to 5 and 500 after each successful port setup.
        /// </summary>
        private int iPollTime = 0;
        private int iTimeout = 0;

        /// <summary>
        /// The sound players are created from embedded resources in FormMain_Load, so they stay
        /// null until Load has run; FormClosed plays spLogoff.
        /// </summary>
        public SoundPlayer spCriticalStop;
        public SoundPlayer spSuccess;
        public SoundPlayer spError;
        public SoundPlayer spErrorAliens;
        public SoundPlayer spAlarms;
        public SoundPlayer spLogon;
        public SoundPlayer spLogoff;

        private string sMsg = "";
        private string sVersion = "";

        /// <summary>
        /// Success flag that the communication calls fill through ref. Each step clears it before
        /// its call, so a true left over from an earlier step is not read as success.
        /// </summary>
        private bool bAnswer = false;
        private bool isBusy = false;
        private bool bActive = false;
        private bool bResult = false;

        private int iFilter = 0;
        private int iTestType = 0;
        private int iNrTests = 0;

        /// <summary>
        /// Port names seen by myTimer_Tick; the list is refilled only when the number of system
        /// ports differs from its count.
        /// </summary>
        private List<string> sCheck = new List<string>();
        /// <summary>
        /// Row index under the pointer at the last grid click, taken from HitTest, which gives -1
        /// when the click is outside the data rows.
        /// </summary>
        private int currentMouseOverRow = 0;

        private int iAdjustedValuesReport = 0;

        /// <summary>
        /// Equipment type codes as read from the device; the same numbers are stored in
        /// FormChannels.IIDTpEquipment.
        /// </summary>
        internal const int iEQUIPMENT_EP3 = 22;
        internal const int iEQUIPMENT_EP4 = 33;

        private string sWorkedTemperature1A = "";
        private string sWorkedTemperature2A = "";
        private string sWorkedTemperature3A = "";
        private string sWorkedTemperature4A = "";
        private string sWorkedTemperature1R = "";
        private string sWorkedTemperature2R = "";
        private string sWorkedTemperature3R = "";
        private string sWorkedTemperature4R = "";

        /// <summary>
        /// Declares the wininet.dll function that reports whether the machine has an internet
        /// connection and returns its flags through Description.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        #endregion

        #region - Propriedades Públicas das Variáveis Locais -

        /// <summary>
        /// The public accessors let other forms read and replace the state above; replacing
        /// MySerialPort changes the port that every later handler uses.
        /// </summary>
        public SerialPort MySerialPort { get => mySerialPort; set => mySerialPort = value; }

        public List<string> SPorts { get => sSerialPorts; set => sSerialPorts = value; }

        public int INumberPorts { get => iNumberPorts; set => iNumberPorts = value; }

        public int IIDUser { get => iIDUser; set => iIDUser = value; }

        public string SLogin { get => sLogin; set => sLogin = value; }

        public string SFullName { get => sFullName; set => sFullName = value; }

        public int IPrivilegeFE { get => iPrivilegeFE; set => iPrivilegeFE = value; }

        public int IPrivilegeDB { get => iPrivilegeDB; set => iPrivilegeDB = value; }

        public bool IsLogged { get => isLogged; set => isLogged = value; }

        public DataTable DtEquipments { get => dtEquipments; set => dtEquipments = value; }

        public DataTable DtTests { get => dtTests; set => dtTests = value; }

        public DataTable DtUsers { get => dtUsers; set => dtUsers = value; }

        public DataTable DtPrivilege { get => dtPrivilege; set => dtPrivilege = value; }

        public string SStation { get => sStation; set => sStation = value; }

        public bool BRefreshDGV { get => bRefreshDGV; set => bRefreshDGV = value; }

        public DateTime DCalibrationDate { get => dCalibrationDate; set => dCalibrationDate = value; }

        public int ISerialNumber { get => iSerialNumber; set => iSerialNumber = value; }

        public int IOrder { get => iOrder; set => iOrder = value; }

        public string SProductCode { get => sProductCode; set => sProductCode = value; }

        public int IDataPage { get => iDataPage; set => iDataPage = value; }

        public int IModoExecucao { get => iModoExecucao; set => iModoExecucao = value; }

        public int IIDTpEquipment { get => iIDTpEquipment; set => iIDTpEquipment = value; }

        public int IIDTpEquipmentDB { get => iIDTpEquipmentDB; set => iIDTpEquipmentDB = value; }

        public string SFavoritePort { get => sFavoritePort; set => sFavoritePort = value; }

        public int IAdjustedValuesReport { get => iAdjustedValuesReport; set => iAdjustedValuesReport = value; }

        public string SWorkedTemperature1A { get => sWorkedTemperature1A; set => sWorkedTemperature1A = value; }
        public string SWorkedTemperature2A { get => sWorkedTemperature2A; set => sWorkedTemperature2A = value; }
        public string SWorkedTemperature3A { get => sWorkedTemperature3A; set => sWorkedTemperature3A = value; }
        public string SWorkedTemperature4A { get => sWorkedTemperature4A; set => sWorkedTemperature4A = value; }

        public string SWorkedTemperature1R { get => sWorkedTemperature1R; set => sWorkedTemperature1R = value; }
        public string SWorkedTemperature2R { get => sWorkedTemperature2R; set => sWorkedTemperature2R = value; }
        public string SWorkedTemperature3R { get => sWorkedTemperature3R; set => sWorkedTemperature3R = value; }
        public string SWorkedTemperature4R { get => sWorkedTemperature4R; set => sWorkedTemperature4R = value; }

        #endregion

        #region - Constructor -

        /// <summary>
        /// Before the controls are built, it counts running processes with this program's name and
        /// kills every match after the first one counted, so one instance is left. Which one
        /// survives depends on the order in which GetProcessesByName returns them.
        /// </summary>
        public FormMain()
        {
            string sAppName = Process.GetCurrentProcess().ProcessName;

            int iProcessCount = 0;

            // Executar/Reabrir a janela definida 
            // (by name: under Mono, reading the name of a process that has just exited throws)
            foreach (Process process in Process.GetProcessesByName(sAppName))
            {
                if (process.ProcessName == sAppName)
                {
                    iProcessCount += 1;
                    if (iProcessCount > 1)
                    {
                        process.Kill();
                    }
                }
            }

            InitializeComponent();

            // The filter panel stays hidden until a login succeeds in FormMain_Load.
            pnlFilter.Visible = false;

        }
        #endregion

        #region - Inits -

        /// <summary>
        /// Runs start-up in this order: sounds, version label, registry checks, connection mode,
        /// then the login dialog that fills the user fields and merges the data tables. The grid
        /// setup at the end depends on the Production table merged just before it, and a cancelled
        /// login leaves iSystemStatus at 1, which closes the program.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // -
            SoundPlayer spCritical = new SoundPlayer(Properties.Resources.Waves_Windows_Critical_Stop);
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            //
            spErrorAliens = new SoundPlayer(Properties.Resources.Waves_Error_Aliens);
            spError = new SoundPlayer(Properties.Resources.Waves_Windows_Error);
            spAlarms = new SoundPlayer(Properties.Resources.Waves_Windows_Alarms);
            spCriticalStop = new SoundPlayer(Properties.Resources.Waves_Windows_Critical_Stop);
            spSuccess = new SoundPlayer(Properties.Resources.Waves_Windows_Exclamation);
            // -
            spLogon = new SoundPlayer(Properties.Resources.Waves_Windows_Logon);
            spLogoff = new SoundPlayer(Properties.Resources.Waves_Windows_Logoff);
            //
            sVersion = this.PublishVersion;
            // PublishVersion is read once here. Under Mono, or when the program was not deployed,
            // it gives the translated not-published text with the OS bitness instead of a number.
            myVersionMain.Text = mTR("VersaoSoftware") + sVersion;
            //
            cm.existRegistry();
            cm.compareDates();
            //
            this.iConn = 1;
            string status = String.Empty;
            //
            if (cc.VerifyIfTheConnectionRemote() == true)
            {
                status = cm.IsRemoteConnection(true);
                iConn = 1;
            }
            else
            {
                status = cm.IsRemoteConnection(false);
                iConn = 0;
            }
            //
            if (iConn == 1) tsConnection.Text = "| Connection: Remote ";
            if (iConn == 0) tsConnection.Text = "| Connection: Local ";
            //
            if (iConn >= 0)
            {
                iSystemStatus = 1;
                // Stores the chosen mode and a 1 or 0 connection flag in the registry through
                // cm.saveRegistry.
                cm.saveRegistry("Host", iConn.ToString());
                cm.saveRegistry("isConnected", (cc.VerifyIfTheConnection() ? 1 : 0).ToString()); //Report printing after an approved test
                //
                while (true)
                {
                    FormLogin2 fLogin2 = new FormLogin2();
                    fLogin2.ShowDialog();
                    //
                    if (fLogin2.DialogResult == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.AppStarting;
                        //
                        IIDUser = fLogin2.IIDAgent;
                        SLogin = fLogin2.SLogin;
                        SFullName = fLogin2.SFullName;
                        IPrivilegeDB = fLogin2.IPrivilegeDB;
                        IPrivilegeFE = fLogin2.IPrivilegeFE;
                        IsLogged = fLogin2.IsLogged;
                        //
                        if (iPrivilegeFE == 1 || iPrivilegeFE == 2) miConfiguration.Enabled = true;
                        // -
                        if (iPrivilegeFE == 3 || iPrivilegeFE == 4) miConfiguration.Enabled = false;
                        //
                        if (iPrivilegeFE == 4) makeDisappear();
                        //
                        this.SStation = Environment.MachineName;
                        this.tsStatus.Text = "| User: " + SFullName; // Satus bar
                        //
                        this.csg.DoSegurityLog(this.SLogin, "System access.", this.IIDUser, this.SStation);
                        //
                        Cursor.Current = Cursors.AppStarting;
                        iSystemStatus = 2;
                        //
                        //Fill the dataset with the data from registry
                        this.ds.Merge(this.cf.ViewData());
                        spSuccess.Play(); // Som do acesso ao sistema
                        //
                        this.ds.Merge(this.ce.ViewData());
                        this.dtEquipments = ds.Tables["Equipments"];
                        //
                        this.ds.Merge(this.cpv.ViewData());
                        this.dtPrivilege = ds.Tables["Privilege"];
                        //
                        this.ds.Merge(this.ct.ViewData());
                        this.dtTests = ds.Tables["Tests"];
                        // Column 1 of each test row becomes the cmbTest text. The items keep the
                        // row order of Tests, and the filter later uses the combo index as the
                        // test type.
                        for (int i = 0; i < dtTests.Rows.Count; i++)
                        {
                            this.cmbTest.Items.Add(this.dtTests.Rows[i][1]);
                        }
                        // - 
                        this.btnTestAutomatic.Visible = true;
                        this.btnBurning.Visible = true;
                        this.btnResetEquipment.Visible = true;
                        this.pnlFilter.Visible = true;
                        //
                        // Before the first binding: Mono's grid keeps the new-row line of a bound
                        // table as an empty row even after AllowUserToAddRows turns false below.
                        dgvProduction.AllowUserToAddRows = false;
                        // Under Mono the 12 pt cell font set below (DejaVu Sans for "Microsoft
                        // Sans Serif") is taller than the default 22 px row, and Mono's grid then
                        // draws no text in the cell: the rows are made 24 px high.
                        dgvProduction.RowTemplate.Height = 24;
                        this.iFilter = 3; // Por Equipamento e Data
                        // Checking this button fires rdbFilter03_CheckedChanged, which enables
                        // cmbTest and queries the grid. The next line disables the combo, and
                        // setting SelectedIndex then fires cmbTest_SelectedIndexChanged, which
                        // enables it again, sets iTestType to 2 and queries once more.
                        // SelectedIndex 2 needs at least three test rows, or it throws
                        // ArgumentOutOfRangeException.
                        rdbFilter03.Checked = true;
                        cmbTest.Enabled = false;
                        this.cmbTest.SelectedIndex = 2; // Verificação
                        //
                        if (!(this.iPrivilegeFE == 4))
                        {
                            // Removes the rows of the previous query so that the grid shows only
                            // the new result after Merge; the loop only guards against the table
                            // not existing yet.
                            foreach (DataTable sMyDataTable in this.ds.Tables) { if (sMyDataTable.TableName == "Production") { this.ds.Tables["Production"].Rows.Clear(); } }
                            //
                            this.ds.Merge(this.cp.ViewData(this.iFilter, this.iTestType));
                            this.dgvProduction.DataSource = this.ds.Tables["Production"];
                            // Shown before its columns are set up: Mono builds the columns of a
                            // hidden bound grid again when it is first shown.
                            dgvProduction.Visible = true;
                            //
                            dgvProduction.ForeColor = System.Drawing.Color.Black;
                            dgvProduction.MultiSelect = false;
                            dgvProduction.ScrollBars = ScrollBars.Both;
                            dgvProduction.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                            //
                            dgvProduction.Columns[2].HeaderCell.Value = "Número de série";
                            dgvProduction.Columns[3].HeaderCell.Value = "Ordem";
                            dgvProduction.Columns[4].HeaderCell.Value = "Data de nascimento"; // Fabricação
                            dgvProduction.Columns[5].HeaderCell.Value = "Data de calibração";
                            dgvProduction.Columns[7].HeaderCell.Value = "Status do teste";
                            dgvProduction.Columns[8].HeaderCell.Value = "Versão de hardware";
                            dgvProduction.Columns[9].HeaderCell.Value = "Versão de firmware";
                            dgvProduction.Columns[11].HeaderCell.Value = "Equipamento";
                            dgvProduction.Columns[13].HeaderCell.Value = "Produto";
                            dgvProduction.Columns[15].HeaderCell.Value = "Usuário";
                            dgvProduction.Columns[16].HeaderCell.Value = "Código do produto";
                            dgvProduction.Columns[17].HeaderCell.Value = "Relatório gravado nas nuvens";
                            //
                            dgvProduction.Columns[2].DisplayIndex = 0;
                            dgvProduction.Columns[3].DisplayIndex = 1;
                            dgvProduction.Columns[4].DisplayIndex = 2;
                            dgvProduction.Columns[5].DisplayIndex = 3;
                            dgvProduction.Columns[7].DisplayIndex = 4;
                            dgvProduction.Columns[8].DisplayIndex = 5;
                            dgvProduction.Columns[9].DisplayIndex = 6;
                            dgvProduction.Columns[11].DisplayIndex = 7;
                            dgvProduction.Columns[16].DisplayIndex = 8;
                            dgvProduction.Columns[17].DisplayIndex = 9;
                            dgvProduction.Columns[15].DisplayIndex = 10;
                            //
                            dgvProduction.Columns[0].Width = 60;   // ID
                            dgvProduction.Columns[1].Width = 80;   // ID.10
                            dgvProduction.Columns[2].Width = 150;  // Serial Number
                            dgvProduction.Columns[3].Width = 118;  // Order
                            dgvProduction.Columns[4].Width = 200;  // Production Date
                            dgvProduction.Columns[5].Width = 200;  // Calibration Date
                            dgvProduction.Columns[6].Width = 80;   // IDTeste
                            dgvProduction.Columns[7].Width = 150;  // Test
                            dgvProduction.Columns[8].Width = 150;  // HW_Version
                            dgvProduction.Columns[9].Width = 150;  // FW_Version
                            dgvProduction.Columns[10].Width = 80;  // IDEquipment
                            dgvProduction.Columns[11].Width = 170; // Equipment
                            dgvProduction.Columns[12].Width = 80;  // IDProduct
                            dgvProduction.Columns[13].Width = 200; // Product
                            dgvProduction.Columns[14].Width = 80;  // IDUser
                            dgvProduction.Columns[15].Width = 200; // User
                            dgvProduction.Columns[16].Width = 150; // Product Code
                            dgvProduction.Columns[17].Width = 180; // Reported in Cloud
                            //
                            dgvProduction.Columns[0].Visible = false;  // ID
                            dgvProduction.Columns[1].Visible = false;  // ID.10
                            dgvProduction.Columns[2].Visible = true;   // Serial Number
                            dgvProduction.Columns[3].Visible = true;   // Order
                            dgvProduction.Columns[4].Visible = true;   // Production Date
                            dgvProduction.Columns[5].Visible = true;   // Calibration Date
                            dgvProduction.Columns[6].Visible = false;  // IDTeste
                            dgvProduction.Columns[7].Visible = true;   // Test
                            dgvProduction.Columns[8].Visible = true;   // HW_Version
                            dgvProduction.Columns[9].Visible = true;   // FW_Version
                            dgvProduction.Columns[10].Visible = false; // IDEquipment
                            dgvProduction.Columns[11].Visible = true;  // Equipment
                            dgvProduction.Columns[12].Visible = false; // IDProduct
                            dgvProduction.Columns[13].Visible = false; // Product
                            dgvProduction.Columns[14].Visible = false; // IDUser
                            dgvProduction.Columns[15].Visible = true;  // User
                            dgvProduction.Columns[16].Visible = true;  // Product Code
                            dgvProduction.Columns[17].Visible = true;  // Reported in Cloud
                            dgvProduction.Columns[18].Visible = false; // Test Result
                            dgvProduction.Columns[19].Visible = false; // Reprove count
                                                                       //
                            dgvProduction.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dgvProduction.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dgvProduction.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            dgvProduction.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            dgvProduction.AllowUserToAddRows = false;
                            dgvProduction.AllowUserToDeleteRows = false;
                            dgvProduction.AllowUserToOrderColumns = false;
                            dgvProduction.AllowUserToResizeColumns = false;
                            dgvProduction.AllowUserToResizeRows = false;
                            //
                            dgvProduction.Columns[2].ReadOnly = true;
                            dgvProduction.Columns[3].ReadOnly = true;
                            dgvProduction.Columns[4].ReadOnly = true;
                            dgvProduction.Columns[5].ReadOnly = true;
                            dgvProduction.Columns[7].ReadOnly = true;
                            dgvProduction.Columns[8].ReadOnly = true;
                            dgvProduction.Columns[9].ReadOnly = true;
                            dgvProduction.Columns[11].ReadOnly = true;
                            dgvProduction.Columns[13].ReadOnly = true;
                            dgvProduction.Columns[15].ReadOnly = true;
                            dgvProduction.Columns[16].ReadOnly = true;
                            dgvProduction.Columns[17].ReadOnly = true;
                            dgvProduction.Columns[18].ReadOnly = true;
                            //
                            dgvProduction.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.Beige;
                            // These header colours only show because EnableHeadersVisualStyles is
                            // turned off below; with visual styles on, the header is drawn from
                            // the system theme.
                            dgvProduction.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(46, 51, 57);
                            dgvProduction.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
                            dgvProduction.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                            dgvProduction.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 10, FontStyle.Bold);
                            dgvProduction.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, FontStyle.Regular);
                            dgvProduction.EnableHeadersVisualStyles = false;
                            dgvProduction.RowHeadersVisible = false;
                            dgvProduction.ColumnHeadersVisible = true;
                            //
                            foreach (DataGridViewColumn column in this.dgvProduction.Columns) column.SortMode = DataGridViewColumnSortMode.NotSortable;
                            //
                            dgvProduction.Location = new Point(40, 110);
                            dgvProduction.Size = new Size(this.Width - 100, this.Height - 250);
                            dgvProduction.Visible = true;
                            //
                        }
                        break;
                    }
                    else
                    {
                        break;
                    }
                } // - (while)
                // A value of 1 here means no login succeeded, so the program closes through the
                // normal exit path.
                if (iSystemStatus == 1) miExit_Click(sender, e);
            }
            else
            {
                miExit_Click(sender, e);
            }
            //
            iPollTime = 5;
            iTimeout = 500;
            iAddress = 1;
        }

        /// <summary>
        /// Lowers Opacity from 0.9 to 0.0 with nine pauses of 100 ms, blocking the UI thread for
        /// about 0.9 s. At 0.0 the window stays open but cannot be seen.
        /// </summary>
        private void makeDisappear()
        {
            //
            this.Opacity = 0.9;
            Thread.Sleep(100);
            this.Opacity = 0.8;
            Thread.Sleep(100);
            this.Opacity = 0.7;
            Thread.Sleep(100);
            this.Opacity = 0.6;
            Thread.Sleep(100);
            this.Opacity = 0.5;
            Thread.Sleep(100);
            this.Opacity = 0.4;
            Thread.Sleep(100);
            this.Opacity = 0.3;
            Thread.Sleep(100);
            this.Opacity = 0.2;
            Thread.Sleep(100);
            this.Opacity = 0.1;
            Thread.Sleep(100);
            this.Opacity = 0.0;
        }

        /// <summary>
        /// Static fade-in for any form: raises Opacity from 0.1 to 1.0 with nine pauses of 100 ms,
        /// blocking the calling thread for about 0.9 s.
        /// </summary>
        internal static void makeAppear(Form frm)
        {
            //
            frm.Opacity = 0.1;
            Thread.Sleep(100);
            frm.Opacity = 0.2;
            Thread.Sleep(100);
            frm.Opacity = 0.3;
            Thread.Sleep(100);
            frm.Opacity = 0.4;
            Thread.Sleep(100);
            frm.Opacity = 0.5;
            Thread.Sleep(100);
            frm.Opacity = 0.6;
            Thread.Sleep(100);
            frm.Opacity = 0.7;
            Thread.Sleep(100);
            frm.Opacity = 0.8;
            Thread.Sleep(100);
            frm.Opacity = 0.9;
            Thread.Sleep(100);
            frm.Opacity = 1.0;
        }

        /// <summary>
        /// Runs after Load, so the privilege fields are already set. Levels 1 and 2 get user
        /// management, 3 and 4 lose it, and level 4 goes straight into miNewTest_Click, which for
        /// that level opens the test form and exits the program when it closes.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            //
            if (iPrivilegeFE == 1 || iPrivilegeFE == 2)
            {
                miUsers.Enabled = true;
            }
            //
            if (iPrivilegeFE == 3 || iPrivilegeFE == 4)
            {
                miUsers.Enabled = false;
            }
            //
            if (iPrivilegeFE == 4)
            {
                miNewTest_Click(sender, e);
            }
        }

        /// <summary>
        /// Gives the ClickOnce version as Major.Minor.Build.Revision when running deployed on .NET;
        /// otherwise it gives the translated not-published text followed by "64bit" or "32bit" in
        /// brackets, taken from Environment.Is64BitOperatingSystem.
        /// </summary>
        public string PublishVersion
        {
            get
            {
                string sSO;
                Int32 iWin86 = 0, iWin64 = 0;
                //
                sSO = Environment.Is64BitOperatingSystem.ToString() == "True" ? "64bit" : "32bit";
                IEnumerable<string> sWin64 = Directory.GetDirectories(Environment.GetEnvironmentVariable("SystemRoot") ?? Environment.CurrentDirectory).Where(s => s.Equals(@"C:\Windows\SysWOW64"));
                IEnumerable<string> sWin86 = Directory.GetDirectories(Environment.GetEnvironmentVariable("SystemRoot") ?? Environment.CurrentDirectory).Where(s => s.Equals(@"C:\Windows\System32"));
                //
                iWin64 = sWin86.Count();

                iWin86 = sWin64.Count();
                //
                Version v = Type.GetType("Mono.Runtime") == null ? DeployedVersion() : null;
                if (v != null)
                {
                    return string.Format("{0}.{1}.{2}.{3}", v.Major, v.Minor, v.Build, v.Revision);
                }
                else
                {
                    return mTR("NaoPublicado") + " [ " + sSO + " ]";
                }
            }
        }

        // ClickOnce exists only on Windows: kept apart so that Mono, whose System.Deployment is
        // empty, never compiles it.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Version DeployedVersion()
        {
            // CurrentDeployment throws when the program was not started through ClickOnce, so it
            // is read only after IsNetworkDeployed is true; otherwise the result is null.
            return ApplicationDeployment.IsNetworkDeployed ? ApplicationDeployment.CurrentDeployment.CurrentVersion : null;
        }

        #endregion

        #region - Private Method -
        /// <summary>
        /// Sets a control's text to a fixed prefix, the translation of the middle key and a fixed
        /// suffix; for example ("| ", "Key", "!") gives "| " + cm.mTranslate("Key") + "!".
        /// </summary>
        private void mTS(Control ctrl, string sAdd01, string sAdd02, string sAdd03)
        {
            ctrl.Text = sAdd01 + cm.mTranslate(sAdd02) + sAdd03;
        }

        /// <summary>
        /// Short form of cm.mTranslate, used for the translated captions and message titles in this
        /// form.
        /// </summary>
        private string mTR(string sStr)
        {
            return cm.mTranslate(sStr);
        }
        #endregion

        #region - Exit System -
        /// <summary>
        /// Shared shutdown path for the menu item, FormClosing and a failed start-up: writes the
        /// closing log entry unless iConn is -1, releases the port, then disposes and closes the
        /// form.
        /// </summary>
        private void miExit_Click(object sender, EventArgs e)
        {
            if (iConn != -1) this.csg.DoSegurityLog(this.SLogin, "Closed system. ", this.IIDUser, "");
            mySerialPort.Dispose();
            Dispose();
            Close();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sends every close, including the window's close button, through the same shutdown
            // steps as the Exit menu item.
            miExit_Click(null, null);
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Plays the logoff sound after the window has closed; spLogoff comes from
            // FormMain_Load.
            spLogoff.Play();
        }

        #endregion

        #region - My Serial Port -
        //////////////////////////////////////
        //////////////////////////////////////
        private static void DataReceivedHandler(
                            object sender,
                            SerialDataReceivedEventArgs e)
        {

            // SerialPort raises DataReceived on a worker thread, not the UI thread, so this
            // handler only writes to the console. ReadExisting returns whatever is buffered at
            // that moment, which can be part of a message.
            SerialPort sp = (SerialPort)sender;
            string indata = sp.ReadExisting();
            Console.WriteLine("Data Received:");
            Console.Write(indata);
        }
        //
        private void UpdateSerialPort()
        {
            // Closes the current port and lists the system ports without COM1 and COM2. If the
            // remembered favourite port is still listed, it returns at once and leaves the port
            // closed. Otherwise, with two or more candidates the user picks one in FormSerialPort,
            // and a single candidate is opened at 19200 baud, 8 data bits, no parity, one stop
            // bit. With none, nothing is opened. The outer catch swallows every error, so callers
            // cannot assume an open port afterwards.
            Cursor.Current = Cursors.WaitCursor;
            //
            try
            {
                if (mySerialPort.IsOpen) mySerialPort.Close();
                mySerialPort.Dispose();
                //
                iNumberPorts = SerialPort.GetPortNames().Length;
                //
                sSerialPorts.Clear();
                foreach (string sport in SerialPort.GetPortNames())
                {
                    // COM1 and COM2 are never offered or opened, and they do not count toward
                    // iNumberPorts below.
                    if (sport == "COM1" || sport == "COM2") continue;
                    sSerialPorts.Add(sport);
                }
                // The early return leaves the port closed; WorksWithPage50AndIdentification opens
                // it again before its first register call.
                if (sSerialPorts.Contains(this.sFavoritePort)) return;
                sFavoritePort = "";
                //
                iNumberPorts = sSerialPorts.Count;
                //
                if (iNumberPorts > 1)
                {
                    bActive = false;
                    if (!mySerialPort.IsOpen)
                    {
                        //=================================
                        //=================================
                        try
                        {
                            SerialPort mySP1 = new SerialPort();
                            for (int i = 0; i < sSerialPorts.Count; i++)
                            {
                                mySP1 = new SerialPort(sSerialPorts[i]);
                                mySP1.DataReceived +=
                                    new SerialDataReceivedEventHandler(DataReceivedHandler);
                            }
                            //=================================
                            //=================================
                            FormSerialPort frm = new FormSerialPort();
                            frm.MySerialPort = mySerialPort;
                            frm.SPorts = sSerialPorts;
                            frm.IBaudRate = 3; // 19200
                            frm.IParity = 0; // None
                            frm.IStopBits = 1; // 1
                            frm.IDataBits = 1; // 8
                            frm.IPollTime = iPollTime;
                            frm.ITimeout = iTimeout;
                            frm.IAddress = iAddress;
                            frm.SFavoritePort = this.sFavoritePort;
                            frm.ShowDialog();
                            //
                            Cursor.Current = Cursors.WaitCursor;
                            // On OK the chosen port name is applied and the port opened, and the
                            // baud rate, parity, stop bits and data bits are copied afterwards,
                            // which SerialPort accepts while the port is open.
                            if (frm.DialogResult == DialogResult.OK)
                            {
                                this.sFavoritePort = frm.SFavoritePort;
                                //============================================================================
                                //============================================================================
                                //===> This block must come for form modal and do from class also <===========
                                mySerialPort.PortName = frm.MySerialPort.PortName;
                                mySerialPort.Open();
                                isBusy = false;
                                //===> A choice of ports must be done previously <============================
                                mySerialPort.BaudRate = frm.MySerialPort.BaudRate;
                                mySerialPort.Parity = frm.MySerialPort.Parity;
                                mySerialPort.StopBits = frm.MySerialPort.StopBits;
                                mySerialPort.DataBits = frm.MySerialPort.DataBits;
                                mySerialPort.Handshake = System.IO.Ports.Handshake.None; //============> Fixo agora (ver também a escolha no FormSerialPort)
                                mySerialPort.RtsEnable = true;
                                //
                                iPollTime = 5;
                                iTimeout = 500;
                                iAddress = 1;
                                //============================================================================
                                //============================================================================
                                bActive = true;
                            }
                            else
                            {
                                // Cancel leaves bActive false and the port closed.
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            // isBusy keeps later failures from showing the message again until a
                            // successful open clears it.
                            if (!isBusy)
                            {
                                isBusy = true;
                                sMsg = "   " + ex.Message.ToString() + "\n\n";
                                sMsg += "   Provavelmente, " + "está em uso por outro dispositivo.";
                                MessageBox.Show(sMsg, mTR("Erro..."),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                bActive = false;
                            }
                        }
                        //=================================
                        //=================================
                    }
                }
                //=================================
                //=================================
                if (iNumberPorts == 1)
                {
                    // A single candidate is opened without asking, using fixed line settings
                    // instead of the dialog's choices.
                    bActive = false;
                    if (!mySerialPort.IsOpen)
                    {
                        try
                        {
                            mySerialPort.PortName = sSerialPorts[0];
                            mySerialPort.Open();
                            isBusy = false;
                            //===> A choice of ports must be done previously <============================
                            mySerialPort.BaudRate = 19200;
                            mySerialPort.Parity = System.IO.Ports.Parity.None;   //============> Fixo agora (ver também a escolha no FormSerialPort)
                            mySerialPort.StopBits = System.IO.Ports.StopBits.One; //============> Fixo agora (ver também a escolha no FormSerialPort)
                            mySerialPort.DataBits = 8;
                            mySerialPort.Handshake = System.IO.Ports.Handshake.None; //============> Fixo agora (ver também a escolha no FormSerialPort)
                            mySerialPort.RtsEnable = true;
                            //
                            iPollTime = 5;
                            iTimeout = 500;
                            iAddress = 1;
                            //============================================================================
                            //============================================================================
                            bActive = true;
                        }
                        catch (Exception ex)
                        {
                            if (!isBusy)
                            {
                                Cursor.Current = Cursors.Default;
                                isBusy = true;
                                sMsg = "   " + ex.Message.ToString() + "\n\n";
                                sMsg += "   Provavelmente, " + "está em uso por outro dispositivo.";
                                MessageBox.Show(sMsg, mTR("Erro..."),
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                bActive = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Errors outside the inner handlers, such as one from GetPortNames or Close, end
                // here without a message.
                ; // It don't do anything.
            }
        }
        //////////////////////////////////////
        //////////////////////////////////////
        //////////////////////////////////////
        //
        private bool WorksWithPage50AndIdentification()
        {
            // Puts the device on memory page 50 and reads its identity, returning true only after
            // a read whose day word is not 0. The steps run in order: read the page register and,
            // if it is not 0, write 0 to it; write 15 to register 43; read the page register again
            // and, unless it reads 50, write the value from nudValueIDEnabled; finally read 24
            // words from nudRegisterIDDay and decode date, serial number, product code and
            // equipment type. The 100 ms pauses separate the steps on the line.
            Cursor.Current = Cursors.WaitCursor;
            //
            ushort[] myValues;
            //
            try
            {
                // The port may still be closed after UpdateSerialPort returned early, so it is
                // opened here; failing to open ends detection with false.
                if (!mySerialPort.IsOpen) mySerialPort.Open();
            }
            catch (Exception)
            {
                return false;
            }
            //
            cmm.MySerialPort = mySerialPort;
            //
            myValues = new ushort[125];
            //
            int myIDReader = 1;
            int iMyLoops = 0;
            bool exitLoop = false;
            myValues = new ushort[125];
            //
            while (true)
            {
                // First step: reads one word from the page register at the configured device
                // address; a failed read ends detection at once.
                bResult = false;
                iAddress = (int)nudAddressEnabled.Value;
                iStartRegister = (int)nudRegisterIDEnabled.Value;
                iLengthOrValue = 1;
                myValues = cmm.UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue, ref bResult);
                Cursor.Current = Cursors.WaitCursor;
                //
                if (!bResult) return false;
                // A non-zero page value is written back to 0 before the identity is read, and the
                // first write is tried up to six times; a zero reading just records page 0.
                if (myValues[0] != 0)
                {
                    // First time
                    iAddress = (int)nudAddressEnabled.Value;
                    iStartRegister = (int)nudRegisterIDEnabled.Value;
                    iLengthOrValue = 0;
                    //
                    while (true)
                    {
                        if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, myIDReader, iPollTime))
                        {
                            iDataPage = 0;
                            break;
                        }
                        if (iMyLoops >= 5)
                        {
                            exitLoop = true;
                            break;
                        }
                        iMyLoops += 1;
                    }
                    // Verify the common condition to exit
                    if (exitLoop) return false;
                    //
                    break;
                }
                else
                {
                    this.iDataPage = 0;
                    break;
                }
            }
            Thread.Sleep(100);
            //
            // Second time
            myValues = new ushort[125];
            bResult = false;
            iAddress = (int)nudAddressEnabled.Value;
            // Writes 15 to register 43, which the code marks as Name, and counts retries on the
            // same counter as the first write.
            iStartRegister = 43; // Name
            iLengthOrValue = 15;
            while (true)
            {
                if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, myIDReader, iPollTime))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    break;
                }
                if (iMyLoops >= 5)
                {
                    exitLoop = true;
                    break;
                }
                iMyLoops += 1;
            }
            // Verify the common condition to exit
            if (exitLoop) return false;
            //
            Thread.Sleep(100);
            //
            // Third time
            myValues = new ushort[125];
            //
            while (true)
            {
                // Reads the page register again. If the read fails or does not return 50, the page
                // value from nudValueIDEnabled (50 by default) is written and iDataPage becomes 50
                // once the write succeeds.
                bResult = false;
                iAddress = (int)nudAddressEnabled.Value;
                iStartRegister = (int)nudRegisterIDEnabled.Value;
                iLengthOrValue = 1;
                myValues = cmm.UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue, ref bResult);
                Cursor.Current = Cursors.WaitCursor;
                bool bReadOk = bResult;
                //
                bResult = false;
                iMyLoops = 0;
                if (!bReadOk || myValues[0] != (ushort)50)
                {
                    // Fourth
                    iAddress = (int)nudAddressEnabled.Value;
                    iStartRegister = (int)nudRegisterIDEnabled.Value;
                    iLengthOrValue = (int)nudValueIDEnabled.Value;
                    //
                    while (true)
                    {
                        cmm.Command06_WriteRegister(null, iAddress, iStartRegister, iLengthOrValue, ref bResult);
                        Cursor.Current = Cursors.WaitCursor;
                        if (bResult)
                        {
                            iDataPage = 50;
                            break;
                        }
                        if (iMyLoops >= 5)
                        {
                            exitLoop = true;
                            break;
                        }
                        iMyLoops += 1;
                    }
                }
                else
                {
                    // Equipment is memory page 50
                    iDataPage = myValues[0];
                    if ((iDataPage != 0) && (iDataPage != 50))
                    {
                        sMsg = "   Conflito de valores na programação.\n\n";
                        sMsg += "   Deve ser informado ao Administrador!";
                        MessageBox.Show(sMsg, mTR("Atencao") + "...",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                }
                //
                if (bResult)
                {
                    break; // Success
                }
            }
            // Verify the common condition to exit
            if (!bResult && iDataPage != 50) return false;
            //
            // Fifth time
            Thread.Sleep(100);
            //
            while (true)
            {
                // Reads 24 words from nudRegisterIDDay (136 by default): words 0 to 2 are day,
                // month and year, words 3 and 4 the serial number, words 5 to 7 the product code
                // and word 21 the equipment type. The read repeats while the day word is 0.
                bResult = false;
                iAddress = (int)nudAddressEnabled.Value;
                iStartRegister = (int)nudRegisterIDDay.Value;
                iLengthOrValue = 24;
                myValues = cmm.UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue, ref bResult);
                Cursor.Current = Cursors.WaitCursor;
                //
                if (bResult)
                {
                    if (myValues[0] != 0)
                    {
                        //
                        dCalibrationDate = DateTime.ParseExact(myValues[0] + "/" + myValues[1] + "/" + myValues[2], "d/M/y", System.Globalization.CultureInfo.InvariantCulture);
                        // Joins the two words into one 32-bit number, word 3 as the high half:
                        // each is padded to 16 binary digits and the 32-digit string is parsed in
                        // base 2. For example, words 1 and 2 give 65536 + 2 = 65538, and a high
                        // word of 0x8000 or more gives a negative int because base-2 parsing reads
                        // the top bit as the sign.
                        iSerialNumber = Convert.ToInt32(
                            Convert.ToString(Convert.ToInt32(myValues[3]), 2).PadLeft(16, '0') +
                            Convert.ToString(Convert.ToInt32(myValues[4]), 2).PadLeft(16, '0'),
                            2);
                        // Concatenates the three words in decimal without padding; for example 12,
                        // 3 and 45 give "12345".
                        sProductCode = myValues[5].ToString() + myValues[6].ToString() + myValues[7].ToString();
                        iIDTpEquipment = myValues[21];
                        //
                        break;
                    }
                }
                //
                if (iGetout++ >= 5) return false;
            }
            //     
            return true;
        }
        //
        #endregion

        #region - (ContextMenu... toolStrip) -

        private void miManualTest_Click(object sender, EventArgs e)
        {
            // Unlike miNewTest, this calls UpdateSerialPort only when no usable port name is set.
            // A new SerialPort starts with PortName "COM1", so the first use goes through it.
            // Under Mono a new SerialPort is named "/dev/ttyS0": that name counts as unset too, or
            // the port list handed to FormChannels stays empty.
            // Detection is tried up to 10 times before a message.
            Cursor.Current = Cursors.WaitCursor;
            //
            // - This block is available only with the menu, never use with 'New test'
            if ((mySerialPort.PortName == null) || (mySerialPort.PortName == string.Empty)
                || (mySerialPort.PortName == "COM1") || (mySerialPort.PortName == "COM2")
                || (mySerialPort.PortName == "/dev/ttyS0")) this.UpdateSerialPort();

            // Tentar identificar o EP3 ou o EP4 em um ou mais períodos de tempo...
            int iNrTests = 0;
            // Detection is repeated up to ten times, and each run can retry its own register
            // writes, so an absent device takes a while before the warning appears.
            while (true)
            {
                // Função que trabalha com pág. 50
                if (!WorksWithPage50AndIdentification())
                {
                    iNrTests += 1;
                    if (iNrTests >= 10)
                    {
                        Cursor.Current = Cursors.Default;
                        sMsg = "   Não encontrou nenhum equipamento.\n\n";
                        sMsg += "   Tente de novo!";
                        MessageBox.Show(sMsg, mTR("Atencao") + "...",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }
                    continue;
                }
                break;
            }

            // Only types EP3 and EP4 open the form; any other type returns with no message even
            // though detection succeeded.
            using (FormChannels frm = new FormChannels())
            {
                // iIDTpEquipment has changed
                // within the WorksWithPage50AndIdentification() function.
                switch (iIDTpEquipment)
                {
                    case iEQUIPMENT_EP3:
                        frm.IIDTpEquipment = iEQUIPMENT_EP3;
                        break;
                    case iEQUIPMENT_EP4:
                        frm.IIDTpEquipment = iEQUIPMENT_EP4;
                        break;
                    default:
                        return;
                }
                // -

                frm.DTEquipments = this.ds.Tables["Equipments"];
                frm.DtTests = this.ds.Tables["Tests"];
                //
                frm.IDataPage = iDataPage;
                frm.Opacity = 0.0;
                //
                //Send parameters for the child form
                frm.MySerialPort = mySerialPort;
                frm.SSerialPorts = sSerialPorts;
                frm.INumberPorts = iNumberPorts;
                frm.ISerialNumber = iSerialNumber;
                //

                frm.IIDUser = this.iIDUser;
                frm.SFullName = this.sFullName;
                frm.SLogin = this.sLogin;
                //

                frm.Location = new Point(0, 0);
                //
                frm.ShowDialog();
                //
            }

        }

        /// <summary>
        /// Starts an automatic test. Level-4 users go straight to FormChannels in new-test mode,
        /// and the program exits when it closes. Other levels detect the device, look up its serial
        /// number in the production records and choose the run mode from the latest record, and the
        /// grid is queried again when the form reports BRefreshDGV.
        /// </summary>
        private void miNewTest_Click(object sender, EventArgs e)
        {

            // Cleared before detection so that the serial-number check below sees only what this
            // device returns.
            iSerialNumber = 0;
            this.UpdateSerialPort();
            Cursor.Current = Cursors.AppStarting;
            //

            using (FormChannels frm = new FormChannels())
            {
                //
                //
                if (this.iPrivilegeFE == 4)
                {
                    frm.IModoExecucao = 1; // 1=Novo teste, 2=Retestar aprovado e 3=Testar entao nao aprovado
                    // -
                    frm.IIDTpEquipment = 0;

                    frm.DTEquipments = this.ds.Tables["Equipments"];
                    frm.DtTests = this.ds.Tables["Tests"];
                    //
                    //
                    frm.IPrivilegeDB = this.iPrivilegeDB;
                    frm.IPrivilegeFE = this.iPrivilegeFE;
                    //
                    frm.IDataPage = 0;
                    frm.Opacity = 0.0;
                    //
                    //Send parameters for the child form
                    frm.MySerialPort = mySerialPort;
                    frm.SSerialPorts = sSerialPorts;
                    frm.INumberPorts = iNumberPorts;
                    //
                    frm.IIDUser = this.iIDUser;
                    frm.SFullName = this.sFullName;
                    frm.SLogin = this.sLogin;
                    frm.ISerialNumber = iSerialNumber;
                    //
                    frm.Location = new Point(0, 0);
                    frm.BringToFront();
                    frm.Focus();
                    frm.ShowDialog();
                    //
                    miExit_Click(sender, e);
                }
                //
                if (!(this.iPrivilegeFE == 4))
                {

                    // Tentar identificar o EP3 ou o EP4 em um ou mais períodos de tempo...
                    int iNrTries = 0;
                    // Same ten-try detection as the manual test; a failure ends the handler with a
                    // warning and the default cursor.
                    while (true)
                    {
                        // Função que trabalha com pág. 50
                        if (!WorksWithPage50AndIdentification())
                        {
                            iNrTries += 1;
                            if (iNrTries >= 10)
                            {
                                Cursor.Current = Cursors.Default;
                                sMsg = "   Não encontrou nenhum equipamento.\n\n";
                                sMsg += "   Tente de novo!";
                                MessageBox.Show(sMsg, mTR("Atencao") + "...",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                            continue;
                        }
                        break;
                    }
                    //
                    Cursor.Current = Cursors.WaitCursor;
                    //
                    if (iSerialNumber == 0)
                    {
                        frm.IModoExecucao = 1; // 1=Novo teste, 2=Retestar aprovado e 3=Testar então não aprovado
                    }
                    //
                    if (iSerialNumber != 0)
                    {
                        // Earlier SpecificProduct rows are cleared so that the MAX(OrderPR) filter
                        // sees only this serial number's records.
                        if (ds.Tables.Contains("SpecificProduct")) ds.Tables["SpecificProduct"].Clear();
                        ds.Merge(cp.ViewData_SpecificProduct(iSerialNumber).Tables["SpecificProduct"]);
                        // The aggregate in the filter is taken over the whole table, so Select
                        // returns the rows whose OrderPR equals the highest one; iNrTests is 0
                        // when the unit has no records.
                        DataRow[] rowFiltered = ds.Tables["SpecificProduct"].Select("OrderPR = MAX(OrderPR)");
                        iNrTests = rowFiltered.Length;
                        if (iNrTests == 0)
                        {
                            // The serial number is handed to the form before the question, so a
                            // confirmed new test already carries it.
                            frm.ISerialNumber = iSerialNumber; // <====
                                                               //// Desafiar o usuário, caso deseje fazer o teste mesmo assim...
                            sMsg = "   Número de série desde equipamento é: " + iSerialNumber.ToString() + "\n";
                            sMsg += "   Este equipamento não está no sistema." + "\n\n";
                            sMsg += "   Você deseja fazer um novo teste mesmo assim?";
                            if (MessageBox.Show(sMsg, mTR("Questao") + "...",
                                                      MessageBoxButtons.YesNo,
                                                      MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                frm.IModoExecucao = 1; // (1=Novo teste)
                            }
                            else
                            {
                                Cursor.Current = Cursors.Default;
                                return;
                            }
                        }
                        // - Este bloco deverá abrir o formulário apropriado para as correções (retestes) ...
                        if ((iNrTests >= 1) &&
                            (!(Convert.ToInt16(rowFiltered[0][6]) == 20)))
                        {
                            //
                            if (iIDTpEquipment == iEQUIPMENT_EP3)
                            {
                                frm.DT = cp.ViewData_ProductionEP3(iSerialNumber, Convert.ToInt16(rowFiltered[0][3])).Tables["ProductionEP3"];
                            }
                            //
                            if (iIDTpEquipment == iEQUIPMENT_EP4)
                            {
                                frm.DT = cp.ViewData_ProductionEP4(iSerialNumber, Convert.ToInt16(rowFiltered[0][3])).Tables["ProductionEP4"];
                            }
                            // -
                            frm.IModoExecucao = 2; // (2=Retestar aprovado)
                        }
                        //
                        // - Este bloco deverá abrir o formulário apropriado para as correções (novos testes) ...
                        if ((iNrTests >= 1) &&
                            (Convert.ToInt16(rowFiltered[0][6]) == 20))
                        {
                            //
                            if (!(iPrivilegeFE == 4))
                            {
                                // Desafiar o usuário, caso deseje fazer o teste mesmo assim...
                                sMsg = "   O equipamento com o número de série " + iSerialNumber.ToString() + ", ..." + "\n";
                                sMsg += "   ...já está aprovado.\n\n";
                                sMsg += "   Você deseja fazer um novo teste mesmo assim?";
                                if (MessageBox.Show(sMsg, mTR("Questao") + "...",
                                                          MessageBoxButtons.YesNo,
                                                          MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    //
                                    if (iIDTpEquipment == iEQUIPMENT_EP3)
                                    {
                                        //
                                        frm.DT = cp.ViewData_ProductionEP3(iSerialNumber, Convert.ToInt16(rowFiltered[0][3])).Tables["ProductionEP3"];
                                    }
                                    // -
                                    if (iIDTpEquipment == iEQUIPMENT_EP4)
                                    {
                                        //
                                        frm.DT = cp.ViewData_ProductionEP4(iSerialNumber, Convert.ToInt16(rowFiltered[0][3])).Tables["ProductionEP4"];
                                    }
                                    //
                                    frm.IModoExecucao = 3; // (3=Novo teste)
                                }
                                else
                                {
                                    Cursor.Current = Cursors.Default;
                                    return;
                                }
                            }
                        }
                    }
                    // - The special record cannot be null here, I sent the exact ID.
                    Cursor.Current = Cursors.WaitCursor;

                    // With no equipment type read, the handler returns with no message.
                    if (iIDTpEquipment == 0) return;

                    // EP3 and EP4 set the form's equipment type; any other non-zero type goes on
                    // with the form's own default.
                    if (iIDTpEquipment == iEQUIPMENT_EP3)
                    {
                        //
                        frm.IIDTpEquipment = iEQUIPMENT_EP3;
                    }
                    //
                    if (iIDTpEquipment == iEQUIPMENT_EP4)
                    {
                        //
                        frm.IIDTpEquipment = iEQUIPMENT_EP4;
                    }
                    // -
                    DataRow sDataEquipment = this.ds.Tables["Equipments"].Select("NumeroEquipamento = " + iIDTpEquipment.ToString()).FirstOrDefault();
                    frm.IIDTpEquipmentDB = Convert.ToInt16(sDataEquipment["IDAgent"]); // <== Read the IDAgent from EQUIPMENTS table
                                                                                       //
                    frm.DTEquipments = this.ds.Tables["Equipments"];
                    frm.DtTests = this.ds.Tables["Tests"];
                    //
                    frm.IPrivilegeDB = this.iPrivilegeDB;
                    frm.IPrivilegeFE = this.iPrivilegeFE;
                    //
                    frm.IDataPage = iDataPage;
                    frm.Opacity = 0.0;
                    //
                    //Send parameters for the child form
                    frm.MySerialPort = mySerialPort;
                    frm.SSerialPorts = sSerialPorts;
                    frm.INumberPorts = iNumberPorts;
                    //
                    frm.IIDUser = this.iIDUser;
                    frm.SFullName = this.sFullName;
                    frm.SLogin = this.sLogin;
                    frm.ISerialNumber = iSerialNumber;
                    //
                    frm.Location = new Point(0, 0);
                    frm.BringToFront();
                    frm.Focus();
                    frm.ShowDialog();

                    // - Update the DataGridView
                    bRefreshDGV = frm.BRefreshDGV;
                    if (bRefreshDGV)
                    {
                        this.ds.Tables["Production"].Rows.Clear();
                        this.ds.Merge(this.cp.ViewData(this.iFilter, this.iTestType));
                        this.dgvProduction.DataSource = this.ds.Tables["Production"];
                        //
                        this.bRefreshDGV = false;
                    }
                }
            }
        }
        /// <summary>
        /// Keeps sCheck in step with the system port list, refreshing it only when the counts
        /// differ, so swapping one port for another leaves it unchanged. It also sets iNumberPorts
        /// to the unfiltered count, COM1 and COM2 included.
        /// </summary>
        private void myTimer_Tick(object sender, EventArgs e)
        {
            iNumberPorts = SerialPort.GetPortNames().Length;
            //
            if (sCheck.Count != iNumberPorts)
            {
                sCheck.Clear();
                foreach (string s in SerialPort.GetPortNames()) sCheck.Add(s);
            }
        }
        #endregion

        #region - My Privilege -

        #endregion

        #region - txxRx Equipment -

        /// <summary>
        /// Opens the test report for the selected row. It reads the serial number, order and
        /// equipment database id from columns 2, 3 and 10, loads the matching EP3 or EP4 production
        /// rows, and passes four reference temperatures read from the registry. The AdjustedValues
        /// column of the first report row decides which registry keys are used.
        /// </summary>
        private void miReportGenerate_Click(object sender, EventArgs e)
        {
            // Needs a current cell; with an empty grid CurrentCell is null and this line throws.
            int index = dgvProduction.CurrentCell.RowIndex;
            iSerialNumber = Convert.ToInt32(dgvProduction.Rows[index].Cells[2].Value);
            iOrder = Convert.ToInt32(dgvProduction.Rows[index].Cells[3].Value);

            string a = "",b = "", c = "", d = "";
            //
            int row = dgvProduction.SelectedCells[0].RowIndex;
            iSerialNumber = Convert.ToInt32(dgvProduction.Rows[row].Cells[2].Value);
            iOrder = Convert.ToInt32(dgvProduction.Rows[row].Cells[3].Value);
            iIDTpEquipmentDB = Convert.ToInt32(dgvProduction.Rows[row].Cells[10].Value);
            //
            FormProductionTestReport_01 frm = new FormProductionTestReport_01();
            //
            if (iIDTpEquipmentDB == 13 || iIDTpEquipment == iEQUIPMENT_EP3)
                dt = cp.ViewData_ProductionEP3(iSerialNumber, iOrder).Tables["ProductionEP3"];
            if (iIDTpEquipmentDB == 14 || iIDTpEquipment == iEQUIPMENT_EP4)
                dt = cp.ViewData_ProductionEP4(iSerialNumber, iOrder).Tables["ProductionEP4"];

            // With no rows for this serial number and order, a warning is shown instead of an
            // empty report.
            if (dt.Rows.Count == 0)
            {
                sMsg = "     " + mTR("ContacteDesenvolvedor") + "     ";
                MessageBox.Show(sMsg, mTR("Atencao") + "...",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                return;
            }
            else
            {
                // AdjustedValues 1 shows the ReferenceValueForTemperature keys as stored.
                // Otherwise the ReferenceTemperatureS1 keys are shown with one decimal; for
                // example 70 becomes "70.0°C", or "70,0°C" where the current culture uses a comma.
                if (Convert.ToInt16(dt.Rows[0]["AdjustedValues"]) == 1)
                {
                    a = (Convert.ToDecimal(cm.readRegistry("ReferenceValueForTemperature1")).ToString()) + "°C";
                    b = (Convert.ToDecimal(cm.readRegistry("ReferenceValueForTemperature2")).ToString()) + "°C";
                    c = (Convert.ToDecimal(cm.readRegistry("ReferenceValueForTemperature3")).ToString()) + "°C";
                    d = (Convert.ToDecimal(cm.readRegistry("ReferenceValueForTemperature4")).ToString()) + "°C";
                }
                else
                {
                    a = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS1_T000")).ToString("F1") + "°C";
                    b = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS1_T070")).ToString("F1") + "°C";
                    c = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS1_T170")).ToString("F1") + "°C";
                    d = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS1_T200")).ToString("F1") + "°C";
                }
                //
                frm.IIDTest = Convert.ToInt16(dt.Rows[0]["TipoTeste"]);
                frm.SWorkedTemperature1 = a;
                frm.SWorkedTemperature2 = b;
                frm.SWorkedTemperature3 = c;
                frm.SWorkedTemperature4 = d;
                //
                frm.DT = dt;
                // Show, not ShowDialog: the report opens beside the main window, and each click
                // opens another report window.
                frm.Show();
            }
        }

        #endregion

        #region - Grid (Production) -

        //==================================================================
        //==================================================================
        private void dgvProduction_MouseClick(object sender, MouseEventArgs e)
        {
            // A right-click builds a new menu with one item that runs miReportGenerate_Click. That
            // handler reads the selected row, which dgvProduction_CellMouseDown has already moved
            // to the clicked cell, since mouse-down comes before the click.
            if (e.Button == MouseButtons.Right)
            {
                // 
                ContextMenu m = new ContextMenu();
                m.MenuItems.Add("Gerar o relatório de teste...",
                        new EventHandler(miReportGenerate_Click));
                currentMouseOverRow = dgvProduction.HitTest(e.X, e.Y).RowIndex;
                // 
                m.Show(dgvProduction, new Point(e.X, e.Y));
            }
            // 
            if (e.Button == MouseButtons.Left)
            {
                currentMouseOverRow = dgvProduction.HitTest(e.X, e.Y).RowIndex;
                Thread.Sleep(1);
                //
            }
        }

        private void dgvProduction_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks, with index -1, are ignored. A right mouse-down on a cell that is not
            // selected clears the selection and makes that cell current and selected, so the
            // context menu works on the row under the pointer.
            if ((e.ColumnIndex != -1) && (e.RowIndex != -1))
            {
                if (e.Button == MouseButtons.Right)
                {
                    DataGridViewCell clickedCell = (sender as DataGridView)[e.ColumnIndex, e.RowIndex];
                    // Here you can do whatever you want with the cell
                    if (!clickedCell.Selected)
                    {
                        clickedCell.DataGridView.ClearSelection();
                        clickedCell.DataGridView.CurrentCell = clickedCell;
                        clickedCell.Selected = true;
                        iRowIndex = e.RowIndex;
                        iColIndex = e.ColumnIndex;
                    }
                }
            }
        }
        //==================================================================
        //==================================================================

        private void dgvProduction_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Colours the text by the value in column 6: 19 black, 20 green and 21 red, with other
        /// values keeping the default. A new Style object is assigned on every formatting pass, and
        /// a DBNull value makes Convert.ToInt16 throw InvalidCastException.
        /// </summary>
        private void dgvProduction_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (Convert.ToInt16(dgvProduction.Rows[e.RowIndex].Cells[6].Value) == 19)
                dgvProduction.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = new DataGridViewCellStyle { ForeColor = System.Drawing.Color.Black };
            if (Convert.ToInt16(dgvProduction.Rows[e.RowIndex].Cells[6].Value) == 20)
                dgvProduction.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = new DataGridViewCellStyle { ForeColor = System.Drawing.Color.Green };
            if (Convert.ToInt16(dgvProduction.Rows[e.RowIndex].Cells[6].Value) == 21)
            {
                dgvProduction.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = new DataGridViewCellStyle { ForeColor = System.Drawing.Color.Red };
            }
        }

        #endregion

        #region - (Tools) -

        private void miConfiguration_Click(object sender, EventArgs e)
        {
            // Opens the configuration window modally; the main window is blocked until it closes.
            FormGeneralConfiguration mConf = new FormGeneralConfiguration();
            mConf.StartPosition = FormStartPosition.CenterScreen;
            mConf.ShowDialog();
        }

        #endregion

        #region - (ContextMenu for Burning Oven)  -

        private void miBurning_Click(object sender, EventArgs e)
        {
            // Refreshes the port first, then hands the port object to FormBurning; the using block
            // disposes the form when the dialog closes.
            this.UpdateSerialPort();
            using (FormBurning fburn = new FormBurning())
            {
                fburn.MySerialPort = mySerialPort;
                fburn.ShowDialog();
            }
        }

        #endregion

        #region - (ContextMenu for Equipment) -

        // Call reset for equipment
        private void miTableTestReset_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The toolbar button follows the same path as the New test menu item, including the
        /// level-4 exit.
        /// </summary>
        private void btnTestAutomatic_Click(object sender, EventArgs e)
        {
            //
            miNewTest_Click(sender, e);
        }

        /// <summary>
        /// After confirmation it refreshes the port, puts the device on page 50 by writing the
        /// nudValueIDEnabled value to the page register, then writes 0 to the two serial-number
        /// registers (139 and 140 by default). If the page write fails seven times in a row, the
        /// handler returns without a message; otherwise the success message follows.
        /// </summary>
        private void miEquipmentReset_Click(object sender, EventArgs e)
        {
            //
            this.sMsg = "Este procedimento vai resetar o equipamento conectado.\n\n ";
            this.sMsg += "Tem certeza que deseja fazer isto? ";
            if (MessageBox.Show(this.sMsg,
                            "Questão",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                //
                UpdateSerialPort();
                //
                iGetout = 0;
                int iMyID = 1; // ID of Equipment
                               // ===================
                               // Change to page 50
                iAddress = (int)nudAddressEnabled.Value;
                iStartRegister = (int)nudRegisterIDEnabled.Value;
                iLengthOrValue = (int)nudValueIDEnabled.Value;

                while (true)
                {
                    if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iMyID, iPollTime))
                    {
                        iDataPage = 50;
                        break;
                    }
                    else
                    {
                        // The counter is checked before it is increased, so the seventh failure,
                        // at a count of 6, ends the handler.
                        if (iGetout++ > 5) return;
                    }
                }
                // ===================
                iGetout = 0;
                if (iDataPage == 50)
                {
                    // 
                    int iLoops = 0;
                    bool iQuit = false;
                    //
                    int nsLSB = 0; // Binary values for equipment serial number
                    int nsMSB = 0; // Binary values for equipment serial number
                    // ===================
                    // Begin the reset
                    for (int i = 0; i < 2; i++)
                    {
                        if (i == 0)
                        {
                            iAddress = (int)nudAddressEnabled.Value;
                            iStartRegister = (int)nudRegisterIDNSLSB.Value;
                            iLengthOrValue = (ushort)nsLSB; // Value
                        }
                        if (i == 1)
                        {
                            iAddress = (int)nudAddressEnabled.Value;
                            iStartRegister = (int)nudRegisterIDNSMSB.Value;
                            iLengthOrValue = (ushort)nsMSB; // Value
                        }
                        //
                        while (iLoops < 5)
                        {
                            if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iMyID, iPollTime))
                            {
                                break;
                            }
                            iLoops += 1;
                        }
                        if (iQuit) break;
                    }
                }
                Cursor.Current = Cursors.Default;
                sMsg = "   O procedimento foi realizado com sucesso.\n\n";
                MessageBox.Show(sMsg, mTR("Informacao") + "...",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The button runs the same confirmation and reset as the menu item.
        /// </summary>
        private void btnResetEquipment_Click(object sender, EventArgs e)
        {
            miEquipmentReset_Click(sender, e);
        }

        /// <summary>
        /// The button runs the same port refresh and burning dialog as the menu item.
        /// </summary>
        private void btnBurning_Click(object sender, EventArgs e)
        {
            miBurning_Click(sender, e);
        }


        #endregion

        #region - rdbButtons -

        private void rdbFilter01_CheckedChanged(object sender, EventArgs e)
        {
            // Each filter button sets iFilter and queries again only when it becomes checked; the
            // uncheck event of the previously checked button does nothing.
            if (rdbFilter01.Checked)
            {
                this.iFilter = 1;
                UpdateGridTests();
            }
        }

        private void rdbFilter02_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbFilter02.Checked)
            {
                this.iFilter = 2;
                UpdateGridTests();
            }
        }

        private void rdbFilter03_CheckedChanged(object sender, EventArgs e)
        {
            // Filter 3 also enables cmbTest and uses its index as the test type, with 0 when
            // nothing is selected; losing the check disables the combo.
            if (rdbFilter03.Checked)
            {
                this.cmbTest.Enabled = true;
                this.iFilter = 3;
                this.iTestType = this.cmbTest.SelectedIndex == -1 ? 0 : this.cmbTest.SelectedIndex;
                //
                UpdateGridTests();
            }
            else
            {
                this.cmbTest.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the Production rows, merges the query for the current iFilter and iTestType, and
        /// binds the grid again. Filters 1 and 2 pass whatever test type was last set.
        /// </summary>
        private void UpdateGridTests()
        {
            // ===============================================
            // Update the grid to production
            foreach (DataTable sMyDataTable in this.ds.Tables) { if (sMyDataTable.TableName == "Production") { this.ds.Tables["Production"].Rows.Clear(); } }
            //
            this.ds.Merge(this.cp.ViewData(this.iFilter, this.iTestType));
            this.dgvProduction.DataSource = this.ds.Tables["Production"];
        }

        private void cmbTest_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the test re-runs the filter-3 handler, which queries only while filter 3 is
            // checked and otherwise just disables the combo.
            rdbFilter03_CheckedChanged(sender, e);
        }
        #endregion

        #region - Privileges and Users -

        private void miPrivileges_Click(object sender, EventArgs e)
        {
        }

        private void miUsers_Click(object sender, EventArgs e)
        {

            // Passes the logged-in identity and the front-end privilege to FormUsers;
            // FormMain_Shown enables this item for levels 1 and 2.
            using (FormUsers fu = new FormUsers())
            {
                //
                fu.IIDUser = this.iIDUser;
                fu.SLogin = this.sLogin;
                fu.SFullName = this.sFullName;
                fu.IPrivilege = this.iPrivilegeFE;
                fu.IsLogged = this.isLogged;
                fu.ShowDialog();
            }
        }

        #endregion

        #region - (Filter for Serial Number) -
        //
        private void rdbFilter04_CheckedChanged(object sender, EventArgs e)
        {
            // Filter 4 only enables the serial-number box; the grid is queried when Enter is
            // pressed with a number above 69000.
            if (rdbFilter04.Checked)
            {
                this.iFilter = 4;
                this.txtGetSerialNumber.Enabled = true;
                this.txtGetSerialNumber.Focus();
            }
            else
            {
                this.txtGetSerialNumber.Enabled = false;
            }
        }

        private void txtGetSerialNumber_Enter(object sender, EventArgs e)
        {
            if (this.txtGetSerialNumber.Text == "")
            {
            }
        }

        /// <summary>
        /// Queries the production rows for the typed serial number, which goes where the other
        /// filters pass the test type, then empties the box. Convert.ToInt32 throws on text that is
        /// not a whole number, so callers check the text first.
        /// </summary>
        private void UpdateSerialNumber()
        {
            //
            if (Convert.ToInt32(this.txtGetSerialNumber.Text) > 69000)
            {
                // ===============================================
                // Update the grid to production
                foreach (DataTable sMyDataTable in this.ds.Tables) { if (sMyDataTable.TableName == "Production") { this.ds.Tables["Production"].Rows.Clear(); } }
                //
                this.iFilter = 4;
                this.ds.Merge(this.cp.ViewData(this.iFilter, Convert.ToInt32(this.txtGetSerialNumber.Text)));
                this.dgvProduction.DataSource = this.ds.Tables["Production"];
                //
                this.txtGetSerialNumber.Invoke(new Action(() => this.txtGetSerialNumber.Text = ""));
            }
        }

        private void txtGetSerialNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search, and only for text that parses as an int above 69000; for
            // example 69001 searches, while 69000 or letters do nothing.
            if (e.KeyCode == Keys.Enter)
            {
                int iTypedSerial;
                if (int.TryParse(this.txtGetSerialNumber.Text, out iTypedSerial) && iTypedSerial > 69000)
                {
                    UpdateSerialNumber();
                }
            }
        }
        #endregion

        #region - (Form Events) -

        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            // ===========================================
            // Tamanho do DataGridView (Produção...)
            dgvProduction.Size = new Size(this.Width - 100, this.Height - 250);
            //
        }

        #endregion

        #region - (Help | About) -

        private void miAbout_eGiga_Click(object sender, EventArgs e)
        {
            FormAboutBox faboutbox = new FormAboutBox();
            faboutbox.ShowDialog();
        }
        #endregion

        #region - Designer -

        /// <summary>
        /// Container for components that need disposal; myTimer and myToolTip are created with it,
        /// so disposing it also stops the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container's components, then the controls through base.Dispose. The
        /// parameterless Dispose called by miExit_Click ends up here with disposing set to true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, connects the event handlers and applies texts, sizes and
        /// positions from the form's resource file. The numeric boxes in panel1 carry the protocol
        /// parameters that the device routines read, such as device address 1, page register 160
        /// and page value 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.myMenuMain = new System.Windows.Forms.MenuStrip();
            this.miProcesses = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewTest = new System.Windows.Forms.ToolStripMenuItem();
            this.miManualTest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miReportGererate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miBurning = new System.Windows.Forms.ToolStripMenuItem();
            this.miTheReset = new System.Windows.Forms.ToolStripMenuItem();
            this.miTableTestReset = new System.Windows.Forms.ToolStripMenuItem();
            this.miEquipmentReset = new System.Windows.Forms.ToolStripMenuItem();
            this.miTables = new System.Windows.Forms.ToolStripMenuItem();
            this.miAgentsType = new System.Windows.Forms.ToolStripMenuItem();
            this.miEquipments = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrivileges = new System.Windows.Forms.ToolStripMenuItem();
            this.miUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.miTools = new System.Windows.Forms.ToolStripMenuItem();
            this.miConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.miConnectionMode = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.myStatusStrip = new System.Windows.Forms.StatusStrip();
            this.myCompanyMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.myVersionMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.myClockMain = new System.Windows.Forms.ToolStripStatusLabel();
            this.myTimer = new System.Windows.Forms.Timer(this.components);
            this.dgvProduction = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nudRegisterIDNSMSB = new System.Windows.Forms.NumericUpDown();
            this.nudRegisterIDNSLSB = new System.Windows.Forms.NumericUpDown();
            this.label95 = new System.Windows.Forms.Label();
            this.nudAddressMRE2 = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.nudValueMaxMRE = new System.Windows.Forms.NumericUpDown();
            this.nudValueMinMRE = new System.Windows.Forms.NumericUpDown();
            this.nudRegisterMRE = new System.Windows.Forms.NumericUpDown();
            this.nudAddressMRE = new System.Windows.Forms.NumericUpDown();
            this.nudRegisterIDDay = new System.Windows.Forms.NumericUpDown();
            this.lblValueID = new System.Windows.Forms.Label();
            this.lblRegisterID = new System.Windows.Forms.Label();
            this.lblAddressID = new System.Windows.Forms.Label();
            this.nudValueIDEnabled = new System.Windows.Forms.NumericUpDown();
            this.nudRegisterIDEnabled = new System.Windows.Forms.NumericUpDown();
            this.nudAddressEnabled = new System.Windows.Forms.NumericUpDown();
            this.btnTestAutomatic = new System.Windows.Forms.Button();
            this.myToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnBurning = new System.Windows.Forms.Button();
            this.btnResetGiga = new System.Windows.Forms.Button();
            this.btnResetEquipment = new System.Windows.Forms.Button();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.txtGetSerialNumber = new System.Windows.Forms.MaskedTextBox();
            this.rdbFilter04 = new System.Windows.Forms.RadioButton();
            this.cmbTest = new System.Windows.Forms.ComboBox();
            this.rdbFilter03 = new System.Windows.Forms.RadioButton();
            this.rdbFilter02 = new System.Windows.Forms.RadioButton();
            this.rdbFilter01 = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnSizeDown = new System.Windows.Forms.Button();
            this.pnlGridFontSize = new System.Windows.Forms.Panel();
            this.btmSizeUp = new System.Windows.Forms.Button();
            this.ajudaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miAbout_eGiga = new System.Windows.Forms.ToolStripMenuItem();
            this.myMenuMain.SuspendLayout();
            this.myStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduction)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDNSMSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDNSLSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressMRE2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMaxMRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMinMRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterMRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressMRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueIDEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressEnabled)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pnlGridFontSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // myMenuMain
            // 
            this.myMenuMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.myMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miProcesses,
            this.miTables,
            this.miTools,
            this.miExit,
            this.toolStripMenuItem3,
            this.ajudaToolStripMenuItem});
            resources.ApplyResources(this.myMenuMain, "myMenuMain");
            this.myMenuMain.Name = "myMenuMain";
            // 
            // miProcesses
            // 
            this.miProcesses.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewTest,
            this.miManualTest,
            this.toolStripMenuItem1,
            this.miReportGererate,
            this.toolStripMenuItem2,
            this.miBurning,
            this.miTheReset});
            this.miProcesses.Name = "miProcesses";
            resources.ApplyResources(this.miProcesses, "miProcesses");
            // 
            // miNewTest
            // 
            this.miNewTest.Name = "miNewTest";
            resources.ApplyResources(this.miNewTest, "miNewTest");
            this.miNewTest.Click += new System.EventHandler(this.miNewTest_Click);
            // 
            // miManualTest
            // 
            this.miManualTest.Name = "miManualTest";
            resources.ApplyResources(this.miManualTest, "miManualTest");
            this.miManualTest.Click += new System.EventHandler(this.miManualTest_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // miReportGererate
            // 
            this.miReportGererate.Name = "miReportGererate";
            resources.ApplyResources(this.miReportGererate, "miReportGererate");
            this.miReportGererate.Click += new System.EventHandler(this.miReportGenerate_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // miBurning
            // 
            this.miBurning.Name = "miBurning";
            resources.ApplyResources(this.miBurning, "miBurning");
            this.miBurning.Click += new System.EventHandler(this.miBurning_Click);
            // 
            // miTheReset
            // 
            this.miTheReset.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miTableTestReset,
            this.miEquipmentReset});
            this.miTheReset.Name = "miTheReset";
            resources.ApplyResources(this.miTheReset, "miTheReset");
            // 
            // miTableTestReset
            // 
            resources.ApplyResources(this.miTableTestReset, "miTableTestReset");
            this.miTableTestReset.Name = "miTableTestReset";
            this.miTableTestReset.Click += new System.EventHandler(this.miTableTestReset_Click);
            // 
            // miEquipmentReset
            // 
            this.miEquipmentReset.Name = "miEquipmentReset";
            resources.ApplyResources(this.miEquipmentReset, "miEquipmentReset");
            this.miEquipmentReset.Click += new System.EventHandler(this.miEquipmentReset_Click);
            // 
            // miTables
            // 
            this.miTables.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAgentsType,
            this.miEquipments,
            this.miPrivileges,
            this.miUsers});
            this.miTables.Name = "miTables";
            resources.ApplyResources(this.miTables, "miTables");
            // 
            // miAgentsType
            // 
            resources.ApplyResources(this.miAgentsType, "miAgentsType");
            this.miAgentsType.Name = "miAgentsType";
            // 
            // miEquipments
            // 
            resources.ApplyResources(this.miEquipments, "miEquipments");
            this.miEquipments.Name = "miEquipments";
            // 
            // miPrivileges
            // 
            resources.ApplyResources(this.miPrivileges, "miPrivileges");
            this.miPrivileges.Name = "miPrivileges";
            this.miPrivileges.Click += new System.EventHandler(this.miPrivileges_Click);
            // 
            // miUsers
            // 
            this.miUsers.Name = "miUsers";
            resources.ApplyResources(this.miUsers, "miUsers");
            this.miUsers.Click += new System.EventHandler(this.miUsers_Click);
            // 
            // miTools
            // 
            this.miTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miConfiguration,
            this.miConnectionMode});
            this.miTools.Name = "miTools";
            resources.ApplyResources(this.miTools, "miTools");
            // 
            // miConfiguration
            // 
            this.miConfiguration.Name = "miConfiguration";
            resources.ApplyResources(this.miConfiguration, "miConfiguration");
            this.miConfiguration.Click += new System.EventHandler(this.miConfiguration_Click);
            // 
            // miConnectionMode
            // 
            this.miConnectionMode.Name = "miConnectionMode";
            resources.ApplyResources(this.miConnectionMode, "miConnectionMode");
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            resources.ApplyResources(this.miExit, "miExit");
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // myStatusStrip
            // 
            this.myStatusStrip.BackColor = System.Drawing.Color.Transparent;
            this.myStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.myStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myCompanyMain,
            this.myVersionMain,
            this.tsConnection,
            this.tsStatus,
            this.myClockMain});
            resources.ApplyResources(this.myStatusStrip, "myStatusStrip");
            this.myStatusStrip.Name = "myStatusStrip";
            this.myStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // myCompanyMain
            // 
            resources.ApplyResources(this.myCompanyMain, "myCompanyMain");
            this.myCompanyMain.ForeColor = System.Drawing.Color.White;
            this.myCompanyMain.Name = "myCompanyMain";
            // 
            // myVersionMain
            // 
            this.myVersionMain.ForeColor = System.Drawing.Color.White;
            this.myVersionMain.Name = "myVersionMain";
            resources.ApplyResources(this.myVersionMain, "myVersionMain");
            this.myVersionMain.Spring = true;
            // 
            // tsConnection
            // 
            this.tsConnection.ForeColor = System.Drawing.Color.White;
            this.tsConnection.Name = "tsConnection";
            resources.ApplyResources(this.tsConnection, "tsConnection");
            // 
            // tsStatus
            // 
            this.tsStatus.ForeColor = System.Drawing.Color.White;
            this.tsStatus.Name = "tsStatus";
            resources.ApplyResources(this.tsStatus, "tsStatus");
            // 
            // myClockMain
            // 
            this.myClockMain.ForeColor = System.Drawing.Color.White;
            this.myClockMain.Name = "myClockMain";
            resources.ApplyResources(this.myClockMain, "myClockMain");
            // 
            // myTimer
            // 
            this.myTimer.Tick += new System.EventHandler(this.myTimer_Tick);
            // 
            // dgvProduction
            // 
            this.dgvProduction.BackgroundColor = System.Drawing.Color.White;
            this.dgvProduction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProduction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProduction.GridColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.dgvProduction, "dgvProduction");
            this.dgvProduction.Name = "dgvProduction";
            this.dgvProduction.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvProduction_CellFormatting);
            this.dgvProduction.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProduction_CellMouseDown);
            this.dgvProduction.SelectionChanged += new System.EventHandler(this.dgvProduction_SelectionChanged);
            this.dgvProduction.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvProduction_MouseClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.nudRegisterIDNSMSB);
            this.panel1.Controls.Add(this.nudRegisterIDNSLSB);
            this.panel1.Controls.Add(this.label95);
            this.panel1.Controls.Add(this.nudAddressMRE2);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.nudValueMaxMRE);
            this.panel1.Controls.Add(this.nudValueMinMRE);
            this.panel1.Controls.Add(this.nudRegisterMRE);
            this.panel1.Controls.Add(this.nudAddressMRE);
            this.panel1.Controls.Add(this.nudRegisterIDDay);
            this.panel1.Controls.Add(this.lblValueID);
            this.panel1.Controls.Add(this.lblRegisterID);
            this.panel1.Controls.Add(this.lblAddressID);
            this.panel1.Controls.Add(this.nudValueIDEnabled);
            this.panel1.Controls.Add(this.nudRegisterIDEnabled);
            this.panel1.Controls.Add(this.nudAddressEnabled);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // nudRegisterIDNSMSB
            // 
            resources.ApplyResources(this.nudRegisterIDNSMSB, "nudRegisterIDNSMSB");
            this.nudRegisterIDNSMSB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDNSMSB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDNSMSB.Name = "nudRegisterIDNSMSB";
            this.nudRegisterIDNSMSB.Value = new decimal(new int[] {
            140,
            0,
            0,
            0});
            // 
            // nudRegisterIDNSLSB
            // 
            resources.ApplyResources(this.nudRegisterIDNSLSB, "nudRegisterIDNSLSB");
            this.nudRegisterIDNSLSB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDNSLSB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDNSLSB.Name = "nudRegisterIDNSLSB";
            this.nudRegisterIDNSLSB.Value = new decimal(new int[] {
            139,
            0,
            0,
            0});
            // 
            // label95
            // 
            this.label95.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label95, "label95");
            this.label95.Name = "label95";
            // 
            // nudAddressMRE2
            // 
            resources.ApplyResources(this.nudAddressMRE2, "nudAddressMRE2");
            this.nudAddressMRE2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressMRE2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressMRE2.Name = "nudAddressMRE2";
            this.nudAddressMRE2.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.BackColor = System.Drawing.Color.Gainsboro;
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.BackColor = System.Drawing.Color.Gainsboro;
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.BackColor = System.Drawing.Color.Gainsboro;
            this.label35.Name = "label35";
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // nudValueMaxMRE
            // 
            resources.ApplyResources(this.nudValueMaxMRE, "nudValueMaxMRE");
            this.nudValueMaxMRE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueMaxMRE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueMaxMRE.Name = "nudValueMaxMRE";
            this.nudValueMaxMRE.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
            // 
            // nudValueMinMRE
            // 
            resources.ApplyResources(this.nudValueMinMRE, "nudValueMinMRE");
            this.nudValueMinMRE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueMinMRE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueMinMRE.Name = "nudValueMinMRE";
            this.nudValueMinMRE.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // nudRegisterMRE
            // 
            resources.ApplyResources(this.nudRegisterMRE, "nudRegisterMRE");
            this.nudRegisterMRE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterMRE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterMRE.Name = "nudRegisterMRE";
            this.nudRegisterMRE.Value = new decimal(new int[] {
            69,
            0,
            0,
            0});
            // 
            // nudAddressMRE
            // 
            resources.ApplyResources(this.nudAddressMRE, "nudAddressMRE");
            this.nudAddressMRE.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressMRE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressMRE.Name = "nudAddressMRE";
            this.nudAddressMRE.Value = new decimal(new int[] {
            153,
            0,
            0,
            0});
            // 
            // nudRegisterIDDay
            // 
            resources.ApplyResources(this.nudRegisterIDDay, "nudRegisterIDDay");
            this.nudRegisterIDDay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDDay.Name = "nudRegisterIDDay";
            this.nudRegisterIDDay.Value = new decimal(new int[] {
            136,
            0,
            0,
            0});
            // 
            // lblValueID
            // 
            this.lblValueID.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblValueID, "lblValueID");
            this.lblValueID.Name = "lblValueID";
            // 
            // lblRegisterID
            // 
            resources.ApplyResources(this.lblRegisterID, "lblRegisterID");
            this.lblRegisterID.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRegisterID.Name = "lblRegisterID";
            // 
            // lblAddressID
            // 
            this.lblAddressID.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblAddressID, "lblAddressID");
            this.lblAddressID.Name = "lblAddressID";
            // 
            // nudValueIDEnabled
            // 
            resources.ApplyResources(this.nudValueIDEnabled, "nudValueIDEnabled");
            this.nudValueIDEnabled.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudValueIDEnabled.Name = "nudValueIDEnabled";
            this.nudValueIDEnabled.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nudRegisterIDEnabled
            // 
            resources.ApplyResources(this.nudRegisterIDEnabled, "nudRegisterIDEnabled");
            this.nudRegisterIDEnabled.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDEnabled.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDEnabled.Name = "nudRegisterIDEnabled";
            this.nudRegisterIDEnabled.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            // 
            // nudAddressEnabled
            // 
            resources.ApplyResources(this.nudAddressEnabled, "nudAddressEnabled");
            this.nudAddressEnabled.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressEnabled.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressEnabled.Name = "nudAddressEnabled";
            this.nudAddressEnabled.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnTestAutomatic
            // 
            this.btnTestAutomatic.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.btnTestAutomatic.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnTestAutomatic, "btnTestAutomatic");
            this.btnTestAutomatic.ForeColor = System.Drawing.Color.Black;
            this.btnTestAutomatic.Name = "btnTestAutomatic";
            this.btnTestAutomatic.UseVisualStyleBackColor = false;
            this.btnTestAutomatic.Click += new System.EventHandler(this.btnTestAutomatic_Click);
            // 
            // btnBurning
            // 
            this.btnBurning.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnBurning.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnBurning, "btnBurning");
            this.btnBurning.ForeColor = System.Drawing.Color.Black;
            this.btnBurning.Name = "btnBurning";
            this.btnBurning.UseVisualStyleBackColor = false;
            this.btnBurning.Click += new System.EventHandler(this.btnBurning_Click);
            // 
            // btnResetGiga
            // 
            this.btnResetGiga.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnResetGiga.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnResetGiga, "btnResetGiga");
            this.btnResetGiga.ForeColor = System.Drawing.Color.White;
            this.btnResetGiga.Name = "btnResetGiga";
            this.btnResetGiga.UseVisualStyleBackColor = false;
            // 
            // btnResetEquipment
            // 
            this.btnResetEquipment.BackColor = System.Drawing.Color.SteelBlue;
            this.btnResetEquipment.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnResetEquipment, "btnResetEquipment");
            this.btnResetEquipment.ForeColor = System.Drawing.Color.White;
            this.btnResetEquipment.Name = "btnResetEquipment";
            this.btnResetEquipment.UseVisualStyleBackColor = false;
            this.btnResetEquipment.Click += new System.EventHandler(this.btnResetEquipment_Click);
            // 
            // pnlFilter
            // 
            this.pnlFilter.BackColor = System.Drawing.Color.Black;
            this.pnlFilter.Controls.Add(this.txtGetSerialNumber);
            this.pnlFilter.Controls.Add(this.rdbFilter04);
            this.pnlFilter.Controls.Add(this.cmbTest);
            this.pnlFilter.Controls.Add(this.rdbFilter03);
            this.pnlFilter.Controls.Add(this.rdbFilter02);
            this.pnlFilter.Controls.Add(this.rdbFilter01);
            this.pnlFilter.Controls.Add(this.tabControl1);
            resources.ApplyResources(this.pnlFilter, "pnlFilter");
            this.pnlFilter.Name = "pnlFilter";
            // 
            // txtGetSerialNumber
            // 
            resources.ApplyResources(this.txtGetSerialNumber, "txtGetSerialNumber");
            this.txtGetSerialNumber.Name = "txtGetSerialNumber";
            this.txtGetSerialNumber.Enter += new System.EventHandler(this.txtGetSerialNumber_Enter);
            this.txtGetSerialNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtGetSerialNumber_KeyDown);
            // 
            // rdbFilter04
            // 
            resources.ApplyResources(this.rdbFilter04, "rdbFilter04");
            this.rdbFilter04.Name = "rdbFilter04";
            this.rdbFilter04.UseVisualStyleBackColor = true;
            this.rdbFilter04.CheckedChanged += new System.EventHandler(this.rdbFilter04_CheckedChanged);
            // 
            // cmbTest
            // 
            this.cmbTest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbTest, "cmbTest");
            this.cmbTest.FormattingEnabled = true;
            this.cmbTest.Name = "cmbTest";
            this.cmbTest.SelectedIndexChanged += new System.EventHandler(this.cmbTest_SelectedIndexChanged);
            // 
            // rdbFilter03
            // 
            resources.ApplyResources(this.rdbFilter03, "rdbFilter03");
            this.rdbFilter03.Name = "rdbFilter03";
            this.rdbFilter03.UseVisualStyleBackColor = true;
            this.rdbFilter03.CheckedChanged += new System.EventHandler(this.rdbFilter03_CheckedChanged);
            // 
            // rdbFilter02
            // 
            resources.ApplyResources(this.rdbFilter02, "rdbFilter02");
            this.rdbFilter02.Checked = true;
            this.rdbFilter02.Name = "rdbFilter02";
            this.rdbFilter02.TabStop = true;
            this.rdbFilter02.UseVisualStyleBackColor = true;
            this.rdbFilter02.CheckedChanged += new System.EventHandler(this.rdbFilter02_CheckedChanged);
            // 
            // rdbFilter01
            // 
            resources.ApplyResources(this.rdbFilter01, "rdbFilter01");
            this.rdbFilter01.Name = "rdbFilter01";
            this.rdbFilter01.UseVisualStyleBackColor = true;
            this.rdbFilter01.CheckedChanged += new System.EventHandler(this.rdbFilter01_CheckedChanged);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnSizeDown
            // 
            this.btnSizeDown.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btnSizeDown, "btnSizeDown");
            this.btnSizeDown.ForeColor = System.Drawing.Color.Yellow;
            this.btnSizeDown.Name = "btnSizeDown";
            this.btnSizeDown.UseVisualStyleBackColor = false;
            // 
            // pnlGridFontSize
            // 
            this.pnlGridFontSize.BackColor = System.Drawing.Color.Transparent;
            this.pnlGridFontSize.Controls.Add(this.btmSizeUp);
            this.pnlGridFontSize.Controls.Add(this.btnSizeDown);
            resources.ApplyResources(this.pnlGridFontSize, "pnlGridFontSize");
            this.pnlGridFontSize.Name = "pnlGridFontSize";
            // 
            // btmSizeUp
            // 
            this.btmSizeUp.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.btmSizeUp, "btmSizeUp");
            this.btmSizeUp.ForeColor = System.Drawing.Color.Yellow;
            this.btmSizeUp.Name = "btmSizeUp";
            this.btmSizeUp.UseVisualStyleBackColor = false;
            // 
            // ajudaToolStripMenuItem
            // 
            this.ajudaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAbout_eGiga});
            this.ajudaToolStripMenuItem.Name = "ajudaToolStripMenuItem";
            resources.ApplyResources(this.ajudaToolStripMenuItem, "ajudaToolStripMenuItem");
            // 
            // miAbout_eGiga
            // 
            this.miAbout_eGiga.Name = "miAbout_eGiga";
            resources.ApplyResources(this.miAbout_eGiga, "miAbout_eGiga");
            this.miAbout_eGiga.Click += new System.EventHandler(this.miAbout_eGiga_Click);
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.pnlGridFontSize);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.btnResetEquipment);
            this.Controls.Add(this.btnResetGiga);
            this.Controls.Add(this.btnBurning);
            this.Controls.Add(this.btnTestAutomatic);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvProduction);
            this.Controls.Add(this.myStatusStrip);
            this.Controls.Add(this.myMenuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MainMenuStrip = this.myMenuMain;
            this.Name = "FormMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.myMenuMain.ResumeLayout(false);
            this.myMenuMain.PerformLayout();
            this.myStatusStrip.ResumeLayout(false);
            this.myStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduction)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDNSMSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDNSLSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressMRE2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMaxMRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMinMRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterMRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressMRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueIDEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressEnabled)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.pnlGridFontSize.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Control fields filled in InitializeComponent. The handlers above read nudAddressEnabled,
        /// nudRegisterIDEnabled, nudValueIDEnabled, nudRegisterIDDay and the two serial-number
        /// register boxes as protocol parameters.
        /// </summary>
        private System.Windows.Forms.MenuStrip myMenuMain;
        private System.Windows.Forms.ToolStripMenuItem miProcesses;
        private System.Windows.Forms.ToolStripMenuItem miTables;
        private System.Windows.Forms.ToolStripMenuItem miAgentsType;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miEquipments;
        private System.Windows.Forms.ToolStripMenuItem miPrivileges;
        private System.Windows.Forms.ToolStripMenuItem miUsers;
        private System.Windows.Forms.StatusStrip myStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel myVersionMain;
        private System.Windows.Forms.ToolStripStatusLabel myCompanyMain;
        private System.Windows.Forms.ToolStripStatusLabel myClockMain;
        private System.Windows.Forms.ToolStripStatusLabel tsConnection;
        private System.Windows.Forms.ToolStripMenuItem miTools;
        private System.Windows.Forms.ToolStripMenuItem miConfiguration;
        private System.Windows.Forms.ToolStripStatusLabel tsStatus;
        private System.Windows.Forms.ToolStripMenuItem miConnectionMode;
        /// <summary>
        /// Its Tick event runs myTimer_Tick; it belongs to the components container, which disposes
        /// it with the form.
        /// </summary>
        private System.Windows.Forms.Timer myTimer;
        private System.Windows.Forms.ToolStripMenuItem miNewTest;
        /// <summary>
        /// Bound to ds.Tables["Production"]; the column setup in FormMain_Load depends on that
        /// table's column order.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvProduction;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miManualTest;
        private System.Windows.Forms.ToolStripMenuItem miReportGererate;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem miBurning;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Page-switch parameters: the value written to the page register (default 50, maximum
        /// 500), the page register itself (default 160) and the device address (default 1, range 1
        /// to 256).
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudValueIDEnabled;
        private System.Windows.Forms.NumericUpDown nudRegisterIDEnabled;
        private System.Windows.Forms.NumericUpDown nudAddressEnabled;
        private System.Windows.Forms.Label lblValueID;
        private System.Windows.Forms.Label lblRegisterID;
        private System.Windows.Forms.Label lblAddressID;
        /// <summary>
        /// First register of the 24-word identity block read during detection; the default is 136.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRegisterIDDay;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.NumericUpDown nudAddressMRE2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown nudValueMaxMRE;
        private System.Windows.Forms.NumericUpDown nudValueMinMRE;
        private System.Windows.Forms.NumericUpDown nudRegisterMRE;
        private System.Windows.Forms.NumericUpDown nudAddressMRE;
        private System.Windows.Forms.ToolStripMenuItem miTheReset;
        private System.Windows.Forms.ToolStripMenuItem miTableTestReset;
        private System.Windows.Forms.ToolStripMenuItem miEquipmentReset;
        private System.Windows.Forms.Button btnTestAutomatic;
        private System.Windows.Forms.ToolTip myToolTip;
        private System.Windows.Forms.Button btnBurning;
        private System.Windows.Forms.Button btnResetGiga;
        private System.Windows.Forms.Button btnResetEquipment;
        /// <summary>
        /// The equipment reset writes zero to these registers: 140 for the high word and 139 for
        /// the low word by default.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudRegisterIDNSMSB;
        private System.Windows.Forms.NumericUpDown nudRegisterIDNSLSB;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.RadioButton rdbFilter02;
        private System.Windows.Forms.RadioButton rdbFilter01;
        private System.Windows.Forms.ComboBox cmbTest;
        private System.Windows.Forms.RadioButton rdbFilter03;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.RadioButton rdbFilter04;
        private System.Windows.Forms.MaskedTextBox txtGetSerialNumber;
        private System.Windows.Forms.Button btnSizeDown;
        private System.Windows.Forms.Panel pnlGridFontSize;
        private System.Windows.Forms.Button btmSizeUp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem ajudaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miAbout_eGiga;

        #endregion
    }
}
