/*
 * Runs a timed gauging sequence on EP3 (three sensors) or EP4 (four sensors). For each of four
 * routines it writes a pair of values to two datalogger nodes, waits, reads 25 registers from the
 * temperature node and converts four readings to °C. It then checks each reading against a
 * setpoint band. Which sensor sits at which slot (000, 070, 170, 200) moves on by one slot per
 * routine, so after four routines every sensor has been scored at every slot. Results go to labels
 * through Invoke, to row 0 of dtChecklistOfAll and to a local sensor-by-slot grid that is reduced
 * to one pass/fail per sensor. Form fields carry state between steps and calls: bGroundZero and
 * dtCronometer time the run, iAddress, iStartRegister and iLengthOrValue are loaded before every
 * device call, and bAnswer is cleared around each write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        // Ativa leitura provisória para verificar se as temperaturas do gauging batem com as dos sensores
        private void RefreshTheSensorsGauging()
        {
            // ###########################################################################################
            // PART OF THE COD TO REFRESH THE ADJUSTED VALUES ONLY IN EP3
            // ###########################################################################################
            if (iIDTpEquipment == iEQUIPMENT_EP3)
            {
                // Reset the pass result of each sensor
                iPassSG = new int[3];

                // Raw register values: tenths of a degree plus an offset of 1000, so raw 1712
                // means 71.2 °C. T1..T4 do not belong to fixed sensors: they hold the reading of
                // whichever sensor sits at slot 000, 070, 170 or 200 in the current routine.
                int iValueT1 = 0;
                int iValueT2 = 0;
                int iValueT3 = 0;
                int iValueT4 = 0;

                // Start the cronometer only on the first execution of the test
                if (bGroundZero)
                {
                    // The start time is kept in a field so it outlasts this call. Once bGroundZero
                    // is false, later calls keep this start until the end of the method sets the
                    // flag back to true.
                    dtCronometer = System.DateTime.Now;
                    bGroundZero = false;

                    // Placeholder text shown while the sequence runs; in mode 0 the elapsed time
                    // replaces it at the end.
                    lblCronometerSCG.Invoke(new Action(() => lblCronometerSCG.Text = "..."));
                }

                // Create a matrix of datalogger addresses for each sensor
                int[,] iAddresses = {
                        { 17, 34 }, // T000
                        { 130, 20 }, // T070
                        { 68, 136 }, // T170
                        { 40, 65 }, // T200
                        { 0, 0 } // Just a rest before finish the routine
                };

                // Maps routine index 0..3 to the slot suffix used in control names, so routine 1
                // looks up names ending in 070. Index 4 has no entry, and every lookup happens
                // inside the iRoutine < 4 block, so the extra pass never asks for it.
                Dictionary<int, string> dicRoutineNums = new Dictionary<int, string>();
                dicRoutineNums.Add(0, "000");
                dicRoutineNums.Add(1, "070");
                dicRoutineNums.Add(2, "170");
                dicRoutineNums.Add(3, "200");

                // Sensor-by-slot result grid. The row is the sensor (0-based) and columns S1..S4
                // are slots 000, 070, 170 and 200. Cells hold 0 for not scored, 1 for pass and 2
                // for fail. Routine 1, for example, writes sensor 1's slot-200 result into
                // Rows[0]["S4"].
                System.Data.DataTable dtSensorsVSTests = new System.Data.DataTable();
                dtSensorsVSTests.Columns.Add("S1", typeof(System.Int16));
                dtSensorsVSTests.Columns.Add("S2", typeof(System.Int16));
                dtSensorsVSTests.Columns.Add("S3", typeof(System.Int16));
                dtSensorsVSTests.Columns.Add("S4", typeof(System.Int16));
                dtSensorsVSTests.TableName = "SensorsVSTestsTable";

                // One row of results per sensor
                for (int i = 0; i < 4; i++) dtSensorsVSTests.Rows.Add(0, 0, 0, 0);

                // From where it shall start the routine in the datalogger
                System.Data.DataTable dtAddressesVSTests = new System.Data.DataTable();
                // Four columns, one per position in the rotation below.
                dtAddressesVSTests.Columns.Add("A1", typeof(System.Int16));
                dtAddressesVSTests.Columns.Add("A2", typeof(System.Int16));
                dtAddressesVSTests.Columns.Add("A3", typeof(System.Int16));
                dtAddressesVSTests.Columns.Add("A4", typeof(System.Int16));
                dtAddressesVSTests.TableName = "AddressesVSTestsTable";

                // See where it shall start to write the datalogger setpoint for its routines
                dtAddressesVSTests.Rows.Add(5, 11, 17, 23);
                // Each row is the row above shifted left by one place, the same rotation of
                // register offsets 5, 11, 17 and 23 that the routines below use when they pick
                // readings.
                dtAddressesVSTests.Rows.Add(11, 17, 23, 5);
                dtAddressesVSTests.Rows.Add(17, 23, 5, 11);
                dtAddressesVSTests.Rows.Add(23, 5, 11, 17);

                // Eject an iterative number of lines to run each DTA routine
                // Do not create a second Ejection Cicle!!! THis is the one to wait heating and cooling
                decimal dMinTempS1T000 = 0;
                // Band limits named after the routine-0 pairing (sensor n at slot n). From routine
                // 1 on they hold the band of whichever sensor occupies that slot.
                decimal dMaxTempS1T000 = 0;
                decimal dMinTempS2T070 = 0;
                decimal dMaxTempS2T070 = 0;
                decimal dMinTempS3T170 = 0;
                decimal dMaxTempS3T170 = 0;
                decimal dMinTempS4T200 = 0;
                decimal dMaxTempS4T200 = 0;
                // Five passes over iAddresses. Passes 0..3 each write a pair, wait, read and
                // score. Pass 4 only writes the {0, 0} row and skips the wait and the read.
                for (int iRoutine = 0; iRoutine < 5; iRoutine++)
                {
                    // Eject the first line to start the temperature up
                    nudAddressMRE.Value = iFirstMRESensor;        // Node
                    // The node is read back from the control into iAddress, and the register comes
                    // from nudRegisterMRE, so both writes of a pass go to the same register on two
                    // different nodes.
                    iAddress = (int)nudAddressMRE.Value;          // Node  
                    iStartRegister = (int)nudRegisterMRE.Value;   // Register
                    // Routine r sends iAddresses[r, 0] to the first node and iAddresses[r, 1] to
                    // the second; routine 0 sends 17 and then 34.
                    iLengthOrValue = iAddresses[iRoutine, 0];     // Register new value
                    // The write repeats until bAnswer is true after a call, up to six attempts as
                    // in ChangeMM. bAnswer is cleared before the first try, so a true left over
                    // from an earlier command cannot end the loop early.
                    bAnswer = false; for (int iCount = 0; iCount <= 5 && !bAnswer; iCount++) Command06_WriteRegister(nudAddressMRE);
                    // Cleared again after the attempts so the next write or read starts from false
                    // whether or not an attempt got an answer.
                    bAnswer = false;
                    // Short pause of 200 ms between the write to the first node and the write to
                    // the second.
                    Thread.Sleep(200);

                    // Eject the second line to start the temperature down
                    nudAddressMRE.Value = iSecondMRESensor;       // Node
                    // Only the node changes for this second write; nudRegisterMRE is read again
                    // and has not been changed in between.
                    iAddress = (int)nudAddressMRE.Value;          // Node  
                    iStartRegister = (int)nudRegisterMRE.Value;   // Register
                    // Second column of the same row: routine 3 sends 65 here and routine 4 sends
                    // 0.
                    iLengthOrValue = iAddresses[iRoutine, 1];     // Register new value
                    // Same bounded retry as for the first node: at most six calls, stopping as
                    // soon as bAnswer turns true.
                    bAnswer = false; for (int iCount = 0; iCount <= 5 && !bAnswer; iCount++) Command06_WriteRegister(nudAddressMRE);
                    // Left false so that the read loop below does not start with a stale answer
                    // flag.
                    bAnswer = false;

                    // remove the wait period only for the last gauging for the adjusted values
                    if (iRoutine < 4)
                    {
                        // Wait before read ***THIS TIME IS ON THE DIRECTIVES OF TEST***
                        Thread.Sleep(12000);

                        // See where to see the results for that 
                        Control lblResultS1 = this.Controls.Find("lblGaugingS1_" + dicRoutineNums[iRoutine], true).FirstOrDefault() as Label;
                        // Controls.Find searches nested controls by name. When no Label has that
                        // name, FirstOrDefault or the as-cast leaves the variable null, so the
                        // form needs a label such as lblGaugingS4_170 for each sensor 1..4 and
                        // each slot; the EP3 branch also needs the S4 ones, because all four are
                        // written below.
                        Control lblResultS2 = this.Controls.Find("lblGaugingS2_" + dicRoutineNums[iRoutine], true).FirstOrDefault() as Label;
                        Control lblResultS3 = this.Controls.Find("lblGaugingS3_" + dicRoutineNums[iRoutine], true).FirstOrDefault() as Label;
                        Control lblResultS4 = this.Controls.Find("lblGaugingS4_" + dicRoutineNums[iRoutine], true).FirstOrDefault() as Label;

                        // See of which labels to refresh inside of a specific testing routine
                        Control lblGaugingS1 = this.Controls.Find("lblGauging" + dicRoutineNums[iRoutine] + "S1", true).FirstOrDefault() as Label;
                        // Names built as lblGauging + slot + sensor, for example lblGauging070S2
                        // in routine 1.
                        Control lblGaugingS2 = this.Controls.Find("lblGauging" + dicRoutineNums[iRoutine] + "S2", true).FirstOrDefault() as Label;
                        Control lblGaugingS3 = this.Controls.Find("lblGauging" + dicRoutineNums[iRoutine] + "S3", true).FirstOrDefault() as Label;
                        Control lblGaugingS4 = this.Controls.Find("lblGauging" + dicRoutineNums[iRoutine] + "S4", true).FirstOrDefault() as Label;

                        // Read the temperature of all sensors
                        ushort[] u16Readings = new ushort[125];
                        // Polls the temperature node for 25 registers until element 0 of the
                        // returned array is nonzero, which the loop takes as an answer. There is
                        // no attempt limit, so the loop repeats for as long as that element comes
                        // back 0.
                        do
                        {
                            // Overwrites the write parameters set above with the temperature node
                            // settings; the next pass loads the write parameters again before
                            // writing.
                            iAddress = (int)nudAddressSsrTmp1.Value;      // Node
                            iStartRegister = (int)nudRegisterSsrTmp1Min.Value; // Register
                            iLengthOrValue = 25;                 // Number of registers
                            u16Readings = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                        } while (u16Readings[0] == 0); // only if answered
                        // Reset after the read so the next pass's writes begin from a cleared
                        // flag.
                        bAnswer = false;

                        // Pick the readings and setpoints for that specific experiment
                        decimal iActualTempS1 = 0;
                        // Each of these first holds the setpoint of the sensor at that slot. After
                        // the band check it is turned into a deviation (reading minus setpoint).
                        decimal iActualTempS2 = 0;
                        decimal iActualTempS3 = 0;
                        decimal iActualTempS4 = 0;
                        // Routine 0: sensor n is at slot n. Offset 5 (sensor 1) feeds slot 000, 11
                        // (sensor 2) slot 070, 17 (sensor 3) slot 170 and 23 (sensor 4) slot 200.
                        // Each band is that sensor's setpoint for that slot ±
                        // nudSCTemperatureVariation; setpoint 70.0 with variation 1.5 gives
                        // 68.5..71.5.
                        if (iRoutine == 0)
                        {
                            iValueT1 = u16Readings[5];
                            iValueT2 = u16Readings[11];
                            iValueT3 = u16Readings[17];
                            iValueT4 = u16Readings[23];
                            dMinTempS1T000 = nudTemperatureS1_T000.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS1T000 = nudTemperatureS1_T000.Value + nudSCTemperatureVariation.Value;
                            dMinTempS2T070 = nudTemperatureS2_T070.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS2T070 = nudTemperatureS2_T070.Value + nudSCTemperatureVariation.Value;
                            dMinTempS3T170 = nudTemperatureS3_T170.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS3T170 = nudTemperatureS3_T170.Value + nudSCTemperatureVariation.Value;
                            dMinTempS4T200 = nudTemperatureS4_T200.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS4T200 = nudTemperatureS4_T200.Value + nudSCTemperatureVariation.Value;
                            iActualTempS1 = nudTemperatureS1_T000.Value;
                            iActualTempS2 = nudTemperatureS2_T070.Value;
                            iActualTempS3 = nudTemperatureS3_T170.Value;
                            iActualTempS4 = nudTemperatureS4_T200.Value;
                        }
                        // Routine 1 moves every sensor on by one slot. Sensor 2 (offset 11) is at
                        // 000, sensor 3 at 070 and sensor 4 at 170, while sensor 1 (offset 5)
                        // wraps round to 200. The setpoint controls follow the same pairing, for
                        // example nudTemperatureS1_T200 for slot 200.
                        if (iRoutine == 1)
                        {
                            iValueT1 = u16Readings[11];
                            iValueT2 = u16Readings[17];
                            iValueT3 = u16Readings[23];
                            iValueT4 = u16Readings[5];
                            dMinTempS1T000 = nudTemperatureS2_T000.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS1T000 = nudTemperatureS2_T000.Value + nudSCTemperatureVariation.Value;
                            dMinTempS2T070 = nudTemperatureS3_T070.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS2T070 = nudTemperatureS3_T070.Value + nudSCTemperatureVariation.Value;
                            dMinTempS3T170 = nudTemperatureS4_T170.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS3T170 = nudTemperatureS4_T170.Value + nudSCTemperatureVariation.Value;
                            dMinTempS4T200 = nudTemperatureS1_T200.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS4T200 = nudTemperatureS1_T200.Value + nudSCTemperatureVariation.Value;
                            iActualTempS1 = nudTemperatureS2_T000.Value;
                            iActualTempS2 = nudTemperatureS3_T070.Value;
                            iActualTempS3 = nudTemperatureS4_T170.Value;
                            iActualTempS4 = nudTemperatureS1_T200.Value;
                        }
                        // Routine 2: sensor 3 (offset 17) is at 000, sensor 4 at 070, sensor 1 at
                        // 170 and sensor 2 at 200. Bands and setpoints again come from the
                        // matching nudTemperatureS<sensor>_T<slot> control.
                        if (iRoutine == 2)
                        {
                            iValueT1 = u16Readings[17];
                            iValueT2 = u16Readings[23];
                            iValueT3 = u16Readings[5];
                            iValueT4 = u16Readings[11];
                            dMinTempS1T000 = nudTemperatureS3_T000.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS1T000 = nudTemperatureS3_T000.Value + nudSCTemperatureVariation.Value;
                            dMinTempS2T070 = nudTemperatureS4_T070.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS2T070 = nudTemperatureS4_T070.Value + nudSCTemperatureVariation.Value;
                            dMinTempS3T170 = nudTemperatureS1_T170.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS3T170 = nudTemperatureS1_T170.Value + nudSCTemperatureVariation.Value;
                            dMinTempS4T200 = nudTemperatureS2_T200.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS4T200 = nudTemperatureS2_T200.Value + nudSCTemperatureVariation.Value;
                            iActualTempS1 = nudTemperatureS3_T000.Value;
                            iActualTempS2 = nudTemperatureS4_T070.Value;
                            iActualTempS3 = nudTemperatureS1_T170.Value;
                            iActualTempS4 = nudTemperatureS2_T200.Value;
                        }
                        // Routine 3 completes the rotation: sensor 4 (offset 23) is at 000, sensor
                        // 1 at 070, sensor 2 at 170 and sensor 3 at 200. After these four routines
                        // each sensor has been read once at every slot.
                        if (iRoutine == 3)
                        {
                            iValueT1 = u16Readings[23];
                            iValueT2 = u16Readings[5];
                            iValueT3 = u16Readings[11];
                            iValueT4 = u16Readings[17];
                            dMinTempS1T000 = nudTemperatureS4_T000.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS1T000 = nudTemperatureS4_T000.Value + nudSCTemperatureVariation.Value;
                            dMinTempS2T070 = nudTemperatureS1_T070.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS2T070 = nudTemperatureS1_T070.Value + nudSCTemperatureVariation.Value;
                            dMinTempS3T170 = nudTemperatureS2_T170.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS3T170 = nudTemperatureS2_T170.Value + nudSCTemperatureVariation.Value;
                            dMinTempS4T200 = nudTemperatureS3_T200.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS4T200 = nudTemperatureS3_T200.Value + nudSCTemperatureVariation.Value;
                            iActualTempS1 = nudTemperatureS4_T000.Value;
                            iActualTempS2 = nudTemperatureS1_T070.Value;
                            iActualTempS3 = nudTemperatureS2_T170.Value;
                            iActualTempS4 = nudTemperatureS3_T200.Value;
                        }
                        // Raw to °C: subtract the 1000 offset, then divide by 10 as a decimal. Raw
                        // 1712 gives 712 / 10 = 71.2 and raw 950 gives -5. Invoke runs each
                        // assignment on the thread that owns the label and waits for it to finish.
                        lblResultS1.Invoke(new Action(() => lblResultS1.Text = (Convert.ToDecimal(iValueT1 - 1000) / 10).ToString() + "°C"));
                        lblResultS2.Invoke(new Action(() => lblResultS2.Text = (Convert.ToDecimal(iValueT2 - 1000) / 10).ToString() + "°C"));
                        lblResultS3.Invoke(new Action(() => lblResultS3.Text = (Convert.ToDecimal(iValueT3 - 1000) / 10).ToString() + "°C"));
                        lblResultS4.Invoke(new Action(() => lblResultS4.Text = (Convert.ToDecimal(iValueT4 - 1000) / 10).ToString() + "°C"));

                        // Check if the real value is between the allowed range
                        decimal dRTempS1 = Convert.ToDecimal(iValueT1 - 1000) / 10;
                        // The same conversion again, kept for the band check that follows.
                        decimal dRTempS2 = Convert.ToDecimal(iValueT2 - 1000) / 10;
                        decimal dRTempS3 = Convert.ToDecimal(iValueT3 - 1000) / 10;
                        decimal dRTempS4 = Convert.ToDecimal(iValueT4 - 1000) / 10;
                        // Inclusive band check giving 1 for pass and 2 for fail. With a band of
                        // 68.5..71.5, a reading of 71.5 passes and 71.6 fails. These codes match
                        // the cells of dtSensorsVSTests and the checklist test columns.
                        int iResultS1 = (dMinTempS1T000 <= dRTempS1 && dRTempS1 <= dMaxTempS1T000) ? 1 : 2;
                        int iResultS2 = (dMinTempS2T070 <= dRTempS2 && dRTempS2 <= dMaxTempS2T070) ? 1 : 2;
                        int iResultS3 = (dMinTempS3T170 <= dRTempS3 && dRTempS3 <= dMaxTempS3T170) ? 1 : 2;
                        int iResultS4 = (dMinTempS4T200 <= dRTempS4 && dRTempS4 <= dMaxTempS4T200) ? 1 : 2;

                        // Deviation of each sensor from its setpoint
                        decimal dRealValueT1 = Convert.ToDecimal(iValueT1 - 1000) / 10;
                        // Converted a third time. The subtractions below then turn the setpoints
                        // held in iActualTempS* into deviations.
                        decimal dRealValueT2 = Convert.ToDecimal(iValueT2 - 1000) / 10;
                        decimal dRealValueT3 = Convert.ToDecimal(iValueT3 - 1000) / 10;
                        decimal dRealValueT4 = Convert.ToDecimal(iValueT4 - 1000) / 10;
                        // Deviation is the reading minus the slot setpoint picked above: 71.2 -
                        // 70.0 = 1.2, negative when the sensor reads low.
                        iActualTempS1 = dRealValueT1 - iActualTempS1;
                        iActualTempS2 = dRealValueT2 - iActualTempS2;
                        iActualTempS3 = dRealValueT3 - iActualTempS3;
                        iActualTempS4 = dRealValueT4 - iActualTempS4;

                        // Add the required value
                        decimal dAdjustedValue000A = nudTemperature1.Value - -1 * iActualTempS1;
                        // x - -1 * d equals x + d, so each slot's deviation is added to
                        // nudTemperature1..4 (slots 000, 070, 170, 200). With nudTemperature2 =
                        // 70.0 and a deviation of 1.2, the adjusted 070 value is 71.2.
                        decimal dAdjustedValue070A = nudTemperature2.Value - -1 * iActualTempS2;
                        decimal dAdjustedValue170A = nudTemperature3.Value - -1 * iActualTempS3;
                        decimal dAdjustedValue200A = nudTemperature4.Value - -1 * iActualTempS4;

                        // Refresh results and tests
                        if (iRoutine == 0)
                        {
                            // Routine 0 in EP3 stores only sensors 1..3. T4 (sensor 4 at slot 200)
                            // was read and checked above but has no summary label, checklist
                            // column or grid cell here. In each later routine the slot held by
                            // sensor 4 is likewise left out.
                            lblS1T000.Invoke(new Action(() => lblS1T000.Text = dRealValueT1.ToString() + "°C"));
                            lblS2T070.Invoke(new Action(() => lblS2T070.Text = dRealValueT2.ToString() + "°C"));
                            lblS3T170.Invoke(new Action(() => lblS3T170.Text = dRealValueT3.ToString() + "°C"));

                            // The per-slot gauging labels get the raw °C value of the sensor now
                            // at that slot.
                            lblGauging000S1.Invoke(new Action(() => lblGauging000S1.Text = dRealValueT1.ToString() + "°C"));
                            lblGauging070S2.Invoke(new Action(() => lblGauging070S2.Text = dRealValueT2.ToString() + "°C"));
                            lblGauging170S3.Invoke(new Action(() => lblGauging170S3.Text = dRealValueT3.ToString() + "°C"));

                            // Refresh repaints each label at once instead of waiting for the next
                            // paint message.
                            lblGauging000S1.Invoke(new Action(() => lblGauging000S1.Refresh()));
                            lblGauging070S2.Invoke(new Action(() => lblGauging070S2.Refresh()));
                            lblGauging170S3.Invoke(new Action(() => lblGauging170S3.Refresh()));

                            // The labels with the A suffix show the adjusted value beside the raw
                            // one.
                            lblGauging000S1A.Invoke(new Action(() => lblGauging000S1A.Text = dAdjustedValue000A.ToString() + "°C"));
                            lblGauging070S2A.Invoke(new Action(() => lblGauging070S2A.Text = dAdjustedValue070A.ToString() + "°C"));
                            lblGauging170S3A.Invoke(new Action(() => lblGauging170S3A.Text = dAdjustedValue170A.ToString() + "°C"));

                            // Immediate repaint of the adjusted labels, as for the raw ones.
                            lblGauging000S1A.Invoke(new Action(() => lblGauging000S1A.Refresh()));
                            lblGauging070S2A.Invoke(new Action(() => lblGauging070S2A.Refresh()));
                            lblGauging170S3A.Invoke(new Action(() => lblGauging170S3A.Refresh()));

                            // Pass/fail codes go into row 0 of dtChecklistOfAll, in columns named
                            // pr_sensor<n>_test<slot>. Across the four routines EP3 writes twelve
                            // different test columns, each exactly once.
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test000"] = iResultS1;
                            dtChecklistOfAll.Rows[0]["pr_sensor2_test070"] = iResultS2;
                            dtChecklistOfAll.Rows[0]["pr_sensor3_test170"] = iResultS3;

                            // Stored back on the raw scale, value × 10 + 1000, so 71.2 becomes
                            // 1712; the radio button chooses the adjusted or the raw value.
                            // Convert.ToInt32 rounds a decimal to the nearest integer with ties to
                            // even, so 71.25 becomes 1712.5 and then 1712.
                            dtChecklistOfAll.Rows[0]["pr_sensor1_value000"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue000A : dRealValueT1) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor2_value070"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue070A : dRealValueT2) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor3_value170"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue170A : dRealValueT3) * 10 + 1000);

                            // Grid cell for sensor 1 at slot 000 is row 0, column S1, and likewise
                            // along the diagonal for sensors 2 and 3.
                            dtSensorsVSTests.Rows[0]["S1"] = iResultS1;
                            dtSensorsVSTests.Rows[1]["S2"] = iResultS2;
                            dtSensorsVSTests.Rows[2]["S3"] = iResultS3;
                        }
                        // Routine 1 in EP3: sensor 4 sits at slot 170 (T3), so only T1 (sensor 2
                        // at 000), T2 (sensor 3 at 070) and T4 (sensor 1 at 200) are shown and
                        // stored.
                        if (iRoutine == 1)
                        {
                            lblS2T000.Invoke(new Action(() => lblS2T000.Text = dRealValueT1.ToString() + "°C"));
                            lblS3T070.Invoke(new Action(() => lblS3T070.Text = dRealValueT2.ToString() + "°C"));
                            lblS1T200.Invoke(new Action(() => lblS1T200.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S2.Invoke(new Action(() => lblGauging000S2.Text = dRealValueT1.ToString() + "°C"));
                            lblGauging070S3.Invoke(new Action(() => lblGauging070S3.Text = dRealValueT2.ToString() + "°C"));
                            lblGauging200S1.Invoke(new Action(() => lblGauging200S1.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S2.Invoke(new Action(() => lblGauging000S2.Refresh()));
                            lblGauging070S3.Invoke(new Action(() => lblGauging070S3.Refresh()));
                            lblGauging200S1.Invoke(new Action(() => lblGauging200S1.Refresh()));

                            lblGauging000S2A.Invoke(new Action(() => lblGauging000S2A.Text = dAdjustedValue000A.ToString() + "°C"));
                            lblGauging070S3A.Invoke(new Action(() => lblGauging070S3A.Text = dAdjustedValue070A.ToString() + "°C"));
                            lblGauging200S1A.Invoke(new Action(() => lblGauging200S1A.Text = dAdjustedValue200A.ToString() + "°C"));

                            lblGauging000S2A.Invoke(new Action(() => lblGauging000S2A.Refresh()));
                            lblGauging070S3A.Invoke(new Action(() => lblGauging070S3A.Refresh()));
                            lblGauging200S1A.Invoke(new Action(() => lblGauging200S1A.Refresh()));

                            // Test codes keyed by the actual sensor: iResultS4 is sensor 1's
                            // result at slot 200.
                            dtChecklistOfAll.Rows[0]["pr_sensor2_test000"] = iResultS1;
                            dtChecklistOfAll.Rows[0]["pr_sensor3_test070"] = iResultS2;
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test200"] = iResultS4;

                            // Same raw-scale encoding and choice between adjusted and raw as in
                            // routine 0.
                            dtChecklistOfAll.Rows[0]["pr_sensor2_value000"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue000A : dRealValueT1) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor3_value070"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue070A : dRealValueT2) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor1_value200"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue200A : dRealValueT4) * 10 + 1000);

                            // Sensor 2 at slot 000 goes to row 1, S1; sensor 3 at 070 to row 2,
                            // S2; sensor 1 at 200 to row 0, S4.
                            dtSensorsVSTests.Rows[1]["S1"] = iResultS1;
                            dtSensorsVSTests.Rows[2]["S2"] = iResultS2;
                            dtSensorsVSTests.Rows[0]["S4"] = iResultS4;
                        }
                        // Routine 2 in EP3: sensor 4 is at slot 070 (T2) and is left out. T1 is
                        // sensor 3 at 000, T3 is sensor 1 at 170 and T4 is sensor 2 at 200.
                        if (iRoutine == 2)
                        {
                            lblS3T000.Invoke(new Action(() => lblS3T000.Text = dRealValueT1.ToString() + "°C"));
                            lblS1T170.Invoke(new Action(() => lblS1T170.Text = dRealValueT3.ToString() + "°C"));
                            lblS2T200.Invoke(new Action(() => lblS2T200.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S3.Invoke(new Action(() => lblGauging000S3.Text = dRealValueT1.ToString() + "°C"));
                            lblGauging170S1.Invoke(new Action(() => lblGauging170S1.Text = dRealValueT3.ToString() + "°C"));
                            lblGauging200S2.Invoke(new Action(() => lblGauging200S2.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S3.Invoke(new Action(() => lblGauging000S3.Refresh()));
                            lblGauging170S1.Invoke(new Action(() => lblGauging170S1.Refresh()));
                            lblGauging200S2.Invoke(new Action(() => lblGauging200S2.Refresh()));

                            lblGauging000S3A.Invoke(new Action(() => lblGauging000S3A.Text = dAdjustedValue000A.ToString() + "°C"));
                            lblGauging170S1A.Invoke(new Action(() => lblGauging170S1A.Text = dAdjustedValue170A.ToString() + "°C"));
                            lblGauging200S2A.Invoke(new Action(() => lblGauging200S2A.Text = dAdjustedValue200A.ToString() + "°C"));

                            lblGauging000S3A.Invoke(new Action(() => lblGauging000S3A.Refresh()));
                            lblGauging170S1A.Invoke(new Action(() => lblGauging170S1A.Refresh()));
                            lblGauging200S2A.Invoke(new Action(() => lblGauging200S2A.Refresh()));

                            // Column names follow the real sensor number, for example iResultS3
                            // goes to pr_sensor1_test170.
                            dtChecklistOfAll.Rows[0]["pr_sensor3_test000"] = iResultS1;
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test170"] = iResultS3;
                            dtChecklistOfAll.Rows[0]["pr_sensor2_test200"] = iResultS4;

                            dtChecklistOfAll.Rows[0]["pr_sensor3_value000"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue000A : dRealValueT1) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor1_value170"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue170A : dRealValueT3) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor2_value200"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue200A : dRealValueT4) * 10 + 1000);

                            // Sensor 3 goes to row 2, S1; sensor 1 to row 0, S3; sensor 2 to row
                            // 1, S4.
                            dtSensorsVSTests.Rows[2]["S1"] = iResultS1;
                            dtSensorsVSTests.Rows[0]["S3"] = iResultS3;
                            dtSensorsVSTests.Rows[1]["S4"] = iResultS4;
                        }
                        // Routine 3 in EP3: sensor 4 is at slot 000 (T1) and is left out. T2 is
                        // sensor 1 at 070, T3 is sensor 2 at 170 and T4 is sensor 3 at 200.
                        if (iRoutine == 3)
                        {
                            lblS1T070.Invoke(new Action(() => lblS1T070.Text = dRealValueT2.ToString() + "°C"));
                            lblS2T170.Invoke(new Action(() => lblS2T170.Text = dRealValueT3.ToString() + "°C"));
                            lblS3T200.Invoke(new Action(() => lblS3T200.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging070S1.Invoke(new Action(() => lblGauging070S1.Text = dRealValueT2.ToString() + "°C"));
                            lblGauging170S2.Invoke(new Action(() => lblGauging170S2.Text = dRealValueT3.ToString() + "°C"));
                            lblGauging200S3.Invoke(new Action(() => lblGauging200S3.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging070S1.Invoke(new Action(() => lblGauging070S1.Refresh()));
                            lblGauging170S2.Invoke(new Action(() => lblGauging170S2.Refresh()));
                            lblGauging200S3.Invoke(new Action(() => lblGauging200S3.Refresh()));

                            lblGauging070S1A.Invoke(new Action(() => lblGauging070S1A.Text = dAdjustedValue070A.ToString() + "°C"));
                            lblGauging170S2A.Invoke(new Action(() => lblGauging170S2A.Text = dAdjustedValue170A.ToString() + "°C"));
                            lblGauging200S3A.Invoke(new Action(() => lblGauging200S3A.Text = dAdjustedValue200A.ToString() + "°C"));

                            lblGauging070S1A.Invoke(new Action(() => lblGauging070S1A.Refresh()));
                            lblGauging170S2A.Invoke(new Action(() => lblGauging170S2A.Refresh()));
                            lblGauging200S3A.Invoke(new Action(() => lblGauging200S3A.Refresh()));

                            // Checklist
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test070"] = iResultS2;
                            // After this routine every one of the twelve EP3 test columns for
                            // sensors 1..3 has been written.
                            dtChecklistOfAll.Rows[0]["pr_sensor2_test170"] = iResultS3;
                            dtChecklistOfAll.Rows[0]["pr_sensor3_test200"] = iResultS4;

                            dtChecklistOfAll.Rows[0]["pr_sensor1_value070"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue070A : dRealValueT2) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor2_value170"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue170A : dRealValueT3) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor3_value200"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue200A : dRealValueT4) * 10 + 1000);

                            // These writes fill the last free cells of rows 0..2, so each of the
                            // three rows now holds one code per slot.
                            dtSensorsVSTests.Rows[0]["S2"] = iResultS2;
                            dtSensorsVSTests.Rows[1]["S3"] = iResultS3;
                            dtSensorsVSTests.Rows[2]["S4"] = iResultS4;
                        }
                    }
                }

                // Check the worst of the tests for each sensor
                for (int j = 0; j < 3; j++)
                {
                    // For each sensor row the scan stops at the first 2, so any failed slot leaves
                    // iPassSG[j] = 2. Otherwise the last cell decides, and 0 or 1 both give 1. Row
                    // [1, 2, 1, 1] stops at the second cell with 2, and row [1, 1, 1, 0] ends with
                    // 1. EP3 reads rows 0..2 only.
                    for (int iAdr = 0; iAdr < 4; iAdr++)
                    {
                        // Check the worst of the tests for each sensor
                        iPassSG[j] = (Convert.ToInt16(dtSensorsVSTests.Rows[j][iAdr]) == 2) ? 2 : 1;
                        if (Convert.ToInt16(dtSensorsVSTests.Rows[j][iAdr]) == 2) break;
                    }
                }
                // 1 shows "Aprovado" and any other value shows "Falha".
                lblGaugingTestS1.Invoke(new Action(() => lblGaugingTestS1.Text = (iPassSG[0] == 1) ? "Aprovado" : "Falha"));
                lblGaugingTestS2.Invoke(new Action(() => lblGaugingTestS2.Text = (iPassSG[1] == 1) ? "Aprovado" : "Falha"));
                lblGaugingTestS3.Invoke(new Action(() => lblGaugingTestS3.Text = (iPassSG[2] == 1) ? "Aprovado" : "Falha"));

                // A pass colours the sensor's overall label lime and a fail colours it red.
                if (iPassSG[0] == 1) lblGaugingS1.Invoke(new Action(() => lblGaugingS1.ForeColor = Color.Lime)); else lblGaugingS1.Invoke(new Action(() => lblGaugingS1.ForeColor = Color.Red));
                if (iPassSG[1] == 1) lblGaugingS2.Invoke(new Action(() => lblGaugingS2.ForeColor = Color.Lime)); else lblGaugingS2.Invoke(new Action(() => lblGaugingS2.ForeColor = Color.Red));
                if (iPassSG[2] == 1) lblGaugingS3.Invoke(new Action(() => lblGaugingS3.ForeColor = Color.Lime)); else lblGaugingS3.Invoke(new Action(() => lblGaugingS3.ForeColor = Color.Red));

                // The same text as the test labels, also written on the coloured labels.
                lblGaugingS1.Invoke(new Action(() => lblGaugingS1.Text = (iPassSG[0] == 1) ? "Aprovado" : "Falha"));
                lblGaugingS2.Invoke(new Action(() => lblGaugingS2.Text = (iPassSG[1] == 1) ? "Aprovado" : "Falha"));
                lblGaugingS3.Invoke(new Action(() => lblGaugingS3.Text = (iPassSG[2] == 1) ? "Aprovado" : "Falha"));

                // Repaint at once so the verdicts show without waiting for a paint message.
                lblGaugingS1.Invoke(new Action(() => lblGaugingS1.Refresh()));
                lblGaugingS2.Invoke(new Action(() => lblGaugingS2.Refresh()));
                lblGaugingS3.Invoke(new Action(() => lblGaugingS3.Refresh()));

                // Clear the cronometer
                if (iModoExecucao == 0)
                {
                    // Only mode 0 closes the timing. The elapsed time is taken and bGroundZero is
                    // set back to true, so the next call restarts the clock. In any other mode the
                    // start time carries over to the following calls and the "..." text stays.
                    TimeSpan elapsedTime = DateTime.Now - dtCronometer;
                    bGroundZero = true;

                    // mm and ss are the minutes and seconds components of the TimeSpan, so 3 min 7
                    // s shows as "03m 07s".
                    lblCronometerSCG.Invoke(new Action(() => lblCronometerSCG.Text = elapsedTime.ToString(@"mm") + "m " + elapsedTime.ToString(@"ss") + "s"));
                }

                // Back to the first datalogger address
                nudAddressMRE.Value = iFirstMRESensor;

                // Set only after all five passes, including the final {0, 0} write, have run.
                dicInternal_TestingRoutines[7] = 4;
            }






            // ###########################################################################################
            // PART OF THE COD TO REFRESH THE ADJUSTED VALUES ONLY IN EP4
            // ###########################################################################################
            if (iIDTpEquipment == iEQUIPMENT_EP4)
            {
                // Reset the pass result of each sensor
                iPassSG = new int[4];

                // Same encoding as in the EP3 branch: raw tenths plus 1000. S1..S4 here again mean
                // slots 000..200 in the current routine, not fixed sensors.
                int iValueS1 = 0;
                int iValueS2 = 0;
                int iValueS3 = 0;
                int iValueS4 = 0;

                // Start the cronometer only on the first execution of the test
                if (bGroundZero)
                {
                    // The start time outlasts this call; it is reset only when mode 0 sets
                    // bGroundZero back to true at the end.
                    dtCronometer = System.DateTime.Now;

                    bGroundZero = false;
                    // Placeholder text until the elapsed time is written at the end.
                    lblCronometerSCG.Invoke(new Action(() => lblCronometerSCG.Text = "..."));
                }

                // Create a matrix of datalogger addresses for each sensor
                int[,] iAddresses = {
                        { 17, 34 }, // T000
                        { 130, 20 }, // T070
                        { 68, 136 }, // T170
                        { 40, 65 }, // T200
                        { 0, 0 } // Just a rest before finish the routine
                };

                // Routine index to slot suffix for control names; only indexes 0..3 exist,
                // matching the iRoutine < 4 block.
                Dictionary<int, string> dicRoutineNums = new Dictionary<int, string>();
                dicRoutineNums.Add(0, "000");
                dicRoutineNums.Add(1, "070");
                dicRoutineNums.Add(2, "170");
                dicRoutineNums.Add(3, "200");

                // Sensor-by-slot grid as in EP3: row = sensor, column S1..S4 = slot, with 0 for
                // not scored, 1 for pass and 2 for fail. EP4 fills all sixteen cells.
                System.Data.DataTable dtSensorsVSTests = new System.Data.DataTable();
                dtSensorsVSTests.Columns.Add("S1", typeof(System.Int16));
                dtSensorsVSTests.Columns.Add("S2", typeof(System.Int16));
                dtSensorsVSTests.Columns.Add("S3", typeof(System.Int16));
                dtSensorsVSTests.Columns.Add("S4", typeof(System.Int16));
                dtSensorsVSTests.TableName = "SensorsVSTestsTable";

                // One row of results per sensor
                for (int i = 0; i < 4; i++) dtSensorsVSTests.Rows.Add(0, 0, 0, 0);

                // From where it shall start the routine in the datalogger
                System.Data.DataTable dtAddressesVSTests = new System.Data.DataTable();
                // One column per position in the rotation.
                dtAddressesVSTests.Columns.Add("A1", typeof(System.Int16));
                dtAddressesVSTests.Columns.Add("A2", typeof(System.Int16));
                dtAddressesVSTests.Columns.Add("A3", typeof(System.Int16));
                dtAddressesVSTests.Columns.Add("A4", typeof(System.Int16));
                dtAddressesVSTests.TableName = "AddressesVSTestsTable";

                // See where it shall start to write the datalogger setpoint for its routines
                dtAddressesVSTests.Rows.Add(5, 11, 17, 23);
                // Each row shifts the one above left by one place, the rotation of offsets 5, 11,
                // 17 and 23 used by the routines.
                dtAddressesVSTests.Rows.Add(11, 17, 23, 5);
                dtAddressesVSTests.Rows.Add(17, 23, 5, 11);
                dtAddressesVSTests.Rows.Add(23, 5, 11, 17);

                // Eject an iterative number of lines to run each DTA routine
                // Do not create a second Ejection Cicle!!! THis is the one to wait heating and cooling
                decimal dMinTempS1T000 = 0, dMaxTempS1T000 = 0, dMinTempS2T070 = 0, dMaxTempS2T070 = 0, dMinTempS3T170 = 0, dMaxTempS3T170 = 0, dMinTempS4T200 = 0, dMaxTempS4T200 = 0;
                // Passes 0..3 write, wait, read and score; pass 4 only writes the {0, 0} row.
                for (int iRoutine = 0; iRoutine < 5; iRoutine++)
                {
                    // Eject the first line to start the temperature up
                    nudAddressMRE.Value = iFirstMRESensor;        // Node
                    // Both writes of a pass use the register in nudRegisterMRE; only the node
                    // differs.
                    iAddress = (int)nudAddressMRE.Value;          // Node  
                    iStartRegister = (int)nudRegisterMRE.Value;   // Register
                    // Routine r sends iAddresses[r, 0] here, for example 130 in routine 1.
                    iLengthOrValue = iAddresses[iRoutine, 0];     // Register new value
                    // The write repeats until bAnswer is true after a call, up to six attempts as
                    // in ChangeMM. It is cleared before the first try.
                    bAnswer = false; for (int iCount = 0; iCount <= 5 && !bAnswer; iCount++) Command06_WriteRegister(nudAddressMRE);
                    // Cleared after the attempts so later steps never see a stale true.
                    bAnswer = false;
                    // 200 ms between the writes to the two nodes.
                    Thread.Sleep(200);

                    // Eject the second line to start the temperature down
                    nudAddressMRE.Value = iSecondMRESensor;       // Node
                    // The second write goes to iSecondMRESensor with the same register.
                    iAddress = (int)nudAddressMRE.Value;          // Node  
                    iStartRegister = (int)nudRegisterMRE.Value;   // Register
                    // Second column of the row, for example 20 in routine 1.
                    iLengthOrValue = iAddresses[iRoutine, 1];     // Register new value
                    // At most six calls, stopping at the first one that leaves bAnswer true.
                    bAnswer = false; for (int iCount = 0; iCount <= 5 && !bAnswer; iCount++) Command06_WriteRegister(nudAddressMRE);
                    bAnswer = false;

                    // remove the wait period only for the last gauging for the adjusted values
                    if (iRoutine < 4)
                    {
                        // Wait before read ***THIS TIME IS ON THE DIRECTIVES OF TEST***
                        Thread.Sleep(12000);

                        // See where to see the results for that 
                        Control lblResultS1 = this.Controls.Find("lblGaugingS1_" + dicRoutineNums[iRoutine], true).FirstOrDefault() as Label;
                        // As in EP3, a missing label name leaves the variable null, so a label for
                        // each sensor 1..4 and each slot must exist on the form.
                        Control lblResultS2 = this.Controls.Find("lblGaugingS2_" + dicRoutineNums[iRoutine], true).FirstOrDefault() as Label;
                        Control lblResultS3 = this.Controls.Find("lblGaugingS3_" + dicRoutineNums[iRoutine], true).FirstOrDefault() as Label;
                        Control lblResultS4 = this.Controls.Find("lblGaugingS4_" + dicRoutineNums[iRoutine], true).FirstOrDefault() as Label;

                        // See of which labels to refresh inside of a specific testing routine
                        Control lblGaugingS1 = this.Controls.Find("lblGauging" + dicRoutineNums[iRoutine] + "S1", true).FirstOrDefault() as Label;
                        // Names built as lblGauging + slot + sensor.
                        Control lblGaugingS2 = this.Controls.Find("lblGauging" + dicRoutineNums[iRoutine] + "S2", true).FirstOrDefault() as Label;
                        Control lblGaugingS3 = this.Controls.Find("lblGauging" + dicRoutineNums[iRoutine] + "S3", true).FirstOrDefault() as Label;
                        Control lblGaugingS4 = this.Controls.Find("lblGauging" + dicRoutineNums[iRoutine] + "S4", true).FirstOrDefault() as Label;

                        // Read the temperature of all sensors
                        ushort[] u16Readings = new ushort[125];
                        // Repeats the 25-register read until element 0 is nonzero, with no limit
                        // on attempts.
                        do
                        {
                            // Overwrites the write parameters; the next pass loads them again.
                            iAddress = (int)nudAddressSsrTmp1.Value;      // Node
                            iStartRegister = (int)nudRegisterSsrTmp1Min.Value; // Register
                            iLengthOrValue = 25;                 // Number of registers
                            // Offsets 5, 11, 17 and 23 of the returned array are the only ones
                            // used below, so it needs at least 24 elements.
                            u16Readings = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                        } while (u16Readings[0] == 0); // only if answered
                        // Reset so the next pass starts with a cleared flag.
                        bAnswer = false;

                        // Pick the readings and setpoints for that specific experiment
                        decimal iActualTempS1 = 0;
                        // These hold the slot setpoints until they are turned into deviations
                        // below.
                        decimal iActualTempS2 = 0;
                        decimal iActualTempS3 = 0;
                        decimal iActualTempS4 = 0;
                        // Routine 0: sensor n at slot n, with offsets 5, 11, 17 and 23 for sensors
                        // 1..4 and each band being setpoint ± nudSCTemperatureVariation.
                        if (iRoutine == 0)
                        {
                            iValueS1 = u16Readings[5];
                            iValueS2 = u16Readings[11];
                            iValueS3 = u16Readings[17];
                            iValueS4 = u16Readings[23];
                            dMinTempS1T000 = nudTemperatureS1_T000.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS1T000 = nudTemperatureS1_T000.Value + nudSCTemperatureVariation.Value;
                            dMinTempS2T070 = nudTemperatureS2_T070.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS2T070 = nudTemperatureS2_T070.Value + nudSCTemperatureVariation.Value;
                            dMinTempS3T170 = nudTemperatureS3_T170.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS3T170 = nudTemperatureS3_T170.Value + nudSCTemperatureVariation.Value;
                            dMinTempS4T200 = nudTemperatureS4_T200.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS4T200 = nudTemperatureS4_T200.Value + nudSCTemperatureVariation.Value;
                            iActualTempS1 = nudTemperatureS1_T000.Value;
                            iActualTempS2 = nudTemperatureS2_T070.Value;
                            iActualTempS3 = nudTemperatureS3_T170.Value;
                            iActualTempS4 = nudTemperatureS4_T200.Value;
                        }
                        // Routine 1: sensor 2 at 000, sensor 3 at 070, sensor 4 at 170, and sensor
                        // 1 wraps round to 200.
                        if (iRoutine == 1)
                        {
                            iValueS1 = u16Readings[11];
                            iValueS2 = u16Readings[17];
                            iValueS3 = u16Readings[23];
                            iValueS4 = u16Readings[5];
                            dMinTempS1T000 = nudTemperatureS2_T000.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS1T000 = nudTemperatureS2_T000.Value + nudSCTemperatureVariation.Value;
                            dMinTempS2T070 = nudTemperatureS3_T070.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS2T070 = nudTemperatureS3_T070.Value + nudSCTemperatureVariation.Value;
                            dMinTempS3T170 = nudTemperatureS4_T170.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS3T170 = nudTemperatureS4_T170.Value + nudSCTemperatureVariation.Value;
                            dMinTempS4T200 = nudTemperatureS1_T200.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS4T200 = nudTemperatureS1_T200.Value + nudSCTemperatureVariation.Value;
                            iActualTempS1 = nudTemperatureS2_T000.Value;
                            iActualTempS2 = nudTemperatureS3_T070.Value;
                            iActualTempS3 = nudTemperatureS4_T170.Value;
                            iActualTempS4 = nudTemperatureS1_T200.Value;
                        }
                        // Routine 2: sensor 3 at 000, sensor 4 at 070, sensor 1 at 170 and sensor
                        // 2 at 200.
                        if (iRoutine == 2)
                        {
                            iValueS1 = u16Readings[17];
                            iValueS2 = u16Readings[23];
                            iValueS3 = u16Readings[5];
                            iValueS4 = u16Readings[11];
                            dMinTempS1T000 = nudTemperatureS3_T000.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS1T000 = nudTemperatureS3_T000.Value + nudSCTemperatureVariation.Value;
                            dMinTempS2T070 = nudTemperatureS4_T070.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS2T070 = nudTemperatureS4_T070.Value + nudSCTemperatureVariation.Value;
                            dMinTempS3T170 = nudTemperatureS1_T170.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS3T170 = nudTemperatureS1_T170.Value + nudSCTemperatureVariation.Value;
                            dMinTempS4T200 = nudTemperatureS2_T200.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS4T200 = nudTemperatureS2_T200.Value + nudSCTemperatureVariation.Value;
                            iActualTempS1 = nudTemperatureS3_T000.Value;
                            iActualTempS2 = nudTemperatureS4_T070.Value;
                            iActualTempS3 = nudTemperatureS1_T170.Value;
                            iActualTempS4 = nudTemperatureS2_T200.Value;
                        }
                        // Routine 3: sensor 4 at 000, sensor 1 at 070, sensor 2 at 170 and sensor
                        // 3 at 200, completing every sensor-slot pair.
                        if (iRoutine == 3)
                        {
                            iValueS1 = u16Readings[23];
                            iValueS2 = u16Readings[5];
                            iValueS3 = u16Readings[11];
                            iValueS4 = u16Readings[17];
                            dMinTempS1T000 = nudTemperatureS4_T000.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS1T000 = nudTemperatureS4_T000.Value + nudSCTemperatureVariation.Value;
                            dMinTempS2T070 = nudTemperatureS1_T070.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS2T070 = nudTemperatureS1_T070.Value + nudSCTemperatureVariation.Value;
                            dMinTempS3T170 = nudTemperatureS2_T170.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS3T170 = nudTemperatureS2_T170.Value + nudSCTemperatureVariation.Value;
                            dMinTempS4T200 = nudTemperatureS3_T200.Value - nudSCTemperatureVariation.Value;
                            dMaxTempS4T200 = nudTemperatureS3_T200.Value + nudSCTemperatureVariation.Value;
                            iActualTempS1 = nudTemperatureS4_T000.Value;
                            iActualTempS2 = nudTemperatureS1_T070.Value;
                            iActualTempS3 = nudTemperatureS2_T170.Value;
                            iActualTempS4 = nudTemperatureS3_T200.Value;
                        }
                        // Raw minus 1000, divided by 10 as a decimal: raw 1005 shows 0.5 °C.
                        lblResultS1.Invoke(new Action(() => lblResultS1.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
                        lblResultS2.Invoke(new Action(() => lblResultS2.Text = (Convert.ToDecimal(iValueS2 - 1000) / 10).ToString() + "°C"));
                        lblResultS3.Invoke(new Action(() => lblResultS3.Text = (Convert.ToDecimal(iValueS3 - 1000) / 10).ToString() + "°C"));
                        lblResultS4.Invoke(new Action(() => lblResultS4.Text = (Convert.ToDecimal(iValueS4 - 1000) / 10).ToString() + "°C"));

                        // Check if the real value is between the allowed range
                        decimal dRtempS1 = Convert.ToDecimal(iValueS1 - 1000) / 10;
                        // The conversion again for the band check.
                        decimal dRtempS2 = Convert.ToDecimal(iValueS2 - 1000) / 10;
                        decimal dRtempS3 = Convert.ToDecimal(iValueS3 - 1000) / 10;
                        decimal dRtempS4 = Convert.ToDecimal(iValueS4 - 1000) / 10;
                        // Inclusive bounds, 1 for pass and 2 for fail, the codes that the grid and
                        // the checklist store.
                        int iResultS1 = (dMinTempS1T000 <= dRtempS1 && dRtempS1 <= dMaxTempS1T000) ? 1 : 2;
                        int iResultS2 = (dMinTempS2T070 <= dRtempS2 && dRtempS2 <= dMaxTempS2T070) ? 1 : 2;
                        int iResultS3 = (dMinTempS3T170 <= dRtempS3 && dRtempS3 <= dMaxTempS3T170) ? 1 : 2;
                        int iResultS4 = (dMinTempS4T200 <= dRtempS4 && dRtempS4 <= dMaxTempS4T200) ? 1 : 2;

                        // Deviation of each sensor from its setpoint
                        decimal dRealValueT1 = Convert.ToDecimal(iValueS1 - 1000) / 10;
                        // Converted once more; the next lines turn iActualTempS* from setpoint
                        // into deviation.
                        decimal dRealValueT2 = Convert.ToDecimal(iValueS2 - 1000) / 10;
                        decimal dRealValueT3 = Convert.ToDecimal(iValueS3 - 1000) / 10;
                        decimal dRealValueT4 = Convert.ToDecimal(iValueS4 - 1000) / 10;
                        // Reading minus setpoint: 69.4 - 70.0 = -0.6.
                        iActualTempS1 = dRealValueT1 - iActualTempS1;
                        iActualTempS2 = dRealValueT2 - iActualTempS2;
                        iActualTempS3 = dRealValueT3 - iActualTempS3;
                        iActualTempS4 = dRealValueT4 - iActualTempS4;

                        // Add the required value
                        decimal dAdjustedValue000A = nudTemperature1.Value - -1 * iActualTempS1;
                        // x - -1 * d is x + d: with nudTemperature3 = 170.0 and a deviation of
                        // -0.6, the adjusted 170 value is 169.4.
                        decimal dAdjustedValue070A = nudTemperature2.Value - -1 * iActualTempS2;
                        decimal dAdjustedValue170A = nudTemperature3.Value - -1 * iActualTempS3;
                        decimal dAdjustedValue200A = nudTemperature4.Value - -1 * iActualTempS4;

                        // Refresh results and tests
                        if (iRoutine == 0)
                        {
                            // Unlike EP3, every routine in EP4 stores all four slots, because each
                            // slot holds a real sensor.
                            lblS1T000.Invoke(new Action(() => lblS1T000.Text = dRealValueT1.ToString() + "°C"));
                            lblS2T070.Invoke(new Action(() => lblS2T070.Text = dRealValueT2.ToString() + "°C"));
                            lblS3T170.Invoke(new Action(() => lblS3T170.Text = dRealValueT3.ToString() + "°C"));
                            lblS4T200.Invoke(new Action(() => lblS4T200.Text = dRealValueT4.ToString() + "°C"));

                            // The slot gauging labels take the raw °C value.
                            lblGauging000S1.Invoke(new Action(() => lblGauging000S1.Text = dRealValueT1.ToString() + "°C"));
                            lblGauging070S2.Invoke(new Action(() => lblGauging070S2.Text = dRealValueT2.ToString() + "°C"));
                            lblGauging170S3.Invoke(new Action(() => lblGauging170S3.Text = dRealValueT3.ToString() + "°C"));
                            lblGauging200S4.Invoke(new Action(() => lblGauging200S4.Text = dRealValueT4.ToString() + "°C"));

                            // Immediate repaint of the raw labels.
                            lblGauging000S1.Invoke(new Action(() => lblGauging000S1.Refresh()));
                            lblGauging070S2.Invoke(new Action(() => lblGauging070S2.Refresh()));
                            lblGauging170S3.Invoke(new Action(() => lblGauging170S3.Refresh()));
                            lblGauging200S4.Invoke(new Action(() => lblGauging200S4.Refresh()));

                            // The labels with the A suffix take the adjusted values.
                            lblGauging000S1A.Invoke(new Action(() => lblGauging000S1A.Text = dAdjustedValue000A.ToString() + "°C"));
                            lblGauging070S2A.Invoke(new Action(() => lblGauging070S2A.Text = dAdjustedValue070A.ToString() + "°C"));
                            lblGauging170S3A.Invoke(new Action(() => lblGauging170S3A.Text = dAdjustedValue170A.ToString() + "°C"));
                            lblGauging200S4A.Invoke(new Action(() => lblGauging200S4A.Text = dAdjustedValue200A.ToString() + "°C"));

                            lblGauging000S1A.Invoke(new Action(() => lblGauging000S1A.Refresh()));
                            lblGauging070S2A.Invoke(new Action(() => lblGauging070S2A.Refresh()));
                            lblGauging170S3A.Invoke(new Action(() => lblGauging170S3A.Refresh()));
                            lblGauging200S4A.Invoke(new Action(() => lblGauging200S4A.Refresh()));

                            // Sixteen checklist test columns exist across the four routines, each
                            // written exactly once.
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test000"] = iResultS1;
                            dtChecklistOfAll.Rows[0]["pr_sensor2_test070"] = iResultS2;
                            dtChecklistOfAll.Rows[0]["pr_sensor3_test170"] = iResultS3;
                            dtChecklistOfAll.Rows[0]["pr_sensor4_test200"] = iResultS4;

                            // Raw-scale encoding, × 10 + 1000, of the adjusted or raw value;
                            // Convert.ToInt32 rounds ties to even.
                            dtChecklistOfAll.Rows[0]["pr_sensor1_value000"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue000A : dRealValueT1) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor2_value070"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue070A : dRealValueT2) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor3_value170"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue170A : dRealValueT3) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor4_value200"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue200A : dRealValueT4) * 10 + 1000);

                            // The diagonal of the grid: sensor n at slot n.
                            dtSensorsVSTests.Rows[0]["S1"] = iResultS1;
                            dtSensorsVSTests.Rows[1]["S2"] = iResultS2;
                            dtSensorsVSTests.Rows[2]["S3"] = iResultS3;
                            dtSensorsVSTests.Rows[3]["S4"] = iResultS4;
                        }
                        // Routine 1: T1 is sensor 2, T2 sensor 3, T3 sensor 4 and T4 sensor 1, so
                        // label and column names follow that pairing.
                        if (iRoutine == 1)
                        {
                            lblS2T000.Invoke(new Action(() => lblS2T000.Text = dRealValueT1.ToString() + "°C"));
                            lblS3T070.Invoke(new Action(() => lblS3T070.Text = dRealValueT2.ToString() + "°C"));
                            lblS4T170.Invoke(new Action(() => lblS4T170.Text = dRealValueT3.ToString() + "°C"));
                            lblS1T200.Invoke(new Action(() => lblS1T200.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S2.Invoke(new Action(() => lblGauging000S2.Text = dRealValueT1.ToString() + "°C"));
                            lblGauging070S3.Invoke(new Action(() => lblGauging070S3.Text = dRealValueT2.ToString() + "°C"));
                            lblGauging170S4.Invoke(new Action(() => lblGauging170S4.Text = dRealValueT3.ToString() + "°C"));
                            lblGauging200S1.Invoke(new Action(() => lblGauging200S1.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S2.Invoke(new Action(() => lblGauging000S2.Refresh()));
                            lblGauging070S3.Invoke(new Action(() => lblGauging070S3.Refresh()));
                            lblGauging170S4.Invoke(new Action(() => lblGauging170S4.Refresh()));
                            lblGauging200S1.Invoke(new Action(() => lblGauging200S1.Refresh()));

                            lblGauging000S2A.Invoke(new Action(() => lblGauging000S2A.Text = dAdjustedValue000A.ToString() + "°C"));
                            lblGauging070S3A.Invoke(new Action(() => lblGauging070S3A.Text = dAdjustedValue070A.ToString() + "°C"));
                            lblGauging170S4A.Invoke(new Action(() => lblGauging170S4A.Text = dAdjustedValue170A.ToString() + "°C"));
                            lblGauging200S1A.Invoke(new Action(() => lblGauging200S1A.Text = dAdjustedValue200A.ToString() + "°C"));

                            lblGauging000S2A.Invoke(new Action(() => lblGauging000S2A.Refresh()));
                            lblGauging070S3A.Invoke(new Action(() => lblGauging070S3A.Refresh()));
                            lblGauging170S4A.Invoke(new Action(() => lblGauging170S4A.Refresh()));
                            lblGauging200S1A.Invoke(new Action(() => lblGauging200S1A.Refresh()));

                            // The column names carry the real sensor number: iResultS4 goes to
                            // pr_sensor1_test200.
                            dtChecklistOfAll.Rows[0]["pr_sensor2_test000"] = iResultS1;
                            dtChecklistOfAll.Rows[0]["pr_sensor3_test070"] = iResultS2;
                            dtChecklistOfAll.Rows[0]["pr_sensor4_test170"] = iResultS3;
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test200"] = iResultS4;

                            dtChecklistOfAll.Rows[0]["pr_sensor2_value000"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue000A : dRealValueT1) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor3_value070"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue070A : dRealValueT2) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor4_value170"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue170A : dRealValueT3) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor1_value200"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue200A : dRealValueT4) * 10 + 1000);

                            // Each sensor's row gets the column of the slot it occupied: sensor 1
                            // at 200 goes to row 0, S4.
                            dtSensorsVSTests.Rows[1]["S1"] = iResultS1;
                            dtSensorsVSTests.Rows[2]["S2"] = iResultS2;
                            dtSensorsVSTests.Rows[3]["S3"] = iResultS3;
                            dtSensorsVSTests.Rows[0]["S4"] = iResultS4;
                        }
                        // Routine 2: T1 is sensor 3, T2 sensor 4, T3 sensor 1 and T4 sensor 2.
                        if (iRoutine == 2)
                        {
                            lblS3T000.Invoke(new Action(() => lblS3T000.Text = dRealValueT1.ToString() + "°C"));
                            lblS4T070.Invoke(new Action(() => lblS4T070.Text = dRealValueT2.ToString() + "°C"));
                            lblS1T170.Invoke(new Action(() => lblS1T170.Text = dRealValueT3.ToString() + "°C"));
                            lblS2T200.Invoke(new Action(() => lblS2T200.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S3.Invoke(new Action(() => lblGauging000S3.Text = dRealValueT1.ToString() + "°C"));
                            lblGauging070S4.Invoke(new Action(() => lblGauging070S4.Text = dRealValueT2.ToString() + "°C"));
                            lblGauging170S1.Invoke(new Action(() => lblGauging170S1.Text = dRealValueT3.ToString() + "°C"));
                            lblGauging200S2.Invoke(new Action(() => lblGauging200S2.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S3.Invoke(new Action(() => lblGauging000S3.Refresh()));
                            lblGauging070S4.Invoke(new Action(() => lblGauging070S4.Refresh()));
                            lblGauging170S1.Invoke(new Action(() => lblGauging170S1.Refresh()));
                            lblGauging200S2.Invoke(new Action(() => lblGauging200S2.Refresh()));

                            lblGauging000S3A.Invoke(new Action(() => lblGauging000S3A.Text = dAdjustedValue000A.ToString() + "°C"));
                            lblGauging070S4A.Invoke(new Action(() => lblGauging070S4A.Text = dAdjustedValue070A.ToString() + "°C"));
                            lblGauging170S1A.Invoke(new Action(() => lblGauging170S1A.Text = dAdjustedValue170A.ToString() + "°C"));
                            lblGauging200S2A.Invoke(new Action(() => lblGauging200S2A.Text = dAdjustedValue200A.ToString() + "°C"));

                            lblGauging000S3A.Invoke(new Action(() => lblGauging000S3A.Refresh()));
                            lblGauging070S4A.Invoke(new Action(() => lblGauging070S4A.Refresh()));
                            lblGauging170S1A.Invoke(new Action(() => lblGauging170S1A.Refresh()));
                            lblGauging200S2A.Invoke(new Action(() => lblGauging200S2A.Refresh()));

                            dtChecklistOfAll.Rows[0]["pr_sensor3_test000"] = iResultS1;
                            dtChecklistOfAll.Rows[0]["pr_sensor4_test070"] = iResultS2;
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test170"] = iResultS3;
                            dtChecklistOfAll.Rows[0]["pr_sensor2_test200"] = iResultS4;

                            dtChecklistOfAll.Rows[0]["pr_sensor3_value000"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue000A : dRealValueT1) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor4_value070"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue070A : dRealValueT2) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor1_value170"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue170A : dRealValueT3) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor2_value200"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue200A : dRealValueT4) * 10 + 1000);

                            // Sensor 3 goes to row 2, S1; sensor 4 to row 3, S2; sensor 1 to row
                            // 0, S3; sensor 2 to row 1, S4.
                            dtSensorsVSTests.Rows[2]["S1"] = iResultS1;
                            dtSensorsVSTests.Rows[3]["S2"] = iResultS2;
                            dtSensorsVSTests.Rows[0]["S3"] = iResultS3;
                            dtSensorsVSTests.Rows[1]["S4"] = iResultS4;
                        }
                        // Routine 3: T1 is sensor 4, T2 sensor 1, T3 sensor 2 and T4 sensor 3.
                        if (iRoutine == 3)
                        {
                            lblS4T000.Invoke(new Action(() => lblS4T000.Text = dRealValueT1.ToString() + "°C"));
                            lblS1T070.Invoke(new Action(() => lblS1T070.Text = dRealValueT2.ToString() + "°C"));
                            lblS2T170.Invoke(new Action(() => lblS2T170.Text = dRealValueT3.ToString() + "°C"));
                            lblS3T200.Invoke(new Action(() => lblS3T200.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S4.Invoke(new Action(() => lblGauging000S4.Text = dRealValueT1.ToString() + "°C"));
                            lblGauging070S1.Invoke(new Action(() => lblGauging070S1.Text = dRealValueT2.ToString() + "°C"));
                            lblGauging170S2.Invoke(new Action(() => lblGauging170S2.Text = dRealValueT3.ToString() + "°C"));
                            lblGauging200S3.Invoke(new Action(() => lblGauging200S3.Text = dRealValueT4.ToString() + "°C"));

                            lblGauging000S4.Invoke(new Action(() => lblGauging000S4.Refresh()));
                            lblGauging070S1.Invoke(new Action(() => lblGauging070S1.Refresh()));
                            lblGauging170S2.Invoke(new Action(() => lblGauging170S2.Refresh()));
                            lblGauging200S3.Invoke(new Action(() => lblGauging200S3.Refresh()));

                            lblGauging000S4A.Invoke(new Action(() => lblGauging000S4A.Text = dAdjustedValue000A.ToString() + "°C"));
                            lblGauging070S1A.Invoke(new Action(() => lblGauging070S1A.Text = dAdjustedValue070A.ToString() + "°C"));
                            lblGauging170S2A.Invoke(new Action(() => lblGauging170S2A.Text = dAdjustedValue170A.ToString() + "°C"));
                            lblGauging200S3A.Invoke(new Action(() => lblGauging200S3A.Text = dAdjustedValue200A.ToString() + "°C"));

                            lblGauging000S4A.Invoke(new Action(() => lblGauging000S4A.Refresh()));
                            lblGauging070S1A.Invoke(new Action(() => lblGauging070S1A.Refresh()));
                            lblGauging170S2A.Invoke(new Action(() => lblGauging170S2A.Refresh()));
                            lblGauging200S3A.Invoke(new Action(() => lblGauging200S3A.Refresh()));

                            // After this routine all sixteen test columns have been set.
                            dtChecklistOfAll.Rows[0]["pr_sensor4_test000"] = iResultS1;
                            dtChecklistOfAll.Rows[0]["pr_sensor1_test070"] = iResultS2;
                            dtChecklistOfAll.Rows[0]["pr_sensor2_test170"] = iResultS3;
                            dtChecklistOfAll.Rows[0]["pr_sensor3_test200"] = iResultS4;

                            dtChecklistOfAll.Rows[0]["pr_sensor4_value000"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue000A : dRealValueT1) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor1_value070"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue070A : dRealValueT2) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor2_value170"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue170A : dRealValueT3) * 10 + 1000);
                            dtChecklistOfAll.Rows[0]["pr_sensor3_value200"] = Convert.ToInt32((rdbReportShowValuesAdjusted.Checked ? dAdjustedValue200A : dRealValueT4) * 10 + 1000);

                            // The last cells of the grid, so every row now holds one code per
                            // slot.
                            dtSensorsVSTests.Rows[3]["S1"] = iResultS1;
                            dtSensorsVSTests.Rows[0]["S2"] = iResultS2;
                            dtSensorsVSTests.Rows[1]["S3"] = iResultS3;
                            dtSensorsVSTests.Rows[2]["S4"] = iResultS4;
                        }
                    }
                }

                // Check the worst of the tests for each sensor
                for (int j = 0; j < 4; j++)
                {
                    // Any 2 in a sensor's row stops the scan with iPassSG[j] = 2; otherwise the
                    // last cell sets it to 1. EP4 checks all four rows.
                    for (int iAdr = 0; iAdr < 4; iAdr++)
                    {
                        iPassSG[j] = (Convert.ToInt16(dtSensorsVSTests.Rows[j][iAdr]) == 2) ? 2 : 1;
                        if (Convert.ToInt16(dtSensorsVSTests.Rows[j][iAdr]) == 2) break;
                    }
                }
                // 1 shows "Aprovado" and any other value shows "Falha".
                lblGaugingTestS1.Invoke(new Action(() => lblGaugingTestS1.Text = (iPassSG[0] == 1) ? "Aprovado" : "Falha"));
                lblGaugingTestS2.Invoke(new Action(() => lblGaugingTestS2.Text = (iPassSG[1] == 1) ? "Aprovado" : "Falha"));
                lblGaugingTestS3.Invoke(new Action(() => lblGaugingTestS3.Text = (iPassSG[2] == 1) ? "Aprovado" : "Falha"));
                lblGaugingTestS4.Invoke(new Action(() => lblGaugingTestS4.Text = (iPassSG[3] == 1) ? "Aprovado" : "Falha"));

                // Lime for pass, red for fail on each sensor's overall label.
                if (iPassSG[0] == 1) lblGaugingS1.Invoke(new Action(() => lblGaugingS1.ForeColor = Color.Lime)); else lblGaugingS1.Invoke(new Action(() => lblGaugingS1.ForeColor = Color.Red));
                if (iPassSG[1] == 1) lblGaugingS2.Invoke(new Action(() => lblGaugingS2.ForeColor = Color.Lime)); else lblGaugingS2.Invoke(new Action(() => lblGaugingS2.ForeColor = Color.Red));
                if (iPassSG[2] == 1) lblGaugingS3.Invoke(new Action(() => lblGaugingS3.ForeColor = Color.Lime)); else lblGaugingS3.Invoke(new Action(() => lblGaugingS3.ForeColor = Color.Red));
                if (iPassSG[3] == 1) lblGaugingS4.Invoke(new Action(() => lblGaugingS4.ForeColor = Color.Lime)); else lblGaugingS4.Invoke(new Action(() => lblGaugingS4.ForeColor = Color.Red));

                // Verdict text matching the colour set above.
                lblGaugingS1.Invoke(new Action(() => lblGaugingS1.Text = (iPassSG[0] == 1) ? "Aprovado" : "Falha"));
                lblGaugingS2.Invoke(new Action(() => lblGaugingS2.Text = (iPassSG[1] == 1) ? "Aprovado" : "Falha"));
                lblGaugingS3.Invoke(new Action(() => lblGaugingS3.Text = (iPassSG[2] == 1) ? "Aprovado" : "Falha"));
                lblGaugingS4.Invoke(new Action(() => lblGaugingS4.Text = (iPassSG[3] == 1) ? "Aprovado" : "Falha"));

                // Repaint now rather than at the next paint message.
                lblGaugingS1.Invoke(new Action(() => lblGaugingS1.Refresh()));
                lblGaugingS2.Invoke(new Action(() => lblGaugingS2.Refresh()));
                lblGaugingS3.Invoke(new Action(() => lblGaugingS3.Refresh()));
                lblGaugingS4.Invoke(new Action(() => lblGaugingS4.Refresh()));

                // Clear the cronometer
                if (iModoExecucao == 0)
                {
                    // Only mode 0 stops the timing and re-arms bGroundZero for the next call;
                    // other modes keep the same start time across calls.
                    TimeSpan elapsedTime = DateTime.Now - dtCronometer;
                    bGroundZero = true;
                    // Minutes and seconds components, for example 12 min 30 s gives "12m 30s".
                    lblCronometerSCG.Invoke(new Action(() => lblCronometerSCG.Text = elapsedTime.ToString(@"mm") + "m " + elapsedTime.ToString(@"ss") + "s"));
                }

                // Back to the first datalogger address
                nudAddressMRE.Value = iFirstMRESensor;

                // Written after the last pass, the {0, 0} write, has run.
                dicInternal_TestingRoutines[7] = 4;
            }
        }
    }
}
