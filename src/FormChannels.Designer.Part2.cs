/*
 * Builds a large share of the FormChannels window. InitializeComponentPart2 first constructs every
 * control held in the fields below. It then calls SuspendLayout on each container and BeginInit on
 * each NumericUpDown and PictureBox, and only after that sets properties, so layout passes and
 * range checks are batched instead of running on every assignment. Position, size and text come
 * from resources.ApplyResources, keyed by each control's Name, while colors, flat button styles
 * and event handlers are set in code. The caption panel and its label share the same MouseDown,
 * MouseMove and MouseUp handlers, so the window can be dragged from either one. The numeric ranges
 * use the four-int decimal constructor (low, middle and high 32 bits, then a sign-and-scale word):
 * for example, {125,0,0,0} is exactly 125, giving nudLength a range of 1 to 125 with a starting
 * value of 100, and nudStartRegister a range of 1 to 65535 with a starting value of 1.
 */
using System;
/*==================================================================================================================================*/
using System.Collections.Generic;
using System.IO.Ports;      //use os namespaces
using System.Windows.Forms;
using System.Data;
/*==================================================================================================================================*/
using System.Text;
using System.Drawing;
/*==================================================================================================================================*/
using MySql.Data.MySqlClient;  //to aspirated connection
using MySql.Data;
using Renci.SshNet;
using System.Drawing.Imaging;
using wpfUserControls;              //my user controls for WFP
using System.Windows.Forms.Integration;
/*==================================================================================================================================*/

