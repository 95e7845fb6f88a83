/*
 * Handles the quick-test ("Easy") workflow for an attached controller. CheckForEquipmentIfEasyFace
 * polls one register to notice when a unit appears or leaves. When a unit appears, it loads the
 * unit's identity and last recorded test status and tailors the screen to EP3 or EP4.
 * UpdateTestAndGaugingData turns the checklist row into one result code. SaveInDatabase calls it,
 * stores the run, and then writes a stop or start register to the unit. The methods share form
 * fields rather than parameters: the equipment type, serial number, iIDTest, iResultOfAll, bFound,
 * and the iAddress/iStartRegister/iLengthOrValue triple loaded before each register command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region Other

        /// <summary>
        /// Fills the shared sTableOfWorkedTemperatures field and returns that same array, not a
        /// copy. Column 0 holds sensor 1's four reference set-points (000, 070, 170, 200) and
        /// column 1 holds nudTemperature1..4. Each value is the decimal's current-culture text plus
        /// "°C". The array must already have at least four rows and two columns, or an
        /// IndexOutOfRangeException is thrown.
        /// </summary>
        private string[,] MakesTableOfWorkedTemperatures()
        {
            sTableOfWorkedTemperatures[0, 0] = nudTemperatureS1_T000.Value.ToString() + "°C";
            sTableOfWorkedTemperatures[1, 0] = nudTemperatureS1_T070.Value.ToString() + "°C";
            sTableOfWorkedTemperatures[2, 0] = nudTemperatureS1_T170.Value.ToString() + "°C";
            sTableOfWorkedTemperatures[3, 0] = nudTemperatureS1_T200.Value.ToString() + "°C";

            sTableOfWorkedTemperatures[0, 1] = nudTemperature1.Value.ToString() + "°C";
            sTableOfWorkedTemperatures[1, 1] = nudTemperature2.Value.ToString() + "°C";
            sTableOfWorkedTemperatures[2, 1] = nudTemperature3.Value.ToString() + "°C";
            sTableOfWorkedTemperatures[3, 1] = nudTemperature4.Value.ToString() + "°C";

            return sTableOfWorkedTemperatures;
        }

        /// <summary>
        /// Compares each sensor's min/max reference temperature on screen with the raw register
        /// values in uiUpdate. Only those that differ are written back. Raw values are encoded as
        /// tenths of a degree offset by 1000, so 1255 decodes as (1255 - 1000) / 10 = 25.5. Each
        /// sensor occupies six slots, so its min/max pair sits at indices 0/1, 6/7, 12/13 and
        /// 18/19. uiUpdate needs at least 14 entries, or 20 for EP4.
        /// </summary>
        private bool UpdatesEquipmentWithReferenceTemperatureValuesOfTheGig(ushort[] uiUpdate)
        {
            // Keyed by the target register number taken from the nudRegisterSsrTmp controls. If
            // two of those controls hold the same number, Add throws an ArgumentException.
            Dictionary<int, int> d_Temperatures = new Dictionary<int, int>();

            // Encoding reverses the decoding: 25.5 becomes 255 + 1000 = 1255. The (int) cast
            // truncates, so 25.55 would give 255.5 and then 255, written as 1255.
            if (nudTemperatureS1_T000.Value != (decimal)(uiUpdate[0] - 1000) / 10) d_Temperatures.Add((int)nudRegisterSsrTmp1Min.Value, (int)(nudTemperatureS1_T000.Value * 10) + 1000);
            if (nudTemperatureS1_T200.Value != (decimal)(uiUpdate[1] - 1000) / 10) d_Temperatures.Add((int)nudRegisterSsrTmp1Max.Value, (int)(nudTemperatureS1_T200.Value * 10) + 1000);
            if (nudTemperatureS2_T000.Value != (decimal)(uiUpdate[6] - 1000) / 10) d_Temperatures.Add((int)nudRegisterSsrTmp2Min.Value, (int)(nudTemperatureS2_T000.Value * 10) + 1000);
            if (nudTemperatureS2_T200.Value != (decimal)(uiUpdate[7] - 1000) / 10) d_Temperatures.Add((int)nudRegisterSsrTmp2Max.Value, (int)(nudTemperatureS2_T200.Value * 10) + 1000);
            if (nudTemperatureS3_T000.Value != (decimal)(uiUpdate[12] - 1000) / 10) d_Temperatures.Add((int)nudRegisterSsrTmp3Min.Value, (int)(nudTemperatureS3_T000.Value * 10) + 1000);
            if (nudTemperatureS3_T200.Value != (decimal)(uiUpdate[13] - 1000) / 10) d_Temperatures.Add((int)nudRegisterSsrTmp3Max.Value, (int)(nudTemperatureS3_T200.Value * 10) + 1000);

            // Sensor 4 exists only on EP4, so its pair is skipped for other equipment and
            // uiUpdate[18]/[19] are not read.
            if (iIDTpEquipment == iEQUIPMENT_EP4)
            {
                if (nudTemperatureS4_T000.Value != (decimal)(uiUpdate[18] - 1000) / 10) d_Temperatures.Add((int)nudRegisterSsrTmp4Min.Value, (int)(nudTemperatureS4_T000.Value * 10) + 1000);
                if (nudTemperatureS4_T200.Value != (decimal)(uiUpdate[19] - 1000) / 10) d_Temperatures.Add((int)nudRegisterSsrTmp4Max.Value, (int)(nudTemperatureS4_T200.Value * 10) + 1000);
            }

            // When nothing differs, the dictionary is empty and no write is sent. Every write goes
            // to the same device address, nudAddressSsrTmp1.
            foreach (int iValue in d_Temperatures.Keys)
            {
                // Sets the shared address/register/value fields immediately before the write that
                // follows.
                iAddress = (int)nudAddressSsrTmp1.Value;
                iStartRegister = (int)iValue;
                iLengthOrValue = d_Temperatures[iValue];

                // Repeats the write until the command reports an answer, up to six attempts as in
                // ChangeMM. bAnswer is cleared before each attempt so a true left over from the
                // previous register is not taken as this one's reply.
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;

                    Command06_WriteRegister(nudValueMaxMRE);

                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                }
            }

            // Returns true once the loop ends, whatever the individual write attempts reported.
            return true;
        }

        /// <summary>
        /// Called repeatedly with the open serial port. It reads register 157 once at nudAddress. A
        /// non-zero value with bFound still false means a unit has just appeared, so it is
        /// identified and the screen is filled once. A zero value means no unit, so the screen is
        /// reset on every such call. A non-zero value with bFound already true does nothing.
        /// </summary>
        private void CheckForEquipmentIfEasyFace(SerialPort sp)
        {
            DataTable dtRouteLotShipping = new DataTable();
            DataRow drRow;
            DataColumnCollection dtcsColumns;

            ushort[] ushtDisplay = new ushort[125];

            iAddress = (int)nudAddress.Value;

            iStartRegister = 157;
            iLengthOrValue = 1;

            // The array allocated above is replaced by the one this read returns, and only element
            // 0 is used.
            ushtDisplay = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);

            if (ushtDisplay[0] > 0 && !bFound) //Encontrado EP
            {
                // If identification fails, the method returns with bFound still false, so the next
                // poll tries again.
                if (!cm.WorksWithPage50AndIdentification(sp)) //não funcionou serial, page,...
                {
                    return;
                }

                iDataPage = 50;

                lblEasyResult.Visible = true;

                // Setting bFound here keeps this block from running again until a zero reading
                // resets it.
                bFound = true;

                // Defaults to 0, "not tested", unless the production lookup below finds a recorded
                // result.
                iIDTest = 0;

                #region iSerialNumber > 69000

                iSerialNumber = cm.ISerialNumber;

                // Only serial numbers above 69000 are looked up in the production data. Lower
                // numbers keep iIDTest at 0.
                if (iSerialNumber > 69000)
                {
                    dtcsColumns = dt.Columns;

                    if (dtcsColumns.Contains("TipoTeste"))
                    {
                        // dt is a shared form field, so the rows it held for a previous lookup are
                        // cleared before it is replaced.
                        dt.Rows.Clear();
                    }

                    dt = cp.ViewData_SpecificProduct(iSerialNumber).Tables["SpecificProduct"];

                    // DataTable.Select accepts the aggregate in the filter, so this picks the row
                    // with the highest OrderPR, i.e. the latest production order for this serial.
                    // FirstOrDefault gives null when the table is empty.
                    drRow = dt.Select("OrderPR = MAX(OrderPR)").FirstOrDefault();

                    if (drRow != null)
                    {
                        dtRouteLotShipping = cp.ViewData_ProductionEP4(iSerialNumber, Convert.ToInt16(drRow["OrderPR"])).Tables["ProductionEP4"];

                        // Marks the run as driven by an existing production record. SaveInDatabase
                        // only re-sends the serial number when this mode is 1.
                        iModoExecucao = 3;

                        dtcsColumns = dt.Columns;

                        // Checks that dt, not the production table, has a TipoTeste column, and
                        // that at least one production row exists. The first row's TipoTeste is
                        // then matched against dtTests.IDAgent, and that row's InternalCode
                        // becomes the status code.
                        if (dtcsColumns.Contains("TipoTeste") && dtRouteLotShipping.Rows.Count > 0)
                        {
                            drRow = dtTests.Select("IDAgent = " + dtRouteLotShipping.Rows[0]["TipoTeste"].ToString()).FirstOrDefault();

                            if (drRow != null) iIDTest = Convert.ToInt16(drRow["InternalCode"]);
                        }
                    }
                    else
                    {
                        iIDTest = 0;
                    }
                }

                #endregion iSerialNumber > 69000

                // A zero serial means an unprogrammed unit, which always counts as untested.
                if (iSerialNumber == 0) iIDTest = 0;

                // Shows the recorded status. Code 0 lets the operator enter a serial. Codes 2 and
                // 3 (failed, needs burning) enable a new run. Code 1 (approved) locks both. Any
                // other code matches no case and leaves the label and buttons as they were.
                switch (iIDTest)
                {
                    case 0:
                        lblEasyResult.Invoke(new Action(() => lblEasyResult.Text = "Equipamento não testado,..."));
                        lblEasyResult.Invoke(new Action(() => lblEasyResult.BackColor = Color.White));
                        nudEasyTestSNB.Invoke(new Action(() => nudEasyTestSNB.Enabled = true));
                        btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Enabled = false));

                        break;

                    case 1:
                        lblEasyResult.Invoke(new Action(() => lblEasyResult.Text = "Aprovado em todos os testes,..."));
                        lblEasyResult.Invoke(new Action(() => lblEasyResult.BackColor = Color.Lime));
                        nudEasyTestSNB.Invoke(new Action(() => nudEasyTestSNB.Enabled = false));
                        btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Enabled = false));

                        break;

                    case 2:
                        lblEasyResult.Invoke(new Action(() => lblEasyResult.Text = "Falha, requer manutenção,..."));
                        lblEasyResult.Invoke(new Action(() => lblEasyResult.BackColor = Color.Red));
                        nudEasyTestSNB.Invoke(new Action(() => nudEasyTestSNB.Enabled = false));
                        btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Enabled = true));

                        break;

                    case 3:
                        lblEasyResult.Invoke(new Action(() => lblEasyResult.Text = "Necessita de Burning,..."));
                        lblEasyResult.Invoke(new Action(() => lblEasyResult.BackColor = Color.Orange));
                        nudEasyTestSNB.Invoke(new Action(() => nudEasyTestSNB.Enabled = false));
                        btnEasyStartTests.Invoke(new Action(() => btnEasyStartTests.Enabled = true));

                        break;
                }

                // Re-reads the identity from cm for the screen. With a zero serial, the
                // calibration date falls back to the current time.
                iSerialNumber = cm.ISerialNumber;
                dCalibrationDate = iSerialNumber == 0 ? DateTime.Now : cm.DCalibrationDate;
                // Passing through Int16 drops leading zeros, so "041" becomes "41". An empty code
                // stays empty, and a non-numeric code throws a FormatException.
                sProductCode = cm.SProductCode == "" ? "" : Convert.ToInt16(cm.SProductCode).ToString();
                iIDTpEquipment = cm.IIDTpEquipment;

                #region Tests

                cmbCalibrationGaugnigMode.Invoke((Action)(() => cmbCalibrationGaugnigMode.SelectedIndex = 2));
                cmbCalibrationGaugnigMode.Invoke((Action)(() => cmbCalibrationGaugnigMode.Refresh()));

                // The controls are written through Invoke because this method updates them from a
                // non-UI thread. Invoke is synchronous, so each change is applied before the next
                // line runs.
                cmbTestNEQ.SelectedValue = iIDTpEquipment;
                cmbTestNEQ.Invoke((Action)(() => cmbTestNEQ.SelectedValue = iIDTpEquipment));
                cmbTestNEQ.Invoke((Action)(() => cmbTestNEQ.Refresh()));

                sEquipamento = "";
                // Looks up the equipment's short name by its number. When no row matches, the text
                // stays empty.
                drRow = dtEquipments.Select("NumeroEquipamento = " + iIDTpEquipment).FirstOrDefault();
                if (drRow != null) sEquipamento = drRow["Sigla"].ToString();

                txtTestNEQ.Invoke((Action)(() => txtTestNEQ.Text = sEquipamento));
                dtpTestDTC.Invoke((Action)(() => dtpTestDTC.Value = dCalibrationDate));
                nudTestSNB.Invoke((Action)(() => nudTestSNB.Value = iSerialNumber));
                txtProductCode.Invoke((Action)(() => txtProductCode.Text = sProductCode));

                #endregion Tests

                #region EasyTests

                // Keeps the first 10 characters of the culture-formatted date and time, which
                // drops the time part in formats that start with a 10-character date.
                txtEasyTestDTC.Invoke((Action)(() => txtEasyTestDTC.Text = dCalibrationDate.ToString().Substring(0, 10)));

                nudEasyTestSNB.Invoke((Action)(() => nudEasyTestSNB.Value = iSerialNumber));
                nudEasyTestSNB.Invoke((Action)(() => nudEasyTestSNB.Focus()));

                #endregion EasyTests

                #region Personalize screen

                // Types 22 and 33 reshape the screen for EP3 and EP4. Any other type leaves the
                // layout from the previous unit. The product code written here replaces the one
                // set from cm a few lines above.
                switch (iIDTpEquipment)
                {
                    // EP3 has fewer LEDs and no fourth relay, current output or fourth sensor. So
                    // those controls are disabled or hidden, and the remaining status titles are
                    // shifted to other labels.
                    case 22: // EP3

                        txtProductCode.Invoke((Action)(() => txtProductCode.Text = "11"));

                        lblTitle_TAMB.Invoke((Action)(() => lblTitle_TAMB.Visible = false));
                        lblLED00.Invoke((Action)(() => lblLED00.Visible = false));
                        lblTitle_ALARME.Invoke((Action)(() => lblTitle_ALARME.Visible = false));
                        lblLED08.Invoke((Action)(() => lblLED08.Visible = false));
                        lblTitle_ALARM.Invoke((Action)(() => lblTitle_ALARM.Visible = false));

                        lblTitle_DESL.Invoke((Action)(() => lblTitle_DESL.Text = "ALARME"));
                        lblTitle_TRIP.Invoke((Action)(() => lblTitle_TRIP.Text = "ALARM"));
                        lblTitle_RESFR.Invoke((Action)(() => lblTitle_RESFR.Text = "DESL."));
                        lblTitle_FAN.Invoke((Action)(() => lblTitle_FAN.Text = "TRIP"));

                        picEP3_EP4.Invoke((Action)(() => picEP3_EP4.Image = Properties.Resources.EP3));
                        picEP3_EP4.Invoke((Action)(() => picEP3_EP4.Refresh()));
                        picSmall_EP3_EP4.Invoke((Action)(() => picSmall_EP3_EP4.Image = Properties.Resources.EP3_Logo));
                        picSmall_EP3_EP4.Invoke((Action)(() => picSmall_EP3_EP4.Refresh()));
                        picEquipment.Invoke((Action)(() => picEquipment.Image = Properties.Resources.EP3));
                        picEquipment.Invoke((Action)(() => picEquipment.Refresh()));

                        lblLEDs.Invoke((Action)(() => lblLEDs.Text = "Sequência de LEDs (10 LEDs / 00 à 09)"));
                        lblDisplay0.Invoke((Action)(() => lblDisplay0.Text = "Display - D0 (1 display tem 8 segmentos / 10 à 17)"));
                        lblDisplay1.Invoke((Action)(() => lblDisplay1.Text = "Display - D1 (1 display tem 8 segmentos / 18 à 25)"));
                        lblDisplay2.Invoke((Action)(() => lblDisplay2.Text = "Display - D2 (1 display tem 8 segmentos / 26 à 33)"));

                        lblRelay4.Invoke((Action)(() => lblRelay4.Enabled = false));
                        lblTestRLY4_NA.Invoke((Action)(() => lblTestRLY4_NA.Enabled = false));
                        lblTestRLY4_NF.Invoke((Action)(() => lblTestRLY4_NF.Enabled = false));
                        lblTestRLY4.Invoke((Action)(() => lblTestRLY4.Enabled = false));

                        pnlProcessCO.Invoke((Action)(() => pnlProcessCO.Enabled = false));
                        lblTestCO.Invoke((Action)(() => lblTestCO.Visible = false));

                        lblSC4.Invoke((Action)(() => lblSC4.Enabled = false));
                        lblTest000S4.Invoke((Action)(() => lblTest000S4.Enabled = false));
                        lblTest200S4.Invoke((Action)(() => lblTest200S4.Enabled = false));
                        lblTestS4.Invoke((Action)(() => lblTestS4.Enabled = false));

                        lblSG4.Invoke((Action)(() => lblSG4.Enabled = false));
                        lblGauging000S4.Invoke((Action)(() => lblGauging000S4.Enabled = false));
                        lblGauging070S4.Invoke((Action)(() => lblGauging070S4.Enabled = false));
                        lblGauging170S4.Invoke((Action)(() => lblGauging170S4.Enabled = false));
                        lblGauging200S4.Invoke((Action)(() => lblGauging200S4.Enabled = false));
                        lblGaugingS4.Invoke((Action)(() => lblGaugingS4.Enabled = false));
                        break;

                    // EP4 restores every control that the EP3 case hides or disables, except
                    // lblTestCO, which is left as it is.
                    case 33: // EP4

                        txtProductCode.Invoke((Action)(() => txtProductCode.Text = "41"));

                        lblTitle_TAMB.Invoke((Action)(() => lblTitle_TAMB.Visible = true));
                        lblLED00.Invoke((Action)(() => lblLED00.Visible = true));
                        lblTitle_ALARME.Invoke((Action)(() => lblTitle_ALARME.Visible = true));
                        lblLED08.Invoke((Action)(() => lblLED08.Visible = true));
                        lblTitle_ALARM.Invoke((Action)(() => lblTitle_ALARM.Visible = true));

                        lblTitle_DESL.Invoke((Action)(() => lblTitle_DESL.Text = "DESL."));
                        lblTitle_TRIP.Invoke((Action)(() => lblTitle_TRIP.Text = "TRIP"));
                        lblTitle_RESFR.Invoke((Action)(() => lblTitle_RESFR.Text = "RESFR.."));
                        lblTitle_FAN.Invoke((Action)(() => lblTitle_FAN.Text = "FAN"));

                        picEP3_EP4.Invoke((Action)(() => picEP3_EP4.Image = Properties.Resources.EP4));
                        picEP3_EP4.Invoke((Action)(() => picEP3_EP4.Refresh()));
                        picSmall_EP3_EP4.Invoke((Action)(() => picSmall_EP3_EP4.Image = Properties.Resources.EP4_Logo));
                        picSmall_EP3_EP4.Invoke((Action)(() => picSmall_EP3_EP4.Refresh()));
                        picEquipment.Invoke((Action)(() => picEquipment.Image = Properties.Resources.EP4));
                        picEquipment.Invoke((Action)(() => picEquipment.Refresh()));

                        lblLEDs.Invoke((Action)(() => lblLEDs.Text = "Sequência de LEDs (12 LEDs / 00 à 11)"));
                        lblDisplay0.Invoke((Action)(() => lblDisplay0.Text = "Display - D0 (1 display tem 8 segmentos / 12 à 19)"));
                        lblDisplay1.Invoke((Action)(() => lblDisplay1.Text = "Display - D1 (1 display tem 8 segmentos / 20 à 27)"));
                        lblDisplay2.Invoke((Action)(() => lblDisplay2.Text = "Display - D2 (1 display tem 8 segmentos / 28 à 35)"));

                        lblRelay4.Invoke((Action)(() => lblRelay4.Enabled = true));
                        lblTestRLY4_NA.Invoke((Action)(() => lblTestRLY4_NA.Enabled = true));
                        lblTestRLY4_NF.Invoke((Action)(() => lblTestRLY4_NF.Enabled = true));
                        lblTestRLY4.Invoke((Action)(() => lblTestRLY4.Enabled = true));

                        pnlProcessCO.Invoke((Action)(() => pnlProcessCO.Enabled = true));

                        lblSC4.Invoke((Action)(() => lblSC4.Enabled = true));
                        lblTest000S4.Invoke((Action)(() => lblTest000S4.Enabled = true));
                        lblTest200S4.Invoke((Action)(() => lblTest200S4.Enabled = true));
                        lblTestS4.Invoke((Action)(() => lblTestS4.Enabled = true));

                        lblSG4.Invoke((Action)(() => lblSG4.Enabled = true));
                        lblGauging000S4.Invoke((Action)(() => lblGauging000S4.Enabled = true));
                        lblGauging070S4.Invoke((Action)(() => lblGauging070S4.Enabled = true));
                        lblGauging170S4.Invoke((Action)(() => lblGauging170S4.Enabled = true));
                        lblGauging200S4.Invoke((Action)(() => lblGauging200S4.Enabled = true));
                        lblGaugingS4.Invoke((Action)(() => lblGaugingS4.Enabled = true));

                        break;
                }

                #endregion Personalize screen
            }

            // Runs on every poll that reads zero, not only on removal, so the reset is repeated
            // while no unit is present.
            if (ushtDisplay[0] == 0)
            {
                lblEasyResult.Visible = false;

                // Only after a unit was found. Setting the serial to 0 here fires
                // nudEasyTestSNB_ValueChanged while the equipment type is still non-zero, and that
                // handler also disables the start button.
                if (bFound)
                {
                    btnEasyStartTests.Invoke((Action)(() => btnEasyStartTests.Enabled = false));
                    nudEasyTestSNB.Invoke((Action)(() => nudEasyTestSNB.Value = 0));
                    nudEasyTestSNB.Invoke((Action)(() => nudEasyTestSNB.Enabled = false));
                }

                #region Tests

                iIDTpEquipment = 0;
                iSerialNumber = 0;

                picEquipment.Invoke((Action)(() => picEquipment.Image = null));

                lblEasyTestsTimer.Invoke((Action)(() => lblEasyTestsTimer.Text = "Duração: 00:00"));
                lblEasyTestsTimer.Invoke((Action)(() => lblEasyTestsTimer.Refresh()));

                // Each lambda assigns the field and the control in one expression. Because Invoke
                // waits, the field holds the new value once the call returns.
                dtpTestDTC.Invoke((Action)(() => dtpTestDTC.Value = dCalibrationDate = DateTime.Now));
                nudTestSNB.Invoke((Action)(() => nudTestSNB.Value = iSerialNumber = 0));
                txtProductCode.Invoke((Action)(() => txtProductCode.Text = sProductCode = ""));
                cmbEasyTestNEQ.Invoke((Action)(() => cmbEasyTestNEQ.SelectedIndex = -1));
                txtTestNEQ.Invoke((Action)(() => txtTestNEQ.Text = ""));

                #endregion Tests

                #region EasyTests

                txtEasyTestDTC.Invoke((Action)(() => txtEasyTestDTC.Text = (dCalibrationDate = DateTime.Now).ToString()));

                nudEasyTestSNB.Invoke((Action)(() => nudEasyTestSNB.Value = iSerialNumber = 0));
                nudEasyTestSNB.Invoke((Action)(() => nudEasyTestSNB.Enabled = false));
                btnEasyStartTests.Invoke((Action)(() => btnEasyStartTests.Focus()));

                #endregion EasyTests

                // Cleared last, so the next non-zero reading identifies the unit again.
                bFound = false;
            }
        }

        /// <summary>
        /// Ignored when no equipment is identified. A serial of 0 disables the start button. A
        /// serial above 69000 enables it only when the recorded status is 2 or 3. Values from 1 to
        /// 69000 leave the button unchanged.
        /// </summary>
        private void nudEasyTestSNB_ValueChanged(object sender, EventArgs e)
        {
            if (iIDTpEquipment == 0) return;

            if (nudEasyTestSNB.Value == 0) btnEasyStartTests.Invoke((Action)(() => btnEasyStartTests.Enabled = false));
            if (nudEasyTestSNB.Value > 69000 && (iIDTest == 2 || iIDTest == 3)) btnEasyStartTests.Invoke((Action)(() => btnEasyStartTests.Enabled = true));
        }

        /// <summary>
        /// Shows the time elapsed since dtTestsTimer on the timer label for the current screen
        /// mode, either Easy or normal. Only the Minutes and Seconds components are used, so 1 h 05
        /// min 03 s is shown as "05:03".
        /// </summary>
        private void ThreadUpdate_DurationAndProcess()
        {
            tsDuration = DateTime.Now - dtTestsTimer;

            if (iPrivilegeFE != (int)kFACE.Easy)
            {
                lblTestsTimer.Invoke((Action)(() => lblTestsTimer.Text = "Duração: " + tsDuration.Minutes.ToString("00") + ":" + tsDuration.Seconds.ToString("00")));
                lblTestsTimer.Invoke((Action)(() => lblTestsTimer.Refresh()));
            }

            if (iPrivilegeFE == (int)kFACE.Easy)
            {
                lblEasyTestsTimer.Invoke((Action)(() => lblEasyTestsTimer.Text = "Duração: " + tsDuration.Minutes.ToString("00") + ":" + tsDuration.Seconds.ToString("00")));
                lblEasyTestsTimer.Invoke((Action)(() => lblEasyTestsTimer.Refresh()));
            }
        }

        /// <summary>
        /// Returns 1 if the operator answers Yes to re-running the test, and 0 for any other
        /// answer.
        /// </summary>
        private int makeRetest()
        {
            int iResult = 0;

            if (MessageBox.Show("     Quer reexecutar este Teste?", "Questão", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                iResult = 1;
            }

            return iResult;
        }

        /// <summary>
        /// Stores the finished run and then writes a stop or start register to the unit. It returns
        /// true only if every step completes. Any exception, such as a missing dtTests or
        /// dtEquipments row or an unparsable version, is caught and gives false.
        /// </summary>
        private bool SaveInDatabase()
        {
            Cursor.Current = Cursors.WaitCursor;
            bool bResult = false;
            DataRow[] drQuery;

            try
            {
                // In mode 1 the serial number is first copied into the serial field and its button
                // handler is run. The calibration date is always sent the same way, through its
                // handler.
                if (iModoExecucao == 1)
                {
                    nudSerialNumber.Value = nudTestSNB.Value;

                    btnSerialNumber_Click(btnStartTests, null);
                }

                dtpCalibrationDate.Value = dtpTestDTC.Value;

                btnCalibrationDate_Click(btnStartTests, null);

                // Must run before the lookup below, because it sets iResultOfAll.
                UpdateTestAndGaugingData();

                // Maps the result code (0 to 3) to the test id in the first column of dtTests. If
                // no row matches, drQuery[0] throws and the method returns false.
                drQuery = dtTests.Select("InternalCode = " + iResultOfAll);
                iTest = Convert.ToInt16(drQuery[0][0]);

                cp.DTChecklist = dtChecklistOfAll;
                cp.IIDTest = iTest;
                // The unit and the run: serial number, date, versions, equipment and user.
                cp.ISerialNumber = iSerialNumber = (int)nudTestSNB.Value;
                cp.DCalibrationDate = dtpTestDTC.Value;
                // Joins the two version parts with a comma, so "2" and "15" give "2,15". This
                // parses as 2.15 only under a culture whose decimal separator is a comma.
                cp.DVersionHardware = Convert.ToDecimal(txtHardwareVersionP1.Text + "," + txtHardwareVersionP2.Text);
                cp.DVersionFirmware = Convert.ToDecimal(txtFirmwareVersionP1.Text + "," + txtFirmwareVersionP2.Text);
                // The database stores the equipment by its IDAgent, so the equipment number is
                // translated through dtEquipments.
                cp.IIDTpEquipmentDB = Convert.ToInt16(dtEquipments.Select("NumeroEquipamento = " + iIDTpEquipment)[0]["IDAgent"]);
                cp.IIDUser = iIDUser;

                // Only EP3 and EP4 have a save call. For other types nothing is saved here, but
                // the method still continues and can return true.
                if (iIDTpEquipment == iEQUIPMENT_EP3) cp.SaveNewWithEP3();
                if (iIDTpEquipment == iEQUIPMENT_EP4) cp.SaveNewWithEP4();

                if (iTest == 1 || iTest == 20) ReverseRelaySwitch3_Fault();

                #region Executa o Stop

                int i = 0;

                // A burning time of at least 1440 selects the Stop register. Anything lower
                // selects the Start register. Each branch tries up to five times.
                if (Convert.ToInt32(dtChecklistOfAll.Rows[0]["pr_burning_time"]) >= 1440) //Burning
                {
                    while (i < 5)
                    {
                        iAddress = (int)nudAddressStop.Value;
                        iStartRegister = (int)nudRegisterStop.Value;
                        iLengthOrValue = (int)nudValueStop.Value;

                        if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iSectionForTimeout, iPollTime))
                        {
                            break;
                        }
                        else
                        {
                            // After the fifth failed write, bStop is set so other code can see
                            // that the unit did not acknowledge.
                            if (i == 4)
                            {
                                bStop = true;
                                break;
                            }
                        }

                        i++;
                    }
                }
                else //demais testes,...
                {
                    while (i < 5)
                    {
                        iAddress = (int)nudAddressStart.Value;
                        iStartRegister = (int)nudRegisterStart.Value;
                        iLengthOrValue = (int)nudValueStart.Value;

                        if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iSectionForTimeout, iPollTime))
                        {
                            break;
                        }
                        else
                        {
                            if (i == 4)
                            {
                                bStop = true;
                                break;
                            }
                        }

                        i++;
                    }
                }

                #endregion Executa o Stop

                cm.FeedBackFrame("SUCCESS");
                // Sets a flag so the grid is refreshed with the new record.
                bRefreshDGV = true;

                bResult = true;
            }
            catch (Exception ex)
            {
                string sError = ex.ToString();
            }

            return bResult;
        }

        /// <summary>
        /// Builds the list of checklist columns for the checked test groups, adding the fourth
        /// relay, fourth sensor and current-output items only for EP4. It then reduces those values
        /// from dtChecklistOfAll row 0 to one code in iResultOfAll: 0 not tested, 1 approved, 2
        /// failed, 3 passed but needs burning. The row must exist and contain every listed column.
        /// </summary>
        private void UpdateTestAndGaugingData()
        {
            #region iResultOfAll

            List<string> lChecklist = new List<string>();
            lChecklist.Clear();

            if (chkTestBR.Checked)
            {
                lChecklist.Add("pr_burning_time");
            }

            if (chkTestBT.Checked)
            {
                lChecklist.Add("pr_button1");
                lChecklist.Add("pr_button2");
                lChecklist.Add("pr_button3");
                lChecklist.Add("pr_button4");
            }

            if (chkTestRL.Checked)
            {
                lChecklist.Add("pr_relay1_na");
                lChecklist.Add("pr_relay2_na");
                lChecklist.Add("pr_relay3_na");
                if (iIDTpEquipment == iEQUIPMENT_EP4) lChecklist.Add("pr_relay4_na");
                lChecklist.Add("pr_relay1_nf");
                lChecklist.Add("pr_relay2_nf");
                lChecklist.Add("pr_relay3_nf");
                if (iIDTpEquipment == iEQUIPMENT_EP4) lChecklist.Add("pr_relay4_nf");
            }

            if (chkTestCO.Checked && iIDTpEquipment == iEQUIPMENT_EP4)
            {
                lChecklist.Add("pr_current_00ma");
                lChecklist.Add("pr_current_04ma");
                lChecklist.Add("pr_current_10ma");
                lChecklist.Add("pr_current_20ma");
                lChecklist.Add("pr_current_adma");
            }

            if (chkTestSC.Checked)
            {
                lChecklist.Add("pr_sensor1_test000_calibration");
                lChecklist.Add("pr_sensor2_test000_calibration");
                lChecklist.Add("pr_sensor3_test000_calibration");
                if (iIDTpEquipment == iEQUIPMENT_EP4) lChecklist.Add("pr_sensor4_test000_calibration");
                lChecklist.Add("pr_sensor1_test200_calibration");
                lChecklist.Add("pr_sensor2_test200_calibration");
                lChecklist.Add("pr_sensor3_test200_calibration");
                if (iIDTpEquipment == iEQUIPMENT_EP4) lChecklist.Add("pr_sensor4_test200_calibration");
            }

            if (chkTestSG.Checked)
            {
                lChecklist.Add("pr_sensor1_test000");
                lChecklist.Add("pr_sensor2_test000");
                lChecklist.Add("pr_sensor3_test000");
                if (iIDTpEquipment == iEQUIPMENT_EP4) lChecklist.Add("pr_sensor4_test000");
                lChecklist.Add("pr_sensor1_test070");
                lChecklist.Add("pr_sensor2_test070");
                lChecklist.Add("pr_sensor3_test070");
                if (iIDTpEquipment == iEQUIPMENT_EP4) lChecklist.Add("pr_sensor4_test070");
                lChecklist.Add("pr_sensor1_test170");
                lChecklist.Add("pr_sensor2_test170");
                lChecklist.Add("pr_sensor3_test170");
                if (iIDTpEquipment == iEQUIPMENT_EP4) lChecklist.Add("pr_sensor4_test170");
                lChecklist.Add("pr_sensor1_test200");
                lChecklist.Add("pr_sensor2_test200");
                lChecklist.Add("pr_sensor3_test200");
                if (iIDTpEquipment == iEQUIPMENT_EP4) lChecklist.Add("pr_sensor4_test200");
            }

            if (chkTestLD.Checked)
            {
                lChecklist.Add("pr_leds_test");
                lChecklist.Add("pr_display0_test");
                lChecklist.Add("pr_display1_test");
                lChecklist.Add("pr_display2_test");
            }

            int iCountNotTested = 0;

            // A 2 (failed) anywhere ends the scan and stays as the result. Otherwise any untested
            // item (0) makes the result 0, else it is the last item's value. With an empty list,
            // iResultOfAll keeps whatever it held before.
            for (int add = 0; add < lChecklist.Count; add++)
            {
                // Example: values 1, 0, 1 end with iResultOfAll = 1 and one untested item, so the
                // line below makes it 0. Values 1, 2, 0 stop at the 2.
                iResultOfAll = Convert.ToInt16(dtChecklistOfAll.Rows[0][lChecklist[add]]);
                if (iResultOfAll == 2) break; //Reprovado só pode uma vez...
                if (iResultOfAll == 0) iCountNotTested++; //conta quantos não foram testado ( 0 = não foi feito o teste)
            }

            if (iResultOfAll != 2 && iCountNotTested > 0) iResultOfAll = 0;

            // A pass with a burning time of at least 1440 stays 1. Below 1440 it becomes 3, even
            // when the burning test itself was not checked, because pr_burning_time is always
            // read.
            if (iResultOfAll == 1 && !(Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_burning_time"]) < 1440)) iResultOfAll = 1; //Passou em todos os testes (Teste AO)
            if (iResultOfAll == 1 && Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_burning_time"]) < 1440) iResultOfAll = 3; //Passou, mas necessita de Burning

            #endregion iResultOfAll .
        }

        #endregion Other
    }
}
