using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using appWelriRa.Presentation;
using wpfUserControls;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region Variables

        /// <summary>
        /// Device type codes (word 21 of the identification block), the same as FormMain's.
        /// </summary>
        const int iEQUIPMENT_EP3 = FormMain.iEQUIPMENT_EP3;
        const int iEQUIPMENT_EP4 = FormMain.iEQUIPMENT_EP4;

        /// <summary>
        /// Front-end privilege levels; 4 is the simplified operator screen (EasyMode).
        /// </summary>
        enum kFACE { Easy = 4 }

        // Communication defaults for SelectionVariableType, as in ClassCommunication.
        private const int IPOLLTIME = 5;
        private const int ITIMEOUT = 500;
        private const int IADDRESS = 01;
        private const int ISTART_REGISTER = 01;
        private const int ILENGTH = 100;
        private const int IADDRESS_BUTTONS1 = 0xD5;

        int iPollTime = 2, iTimeOut = 200, iLength = 0;
        string sFavoritePort = "";

        // Backing fields of the properties in FormChannels.cs.
        int iDataPage = 0, iModoExecucao = 0, iNumberPorts = 0;
        bool bRefreshDGV = false;
        string sProductCode = "", sWindowState = "", sVersaoHardware = "", sSoftwareVersion = "", sVersaoFirmware = "";
        int iEquipamento = 0, iEscalaCFK = 0, iModoTransmissao = 0, iReportSaved = 0;
        DateTime dCalibragem = DateTime.Now, dFabricacao = DateTime.Now;

        /// <summary>
        /// Lower and upper limit of each current-output group 1 to 5, built by MiniTableTheVariation.
        /// </summary>
        decimal[,] arVariation = new decimal[5, 2];

        /// <summary>
        /// Time since the tests started (dtTestsTimer).
        /// </summary>
        TimeSpan tsDuration;

        // The reading threads: Modbus register viewer, current output, camera (LEDs and displays),
        // buttons, relays, sensor calibration and sensor gauging.
        Thread viaModBus, viaCFAD_CO, viaDeviceCV_LD, viaMRE_BT, viaMRE_RL, viaMRE_SC, viaMRE_SG;

        /// <summary>
        /// The camera control that reads the device's LEDs, hosted in myElementHost.
        /// </summary>
        pageUserControl puc;

        #endregion

        #region Form

        private void FormChannels_Load(object sender, EventArgs e)
        {
            // Addresses of the two temperature simulators, as on the sensor panel (153 and 21).
            iFirstMRESensor = (int)nudAddressMRE.Value;
            iSecondMRESensor = (int)nudAddressMRE2.Value;

            // Working tables: the checklist row every test section fills, the current-output
            // report and the logs.
            CreateTableChecklistOfAll();
            ClearChecklistOfAll();
            dtReport = CreateTableReport();
            dtTemp = CreateTableRelay();
            dtLog = CreateTableLog();
            dtLogCO = CreateTableLog();
            dtLogSensors = CreateTableLog();

            // Sections 1 to 7 (LD, BR, BT, RL, CO, SC, SG) and 8 (save) stay 0 until a run starts.
            for (int i = 1; i <= 8; i++)
            {
                dicInternal_TestingRoutines[i] = 0;
                dicExternal_EnablesTesting[i] = 0;
            }

            // Register grid: row i is register i+1. Column 0 is the register number, 1 its name,
            // the others ushort values (5 is the value on the device).
            dtValues.Columns.Add("Registro", typeof(ushort));
            dtValues.Columns.Add("Descricao", typeof(string));
            for (int c = 2; c <= 9; c++) dtValues.Columns.Add(c == 5 ? "Valor" : "C" + c, typeof(ushort));
            for (int r = 1; r <= iMaximumRegistersLimit; r++)
                dtValues.Rows.Add((ushort)r, "", (ushort)0, (ushort)0, (ushort)0, (ushort)0, (ushort)0, (ushort)0, (ushort)0, (ushort)0);
            dgvRegisters.DataSource = dtValues;

            // Ports, equipment and calibration modes to choose from.
            cmbSerialPort.Items.AddRange(sSerialPorts.ToArray());
            if (cmbSerialPort.Items.Count > 0) cmbSerialPort.SelectedIndex = Math.Max(0, cmbSerialPort.Items.IndexOf(mySerialPort.PortName));
            if (dtEquipments.Columns.Contains("Sigla"))
                foreach (DataRow dr in dtEquipments.Rows)
                {
                    cmbTestNEQ.Items.Add(dr["Sigla"].ToString());
                    cmbEasyTestNEQ.Items.Add(dr["Sigla"].ToString());
                }
            cmbCalibrationGaugnigMode.Items.AddRange(new object[] { "Calibração", "Aferição", "Calibração e aferição" });
            // Serial settings as FormMain hands them to FormSerialPort: 19200 baud, 8 data bits, no
            // parity, one stop bit; master.
            cmbBaudRate.SelectedIndex = 3; cmbDataBits.SelectedIndex = 1; cmbParity.SelectedIndex = 0; cmbStopBits.SelectedIndex = 1;
            cmbMasterSlave.SelectedIndex = 0; cmbVariableType.SelectedIndex = 0;

            // The versions and product code chosen in the last saved test.
            string[] sHardware = cm.readRegistry("TheLastChoiceOfHardwareVersion").Split(',', '.');
            string[] sFirmware = cm.readRegistry("TheLastChoiceOfFirmwareVersion").Split(',', '.');
            txtHardwareVersionP1.Text = sHardware[0]; txtHardwareVersionP2.Text = sHardware.Length > 1 ? sHardware[1] : "";
            txtFirmwareVersionP1.Text = sFirmware[0]; txtFirmwareVersionP2.Text = sFirmware.Length > 1 ? sFirmware[1] : "";
            txtProductCode.Text = cm.readRegistry("TheProductCodeOrModel");

            // Frames drawn round each test section while it runs (pnlProcess*_Paint).
            gObjectLD = pnlProcessLD.CreateGraphics();
            gObjectBR = pnlProcessBR.CreateGraphics();
            gObjectBT = pnlProcessBT.CreateGraphics();
            gObjectRL = pnlProcessRL.CreateGraphics();
            gObjectCO = pnlProcessCO.CreateGraphics();
            gObjectSC = pnlProcessSC.CreateGraphics();
            gObjectSG = pnlProcessSG.CreateGraphics();
            red = new SolidBrush(Color.Red);
            backgroud = new SolidBrush(pnlProcessLD.BackColor);

            // FormMain opens the form at opacity 0; the first tick shows it.
            bOpacity = true;
            myTimer.Interval = 1000;
            myTimer.Start();
        }

        /// <summary>
        /// Stops the timer and every reading thread (the camera with them). Also called with null
        /// arguments by btnEasyExit_Click before it closes the form.
        /// </summary>
        private void FormChannels_FormClosing(object sender, FormClosingEventArgs e)
        {
            myTimer.Stop();
            Thread_StopValuesReadings_ModBus();
            Thread_StopValuesReadings_CFAD_CO();
            Thread_StopValuesReadings_DeviceCV();
            Thread_StopValuesReadings_MRE_BT();
            Thread_StopValuesReadings_MRE_RL();
            Thread_StopValuesReadings_MRE_SC();
            Thread_StopValuesReadings_MRE_SG_T000_T070_T170_T200();
        }

        private void FormChannels_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The frames' drawing surfaces made in FormChannels_Load.
            foreach (Graphics g in new[] { gObjectLD, gObjectBR, gObjectBT, gObjectRL, gObjectCO, gObjectSC, gObjectSG }) g.Dispose();
        }

        private void MiPRFechar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            MiPRFechar_Click(sender, e);
        }

        /// <summary>
        /// Keeps the exit button at the right end of the caption.
        /// </summary>
        private void PnlCaption_SizeChanged(object sender, EventArgs e)
        {
            btnExit.Location = new Point(pnlCaption.Size.Width - btnExit.Size.Width, 0);
        }

        private void miPortugues_Click(object sender, EventArgs e)
        {
            cl.ChangeCulture(this, "pt-BR");
            MakeTheLanguage();
        }

        private void miEspanhol_Click(object sender, EventArgs e)
        {
            cl.ChangeCulture(this, "es-ES");
            MakeTheLanguage();
        }

        private void miIngles_Click(object sender, EventArgs e)
        {
            cl.ChangeCulture(this, "en-US");
            MakeTheLanguage();
        }

        /// <summary>
        /// Saves the register grid to an Excel file, the counterpart of MiFileOpen_Click.
        /// </summary>
        private void miFileSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel (*.xlsx)|*.xlsx";
            saveFileDialog1.Title = MTR("SalvaConfiguracao");
            saveFileDialog1.InitialDirectory = cm.readRegistry("Path") + "\\ralleTor\\Supervisory";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) ExportToExcel(dtValues, saveFileDialog1.FileName);
        }

        #endregion

        #region Tests

        /// <summary>
        /// Row 0 of the checklist holds the results of a run: 0 not tested, 1 passed, 2 failed.
        /// </summary>
        private void ClearChecklistOfAll()
        {
            if (dtChecklistOfAll.Rows.Count == 0) dtChecklistOfAll.Rows.Add(dtChecklistOfAll.NewRow());
            foreach (DataColumn dc in dtChecklistOfAll.Columns)
                if (dc.ColumnName.StartsWith("pr_") && dc.DataType != typeof(string)) dtChecklistOfAll.Rows[0][dc] = 0;
        }

        /// <summary>
        /// Starts the automatic run: MyTimer_Tick requests the checked sections one after another
        /// (1 LD, 2 BR, 3 BT, 4 RL, 5 CO, 6 SC, 7 SG), then 8, the save.
        /// </summary>
        private void btnStartTests_Click(object sender, EventArgs e)
        {
            CheckBox[] chkTests = { chkTestLD, chkTestBR, chkTestBT, chkTestRL, chkTestCO, chkTestSC, chkTestSG };
            lstNumberOfTest.Clear();
            for (int i = 1; i <= 8; i++)
            {
                dicInternal_TestingRoutines[i] = 1;
                dicExternal_EnablesTesting[i] = 0;
                if (i == 8 || chkTests[i - 1].Checked) lstNumberOfTest.Add(i);
                if (i < 8) chkTests[i - 1].Enabled = false;
            }
            ClearChecklistOfAll();
            Array.Clear(iLimitOfRetest, 0, iLimitOfRetest.Length);
            iSeqNum = 0;
            bTheNextText = true;
            bOnlyOneTime_SC = true;

            lblResultFinal.Visible = false;
            lblEasyResult.Visible = false;
            btnStartTests.Text = "Testando...";
            btnStartTests.Enabled = false;
            btnEmergencyStop.Visible = true;

            dtTestsTimer = DateTime.Now;
            bStartTests = true;
        }

        private void nudTestSNB_Enter(object sender, EventArgs e)
        {
            MakeSelectionAllNud(sender);
        }

        private void nudTestSNB_MouseClick(object sender, MouseEventArgs e)
        {
            MakeSelectionAllNud(sender);
        }

        /// <summary>
        /// Version parts are whole numbers.
        /// </summary>
        private void txtFirmwareVersionP1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
        }

        private void txtFirmwareVersionP1_TextChanged(object sender, EventArgs e)
        {
        }

        private void lblResultSET_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Sensors

        private void rdbTmpADCurrentMin_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTheButtonsCurrentMM();
        }

        private void rdbTmpADCurrentMax_CheckedChanged(object sender, EventArgs e)
        {
            UpdateTheButtonsCurrentMM();
        }

        /// <summary>
        /// Only the AD calibration of the reference now applied (low or high) can be changed.
        /// </summary>
        private void UpdateTheButtonsCurrentMM()
        {
            pnlCurrentMin.Enabled = rdbTmpADCurrentMin.Checked;
            pnlCurrentMax.Enabled = rdbTmpADCurrentMax.Checked;
        }

        private void nudCalibrationSsrAD1Min_MouseClick(object sender, MouseEventArgs e)
        {
            MakeSelectionAllNud(sender);
        }

        private void nudCalibrationSsrAD1Max_MouseClick(object sender, MouseEventArgs e)
        {
            MakeSelectionAllNud(sender);
        }

        /// <summary>
        /// Enter in an AD calibration field writes it to the sensor's AD register (low or high
        /// reference). ProcedureAutomaticSensorsCalibration calls it with null arguments and the
        /// AD now read (nudCurrentAD1Min ... nudCurrentAD4Max), which then becomes the calibration.
        /// </summary>
        private void nudCalibrationSsrAD1Min_KeyDown(object sender, KeyEventArgs e)
        {
            if (e != null && e.KeyCode != Keys.Enter) return;
            NumericUpDown nud = (NumericUpDown)sender;
            string sSensorMM = nud.Name.Substring(nud.Name.Length - 4);   // e.g. "1Min"
            NumericUpDown nudCalibration = Controls.Find("nudCalibrationSsrAD" + sSensorMM, true).FirstOrDefault() as NumericUpDown;
            iAddress = (int)((NumericUpDown)Controls.Find("nudAddressSsrAD" + sSensorMM[0], true).FirstOrDefault()).Value;
            iStartRegister = (int)((NumericUpDown)Controls.Find("nudRegisterSsrAD" + sSensorMM, true).FirstOrDefault()).Value;
            iLengthOrValue = (int)nud.Value;
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                bAnswer = false;
                Command06_WriteRegister(nudCalibration);
                if (bAnswer) { bAnswer = false; break; }
            }
            nudCalibration.Invoke(new Action(() => nudCalibration.Value = iLengthOrValue));
        }

        private void nudCalibrationSsrAD2Min_KeyDown(object sender, KeyEventArgs e)
        {
            nudCalibrationSsrAD1Min_KeyDown(sender, e);
        }

        private void nudCalibrationSsrAD3Min_KeyDown(object sender, KeyEventArgs e)
        {
            nudCalibrationSsrAD1Min_KeyDown(sender, e);
        }

        private void nudCalibrationSsrAD4Min_KeyDown(object sender, KeyEventArgs e)
        {
            nudCalibrationSsrAD1Min_KeyDown(sender, e);
        }

        private void nudCalibrationSsrAD1Max_KeyDown(object sender, KeyEventArgs e)
        {
            nudCalibrationSsrAD1Min_KeyDown(sender, e);
        }

        #endregion

        #region Report

        /// <summary>
        /// The last production record of this serial number, for the report.
        /// </summary>
        private DataTable GetParameterization_Portugues()
        {
            if (iIDTpEquipment == iEQUIPMENT_EP4) return cp.ViewData_ProductionEP4Last(iSerialNumber).Tables["ProductionEP4Last"];
            return cp.ViewData_ProductionEP3Last(iSerialNumber).Tables["ProductionEP3Last"];
        }

        #endregion

        #region Serial port

        private void btnSerialPort_Click(object sender, EventArgs e)
        {
            if (!mySerialPort.IsOpen) UpdateSerialPort();
        }

        /// <summary>
        /// Starts or stops the polling of the register grid.
        /// </summary>
        private void btnStartStop_Click(object sender, EventArgs e)
        {
            if (!bScanning)
            {
                Thread_StartValuesReadings_ModBus();
                return;
            }
            Thread_StopValuesReadings_ModBus();
            bScanning = false;
            lblScannigValue.Text = "Inativo";
        }

        private void chkPortActive_CheckedChanged(object sender, EventArgs e)
        {
            btnStartStop.Enabled = chkPortActive.Checked;
            if (!chkPortActive.Checked) Thread_StopValuesReadings_ModBus();
        }

        private void cmbSerialPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mySerialPort.IsOpen) mySerialPort.PortName = cmbSerialPort.SelectedItem.ToString();
        }

        private void BtnConfigExit_Click(object sender, EventArgs e)
        {
            pnlDashboard.Visible = false;
            pnlDashboard.SendToBack();
        }

        /// <summary>
        /// As FormMain's: closes the shared port and lists the ports without COM1 and COM2. The
        /// only one is opened at 19200 baud, 8 data bits, no parity, one stop bit; with several,
        /// FormSerialPort asks which. A port chosen before and still listed is left as it is.
        /// </summary>
        private void UpdateSerialPort()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (mySerialPort.IsOpen) mySerialPort.Close();
                mySerialPort.Dispose();
                sSerialPorts.Clear();
                foreach (string sport in SerialPort.GetPortNames())
                    if (sport != "COM1" && sport != "COM2") sSerialPorts.Add(sport);
                if (sSerialPorts.Contains(sFavoritePort)) return;
                sFavoritePort = "";
                iNumberPorts = sSerialPorts.Count;
                if (iNumberPorts == 0) return;
                bActive = false;
                try
                {
                    if (iNumberPorts > 1)
                    {
                        FormSerialPort frm = new FormSerialPort();
                        frm.MySerialPort = mySerialPort;
                        frm.SPorts = sSerialPorts;
                        frm.IBaudRate = 3; // 19200
                        frm.IParity = 0; // None
                        frm.IStopBits = 1; // 1
                        frm.IDataBits = 1; // 8
                        frm.IPollTime = iPollTime;
                        frm.ITimeout = iTimeOut;
                        frm.IAddress = iAddress;
                        frm.SFavoritePort = sFavoritePort;
                        if (frm.ShowDialog() != DialogResult.OK) return;
                        sFavoritePort = frm.SFavoritePort;
                        mySerialPort.PortName = frm.MySerialPort.PortName;
                        mySerialPort.Open();
                        mySerialPort.BaudRate = frm.MySerialPort.BaudRate;
                        mySerialPort.Parity = frm.MySerialPort.Parity;
                        mySerialPort.StopBits = frm.MySerialPort.StopBits;
                        mySerialPort.DataBits = frm.MySerialPort.DataBits;
                    }
                    else
                    {
                        mySerialPort.PortName = sSerialPorts[0];
                        mySerialPort.Open();
                        mySerialPort.BaudRate = 19200;
                        mySerialPort.Parity = Parity.None;
                        mySerialPort.StopBits = StopBits.One;
                        mySerialPort.DataBits = 8;
                    }
                    isBusy = false;
                    mySerialPort.Handshake = Handshake.None;
                    mySerialPort.RtsEnable = true;
                    iPollTime = 5;
                    iTimeOut = 500;
                    iAddress = 1;
                    bActive = true;
                }
                catch (Exception ex)
                {
                    // One message per run of failures; a successful open clears isBusy.
                    if (!isBusy)
                    {
                        Cursor.Current = Cursors.Default;
                        isBusy = true;
                        sMsg = "   " + ex.Message + "\n\n";
                        sMsg += "   Provavelmente, está em uso por outro dispositivo.";
                        MessageBox.Show(sMsg, MTR("Erro..."), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
                // Any other failure, for example in GetPortNames, leaves the port closed.
            }
        }

        /// <summary>
        /// As ClassCommunication's: prepares iCommand, iPollTime and iTimeOut, and for a read the
        /// device's first 100 registers. For a write the slave follows the sender's name: SET,
        /// ESC, AUp and ADw go to the button actuator (0xD5) while iMyTurn is 1; the address,
        /// register and value controls keep iAddress; anything else goes to the device (1) unless
        /// the actuator is already chosen. btnAgroup's own writes go as the button in sGlobalFlag.
        /// </summary>
        private void SelectionVariableType(short shValue, object sender)
        {
            switch (shValue)
            {
                case 3:
                    iCommand = 03;
                    iPollTime = IPOLLTIME;
                    iTimeOut = ITIMEOUT;
                    iAddress = IADDRESS;
                    iStartRegister = ISTART_REGISTER;
                    iLength = ILENGTH;
                    break;
                case 6:
                    iCommand = 06;
                    iPollTime = IPOLLTIME;
                    iTimeOut = ITIMEOUT;
                    string sName = "abc";
                    if (sender != null)
                    {
                        if (sGlobalFlag != string.Empty && sender == btnAgroup) sName = sGlobalFlag.Substring(3, 3);
                        else sName = ((Control)sender).Name.Substring(3, ((Control)sender).Name.Length >= 6 ? 3 : 2);
                    }
                    if (iMyTurn == 2) Thread.Sleep(1);
                    switch (sName)
                    {
                        case "SET":
                        case "ESC":
                        case "AUp":
                        case "ADw":
                            iAddress = iMyTurn == 1 ? IADDRESS_BUTTONS1 : IADDRESS;
                            break;
                        case "Reg":
                        case "Val":
                        case "Add":
                            break;
                        default:
                            if (iAddress != IADDRESS_BUTTONS1) iAddress = IADDRESS;
                            break;
                    }
                    iLength = 1;
                    break;
            }
        }

        #endregion
    }
}