namespace appWelriRa
{
	public partial class FormChannels
    {
        /*==============================================================================================================================*/
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannels));
            this.lblGauging070S1A = new System.Windows.Forms.Label();
            this.lblGauging000S4A = new System.Windows.Forms.Label();
            this.lblGauging000S3A = new System.Windows.Forms.Label();
            this.lblGauging000S2A = new System.Windows.Forms.Label();
            this.lblSGAdjust000 = new System.Windows.Forms.Label();
            this.lblGauging000S1A = new System.Windows.Forms.Label();
            this.lblTestSG = new System.Windows.Forms.Label();
            this.chkTestSG = new System.Windows.Forms.CheckBox();
            this.label159 = new System.Windows.Forms.Label();
            this.lblGauging070S2 = new System.Windows.Forms.Label();
            this.lblGauging070S1 = new System.Windows.Forms.Label();
            this.lblSGReal070 = new System.Windows.Forms.Label();
            this.lblGauging200S3 = new System.Windows.Forms.Label();
            this.lblGauging070S4 = new System.Windows.Forms.Label();
            this.lblGauging200S4 = new System.Windows.Forms.Label();
            this.lblGauging070S3 = new System.Windows.Forms.Label();
            this.lblSGReal200 = new System.Windows.Forms.Label();
            this.lblGauging170S2 = new System.Windows.Forms.Label();
            this.lblGauging200S1 = new System.Windows.Forms.Label();
            this.lblGauging170S1 = new System.Windows.Forms.Label();
            this.lblGauging200S2 = new System.Windows.Forms.Label();
            this.lblSGReal170 = new System.Windows.Forms.Label();
            this.lblGauging000S3 = new System.Windows.Forms.Label();
            this.lblGauging170S4 = new System.Windows.Forms.Label();
            this.lblGauging000S4 = new System.Windows.Forms.Label();
            this.lblGauging170S3 = new System.Windows.Forms.Label();
            this.lblSGReal000 = new System.Windows.Forms.Label();
            this.lblGaugingS2 = new System.Windows.Forms.Label();
            this.lblGauging000S1 = new System.Windows.Forms.Label();
            this.lblGaugingS1 = new System.Windows.Forms.Label();
            this.lblGauging000S2 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.lblSG4 = new System.Windows.Forms.Label();
            this.lblGaugingS4 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.lblGaugingS3 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.pnlProcessBT = new System.Windows.Forms.Panel();
            this.lblTestBT = new System.Windows.Forms.Label();
            this.chkTestBT = new System.Windows.Forms.CheckBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.lblTestBTN_SET = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.lblTestBTN_ESC = new System.Windows.Forms.Label();
            this.lblTestBTN_ADW = new System.Windows.Forms.Label();
            this.lblTestBTN_AUP = new System.Windows.Forms.Label();
            this.pnlProcessBR = new System.Windows.Forms.Panel();
            this.lblTestBR = new System.Windows.Forms.Label();
            this.chkTestBR = new System.Windows.Forms.CheckBox();
            this.label75 = new System.Windows.Forms.Label();
            this.lblTimeTBR = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.lblTestTBR = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.lblTitleSeccion = new System.Windows.Forms.Label();
            this.pnlGauging = new System.Windows.Forms.Panel();
            this.lblProcessSG = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.rdbTemperatureSG_Max = new System.Windows.Forms.RadioButton();
            this.rdbTemperatureSG_Min = new System.Windows.Forms.RadioButton();
            this.label205 = new System.Windows.Forms.Label();
            this.label206 = new System.Windows.Forms.Label();
            this.label207 = new System.Windows.Forms.Label();
            this.label208 = new System.Windows.Forms.Label();
            this.label209 = new System.Windows.Forms.Label();
            this.nudTemperatureReferenceS4T170 = new System.Windows.Forms.NumericUpDown();
            this.nudTemperatureReferenceS3T170 = new System.Windows.Forms.NumericUpDown();
            this.nudTemperatureReferenceS2T170 = new System.Windows.Forms.NumericUpDown();
            this.nudTemperatureReferenceS1T170 = new System.Windows.Forms.NumericUpDown();
            this.nudTemperatureReferenceS4T070 = new System.Windows.Forms.NumericUpDown();
            this.nudTemperatureReferenceS3T070 = new System.Windows.Forms.NumericUpDown();
            this.nudTemperatureReferenceS2T070 = new System.Windows.Forms.NumericUpDown();
            this.nudTemperatureReferenceS1T070 = new System.Windows.Forms.NumericUpDown();
            this.btnCalibrationTemperatureT070T170 = new System.Windows.Forms.Button();
            this.label153 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.lblS3T200 = new System.Windows.Forms.Label();
            this.lblS2T000 = new System.Windows.Forms.Label();
            this.lblS4T200 = new System.Windows.Forms.Label();
            this.lblS1T000 = new System.Windows.Forms.Label();
            this.lblS1T200 = new System.Windows.Forms.Label();
            this.lblS4T000 = new System.Windows.Forms.Label();
            this.lblS2T200 = new System.Windows.Forms.Label();
            this.lblS3T000 = new System.Windows.Forms.Label();
            this.lblS3T170 = new System.Windows.Forms.Label();
            this.lblS2T070 = new System.Windows.Forms.Label();
            this.lblS4T170 = new System.Windows.Forms.Label();
            this.lblS1T070 = new System.Windows.Forms.Label();
            this.lblS1T170 = new System.Windows.Forms.Label();
            this.lblS4T070 = new System.Windows.Forms.Label();
            this.lblS2T170 = new System.Windows.Forms.Label();
            this.lblS3T070 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.btnCloseSG = new System.Windows.Forms.Button();
            this.label156 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.myMenuStrip = new System.Windows.Forms.MenuStrip();
            this.miFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miConfiguracoes = new System.Windows.Forms.ToolStripMenuItem();
            this.miIdiomas = new System.Windows.Forms.ToolStripMenuItem();
            this.miPortugues = new System.Windows.Forms.ToolStripMenuItem();
            this.miEspanhol = new System.Windows.Forms.ToolStripMenuItem();
            this.miIngles = new System.Windows.Forms.ToolStripMenuItem();
            this.miClose = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlCV = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.btnCloseCV = new System.Windows.Forms.Button();
            this.label160 = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.label170 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.lblTestTimeLD = new System.Windows.Forms.Label();
            this.lblTestStatusLD = new System.Windows.Forms.Label();
            this.lblViewD2 = new System.Windows.Forms.Label();
            this.label195 = new System.Windows.Forms.Label();
            this.label161 = new System.Windows.Forms.Label();
            this.lblViewLEDs = new System.Windows.Forms.Label();
            this.lblViewD1 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.label192 = new System.Windows.Forms.Label();
            this.lblViewD0 = new System.Windows.Forms.Label();
            this.btnTestLD = new System.Windows.Forms.Button();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.lblD1_S2 = new System.Windows.Forms.Label();
            this.lblD2_S7 = new System.Windows.Forms.Label();
            this.lblD0_S0 = new System.Windows.Forms.Label();
            this.lblD2_S2 = new System.Windows.Forms.Label();
            this.lblD2_S6 = new System.Windows.Forms.Label();
            this.lblD2_S5 = new System.Windows.Forms.Label();
            this.lblD2_S3 = new System.Windows.Forms.Label();
            this.lblD2_S4 = new System.Windows.Forms.Label();
            this.lblD0_S1 = new System.Windows.Forms.Label();
            this.lblD2_S1 = new System.Windows.Forms.Label();
            this.lblD2_S0 = new System.Windows.Forms.Label();
            this.lblD0_S7 = new System.Windows.Forms.Label();
            this.lblD0_S4 = new System.Windows.Forms.Label();
            this.lblD1_S7 = new System.Windows.Forms.Label();
            this.lblD0_S6 = new System.Windows.Forms.Label();
            this.lblD1_S0 = new System.Windows.Forms.Label();
            this.lblD0_S5 = new System.Windows.Forms.Label();
            this.lblD1_S1 = new System.Windows.Forms.Label();
            this.lblD0_S2 = new System.Windows.Forms.Label();
            this.lblD1_S6 = new System.Windows.Forms.Label();
            this.lblD0_S3 = new System.Windows.Forms.Label();
            this.lblD1_S4 = new System.Windows.Forms.Label();
            this.lblD1_S5 = new System.Windows.Forms.Label();
            this.lblD1_S3 = new System.Windows.Forms.Label();
            this.btnStartCV = new System.Windows.Forms.Button();
            this.lblLED_E4 = new System.Windows.Forms.Label();
            this.btnStopCV = new System.Windows.Forms.Button();
            this.lblLED_E3 = new System.Windows.Forms.Label();
            this.lblSensors = new System.Windows.Forms.Label();
            this.lblLED_E2 = new System.Windows.Forms.Label();
            this.lblLED_S1 = new System.Windows.Forms.Label();
            this.lblLED_E1 = new System.Windows.Forms.Label();
            this.lblLED_S2 = new System.Windows.Forms.Label();
            this.lblEvents = new System.Windows.Forms.Label();
            this.lblLED_S3 = new System.Windows.Forms.Label();
            this.lblLED_T4 = new System.Windows.Forms.Label();
            this.lblLED_S4 = new System.Windows.Forms.Label();
            this.lblLED_T3 = new System.Windows.Forms.Label();
            this.lblTypes = new System.Windows.Forms.Label();
            this.lblLED_T2 = new System.Windows.Forms.Label();
            this.lblLED_T1 = new System.Windows.Forms.Label();
            this.myElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.pageUserControl = new wpfUserControls.pageUserControl();
            this.pnlSimpleEasy = new System.Windows.Forms.Panel();
            this.pnlEasyRightFace = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.picEquipment = new System.Windows.Forms.PictureBox();
            this.lblEasyResult = new System.Windows.Forms.Label();
            this.stsEasyStatus = new System.Windows.Forms.StatusStrip();
            this.tssLabelCV = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssSignalCV = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlEasyLeftFace = new System.Windows.Forms.Panel();
            this.picEasyProcess = new System.Windows.Forms.PictureBox();
            this.lblEasyTestsTimer = new System.Windows.Forms.Label();
            this.btnEasyEmergencyStop = new System.Windows.Forms.Button();
            this.rtbEasyText = new System.Windows.Forms.RichTextBox();
            this.btnEasyStartTests = new System.Windows.Forms.Button();
            this.panel31 = new System.Windows.Forms.Panel();
            this.txtEasyTestDTC = new System.Windows.Forms.TextBox();
            this.txtTestNEQ = new System.Windows.Forms.TextBox();
            this.dtpEasyTestDTC = new System.Windows.Forms.DateTimePicker();
            this.cmbEasyTestNEQ = new System.Windows.Forms.ComboBox();
            this.nudEasyTestSNB = new System.Windows.Forms.NumericUpDown();
            this.label199 = new System.Windows.Forms.Label();
            this.label200 = new System.Windows.Forms.Label();
            this.label201 = new System.Windows.Forms.Label();
            this.pnlEasyTitle = new System.Windows.Forms.Panel();
            this.btnEasyExit = new System.Windows.Forms.Button();
            this.lblTitlePanel = new System.Windows.Forms.Label();
            this.myStatusStrip.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.pnlWorkArea.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlRX.SuspendLayout();
            this.pnlTX.SuspendLayout();
            this.pnlViewerDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegisters)).BeginInit();
            this.pnlID.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueIDDisable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDDisable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressDisable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDNSMSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressIDNSMSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDNSLSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressIDNSLSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressIDYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressIDMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressIDDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueIDEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterIDEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialNumber)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlBurning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeHH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressTime)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterResetStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressResetStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueResetStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressStart)).BeginInit();
            this.pnlDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollTime)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueADw3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueAUp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueESC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueSET3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressADw2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressAUp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressESC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSET2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueADw2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueAUp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueESC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueSET2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueDisableBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueEnableBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueADw1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueAUp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueESC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueSET1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterADw1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterAUp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterESC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSET1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterDisableBtn0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressDisableBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterEnableBtn0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressEnableBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusESC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusADw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterADw2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressADw1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterAUp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressAUp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterESC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressESC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusSET)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSET2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSET1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusAUp)).BeginInit();
            this.pnlRelays.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly4T1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly3T1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly2T1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly1T1)).BeginInit();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusRly2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusRly4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusRly1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStatusRly3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressRlyDI4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressRlyDI3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressRlyDI2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressRlyDI1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueDisableRly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueEnableRly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueRly4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueRly3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueRly2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueRly1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterDisableRly0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressDisableRly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterEnableRly0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressEnableRly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressRly4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressRly3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressRly2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterRly10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressRly1)).BeginInit();
            this.pnlCO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressReadAD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLengthReadAD)).BeginInit();
            this.pnlControlsGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegister20mA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibration20mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterReadAD)).BeginInit();
            this.pnlControlsGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegister10mA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibration10mA)).BeginInit();
            this.pnlControlsGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegister04mA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibration04mA)).BeginInit();
            this.pnlControlsGroup5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterADmA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationADmA)).BeginInit();
            this.pnlControlsGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegister00mA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibration00mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterADmA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegister20mA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegister10mA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegister04mA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegister00mA1)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueADmA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressADmA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueDisabledCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueEnabledCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue20mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue10mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue04mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue00mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterDisabledCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressDisabledCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterEnabledCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressEnabledCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress20mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress10mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress04mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddress00mA)).BeginInit();
            this.pnlSensors.SuspendLayout();
            this.pnlGigaCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS4T200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS3T200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS2T200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS1T200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS4T000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS3T000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS2T000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS1T000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressMRE2)).BeginInit();
            this.pnlCurrentMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrAD2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrAD1Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrAD4Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrAD3Max)).BeginInit();
            this.pnlCurrentMin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrAD2Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrAD1Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrAD4Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrAD3Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrTmp2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp4Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrTmp4Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrTmp3Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD4Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp3Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD3Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp3Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp4Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrTmp4Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrTmp3Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp2Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD3Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD2Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD4Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrTmp2Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD1Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD1Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp1Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp1Min)).BeginInit();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD3MM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD4MM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp4MM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp3MM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrTmp1Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalibrationSsrTmp1Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD1MM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentAD2MM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp1MM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrentTmp2MM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMaxMRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMinMRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterMRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressMRE)).BeginInit();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrAD3Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrAD4Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrTmp4Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrTmp3Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrAD2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrTmp2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrAD1Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrTmp1Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBitsS3Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrAD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrAD3Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBitsS4Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBitsS4Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrAD4Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrAD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrTmp4Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrTmp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBitsS3Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrTmp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueSsrDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueSsrEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBitsS2Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBitsS2Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBitsS1Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBitsS1Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrTmp3Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrAD2Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrAD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrTmp2Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrTmp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrAD1Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrAD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterSsrTmp1Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressSsrTmp1)).BeginInit();
            this.pnlConfiguration.SuspendLayout();
            this.panel17.SuspendLayout();
            this.pnlSectionAll.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueVar00mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperature3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperature2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperature4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperature1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS4_T200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS3_T200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS2_T200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS1_T200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS4_T170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS3_T170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS2_T170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS1_T170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS4_T070)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS3_T070)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS2_T070)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS1_T070)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfTimesSC_SG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfTimesCO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS4_T000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS3_T000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS2_T000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureS1_T000)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeBR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSCTemperatureVariation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueVarADmA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMaxADmA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGigValueADmA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueVar20mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMax20mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGigValue20mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueVar10mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMax10mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGigValue10mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueVar04mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMax04mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGigValue04mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueVariationmA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueMax00mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGigValue00mA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAgroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfTimesRelays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfTimesButtons)).BeginInit();
            this.pnlSingle.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEP3_EP4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProcess)).BeginInit();
            this.pnlSetID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTestSNB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTestTSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTestTFD)).BeginInit();
            this.pnlTestsArea.SuspendLayout();
            this.pnlProcessLD.SuspendLayout();
            this.pnlDisplayZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSmall_EP3_EP4)).BeginInit();
            this.panel27.SuspendLayout();
            this.pnlProcessCO.SuspendLayout();
            this.pnlProcessRL.SuspendLayout();
            this.pnlProcessSC.SuspendLayout();
            this.pnlProcessSG.SuspendLayout();
            this.pnlProcessBT.SuspendLayout();
            this.pnlProcessBR.SuspendLayout();
            this.pnlGauging.SuspendLayout();
            this.panel36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS4T170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS3T170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS2T170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS1T170)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS4T070)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS3T070)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS2T070)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTemperatureReferenceS1T070)).BeginInit();
            this.panel21.SuspendLayout();
            this.myMenuStrip.SuspendLayout();
            this.pnlCV.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel24.SuspendLayout();
            this.pnlDisplay.SuspendLayout();
            this.pnlSimpleEasy.SuspendLayout();
            this.pnlEasyRightFace.SuspendLayout();
            this.panel30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEquipment)).BeginInit();
            this.stsEasyStatus.SuspendLayout();
            this.pnlEasyLeftFace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEasyProcess)).BeginInit();
            this.panel31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEasyTestSNB)).BeginInit();
            this.pnlEasyTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // myStatusStrip
            // 
            this.myStatusStrip.BackColor = System.Drawing.Color.Transparent;
            this.myStatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.myStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslblVersion,
            this.myVersionMain,
            this.tsslblClock});
            resources.ApplyResources(this.myStatusStrip, "myStatusStrip");
            this.myStatusStrip.Name = "myStatusStrip";
            this.myStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // tsslblVersion
            // 
            this.tsslblVersion.ForeColor = System.Drawing.Color.White;
            this.tsslblVersion.Name = "tsslblVersion";
            resources.ApplyResources(this.tsslblVersion, "tsslblVersion");
            // 
            // myVersionMain
            // 
            this.myVersionMain.ForeColor = System.Drawing.Color.White;
            this.myVersionMain.Name = "myVersionMain";
            resources.ApplyResources(this.myVersionMain, "myVersionMain");
            this.myVersionMain.Spring = true;
            // 
            // tsslblClock
            // 
            this.tsslblClock.ForeColor = System.Drawing.Color.White;
            this.tsslblClock.Name = "tsslblClock";
            resources.ApplyResources(this.tsslblClock, "tsslblClock");
            // 
            // myTimer
            // 
            this.myTimer.Tick += new System.EventHandler(this.MyTimer_Tick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // myToolTip
            // 
            this.myToolTip.AutoPopDelay = 5000;
            this.myToolTip.InitialDelay = 500;
            this.myToolTip.IsBalloon = true;
            this.myToolTip.OwnerDraw = true;
            this.myToolTip.ReshowDelay = 10;
            this.myToolTip.ShowAlways = true;
            // 
            // pnlCaption
            // 
            this.pnlCaption.BackColor = System.Drawing.Color.FromArgb(35, 39, 45);
            this.pnlCaption.Controls.Add(this.btnExit);
            this.pnlCaption.Controls.Add(this.lblCaption);
            resources.ApplyResources(this.pnlCaption, "pnlCaption");
            this.pnlCaption.Name = "pnlCaption";
            this.pnlCaption.SizeChanged += new System.EventHandler(this.PnlCaption_SizeChanged);
            this.pnlCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlCaption_MouseDown);
            this.pnlCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlCaption_MouseMove);
            this.pnlCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlCaption_MouseUp);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SeaShell;
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(14, 191, 244);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.SizeChanged += new System.EventHandler(this.PnlCaption_SizeChanged);
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PnlCaption_MouseDown);
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PnlCaption_MouseMove);
            this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PnlCaption_MouseUp);
            // 
            // txtResults
            // 
            this.txtResults.BackColor = System.Drawing.Color.DimGray;
            this.txtResults.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtResults, "txtResults");
            this.txtResults.Name = "txtResults";
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.pnlWorkArea.Controls.Add(this.btnSensorsGauging);
            this.pnlWorkArea.Controls.Add(this.btnDashboard);
            this.pnlWorkArea.Controls.Add(this.btnOpenCV);
            this.pnlWorkArea.Controls.Add(this.btnID);
            this.pnlWorkArea.Controls.Add(this.btnSimulation);
            this.pnlWorkArea.Controls.Add(this.btnSensorsCalibration);
            this.pnlWorkArea.Controls.Add(this.btnOutputCurrent);
            this.pnlWorkArea.Controls.Add(this.btnRelays);
            this.pnlWorkArea.Controls.Add(this.btnButtons);
            this.pnlWorkArea.Controls.Add(this.btnBurning);
            resources.ApplyResources(this.pnlWorkArea, "pnlWorkArea");
            this.pnlWorkArea.Name = "pnlWorkArea";
            // 
            // btnSensorsGauging
            // 
            this.btnSensorsGauging.FlatAppearance.BorderSize = 0;
            this.btnSensorsGauging.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnSensorsGauging.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnSensorsGauging, "btnSensorsGauging");
            this.btnSensorsGauging.ForeColor = System.Drawing.Color.White;
            this.btnSensorsGauging.Name = "btnSensorsGauging";
            this.btnSensorsGauging.UseVisualStyleBackColor = true;
            this.btnSensorsGauging.Click += new System.EventHandler(this.btnSensorsGauging_Click);
            // 
            // btnDashboard
            // 
            this.btnDashboard.FlatAppearance.BorderSize = 0;
            this.btnDashboard.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnDashboard.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnDashboard, "btnDashboard");
            this.btnDashboard.ForeColor = System.Drawing.Color.White;
            this.btnDashboard.Name = "btnDashboard";
            this.btnDashboard.UseVisualStyleBackColor = true;
            this.btnDashboard.Click += new System.EventHandler(this.btnDashboard_Click);
            // 
            // btnOpenCV
            // 
            this.btnOpenCV.FlatAppearance.BorderSize = 0;
            this.btnOpenCV.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnOpenCV.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnOpenCV, "btnOpenCV");
            this.btnOpenCV.ForeColor = System.Drawing.Color.White;
            this.btnOpenCV.Name = "btnOpenCV";
            this.btnOpenCV.UseVisualStyleBackColor = true;
            this.btnOpenCV.Click += new System.EventHandler(this.btnOpenCV_Click);
            // 
            // btnID
            // 
            this.btnID.FlatAppearance.BorderSize = 0;
            this.btnID.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnID.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnID, "btnID");
            this.btnID.ForeColor = System.Drawing.Color.White;
            this.btnID.Name = "btnID";
            this.btnID.UseVisualStyleBackColor = true;
            this.btnID.Click += new System.EventHandler(this.btnID_Click);
            // 
            // btnSimulation
            // 
            this.btnSimulation.FlatAppearance.BorderSize = 0;
            this.btnSimulation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnSimulation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnSimulation, "btnSimulation");
            this.btnSimulation.ForeColor = System.Drawing.Color.White;
            this.btnSimulation.Name = "btnSimulation";
            this.btnSimulation.UseVisualStyleBackColor = true;
            // 
            // btnSensorsCalibration
            // 
            this.btnSensorsCalibration.FlatAppearance.BorderSize = 0;
            this.btnSensorsCalibration.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnSensorsCalibration.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnSensorsCalibration, "btnSensorsCalibration");
            this.btnSensorsCalibration.ForeColor = System.Drawing.Color.White;
            this.btnSensorsCalibration.Name = "btnSensorsCalibration";
            this.btnSensorsCalibration.UseVisualStyleBackColor = true;
            this.btnSensorsCalibration.Click += new System.EventHandler(this.btnSensorsCalibration_Click);
            // 
            // btnOutputCurrent
            // 
            this.btnOutputCurrent.FlatAppearance.BorderSize = 0;
            this.btnOutputCurrent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnOutputCurrent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnOutputCurrent, "btnOutputCurrent");
            this.btnOutputCurrent.ForeColor = System.Drawing.Color.White;
            this.btnOutputCurrent.Name = "btnOutputCurrent";
            this.btnOutputCurrent.UseVisualStyleBackColor = true;
            this.btnOutputCurrent.Click += new System.EventHandler(this.btnCurrentOutput_Click);
            // 
            // btnRelays
            // 
            this.btnRelays.FlatAppearance.BorderSize = 0;
            this.btnRelays.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnRelays.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnRelays, "btnRelays");
            this.btnRelays.ForeColor = System.Drawing.Color.White;
            this.btnRelays.Name = "btnRelays";
            this.btnRelays.UseVisualStyleBackColor = true;
            this.btnRelays.Click += new System.EventHandler(this.btnRelays_Click);
            // 
            // btnButtons
            // 
            this.btnButtons.FlatAppearance.BorderSize = 0;
            this.btnButtons.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnButtons.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnButtons, "btnButtons");
            this.btnButtons.ForeColor = System.Drawing.Color.White;
            this.btnButtons.Name = "btnButtons";
            this.btnButtons.UseVisualStyleBackColor = true;
            this.btnButtons.Click += new System.EventHandler(this.btnButtons_Click);
            // 
            // btnBurning
            // 
            this.btnBurning.FlatAppearance.BorderSize = 0;
            this.btnBurning.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Azure;
            this.btnBurning.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(14, 191, 244);
            resources.ApplyResources(this.btnBurning, "btnBurning");
            this.btnBurning.ForeColor = System.Drawing.Color.White;
            this.btnBurning.Name = "btnBurning";
            this.btnBurning.UseVisualStyleBackColor = true;
            this.btnBurning.Click += new System.EventHandler(this.btnBurning_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlRX);
            this.pnlMain.Controls.Add(this.pnlTX);
            this.pnlMain.Controls.Add(this.pnlViewerDashboard);
            this.pnlMain.Controls.Add(this.dgvRegisters);
            this.pnlMain.Controls.Add(this.txtResults);
            this.pnlMain.Controls.Add(this.pnlCaption);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // pnlRX
            // 
            resources.ApplyResources(this.pnlRX, "pnlRX");
            this.pnlRX.BackColor = System.Drawing.Color.White;
            this.pnlRX.Controls.Add(this.btnClearRX);
            this.pnlRX.Controls.Add(this.lblRX);
            this.pnlRX.Controls.Add(this.rtbRX);
            this.pnlRX.Name = "pnlRX";
            this.pnlRX.SizeChanged += new System.EventHandler(this.pnlRX_SizeChanged);
            // 
            // btnClearRX
            // 
            this.btnClearRX.BackColor = System.Drawing.Color.White;
            this.btnClearRX.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClearRX.FlatAppearance.BorderSize = 0;
            this.btnClearRX.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnClearRX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lavender;
            resources.ApplyResources(this.btnClearRX, "btnClearRX");
            this.btnClearRX.ForeColor = System.Drawing.Color.Black;
            this.btnClearRX.Name = "btnClearRX";
            this.btnClearRX.UseVisualStyleBackColor = false;
            this.btnClearRX.Click += new System.EventHandler(this.BtnClearRX_Click);
            // 
            // lblRX
            // 
            resources.ApplyResources(this.lblRX, "lblRX");
            this.lblRX.ForeColor = System.Drawing.Color.Black;
            this.lblRX.Name = "lblRX";
            // 
            // rtbRX
            // 
            this.rtbRX.BackColor = System.Drawing.Color.White;
            this.rtbRX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbRX, "rtbRX");
            this.rtbRX.Name = "rtbRX";
            // 
            // pnlTX
            // 
            resources.ApplyResources(this.pnlTX, "pnlTX");
            this.pnlTX.BackColor = System.Drawing.Color.White;
            this.pnlTX.Controls.Add(this.btnClearTX);
            this.pnlTX.Controls.Add(this.lblTX);
            this.pnlTX.Controls.Add(this.rtbTX);
            this.pnlTX.Name = "pnlTX";
            this.pnlTX.SizeChanged += new System.EventHandler(this.pnlTX_SizeChanged);
            // 
            // btnClearTX
            // 
            this.btnClearTX.BackColor = System.Drawing.Color.White;
            this.btnClearTX.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnClearTX.FlatAppearance.BorderSize = 0;
            this.btnClearTX.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnClearTX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Lavender;
            resources.ApplyResources(this.btnClearTX, "btnClearTX");
            this.btnClearTX.ForeColor = System.Drawing.Color.Black;
            this.btnClearTX.Name = "btnClearTX";
            this.btnClearTX.UseVisualStyleBackColor = false;
            this.btnClearTX.Click += new System.EventHandler(this.BtnClearTX_Click);
            // 
            // lblTX
            // 
            resources.ApplyResources(this.lblTX, "lblTX");
            this.lblTX.ForeColor = System.Drawing.Color.Black;
            this.lblTX.Name = "lblTX";
            // 
            // rtbTX
            // 
            this.rtbTX.BackColor = System.Drawing.Color.White;
            this.rtbTX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.rtbTX, "rtbTX");
            this.rtbTX.Name = "rtbTX";
            // 
            // pnlViewerDashboard
            // 
            this.pnlViewerDashboard.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlViewerDashboard, "pnlViewerDashboard");
            this.pnlViewerDashboard.Controls.Add(this.lblScannigValue);
            this.pnlViewerDashboard.Controls.Add(this.lblViewerScanning);
            this.pnlViewerDashboard.Controls.Add(this.lblModeValue);
            this.pnlViewerDashboard.Controls.Add(this.lblSerialPortValue);
            this.pnlViewerDashboard.Controls.Add(this.lblAddressValue);
            this.pnlViewerDashboard.Controls.Add(this.lblViewerMode);
            this.pnlViewerDashboard.Controls.Add(this.lblViewerSerialPort);
            this.pnlViewerDashboard.Controls.Add(this.lblViewerAddress);
            this.pnlViewerDashboard.Controls.Add(this.lblViewer);
            this.pnlViewerDashboard.Controls.Add(this.nudLength);
            this.pnlViewerDashboard.Controls.Add(this.nudStartRegister);
            this.pnlViewerDashboard.Controls.Add(this.lblViewerLength);
            this.pnlViewerDashboard.Controls.Add(this.cmbVariableType);
            this.pnlViewerDashboard.Controls.Add(this.lblViewerVariableType);
            this.pnlViewerDashboard.Controls.Add(this.lblViewerStartRegister);
            this.pnlViewerDashboard.Name = "pnlViewerDashboard";
            // 
            // lblScannigValue
            // 
            this.lblScannigValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblScannigValue, "lblScannigValue");
            this.lblScannigValue.Name = "lblScannigValue";
            // 
            // lblViewerScanning
            // 
            this.lblViewerScanning.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewerScanning, "lblViewerScanning");
            this.lblViewerScanning.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblViewerScanning.Name = "lblViewerScanning";
            // 
            // lblModeValue
            // 
            this.lblModeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblModeValue, "lblModeValue");
            this.lblModeValue.Name = "lblModeValue";
            // 
            // lblSerialPortValue
            // 
            this.lblSerialPortValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblSerialPortValue, "lblSerialPortValue");
            this.lblSerialPortValue.Name = "lblSerialPortValue";
            // 
            // lblAddressValue
            // 
            this.lblAddressValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAddressValue, "lblAddressValue");
            this.lblAddressValue.Name = "lblAddressValue";
            // 
            // lblViewerMode
            // 
            this.lblViewerMode.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewerMode, "lblViewerMode");
            this.lblViewerMode.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblViewerMode.Name = "lblViewerMode";
            // 
            // lblViewerSerialPort
            // 
            this.lblViewerSerialPort.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewerSerialPort, "lblViewerSerialPort");
            this.lblViewerSerialPort.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblViewerSerialPort.Name = "lblViewerSerialPort";
            // 
            // lblViewerAddress
            // 
            this.lblViewerAddress.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewerAddress, "lblViewerAddress");
            this.lblViewerAddress.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblViewerAddress.Name = "lblViewerAddress";
            // 
            // lblViewer
            // 
            resources.ApplyResources(this.lblViewer, "lblViewer");
            this.lblViewer.ForeColor = System.Drawing.Color.Black;
            this.lblViewer.Name = "lblViewer";
            // 
            // nudLength
            // 
            resources.ApplyResources(this.nudLength, "nudLength");
            this.nudLength.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.nudLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLength.Name = "nudLength";
            this.nudLength.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudLength.ValueChanged += new System.EventHandler(this.nudLength_ValueChanged);
            this.nudLength.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudLength_KeyDown);
            this.nudLength.Leave += new System.EventHandler(this.nudLength_Leave);
            // 
            // nudStartRegister
            // 
            resources.ApplyResources(this.nudStartRegister, "nudStartRegister");
            this.nudStartRegister.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudStartRegister.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStartRegister.Name = "nudStartRegister";
            this.nudStartRegister.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStartRegister.ValueChanged += new System.EventHandler(this.nudStartRegister_ValueChanged);
            this.nudStartRegister.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudStartRegister_KeyDown);
            this.nudStartRegister.Leave += new System.EventHandler(this.nudStartRegister_Leave);
            // 
            // lblViewerLength
            // 
            this.lblViewerLength.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewerLength, "lblViewerLength");
            this.lblViewerLength.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblViewerLength.Name = "lblViewerLength";
            // 
            // cmbVariableType
            // 
            this.cmbVariableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbVariableType, "cmbVariableType");
            this.cmbVariableType.FormattingEnabled = true;
            this.cmbVariableType.Items.AddRange(new object[] {
            resources.GetString("cmbVariableType.Items"),
            resources.GetString("cmbVariableType.Items1"),
            resources.GetString("cmbVariableType.Items2")});
            this.cmbVariableType.Name = "cmbVariableType";
            // 
            // lblViewerVariableType
            // 
            this.lblViewerVariableType.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblViewerVariableType, "lblViewerVariableType");
            this.lblViewerVariableType.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.lblViewerVariableType.Name = "lblViewerVariableType";
        }

        #region Form Generated with IDE
        /*==============================================================================================================================*/
        private System.Windows.Forms.Label lblGauging070S1A;
        /// <summary>
        /// Every control below is created in InitializeComponentPart2 and gets its layout and text
        /// from resources.ApplyResources, keyed by a string equal to its Name. Renaming a field
        /// without renaming its resource entries leaves the control with default size, position and
        /// text. Each field stays null until InitializeComponentPart2 has run, so handlers must not
        /// touch it before then.
        /// </summary>
        private System.Windows.Forms.Label lblGauging000S4A;
        private System.Windows.Forms.Label lblGauging000S3A;
        private System.Windows.Forms.Label lblGauging000S2A;
        /// <summary>
        /// lblSGAdjust000 is named for the 000 column only, and no matching 070, 170 or 200 adjust
        /// label is declared, so code that handles all four columns can't build this name by
        /// pattern.
        /// </summary>
        private System.Windows.Forms.Label lblSGAdjust000;
        private System.Windows.Forms.Label lblGauging000S1A;
        /// <summary>
        /// lblTestSG and chkTestSG repeat the label and check box pair used by lblTestBT with
        /// chkTestBT and by lblTestBR with chkTestBR, one pair per test process, all constructed
        /// the same way.
        /// </summary>
        private System.Windows.Forms.Label lblTestSG;
        private System.Windows.Forms.CheckBox chkTestSG;
        private System.Windows.Forms.Label label159;
        /// <summary>
        /// The gauging labels cover four columns (000, 070, 170, 200) for S1 to S4, 4 × 4 = 16.
        /// Only column 000 has a full set of "A" labels (S1A–S4A). Column 070 has S1A only.
        /// </summary>
        private System.Windows.Forms.Label lblGauging070S2;
        private System.Windows.Forms.Label lblGauging070S1;
        /// <summary>
        /// lblSGReal000, 070, 170 and 200 give one label per temperature column, four in all, next
        /// to the sixteen per-sensor gauging labels. They are declared mixed in with those labels,
        /// not in column order.
        /// </summary>
        private System.Windows.Forms.Label lblSGReal070;
        private System.Windows.Forms.Label lblGauging200S3;
        private System.Windows.Forms.Label lblGauging070S4;
        private System.Windows.Forms.Label lblGauging200S4;
        private System.Windows.Forms.Label lblGauging070S3;
        private System.Windows.Forms.Label lblSGReal200;
        private System.Windows.Forms.Label lblGauging170S2;
        private System.Windows.Forms.Label lblGauging200S1;
        private System.Windows.Forms.Label lblGauging170S1;
        private System.Windows.Forms.Label lblGauging200S2;
        private System.Windows.Forms.Label lblSGReal170;
        private System.Windows.Forms.Label lblGauging000S3;
        private System.Windows.Forms.Label lblGauging170S4;
        private System.Windows.Forms.Label lblGauging000S4;
        private System.Windows.Forms.Label lblGauging170S3;
        private System.Windows.Forms.Label lblSGReal000;
        /// <summary>
        /// lblGaugingS1 to lblGaugingS4 carry no column number, so there is one per sensor, four in
        /// all, unlike the column-qualified lblGaugingNNNSx labels.
        /// </summary>
        private System.Windows.Forms.Label lblGaugingS2;
        private System.Windows.Forms.Label lblGauging000S1;
        private System.Windows.Forms.Label lblGaugingS1;
        private System.Windows.Forms.Label lblGauging000S2;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label lblSG4;
        private System.Windows.Forms.Label lblGaugingS4;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label lblGaugingS3;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label110;
        /// <summary>
        /// pnlProcessBT holds one status label per button (SET, ESC, ADW, AUP) beside chkTestBT.
        /// </summary>
        private System.Windows.Forms.Panel pnlProcessBT;
        private System.Windows.Forms.Label lblTestBT;
        private System.Windows.Forms.CheckBox chkTestBT;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Label lblTestBTN_SET;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label lblTestBTN_ESC;
        private System.Windows.Forms.Label lblTestBTN_ADW;
        private System.Windows.Forms.Label lblTestBTN_AUP;
        /// <summary>
        /// pnlProcessBR, pnlGauging and the other process panels call SuspendLayout before their
        /// children are added. This keeps one layout pass per panel instead of one per child.
        /// </summary>
        private System.Windows.Forms.Panel pnlProcessBR;
        private System.Windows.Forms.Label lblTestBR;
        private System.Windows.Forms.CheckBox chkTestBR;
        private System.Windows.Forms.Label label75;
        /// <summary>
        /// lblTimeTBR and lblTestTBR are created between chkTestBR and the numbered labels, which
        /// gives the BR group a time label and a test label in addition to lblTestBR.
        /// </summary>
        private System.Windows.Forms.Label lblTimeTBR;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label lblTestTBR;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label lblTitleSeccion;
        /// <summary>
        /// pnlGauging and panel36 both get SuspendLayout. panel36 is created right after
        /// lblProcessSG and before the two radio buttons and the reference inputs.
        /// </summary>
        private System.Windows.Forms.Panel pnlGauging;
        private System.Windows.Forms.Label lblProcessSG;
        private System.Windows.Forms.Panel panel36;
        /// <summary>
        /// Windows Forms clears a RadioButton when another one with AutoCheck set is checked in the
        /// same parent. Max and Min therefore act as one choice only while both sit in one
        /// container.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbTemperatureSG_Max;
        private System.Windows.Forms.RadioButton rdbTemperatureSG_Min;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.Label label209;
        /// <summary>
        /// These eight reference inputs cover S1 to S4 at T170 and T070, 4 × 2 = 8. Their T000 and
        /// T200 counterparts are initialised under pnlGigaCalibration. BeginInit is called on all
        /// of them in the same way as the other NumericUpDown controls.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudTemperatureReferenceS4T170;
        private System.Windows.Forms.NumericUpDown nudTemperatureReferenceS3T170;
        private System.Windows.Forms.NumericUpDown nudTemperatureReferenceS2T170;
        private System.Windows.Forms.NumericUpDown nudTemperatureReferenceS1T170;
        private System.Windows.Forms.NumericUpDown nudTemperatureReferenceS4T070;
        private System.Windows.Forms.NumericUpDown nudTemperatureReferenceS3T070;
        private System.Windows.Forms.NumericUpDown nudTemperatureReferenceS2T070;
        private System.Windows.Forms.NumericUpDown nudTemperatureReferenceS1T070;
        /// <summary>
        /// This button's name pairs it with the T070 and T170 reference inputs above.
        /// </summary>
        private System.Windows.Forms.Button btnCalibrationTemperatureT070T170;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label152;
        /// <summary>
        /// These labels also cover S1–S4 at T000, T070, T170 and T200, again 4 × 4 = 16.
        /// </summary>
        private System.Windows.Forms.Label lblS3T200;
        private System.Windows.Forms.Label lblS2T000;
        private System.Windows.Forms.Label lblS4T200;
        private System.Windows.Forms.Label lblS1T000;
        private System.Windows.Forms.Label lblS1T200;
        private System.Windows.Forms.Label lblS4T000;
        private System.Windows.Forms.Label lblS2T200;
        private System.Windows.Forms.Label lblS3T000;
        private System.Windows.Forms.Label lblS3T170;
        private System.Windows.Forms.Label lblS2T070;
        private System.Windows.Forms.Label lblS4T170;
        private System.Windows.Forms.Label lblS1T070;
        private System.Windows.Forms.Label lblS1T170;
        private System.Windows.Forms.Label lblS4T070;
        private System.Windows.Forms.Label lblS2T170;
        private System.Windows.Forms.Label lblS3T070;
        /// <summary>
        /// panel21 with btnCloseSG is built the same way as panel25 with btnCloseCV: a panel, a
        /// close button and numbered labels are created together, once for the SG view and once for
        /// the CV view.
        /// </summary>
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Button btnCloseSG;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Panel panel22;
        /// <summary>
        /// Under miIdiomas the language items are miPortugues, miEspanhol and miIngles, one menu
        /// entry each.
        /// </summary>
        private System.Windows.Forms.MenuStrip myMenuStrip;
        /// <summary>
        /// myMenuStrip gets SuspendLayout before any item is configured. Adding miFiles,
        /// miConfiguracoes, miClose and their sub-items therefore does not relayout the strip once
        /// per item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem miFiles;
        private System.Windows.Forms.ToolStripMenuItem miFileOpen;
        private System.Windows.Forms.ToolStripMenuItem miFileSave;
        private System.Windows.Forms.ToolStripMenuItem miConfiguracoes;
        private System.Windows.Forms.ToolStripMenuItem miIdiomas;
        private System.Windows.Forms.ToolStripMenuItem miPortugues;
        private System.Windows.Forms.ToolStripMenuItem miEspanhol;
        private System.Windows.Forms.ToolStripMenuItem miIngles;
        private System.Windows.Forms.ToolStripMenuItem miClose;
        /// <summary>
        /// pnlCV, panel25, panel24 and pnlDisplay each get SuspendLayout in
        /// InitializeComponentPart2, in the same order in which they are created.
        /// </summary>
        private System.Windows.Forms.Panel pnlCV;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Button btnCloseCV;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Panel panel24;
        /// <summary>
        /// lblTestTimeLD and lblTestStatusLD, together with btnTestLD, give the LD test a time
        /// readout and a status readout, matching the naming of lblTimeTBR and lblTestTBR in the BR
        /// group.
        /// </summary>
        private System.Windows.Forms.Label lblTestTimeLD;
		private System.Windows.Forms.Label lblTestStatusLD;
		private System.Windows.Forms.Label lblViewD2;
		private System.Windows.Forms.Label label195;
		private System.Windows.Forms.Label label161;
		private System.Windows.Forms.Label lblViewLEDs;
		private System.Windows.Forms.Label lblViewD1;
		private System.Windows.Forms.Label label174;
		private System.Windows.Forms.Label label192;
		private System.Windows.Forms.Label lblViewD0;
		private System.Windows.Forms.Button btnTestLD;
		private System.Windows.Forms.Panel pnlDisplay;
		/// <summary>
		/// The display labels form a grid of D0–D2 by S0–S7, 3 × 8 = 24 labels. Declaration order
		/// is not grid order, so code that walks them should go by name.
		/// </summary>
		private System.Windows.Forms.Label lblD1_S2;
		private System.Windows.Forms.Label lblD2_S7;
		private System.Windows.Forms.Label lblD0_S0;
		private System.Windows.Forms.Label lblD2_S2;
		private System.Windows.Forms.Label lblD2_S6;
		private System.Windows.Forms.Label lblD2_S5;
		private System.Windows.Forms.Label lblD2_S3;
		private System.Windows.Forms.Label lblD2_S4;
		private System.Windows.Forms.Label lblD0_S1;
		private System.Windows.Forms.Label lblD2_S1;
		private System.Windows.Forms.Label lblD2_S0;
		private System.Windows.Forms.Label lblD0_S7;
		private System.Windows.Forms.Label lblD0_S4;
		private System.Windows.Forms.Label lblD1_S7;
		private System.Windows.Forms.Label lblD0_S6;
		private System.Windows.Forms.Label lblD1_S0;
		private System.Windows.Forms.Label lblD0_S5;
		private System.Windows.Forms.Label lblD1_S1;
		private System.Windows.Forms.Label lblD0_S2;
		private System.Windows.Forms.Label lblD1_S6;
		private System.Windows.Forms.Label lblD0_S3;
		private System.Windows.Forms.Label lblD1_S4;
		private System.Windows.Forms.Label lblD1_S5;
		private System.Windows.Forms.Label lblD1_S3;
		/// <summary>
		/// btnStartCV and btnStopCV are declared apart from each other, mixed in with the LED
		/// labels, even though by name they form one start and stop pair for the CV view.
		/// </summary>
		private System.Windows.Forms.Button btnStartCV;
		/// <summary>
		/// The LED labels come in three rows, E1–E4, S1–S4 and T1–T4, 12 in all. lblEvents,
		/// lblSensors and lblTypes are declared alongside them.
		/// </summary>
		private System.Windows.Forms.Label lblLED_E4;
		private System.Windows.Forms.Button btnStopCV;
		private System.Windows.Forms.Label lblLED_E3;
		private System.Windows.Forms.Label lblSensors;
		private System.Windows.Forms.Label lblLED_E2;
		private System.Windows.Forms.Label lblLED_S1;
		private System.Windows.Forms.Label lblLED_E1;
		private System.Windows.Forms.Label lblLED_S2;
		private System.Windows.Forms.Label lblEvents;
		private System.Windows.Forms.Label lblLED_S3;
		private System.Windows.Forms.Label lblLED_T4;
		private System.Windows.Forms.Label lblLED_S4;
		private System.Windows.Forms.Label lblLED_T3;
		private System.Windows.Forms.Label lblTypes;
		private System.Windows.Forms.Label lblLED_T2;
		private System.Windows.Forms.Label lblLED_T1;
		/// <summary>
		/// This is the Windows Forms container for the WPF pageUserControl below. The WPF control
		/// only shows inside the form through this host.
		/// </summary>
		private System.Windows.Forms.Integration.ElementHost myElementHost;
		/// <summary>
		/// pageUserControl comes from the wpfUserControls library and is constructed right after
		/// myElementHost in InitializeComponentPart2, so both objects exist before any layout work
		/// starts.
		/// </summary>
		private wpfUserControls.pageUserControl pageUserControl;
		private System.Windows.Forms.Panel pnlSimpleEasy;
		private System.Windows.Forms.Panel pnlEasyRightFace;
		/// <summary>
		/// PictureBox implements ISupportInitialize, which is why picEquipment and picEasyProcess
		/// receive BeginInit alongside the NumericUpDown controls.
		/// </summary>
		private System.Windows.Forms.PictureBox picEquipment;
		private System.Windows.Forms.Label lblEasyResult;
		private System.Windows.Forms.Panel panel30;
		private System.Windows.Forms.Panel pnlEasyLeftFace;
		private System.Windows.Forms.ToolStripStatusLabel tssLabelCV;
		private System.Windows.Forms.ToolStripStatusLabel tssSignalCV;
		/// <summary>
		/// The easy-mode status strip carries tssLabelCV and tssSignalCV. SuspendLayout is called
		/// on it before its items are set up.
		/// </summary>
		private System.Windows.Forms.StatusStrip stsEasyStatus;
		private System.Windows.Forms.PictureBox picEasyProcess;
		private System.Windows.Forms.Button btnEasyEmergencyStop;
		/// <summary>
		/// rtbEasyText is a RichTextBox, like rtbRX and rtbTX in the main panel, so it can hold
		/// text in mixed colors and fonts rather than plain text only.
		/// </summary>
		private System.Windows.Forms.RichTextBox rtbEasyText;
		private System.Windows.Forms.Button btnEasyStartTests;
		private System.Windows.Forms.Label lblEasyTestsTimer;
		private System.Windows.Forms.Panel panel31;
		/// <summary>
		/// Each date picker and combo box here is declared next to a text box of the same suffix
		/// (DTC, NEQ).
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpEasyTestDTC;
		private System.Windows.Forms.ComboBox cmbEasyTestNEQ;
		/// <summary>
		/// BeginInit is called on this control in InitializeComponentPart2. Its Minimum, Maximum
		/// and Value settings are meant to be applied as one batch before the value is checked
		/// against its range.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudEasyTestSNB;
		private System.Windows.Forms.Label label199;
		private System.Windows.Forms.Label label200;
		private System.Windows.Forms.Label label201;
		/// <summary>
		/// txtEasyTestDTC and txtTestNEQ are the text boxes that match dtpEasyTestDTC and
		/// cmbEasyTestNEQ. Only the NEQ box lacks the Easy prefix, so search for both spellings
		/// when changing the easy-mode inputs.
		/// </summary>
		private System.Windows.Forms.TextBox txtEasyTestDTC;
		private System.Windows.Forms.TextBox txtTestNEQ;
		private System.Windows.Forms.Panel pnlEasyTitle;
		/// <summary>
		/// btnEasyExit and lblTitlePanel are the last controls constructed. pnlEasyTitle is the
		/// last panel given SuspendLayout before the form itself is suspended.
		/// </summary>
		private System.Windows.Forms.Button btnEasyExit;
		private System.Windows.Forms.Label lblTitlePanel;
		/// <summary>
		/// The resource key and Name are both "lblScannigValue". Keep this spelling unless the
		/// resources are renamed with it. The label sits in pnlViewerDashboard with a FixedSingle
		/// border.
		/// </summary>
		private System.Windows.Forms.Label lblScannigValue;
	}
	#endregion
}
