/*
 * Runs a calibration scan for up to four temperature sensors on a worker thread, which updates
 * most form controls through Invoke. On each pass it writes a register to select the Min or Max
 * test point, but only when that selection has changed. It then reads a block of 25 registers that
 * hold each sensor's references, AD value and temperature. Each reading is checked against its
 * reference, plus or minus a tolerance, and shown on the form; dicControlSen tracks the result and
 * row 0 of dtChecklistOfAll stores it. The scan runs until bScanning is cleared, and automatic
 * mode steps through both test points once before switching itself to manual.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Channels;
using System.Threading;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region REFERENCE_TEMPERATURE_VALUES__DATABASE

        /// <summary>
        /// Loops over scan passes until bScanning turns false or an exception is thrown. The shared
        /// fields iAddress, iStartRegister and iLengthOrValue are overwritten before each register
        /// write and each block read, so after a pass they hold the values of the last block read.
        /// Any exception is caught and its text kept in sMsg, and the readings are then stopped.
        /// </summary>
        private void RefreshTheSensorsCalibration_T000_T200()
        {
            try
            {
                // The wait cursor stays until the first test-point write is answered further down.
                // A run that starts with Max checked keeps it until the selection first changes.
                Cursor.Current = Cursors.WaitCursor;

                DataRow dr;

                // dicControlSen holds one result per slot: 0 means not yet tested, 1 passed and 2
                // failed. Refilling it with zeros makes every slot be tested again in this run,
                // because each check below is skipped once its slot is 1.
                dicControlSen.Clear();

                // Slots 1 to 4 are sensors 1 to 4 at the Min test point, and slots 5 to 8 are the
                // same sensors at the Max test point. Slots 4 and 8 are only tested on EP4
                // equipment.
                dicControlSen.Add(1, 0); dicControlSen.Add(2, 0); dicControlSen.Add(3, 0); dicControlSen.Add(4, 0);
                dicControlSen.Add(5, 0); dicControlSen.Add(6, 0); dicControlSen.Add(7, 0); dicControlSen.Add(8, 0);

                // This array and the ones allocated inside the loop are replaced by the array
                // DisplayValuesOnlyOnce returns before any index is read. Only indices 0 to 23 of
                // that returned array are used.
                ushort[] uiUpdate = new ushort[125]; // It is not mandatory to change the size from 125 to 24 = (2 x 3 channels) x (4 sensors)

                // i_mm is the automatic-mode step, 0 to 7, passed to
                // ProcedureAutomaticSensorsCalibration. iSequenceC_MM counts how many times that
                // step has wrapped back to 0 in this run.
                int i_mm = 0, iSequenceC_MM = 0;

                List<short> ls = new List<short>();

                // Each lookup builds its filter from the slot's current value, not its key. As
                // every value is 0 here, all eight lookups filter on register_name '0' and reset
                // the pass column of the first matching row, if there is one.
                for (int i = 1; i <= dicControlSen.Count; i++)
                {
                    dr = dtReport.Select("register_name = '" + dicControlSen[i].ToString() + "'").FirstOrDefault();

                    if (dr != null)
                        dr["pass"] = 0;
                }

                // iRun indexes sRun, whose first three entries are shown on lblProcessSC in turn,
                // one per pass.
                int iRun = 0;

                // iTestControl starts at 1, so a first pass with the Min radio checked (iTest 0)
                // differs and sends the Min register value. A first pass with Max checked matches
                // and skips the write until the selection changes.
                int iTest = 0, iTestControl = 1;

                // Each pass writes the test-point register if the selection changed and reads the
                // sensor block. It then refreshes the references, checks the sensors of the
                // current test point and, in automatic mode, advances the step.
                while (bScanning)
                {
                    // While bTakeBreakCFAD is set, the pass restarts at once with no reads or
                    // writes, until the flag clears or bScanning turns false.
                    if (this.bTakeBreakCFAD) continue;

                    // Invoke runs the delegate on the UI thread and waits for it, so iRun is
                    // already incremented when the next line checks it. After sRun[2] is shown,
                    // iRun is 3 and is reset to 0.
                    lblProcessSC.Invoke(new Action(() => { lblProcessSC.Text = this.sRun[iRun++].ToString(); }));

                    if (iRun >= 3) iRun = 0;

                    // iTest is 0 (Min) when rdbTmpADCurrentMin is checked and 1 (Max) otherwise.
                    // In automatic mode the radios are flipped at the end of a pass, so the change
                    // is seen here on the next pass.
                    iTest = rdbTmpADCurrentMin.Checked ? 0 : 1;

                    // Only on a change of test point: the register write is aimed at the device
                    // address and register from the MRE controls, and the Min or Max value is
                    // sent.
                    if (iTest != iTestControl)
                    {
                        iAddress = (int)nudAddressMRE.Value;
                        iStartRegister = (int)nudRegisterMRE.Value;

                        // Exactly one of these two branches runs, taking the value from the Min or
                        // the Max control.
                        if (iTest == 0) iLengthOrValue = (int)nudValueMinMRE.Value;
                        if (iTest == 1) iLengthOrValue = (int)nudValueMaxMRE.Value;

                        while (bScanning)
                        {
                            // bAnswer is cleared before each attempt so a true left over from an
                            // earlier exchange cannot end the loop. The write is repeated until
                            // Command06_WriteRegister sets it or scanning stops.
                            bAnswer = false;

                            if (iTest == 0) Command06_WriteRegister(nudValueMinMRE);
                            if (iTest == 1) Command06_WriteRegister(nudValueMaxMRE);

                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                        }

                        // A stop requested during the write loop ends the scan before any block is
                        // read.
                        if (!bScanning) break;

                        // iBetweenMM_SC is not reset here, so only a switch made while the counter
                        // is still 0 goes on without waiting. Every later switch waits 30 000 ms
                        // after the write is answered, and bScanning is not checked during that
                        // sleep.
                        if (iBetweenMM_SC > 0) Thread.Sleep(30000);

                        iBetweenMM_SC++;

                        // The cursor is restored and the Manual and Automatic radios enabled only
                        // after a test-point write has been answered.
                        Cursor.Current = Cursors.Default;

                        rdbManualSC.Enabled = true;
                        rdbAutomaticSC.Enabled = true;
                    }

                    // Recording the current test point limits the register write to passes where
                    // the selection changed.
                    iTestControl = iTest;

                    // Update T: Temperature

                    uiUpdate = new ushort[125]; // It is not mandatory to change the size from 125 to 24 = (2 x 3 channels) x (4 sensors)

                    while (bScanning)
                    {
                        uiUpdate = new ushort[125]; // It is not mandatory to change the size from 125 to 24 = (2 x 3 channels) x (4 sensors)

                        // The block read starts at sensor 1's Min register and covers 25
                        // registers. Sensor n uses index 6*(n-1) plus 0 (Min reference), 1 (Max
                        // reference), 4 (AD value) or 5 (temperature), so sensor 3 uses indices
                        // 12, 13, 16 and 17.
                        iAddress = (int)nudAddressSsrTmp1.Value;
                        iStartRegister = (int)nudRegisterSsrTmp1Min.Value;
                        iLengthOrValue = 25;

                        // Reads repeat until one is accepted or scanning stops. When scanning
                        // stops, the loop exits and the break that follows discards the last
                        // array.
                        uiUpdate = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);

                        // When bFirstTimeSaveReference is set, the first read goes to
                        // UpdatesEquipmentWithReferenceTemperatureValuesOfTheGig and the flag is
                        // cleared, but the loop does not end. A second read is taken, and it must
                        // itself pass the nonzero check before its values are used.
                        if (this.bFirstTimeSaveReference)
                        {
                            UpdatesEquipmentWithReferenceTemperatureValuesOfTheGig(uiUpdate);

                            this.bFirstTimeSaveReference = false;
                        }
                        else
                        {
                            // The read is accepted only when both sensor-1 references are nonzero.
                            // Otherwise it is retried until scanning stops.
                            if (uiUpdate[0] > 0 && uiUpdate[1] > 0)
                            {
                                bAnswer = false;
                                break;
                            }
                        }
                    }

                    // A stop during the read loop ends the scan without updating the references or
                    // any result.
                    if (!bScanning) break;

                    // With bUpdateReference set, the references go both to the reference controls
                    // and to decValuesTemperatureReferenceMM, and the flag is then cleared. The
                    // checks below read their references from those controls, so on later passes
                    // the controls keep their values while only the array follows each read.
                    if (this.bUpdateReference)
                    {
                        // Array rows are sensor number minus 1; column 0 holds the Min reference
                        // (indices 0, 6, 12, 18) and column 1 the Max reference (indices 1, 7, 13,
                        // 19). Raw values are stored without decoding. A value outside a control's
                        // Minimum to Maximum range makes the Value setter throw, which ends the
                        // scan through the catch.
                        nudTemperatureReferenceS1T000.Invoke(new Action(() => decValuesTemperatureReferenceMM[0, 0] = nudTemperatureReferenceS1T000.Value = uiUpdate[0]));
                        nudTemperatureReferenceS2T000.Invoke(new Action(() => decValuesTemperatureReferenceMM[1, 0] = nudTemperatureReferenceS2T000.Value = uiUpdate[6]));
                        nudTemperatureReferenceS3T000.Invoke(new Action(() => decValuesTemperatureReferenceMM[2, 0] = nudTemperatureReferenceS3T000.Value = uiUpdate[12]));
                        if (iIDTpEquipment == iEQUIPMENT_EP4) nudTemperatureReferenceS4T000.Invoke(new Action(() => decValuesTemperatureReferenceMM[3, 0] = nudTemperatureReferenceS4T000.Value = uiUpdate[18]));

                        nudTemperatureReferenceS1T200.Invoke(new Action(() => decValuesTemperatureReferenceMM[0, 1] = nudTemperatureReferenceS1T200.Value = uiUpdate[1]));
                        nudTemperatureReferenceS2T200.Invoke(new Action(() => decValuesTemperatureReferenceMM[1, 1] = nudTemperatureReferenceS2T200.Value = uiUpdate[7]));
                        nudTemperatureReferenceS3T200.Invoke(new Action(() => decValuesTemperatureReferenceMM[2, 1] = nudTemperatureReferenceS3T200.Value = uiUpdate[13]));
                        if (iIDTpEquipment == iEQUIPMENT_EP4) nudTemperatureReferenceS4T200.Invoke(new Action(() => decValuesTemperatureReferenceMM[3, 1] = nudTemperatureReferenceS4T200.Value = uiUpdate[19]));

                        bUpdateReference = false;
                    }
                    else
                    {
                        // Only the array is refreshed here; the reference controls used by the
                        // checks below are left unchanged.
                        decValuesTemperatureReferenceMM[0, 0] = uiUpdate[0];
                        decValuesTemperatureReferenceMM[1, 0] = uiUpdate[6];
                        decValuesTemperatureReferenceMM[2, 0] = uiUpdate[12];
                        if (iIDTpEquipment == iEQUIPMENT_EP4) decValuesTemperatureReferenceMM[3, 0] = uiUpdate[18];

                        decValuesTemperatureReferenceMM[0, 1] = uiUpdate[1];
                        decValuesTemperatureReferenceMM[1, 1] = uiUpdate[7];
                        decValuesTemperatureReferenceMM[2, 1] = uiUpdate[13];
                        if (iIDTpEquipment == iEQUIPMENT_EP4) decValuesTemperatureReferenceMM[3, 1] = uiUpdate[19];
                    }

                    // Save values for register SSR_TMP

                    if (iTest == 0)
                    {
                        // A slot already at 1 is skipped, so a pass is latched for the rest of the
                        // run. A failure (2) or an untested slot (0) is measured again on every
                        // pass at this test point.
                        if (dicControlSen[1] != 1)
                        {
                            // Temperatures are encoded as tenths of a degree offset by 1000. Raw
                            // 1258 gives (1258 - 1000) / 10 = 25.8 °C, and raw 950 gives -5.0 °C;
                            // the subtraction is done in int, so raw values below 1000 turn
                            // negative rather than wrapping.
                            nudCurrentTmp1Min.Invoke(new Action(() => nudCurrentTmp1Min.Value = Convert.ToDecimal(uiUpdate[5] - 1000) / 10));
                            nudCurrentAD1Min.Invoke(new Action(() => nudCurrentAD1Min.Value = uiUpdate[4]));

                            lblCurrentTmp1Min.Invoke(new Action(() => lblCurrentTmp1Min.Text = (Convert.ToDecimal(uiUpdate[5] - 1000) / 10).ToString() + "°C"));
                            lblCurrentAD1Min.Invoke(new Action(() => lblCurrentAD1Min.Text = (uiUpdate[4]).ToString()));

                            // The reference control holds the raw encoding, so it is decoded the
                            // same way before the comparison: raw 1250 becomes 25.0.
                            decimal dTemperatureReferenceS1T000 = (this.nudTemperatureReferenceS1T000.Value - 1000) / 10;

                            // The sensor passes when the reading lies within reference ±
                            // nudSCTemperatureVariation, bounds included. With reference 25.0,
                            // variation 1.0 and reading 25.8, the checks 26.0 ≥ 25.8 and 24.0 ≤
                            // 25.8 hold, so slot 1 becomes 1; a reading of 26.1 fails and sets it
                            // to 2.
                            if (dTemperatureReferenceS1T000 + this.nudSCTemperatureVariation.Value >= nudCurrentTmp1Min.Value
                            &&  dTemperatureReferenceS1T000 - this.nudSCTemperatureVariation.Value <= nudCurrentTmp1Min.Value)
                            {
                                lblStatusS1Min.Invoke(new Action(() => lblStatusS1Min.ForeColor = Color.Green));
                                lblStatusS1Min.Invoke(new Action(() => lblStatusS1Min.Text = "Aprovado"));

                                dicControlSen[1] = 1;
                            }
                            else
                            {
                                lblStatusS1Min.Invoke(new Action(() => lblStatusS1Min.ForeColor = Color.Red));
                                lblStatusS1Min.Invoke(new Action(() => lblStatusS1Min.Text = "Falha"));

                                dicControlSen[1] = 2;
                            }

                            // Adjusters for the sensor values (Temperature_S1)

                            decimal dRealValue000S1 = Convert.ToDecimal(uiUpdate[5] - 1000) / 10; // Real temperature of S1 sensor

                            // The reading's offset from the expected value in
                            // nudTemperatureS1_T000 is added to nudTemperature1 to give the
                            // adjusted value. A reading of 25.8 with an expected 25.0 gives 0.8,
                            // and with nudTemperature1 at 24.0 the adjusted value is 24.8.
                            decimal dDifference000 = dRealValue000S1 - this.nudTemperatureS1_T000.Value; // Difference Real-T000

                            decimal dAdjustValue000S1A = nudTemperature1.Value - (-1 * dDifference000); //    Adjusted temperature of S1 sensor

                            lblTest000S1.Invoke(new Action(() => lblTest000S1.Text = dRealValue000S1.ToString() + "°C")); lblTest000S1.Invoke(new Action(() => lblTest000S1.Refresh()));
                            lblTest000S1A.Invoke(new Action(() => lblTest000S1A.Text = dAdjustValue000S1A.ToString() + "°C")); lblTest000S1A.Invoke(new Action(() => lblTest000S1A.Refresh()));

                            lblStatusS1Min.Invoke(new Action(() => lblStatusS1Min.Refresh()));

                            // Row 0 of dtChecklistOfAll gets the slot result and the reported
                            // value re-encoded as value * 10 + 1000, raw or adjusted as
                            // rdbReportShowValuesAdjusted selects, so 24.8 is stored as 1248.
                            // Convert.ToInt32 rounds to the nearest integer, halves to even, and
                            // the row must already exist.
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test000_calibration"] = dicControlSen[1]; dtChecklistOfAll.Rows[0]["pr_sensor1_value000_calibration"] = Convert.ToInt32(((rdbReportShowValuesAdjusted.Checked ? dAdjustValue000S1A : dRealValue000S1)) * 10 + 1000);
                        }

                        // Sensor 2 repeats the sensor 1 steps with slot 2, AD index 10,
                        // temperature index 11 and its own reference and expected-value controls.
                        if (dicControlSen[2] != 1)
                        {
                            nudCurrentTmp2Min.Invoke(new Action(() => nudCurrentTmp2Min.Value = Convert.ToDecimal(uiUpdate[11] - 1000) / 10));
                            nudCurrentAD2Min.Invoke(new Action(() => nudCurrentAD2Min.Value = uiUpdate[10]));

                            lblCurrentTmp2Min.Invoke(new Action(() => lblCurrentTmp2Min.Text = (Convert.ToDecimal(uiUpdate[11] - 1000) / 10).ToString() + "°C"));
                            lblCurrentAD2Min.Invoke(new Action(() => lblCurrentAD2Min.Text = (uiUpdate[10]).ToString()));

                            decimal dTemperatureReferenceS2T000 = (this.nudTemperatureReferenceS2T000.Value - 1000) / 10;

                            if (dTemperatureReferenceS2T000 + this.nudSCTemperatureVariation.Value >= nudCurrentTmp2Min.Value
                            &&  dTemperatureReferenceS2T000 - this.nudSCTemperatureVariation.Value <= nudCurrentTmp2Min.Value)
                            {
                                lblStatusS2Min.Invoke(new Action(() => lblStatusS2Min.ForeColor = Color.Green));
                                lblStatusS2Min.Invoke(new Action(() => lblStatusS2Min.Text = "Aprovado"));

                                dicControlSen[2] = 1;
                            }
                            else
                            {
                                lblStatusS2Min.Invoke(new Action(() => lblStatusS2Min.ForeColor = Color.Red));
                                lblStatusS2Min.Invoke(new Action(() => lblStatusS2Min.Text = "Falha"));

                                dicControlSen[2] = 2;
                            }

                            // Adjusters for the sensor values (Temperature_S2)

                            decimal dRealValue000S2 = Convert.ToDecimal(uiUpdate[11] - 1000) / 10; // Real temperature of S2 sensor

                            decimal dDifference000 = dRealValue000S2 - this.nudTemperatureS2_T000.Value; // Difference Real-T000

                            decimal dAdjustValue000S2A = nudTemperature1.Value - (-1 * dDifference000); //    Adjusted temperature of S2 sensor

                            lblTest000S2.Invoke(new Action(() => lblTest000S2.Text = dRealValue000S2.ToString() + "°C")); lblTest000S2.Invoke(new Action(() => lblTest000S2.Refresh()));
                            lblTest000S2A.Invoke(new Action(() => lblTest000S2A.Text = dAdjustValue000S2A.ToString() + "°C")); lblTest000S2A.Invoke(new Action(() => lblTest000S2A.Refresh()));

                            lblStatusS2Min.Invoke(new Action(() => lblStatusS2Min.Refresh()));

                            dtChecklistOfAll.Rows[0]["pr_sensor2_test000_calibration"] = dicControlSen[2]; dtChecklistOfAll.Rows[0]["pr_sensor2_value000_calibration"] = Convert.ToInt32(((rdbReportShowValuesAdjusted.Checked ? dAdjustValue000S2A : dRealValue000S2)) * 10 + 1000);
                        }

                        // Sensor 3 repeats them with slot 3, AD index 16 and temperature index 17.
                        if (dicControlSen[3] != 1)
                        {
                            nudCurrentTmp3Min.Invoke(new Action(() => nudCurrentTmp3Min.Value = Convert.ToDecimal(uiUpdate[17] - 1000) / 10));
                            nudCurrentAD3Min.Invoke(new Action(() => nudCurrentAD3Min.Value = uiUpdate[16]));

                            lblCurrentTmp3Min.Invoke(new Action(() => lblCurrentTmp3Min.Text = (Convert.ToDecimal(uiUpdate[17] - 1000) / 10).ToString() + "°C"));
                            lblCurrentAD3Min.Invoke(new Action(() => lblCurrentAD3Min.Text = (uiUpdate[16]).ToString()));

                            decimal dTemperatureReferenceS3T000 = (this.nudTemperatureReferenceS3T000.Value - 1000) / 10;

                            if (dTemperatureReferenceS3T000 + this.nudSCTemperatureVariation.Value >= nudCurrentTmp3Min.Value
                            &&  dTemperatureReferenceS3T000 - this.nudSCTemperatureVariation.Value <= nudCurrentTmp3Min.Value)
                            {
                                lblStatusS3Min.Invoke(new Action(() => lblStatusS3Min.ForeColor = Color.Green));
                                lblStatusS3Min.Invoke(new Action(() => lblStatusS3Min.Text = "Aprovado"));

                                dicControlSen[3] = 1;
                            }
                            else
                            {
                                lblStatusS3Min.Invoke(new Action(() => lblStatusS3Min.ForeColor = Color.Red));
                                lblStatusS3Min.Invoke(new Action(() => lblStatusS3Min.Text = "Falha"));

                                dicControlSen[3] = 2;
                            }

                            // Adjusters for the sensor values (Temperature_S3)

                            decimal dRealValue000S3 = Convert.ToDecimal(uiUpdate[17] - 1000) / 10; // Real temperature of S3 sensor

                            decimal dDifference000 = dRealValue000S3 - this.nudTemperatureS3_T000.Value; // Difference Real-T000

                            decimal dAdjustValue000S3A = nudTemperature1.Value - (-1 * dDifference000); //    Adjusted temperature of S3 sensor

                            lblTest000S3.Invoke(new Action(() => lblTest000S3.Text = dRealValue000S3.ToString() + "°C")); lblTest000S3.Invoke(new Action(() => lblTest000S3.Refresh()));
                            lblTest000S3A.Invoke(new Action(() => lblTest000S3A.Text = dAdjustValue000S3A.ToString() + "°C")); lblTest000S3A.Invoke(new Action(() => lblTest000S3A.Refresh()));

                            lblStatusS3Min.Invoke(new Action(() => lblStatusS3Min.Refresh()));

                            dtChecklistOfAll.Rows[0]["pr_sensor3_test000_calibration"] = dicControlSen[3]; dtChecklistOfAll.Rows[0]["pr_sensor3_value000_calibration"] = Convert.ToInt32(((rdbReportShowValuesAdjusted.Checked ? dAdjustValue000S3A : dRealValue000S3)) * 10 + 1000);
                        }

                        // A fourth sensor is checked only on EP4 equipment. Otherwise slots 4 and
                        // 8 stay 0 and their checklist columns are not written here.
                        if (iIDTpEquipment == iEQUIPMENT_EP4)
                        {
                            if (dicControlSen[4] != 1)
                            {
                                nudCurrentTmp4Min.Invoke(new Action(() => nudCurrentTmp4Min.Value = Convert.ToDecimal(uiUpdate[23] - 1000) / 10));
                                nudCurrentAD4Min.Invoke(new Action(() => nudCurrentAD4Min.Value = uiUpdate[22]));

                                lblCurrentTmp4Min.Invoke(new Action(() => lblCurrentTmp4Min.Text = (Convert.ToDecimal(uiUpdate[23] - 1000) / 10).ToString() + "°C"));
                                lblCurrentAD4Min.Invoke(new Action(() => lblCurrentAD4Min.Text = (uiUpdate[22]).ToString()));

                                decimal dTemperatureReferenceS4T000 = (this.nudTemperatureReferenceS4T000.Value - 1000) / 10;

                                if (dTemperatureReferenceS4T000 + this.nudSCTemperatureVariation.Value >= nudCurrentTmp4Min.Value
                                &&  dTemperatureReferenceS4T000 - this.nudSCTemperatureVariation.Value <= nudCurrentTmp4Min.Value)
                                {
                                    lblStatusS4Min.Invoke(new Action(() => lblStatusS4Min.ForeColor = Color.Green));
                                    lblStatusS4Min.Invoke(new Action(() => lblStatusS4Min.Text = "Aprovado"));

                                    dicControlSen[4] = 1;
                                }
                                else
                                {
                                    lblStatusS4Min.Invoke(new Action(() => lblStatusS4Min.ForeColor = Color.Red));
                                    lblStatusS4Min.Invoke(new Action(() => lblStatusS4Min.Text = "Falha"));

                                    dicControlSen[4] = 2;
                                }

                                // Adjusters for the sensor values (Temperature_S4)

                                decimal dRealValue000S4 = Convert.ToDecimal(uiUpdate[23] - 1000) / 10; // Real temperature of S4 sensor

                                decimal dDifference000 = dRealValue000S4 - this.nudTemperatureS4_T000.Value; // Difference Real-T000

                                decimal dAdjustValue000S4A = nudTemperature1.Value - (-1 * dDifference000); //    Adjusted temperature of S4 sensor

                                lblTest000S4.Invoke(new Action(() => lblTest000S4.Text = dRealValue000S4.ToString() + "°C")); lblTest000S4.Invoke(new Action(() => lblTest000S4.Refresh()));
                                lblTest000S4A.Invoke(new Action(() => lblTest000S4A.Text = dAdjustValue000S4A.ToString() + "°C")); lblTest000S4A.Invoke(new Action(() => lblTest000S4A.Refresh()));

                                lblStatusS4Min.Invoke(new Action(() => lblStatusS4Min.Refresh()));

                                dtChecklistOfAll.Rows[0]["pr_sensor4_test000_calibration"] = dicControlSen[4]; dtChecklistOfAll.Rows[0]["pr_sensor4_value000_calibration"] = Convert.ToInt32(((rdbReportShowValuesAdjusted.Checked ? dAdjustValue000S4A : dRealValue000S4)) * 10 + 1000);
                            }
                        }
                    }

                    // Save values for register SSR_TMP

                    if (iTest == 1)
                    {
                        // The Max block reads the same AD and temperature indices as the Min
                        // block. Only the slot numbers (5 to 8), the reference and expected-value
                        // controls, the offset base and the checklist columns differ.
                        if (dicControlSen[5] != 1)
                        {
                            nudCurrentTmp1Max.Invoke(new Action(() => nudCurrentTmp1Max.Value = Convert.ToDecimal(uiUpdate[5] - 1000) / 10));
                            nudCurrentAD1Max.Invoke(new Action(() => nudCurrentAD1Max.Value = uiUpdate[4]));

                            lblCurrentTmp1Max.Invoke(new Action(() => lblCurrentTmp1Max.Text = (Convert.ToDecimal(uiUpdate[5] - 1000) / 10).ToString() + "°C"));
                            lblCurrentAD1Max.Invoke(new Action(() => lblCurrentAD1Max.Text = (uiUpdate[4]).ToString()));

                            // The Max reference is decoded from its raw control value exactly like
                            // the Min one.
                            decimal dTemperatureReferenceS1T200 = (this.nudTemperatureReferenceS1T200.Value - 1000) / 10;

                            if (dTemperatureReferenceS1T200 + this.nudSCTemperatureVariation.Value >= nudCurrentTmp1Max.Value
                            &&  dTemperatureReferenceS1T200 - this.nudSCTemperatureVariation.Value <= nudCurrentTmp1Max.Value)
                            {
                                lblStatusS1Max.Invoke(new Action(() => lblStatusS1Max.ForeColor = Color.Green));
                                lblStatusS1Max.Invoke(new Action(() => lblStatusS1Max.Text = "Aprovado"));

                                dicControlSen[5] = 1;
                            }
                            else
                            {
                                lblStatusS1Max.Invoke(new Action(() => lblStatusS1Max.ForeColor = Color.Red));
                                lblStatusS1Max.Invoke(new Action(() => lblStatusS1Max.Text = "Falha"));

                                dicControlSen[5] = 2;
                            }

                            // Adjusters for the sensor values (Temperature_S1)

                            decimal dRealValue200S1 = Convert.ToDecimal(uiUpdate[5] - 1000) / 10; // Real temperature of S1 sensor

                            decimal dDifference200 = dRealValue200S1 - this.nudTemperatureS1_T200.Value; // Difference Real-T200

                            // At the Max point the offset is added to nudTemperature4 instead of
                            // nudTemperature1. A reading of 58.5 with an expected 60.0 gives -1.5,
                            // and with nudTemperature4 at 59.0 the adjusted value is 57.5.
                            decimal dAdjustValue200S1A = nudTemperature4.Value - (-1 * dDifference200); //    Adjusted temperature of S1 sensor

                            lblTest200S1.Invoke(new Action(() => lblTest200S1.Text = dRealValue200S1.ToString() + "°C")); lblTest200S1.Invoke(new Action(() => lblTest200S1.Refresh()));
                            lblTest200S1A.Invoke(new Action(() => lblTest200S1A.Text = dAdjustValue200S1A.ToString() + "°C")); lblTest200S1A.Invoke(new Action(() => lblTest200S1A.Refresh()));

                            lblStatusS1Max.Invoke(new Action(() => lblStatusS1Max.Refresh()));

                            // The result and the re-encoded value go to the Max columns of row 0,
                            // using the same value * 10 + 1000 encoding as the Min point.
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test200_calibration"] = dicControlSen[5]; dtChecklistOfAll.Rows[0]["pr_sensor1_value200_calibration"] = Convert.ToInt32(((rdbReportShowValuesAdjusted.Checked ? dAdjustValue200S1A : dRealValue200S1)) * 10 + 1000);
                        }

                        // Sensor 2 at the Max point uses slot 6, AD index 10 and temperature index
                        // 11.
                        if (dicControlSen[6] != 1)
                        {
                            nudCurrentTmp2Max.Invoke(new Action(() => nudCurrentTmp2Max.Value = Convert.ToDecimal(uiUpdate[11] - 1000) / 10));
                            nudCurrentAD2Max.Invoke(new Action(() => nudCurrentAD2Max.Value = uiUpdate[10]));

                            lblCurrentTmp2Max.Invoke(new Action(() => lblCurrentTmp2Max.Text = (Convert.ToDecimal(uiUpdate[11] - 1000) / 10).ToString() + "°C"));
                            lblCurrentAD2Max.Invoke(new Action(() => lblCurrentAD2Max.Text = (uiUpdate[10]).ToString()));

                            decimal dTemperatureReferenceS2T200 = (this.nudTemperatureReferenceS2T200.Value - 1000) / 10;

                            if (dTemperatureReferenceS2T200 + this.nudSCTemperatureVariation.Value >= nudCurrentTmp2Max.Value
                            &&  dTemperatureReferenceS2T200 - this.nudSCTemperatureVariation.Value <= nudCurrentTmp2Max.Value)
                            {
                                lblStatusS2Max.Invoke(new Action(() => lblStatusS2Max.ForeColor = Color.Green));
                                lblStatusS2Max.Invoke(new Action(() => lblStatusS2Max.Text = "Aprovado"));

                                dicControlSen[6] = 1;
                            }
                            else
                            {
                                lblStatusS2Max.Invoke(new Action(() => lblStatusS2Max.ForeColor = Color.Red));
                                lblStatusS2Max.Invoke(new Action(() => lblStatusS2Max.Text = "Falha"));

                                dicControlSen[6] = 2;
                            }

                            // Adjusters for the sensor values (Temperature_S2)

                            decimal dRealValue200S2 = Convert.ToDecimal(uiUpdate[11] - 1000) / 10; // Real temperature of S2 sensor

                            decimal dDifference200 = dRealValue200S2 - this.nudTemperatureS2_T200.Value; // Difference Real-T200

                            decimal dAdjustValue200S2A = nudTemperature4.Value - (-1 * dDifference200); //    Adjusted temperature of S2 sensor

                            lblTest200S2.Invoke(new Action(() => lblTest200S2.Text = dRealValue200S2.ToString() + "°C")); lblTest200S2.Invoke(new Action(() => lblTest200S2.Refresh()));
                            lblTest200S2A.Invoke(new Action(() => lblTest200S2A.Text = dAdjustValue200S2A.ToString() + "°C")); lblTest200S2A.Invoke(new Action(() => lblTest200S2A.Refresh()));

                            lblStatusS2Max.Invoke(new Action(() => lblStatusS2Max.Refresh()));

                            dtChecklistOfAll.Rows[0]["pr_sensor2_test200_calibration"] = dicControlSen[6]; dtChecklistOfAll.Rows[0]["pr_sensor2_value200_calibration"] = Convert.ToInt32(((rdbReportShowValuesAdjusted.Checked ? dAdjustValue200S2A : dRealValue200S2)) * 10 + 1000);
                        }

                        // Sensor 3 at the Max point uses slot 7, AD index 16 and temperature index
                        // 17.
                        if (dicControlSen[7] != 1)
                        {
                            nudCurrentTmp3Max.Invoke(new Action(() => nudCurrentTmp3Max.Value = Convert.ToDecimal(uiUpdate[17] - 1000) / 10));
                            nudCurrentAD3Max.Invoke(new Action(() => nudCurrentAD3Max.Value = uiUpdate[16]));

                            lblCurrentTmp3Max.Invoke(new Action(() => lblCurrentTmp3Max.Text = (Convert.ToDecimal(uiUpdate[17] - 1000) / 10).ToString() + "°C"));
                            lblCurrentAD3Max.Invoke(new Action(() => lblCurrentAD3Max.Text = (uiUpdate[16]).ToString()));

                            decimal dTemperatureReferenceS3T200 = (this.nudTemperatureReferenceS3T200.Value - 1000) / 10;

                            if (dTemperatureReferenceS3T200 + this.nudSCTemperatureVariation.Value >= nudCurrentTmp3Max.Value
                            &&  dTemperatureReferenceS3T200 - this.nudSCTemperatureVariation.Value <= nudCurrentTmp3Max.Value)
                            {
                                lblStatusS3Max.Invoke(new Action(() => lblStatusS3Max.ForeColor = Color.Green));
                                lblStatusS3Max.Invoke(new Action(() => lblStatusS3Max.Text = "Aprovado"));

                                dicControlSen[7] = 1;
                            }
                            else
                            {
                                lblStatusS3Max.Invoke(new Action(() => lblStatusS3Max.ForeColor = Color.Red));
                                lblStatusS3Max.Invoke(new Action(() => lblStatusS3Max.Text = "Falha"));

                                dicControlSen[7] = 2;
                            }

                            // Adjusters for the sensor values (Temperature_S3)

                            decimal dRealValue200S3 = Convert.ToDecimal(uiUpdate[17] - 1000) / 10; // Real temperature of S3 sensor

                            decimal dDifference200 = dRealValue200S3 - this.nudTemperatureS3_T200.Value; // Difference Real-T200

                            decimal dAdjustValue200S3A = nudTemperature4.Value - (-1 * dDifference200); //    Adjusted temperature of S3 sensor

                            lblTest200S3.Invoke(new Action(() => lblTest200S3.Text = dRealValue200S3.ToString() + "°C")); lblTest200S3.Invoke(new Action(() => lblTest200S3.Refresh()));
                            lblTest200S3A.Invoke(new Action(() => lblTest200S3A.Text = dAdjustValue200S3A.ToString() + "°C")); lblTest200S3A.Invoke(new Action(() => lblTest200S3A.Refresh()));

                            lblStatusS3Max.Invoke(new Action(() => lblStatusS3Max.Refresh()));

                            dtChecklistOfAll.Rows[0]["pr_sensor3_test200_calibration"] = dicControlSen[7]; dtChecklistOfAll.Rows[0]["pr_sensor3_value200_calibration"] = Convert.ToInt32(((rdbReportShowValuesAdjusted.Checked ? dAdjustValue200S3A : dRealValue200S3)) * 10 + 1000);
                        }

                        // Sensor 4 at the Max point uses slot 8 and runs on EP4 equipment only.
                        if (iIDTpEquipment == iEQUIPMENT_EP4)
                        {
                            if (dicControlSen[8] != 1)
                            {
                                nudCurrentTmp4Max.Invoke(new Action(() => nudCurrentTmp4Max.Value = Convert.ToDecimal(uiUpdate[23] - 1000) / 10));
                                nudCurrentAD4Max.Invoke(new Action(() => nudCurrentAD4Max.Value = uiUpdate[22]));

                                lblCurrentTmp4Max.Invoke(new Action(() => lblCurrentTmp4Max.Text = (Convert.ToDecimal(uiUpdate[23] - 1000) / 10).ToString() + "°C"));
                                lblCurrentAD4Max.Invoke(new Action(() => lblCurrentAD4Max.Text = (uiUpdate[22]).ToString()));

                                decimal dTemperatureReferenceS4T200 = (this.nudTemperatureReferenceS4T200.Value - 1000) / 10;

                                if (dTemperatureReferenceS4T200 + this.nudSCTemperatureVariation.Value >= nudCurrentTmp4Max.Value
                                &&  dTemperatureReferenceS4T200 - this.nudSCTemperatureVariation.Value <= nudCurrentTmp4Max.Value)
                                {
                                    lblStatusS4Max.Invoke(new Action(() => lblStatusS4Max.ForeColor = Color.Green));
                                    lblStatusS4Max.Invoke(new Action(() => lblStatusS4Max.Text = "Aprovado"));

                                    dicControlSen[8] = 1;
                                }
                                else
                                {
                                    lblStatusS4Max.Invoke(new Action(() => lblStatusS4Max.ForeColor = Color.Red));
                                    lblStatusS4Max.Invoke(new Action(() => lblStatusS4Max.Text = "Falha"));

                                    dicControlSen[8] = 2;
                                }

                                // Adjusters for the sensor values (Temperature_S4)

                                decimal dRealValue200S4 = Convert.ToDecimal(uiUpdate[23] - 1000) / 10; // Real temperature of S4 sensor

                                decimal dDifference200 = dRealValue200S4 - this.nudTemperatureS4_T200.Value; // Difference Real-T200

                                decimal dAdjustValue200S4A = nudTemperature4.Value - (-1 * dDifference200); //    Adjusted temperature of S4 sensor

                                lblTest200S4.Invoke(new Action(() => lblTest200S4.Text = dRealValue200S4.ToString() + "°C")); lblTest200S4.Invoke(new Action(() => lblTest200S4.Refresh()));
                                lblTest200S4A.Invoke(new Action(() => lblTest200S4A.Text = dAdjustValue200S4A.ToString() + "°C")); lblTest200S4A.Invoke(new Action(() => lblTest200S4A.Refresh()));

                                lblStatusS4Max.Invoke(new Action(() => lblStatusS4Max.Refresh()));

                                dtChecklistOfAll.Rows[0]["pr_sensor4_test200_calibration"] = dicControlSen[8]; dtChecklistOfAll.Rows[0]["pr_sensor4_value200_calibration"] = Convert.ToInt32(((rdbReportShowValuesAdjusted.Checked ? dAdjustValue200S4A : dRealValue200S4)) * 10 + 1000);
                            }
                        }
                    }

                    // Automatic mode advances one step per pass; in manual mode the test point
                    // changes only when the user changes the radios.
                    if (rdbAutomaticSC.Checked)
                    {
                        // bGroundZero marks the first automatic pass, where the stopwatch starts.
                        // The flag is set again when the cycle completes, so the next automatic
                        // cycle times itself from its own first pass.
                        if (this.bGroundZero)
                        {
                            dtCronometer = DateTime.Now;

                            this.bGroundZero = false;

                            lblCronometerSC.Invoke(new Action(() => lblCronometerSC.Text = "..."));
                            lblCronometerSC.Invoke(new Action(() => lblCronometerSC.Refresh()));
                        }

                        // The procedure receives the step before it advances, together with sensor
                        // 1's raw Min reference.
                        ProcedureAutomaticSensorsCalibration(i_mm, uiUpdate[0]);

                        // The step counts 0 to 7 and then wraps. After the calls with steps 0 to
                        // 3, reaching 4 selects Max; after steps 4 to 7, wrapping to 0 selects Min
                        // and counts one cycle. The new radio state takes effect on the next pass,
                        // which triggers the register write and, after the first switch, the 30 s
                        // wait.
                        if (i_mm != 7)
                            i_mm++;
                        else
                            i_mm = 0;

                        if (i_mm == 4)
                        {
                            rdbTmpADCurrentMin.Invoke(new Action(() => rdbTmpADCurrentMin.Checked = false));
                            rdbTmpADCurrentMax.Invoke(new Action(() => rdbTmpADCurrentMax.Checked = true));
                        }

                        if (i_mm == 0)
                        {
                            rdbTmpADCurrentMax.Invoke(new Action(() => rdbTmpADCurrentMax.Checked = false));
                            rdbTmpADCurrentMin.Invoke(new Action(() => rdbTmpADCurrentMin.Checked = true));

                            iSequenceC_MM++;
                        }

                        // The counter reaches 1 at the first wrap, which is eight automatic passes
                        // when starting from step 0. The run then switches itself to manual, adds
                        // one to iGauging and shows the elapsed time.
                        if (iSequenceC_MM == 1)
                        {
                            iGauging++;

                            rdbManualSC.Invoke(new Action(() => rdbManualSC.Checked = true));
                            rdbAutomaticSC.Invoke(new Action(() => rdbAutomaticSC.Checked = false));

                            // The elapsed time is measured from the stopwatch start set on the
                            // first automatic pass.
                            TimeSpan ts = DateTime.Now - dtCronometer; this.bGroundZero = true;

                            // The "ss" format prints only the seconds component of the TimeSpan,
                            // 00 to 59, so 95 s elapsed shows as 35s.
                            lblCronometerSC.Invoke(new Action(() => lblCronometerSC.Text = ts.ToString("ss") + "s"));

                            // For execution modes 1 to 3, a sensor's summary reads Aprovado only
                            // when both its Min and Max slots are 1. An untested slot (0)
                            // therefore counts as Falha.
                            if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)
                            {
                                if (dicControlSen[1] == 1 && dicControlSen[5] == 1) { lblTestS1.Invoke(new Action(() => lblTestS1.ForeColor = Color.Lime)); lblTestS1.Invoke(new Action(() => lblTestS1.Text = "Aprovado")); } else { lblTestS1.Invoke(new Action(() => lblTestS1.ForeColor = Color.Red)); lblTestS1.Invoke(new Action(() => lblTestS1.Text = "Falha")); }
                                if (dicControlSen[2] == 1 && dicControlSen[6] == 1) { lblTestS2.Invoke(new Action(() => lblTestS2.ForeColor = Color.Lime)); lblTestS2.Invoke(new Action(() => lblTestS2.Text = "Aprovado")); } else { lblTestS2.Invoke(new Action(() => lblTestS2.ForeColor = Color.Red)); lblTestS2.Invoke(new Action(() => lblTestS2.Text = "Falha")); }
                                if (dicControlSen[3] == 1 && dicControlSen[7] == 1) { lblTestS3.Invoke(new Action(() => lblTestS3.ForeColor = Color.Lime)); lblTestS3.Invoke(new Action(() => lblTestS3.Text = "Aprovado")); } else { lblTestS3.Invoke(new Action(() => lblTestS3.ForeColor = Color.Red)); lblTestS3.Invoke(new Action(() => lblTestS3.Text = "Falha")); }

                                // Sensor 4's summary is set only on EP4 equipment, while all four
                                // labels are refreshed below either way.
                                if (iIDTpEquipment == iEQUIPMENT_EP4)
                                {
                                    if (dicControlSen[4] == 1 && dicControlSen[8] == 1) { lblTestS4.Invoke(new Action(() => lblTestS4.ForeColor = Color.Lime)); lblTestS4.Invoke(new Action(() => lblTestS4.Text = "Aprovado")); } else { lblTestS4.Invoke(new Action(() => lblTestS4.ForeColor = Color.Red)); lblTestS4.Invoke(new Action(() => lblTestS4.Text = "Falha")); }
                                }

                                lblTestS1.Invoke(new Action(() => lblTestS1.Refresh()));
                                lblTestS2.Invoke(new Action(() => lblTestS2.Refresh()));
                                lblTestS3.Invoke(new Action(() => lblTestS3.Refresh()));
                                lblTestS4.Invoke(new Action(() => lblTestS4.Refresh()));
                            }

                            // Entry 6 of dicInternal_TestingRoutines is set to 4 whenever an
                            // automatic cycle completes, whatever the sensor results were.
                            dicInternal_TestingRoutines[6] = 4;
                        }
                    }
                }
            }
            catch (Exception ex) { sMsg = ex.ToString();}

            // Runs after a normal exit and after a caught exception alike, so the readings are
            // always stopped and bScanning always ends false. The flag is cleared first, as the
            // stop aborts this very thread. The exception text is kept only in sMsg.
            bScanning = false; Thread_StopValuesReadings_MRE_SC();
        }

        #endregion REFERENCE_TEMPERATURE_VALUES__DATABASE
    }
}
