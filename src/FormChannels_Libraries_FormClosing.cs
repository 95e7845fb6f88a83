/*
 * Runs part of a device test bench form: an LED and display check, a button retest sequence, two
 * temperature-reference write routines, and a few panel and shortcut handlers. Device writes go
 * through Command06_WriteRegister, which takes its inputs from the shared fields iAddress,
 * iStartRegister and iLengthOrValue. These fields are therefore set immediately before each call,
 * and the outcome is read back from bAnswer. Longer readings run on named worker threads that are
 * started once and stopped with Abort followed by Join. Progress between routines is passed
 * through entries of dicInternal_TestingRoutines and the pass marks in iVectorPass.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Mail;
using System.Collections.Generic;


namespace appWelriRa
{
    public partial class FormChannels
    {
        #region Device checking via . . . CV = Checking View

        /// <summary>
        /// Starts the worker that runs RefreshTheLEDsDisplays unless one is still alive. The
        /// IsAlive check keeps repeated clicks from starting a second worker on the same field,
        /// while a finished thread is simply replaced by a new one.
        /// </summary>
        void Thread_StartValuesReadings_DeviceCV_LD()// LD = LEDs Display
        {
            if ((viaDeviceCV_LD != null) && (viaDeviceCV_LD.IsAlive)) { return; }
            viaDeviceCV_LD = new Thread(RefreshTheLEDsDisplays)
            { Name = "ThreadDeviceCV_LD" };
            viaDeviceCV_LD.Start();
        }

        /// <summary>
        /// Calls puc.StopCamera first, whether or not a worker exists, and then ends the LED worker
        /// if it is still running. If no worker was ever started, only the camera call happens.
        /// </summary>
        void Thread_StopValuesReadings_DeviceCV()
        {
            puc.StopCamera();
            if (viaDeviceCV_LD == null) return;
            if (viaDeviceCV_LD.IsAlive)
            {
                try
                {
                    // Any exception from Abort, the pause or Join is dropped by the empty catch,
                    // so the method returns in every case.
                    viaDeviceCV_LD.Abort();
                    Thread.Sleep(1000);// It takes a moment to give 'abort' time to work.
                    viaDeviceCV_LD.Join();
                }
                catch { }
            }
        }

        /// <summary>
        /// Closes the checking-view panel. When iDataPage is 50 it first sends two register writes.
        /// It then hides the panel by shrinking it to a 1006 by 46 strip at (1, 350), making it
        /// invisible and sending it behind its siblings. An exception anywhere inside the block
        /// ends the handler silently and skips the steps after it.
        /// </summary>
        private void btnCloseCV_Click(object sender, EventArgs e)
        {
            try
            {
                if (iDataPage == 50)
                {
                    iAddress = (int)nudAddress.Value;
                    iStartRegister = 0xA0;
                    iLengthOrValue = 0;
                    // Keeps resending until the device acknowledges or the user cancels. Register 0xA0 is written
                    // first with 0 and then, after a pause, with 50. That is the same value
                    // iDataPage is compared against, so the order of the two writes matters.
                    while (true)
                    {
                        // bAnswer is cleared before every attempt so that a true left over from an
                        // earlier command cannot be taken as the reply to this one.
                        bAnswer = false;
                        Command06_WriteRegister(nudAddress);
                        if (bAnswer) { bAnswer = false; break; }
                        // On Cancel this loop only breaks, so the handler still goes on to the
                        // pause and the second write even if the first was never acknowledged.
                        if (MessageBox.Show("   O dispositivo não respondeu.\n\n", "Atenção...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) { break; }
                    }

                    // Puts one second between the two writes to register 0xA0.
                    Thread.Sleep(1000);

                    iAddress = (int)nudAddress.Value;
                    iStartRegister = 0xA0;
                    iLengthOrValue = 50;
                    // Same retry loop as above; Cancel again only leaves the loop, and the panel
                    // is still hidden afterwards.
                    while (true)
                    {
                        bAnswer = false;
                        Command06_WriteRegister(nudAddress);
                        if (bAnswer) { bAnswer = false; break; }
                        if (MessageBox.Show("   O dispositivo não respondeu.\n\n", "Atenção...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) { break; }
                    }
                }

                pnlCV.Location = new Point(1, 350);
                pnlCV.Size = new Size(1006, 46);
                pnlCV.Visible = false;
                pnlCV.SendToBack();

                // Reopens the port through UpdateSerialPort only when it is closed; a port that is
                // already open is left untouched.
                if (!mySerialPort.IsOpen) { UpdateSerialPort(); }

                // Resets iSectionForTimeout to 0 as the last step, after the panel is gone.
                iSectionForTimeout = 0;
            }
            catch { }
        }

        private void btnStartCV_Click(object sender, EventArgs e)
        {
            // Only forwards to puc.StartCamera; btnStopCV_Click is its counterpart.
            puc.StartCamera();
        }

        private void btnStopCV_Click(object sender, EventArgs e)
        {
            // Only forwards to puc.StopCamera; the LED test's evaluation branch calls this handler
            // when it finishes.
            puc.StopCamera();
        }

        /// <summary>
        /// Toggles the LED and display test: one click arms it and the next click evaluates it.
        /// Each click first makes sure the LED worker is running and blanks the six result labels.
        /// Arming writes 0x07 to register 0x02, waits a second and gives iResultTestLD 36 zeroed
        /// slots. Evaluating reads those slots, shows and stores the result, writes 0 to register
        /// 0x02 and stops the camera. The slots are meant to be filled in between the two clicks,
        /// while bTestLD is true.
        /// </summary>
        private void btnTestLD_Click(object sender, EventArgs e)
        {
            Thread_StartValuesReadings_DeviceCV_LD();

            string sLEDs = "0000 0000 0000";
            string sD0 = "0000 0000";
            string sD1 = "0000 0000";
            string sD2 = "0000 0000";

            lblViewLEDs.Invoke(new Action(() => lblViewLEDs.Text = ""));
            lblViewD0.Invoke(new Action(() => lblViewD0.Text = ""));
            lblViewD1.Invoke(new Action(() => lblViewD1.Text = ""));
            lblViewD2.Invoke(new Action(() => lblViewD2.Text = ""));
            lblTestStatusLD.Invoke(new Action(() => lblTestStatusLD.Text = ""));
            lblTestTimeLD.Invoke(new Action(() => lblTestTimeLD.Text = ""));

            // bTestLD is false before the first test and again after each evaluation, so clicks
            // alternate between the two branches.
            if (!bTestLD)
            {
                iAddress = (int)nudAddress.Value;
                iStartRegister = 0x02;
                iLengthOrValue = 0x07;
                while (true)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudAddress);
                    if (bAnswer) { bAnswer = false; break; }
                    // Cancel here returns before bTestLD is set, so the test stays unarmed and the
                    // next click takes this branch again. The worker started above keeps running.
                    if (MessageBox.Show("   O dispositivo não respondeu.\n\n", "Atenção...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) { return; }
                }

                Thread.Sleep(1000);

                // A new array of 36 ints starts with every slot at zero, so any slot that is never
                // written during the test counts as a failure when it is evaluated.
                iResultTestLD = new int[36];
                iL = 0;
                bTestLD = true;
            }
            else
            {
                // The flag is cleared first, so the next click re-arms the test whatever happens
                // below.
                bTestLD = false;

                // Slot layout used below: 0 to 11 are the LEDs, 12 to 19 display 0, 20 to 27
                // display 1 and 28 to 35 display 2. Each iResultFinalLD entry starts at 1 and
                // drops to 0 as soon as any slot of its group is 0.
                iResultFinalLD = new int[] { 1, 1, 1, 1 };
                sLEDs = "";
                sD0 = "";
                sD1 = "";
                sD2 = "";
                // For iEQUIPMENT_EP3, slots 0 and 8 are skipped, so sLEDs gets 10 entries; for
                // iEQUIPMENT_EP4 all 12 are used. For example, EP3 with every slot at 1 gives
                // sLEDs "1111111111".
                if (iIDTpEquipment == iEQUIPMENT_EP3)
                {
                    for (int i_ = 0; i_ < 12; i_++)
                    {
                        if ((i_ == 0) || (i_ == 8)) { }// Neste equipamento não têm LED monitorado.
                        else { 
                            sLEDs += iResultTestLD[i_];
                            if (iResultTestLD[i_] == 0) { iResultFinalLD[0] = 0; }
                        }
                    }
                }
                if(iIDTpEquipment == iEQUIPMENT_EP4)
                {
                    for (int i_ = 0; i_ < 12; i_++)
                    {
                        sLEDs += iResultTestLD[i_];
                        if (iResultTestLD[i_] == 0) { iResultFinalLD[0] = 0; }
                    }
                }
                // Each display group appends its 8 slot values to its own string. For example,
                // slots 12 to 19 all at 1 give sD0 "11111111", which is shown later as "1111
                // 1111".
                for (int i_ = 12; i_ < 20; i_++)
                {
                    sD0 += iResultTestLD[i_];
                    if (iResultTestLD[i_] == 0) { iResultFinalLD[1] = 0; }
                }
                for (int i_ = 20; i_ < 28; i_++)
                {
                    sD1 += iResultTestLD[i_];
                    if (iResultTestLD[i_] == 0) { iResultFinalLD[2] = 0; }
                }
                for (int i_ = 28; i_ < 36; i_++)
                {
                    sD2 += iResultTestLD[i_];
                    if (iResultTestLD[i_] == 0) { iResultFinalLD[3] = 0; }
                }

                // The overall verdict is computed again over all 36 slots, again leaving out 0 and
                // 8 for EP3. Only the value 0 counts as a failure; any other value passes. When
                // iIDTpEquipment matches neither constant, verify stays empty and the status shows
                // Aprovado.
                List<int> verify = new List<int>();
                if (iIDTpEquipment == iEQUIPMENT_EP3)
                { 
                    for (int i_ = 0; i_ < 36; i_++) 
                    {
                        if ((i_ == 0) || (i_ == 8)) { }
                        else { verify.Add(iResultTestLD[i_]); }
                    }
                }
                if (iIDTpEquipment == iEQUIPMENT_EP4)
                { 
                    for (int i_ = 0; i_ < 36; i_++) { verify.Add(iResultTestLD[i_]); } 
                }

                if (verify.Contains(0))
                {
                    lblTestStatusLD.Invoke(new Action(() => lblTestStatusLD.ForeColor = Color.Red));
                    lblTestStatusLD.Invoke(new Action(() => lblTestStatusLD.Text = "Falha"));
                }
                else
                {
                    lblTestStatusLD.Invoke(new Action(() => lblTestStatusLD.ForeColor = Color.Lime));
                    lblTestStatusLD.Invoke(new Action(() => lblTestStatusLD.Text = "Aprovado"));
                }

                // The LED string is split 4-4-2 for EP3 (10 entries) and 4-4-4 for EP4 (12
                // entries). The split assumes one character per slot, as with values 0 and 1.
                if (iIDTpEquipment == iEQUIPMENT_EP3) 
                { lblViewLEDs.Invoke(new Action(() => lblViewLEDs.Text = sLEDs.Substring(0, 4) + " " + sLEDs.Substring(4, 4) + " " + sLEDs.Substring(8, 2))); }
                if (iIDTpEquipment == iEQUIPMENT_EP4) 
                { lblViewLEDs.Invoke(new Action(() => lblViewLEDs.Text = sLEDs.Substring(0, 4) + " " + sLEDs.Substring(4, 4) + " " + sLEDs.Substring(8, 4))); }
                lblViewD0.Invoke(new Action(() => lblViewD0.Text = sD0.Substring(0, 4) + " " + sD0.Substring(4, 4)));
                lblViewD1.Invoke(new Action(() => lblViewD1.Text = sD1.Substring(0, 4) + " " + sD1.Substring(4, 4)));
                lblViewD2.Invoke(new Action(() => lblViewD2.Text = sD2.Substring(0, 4) + " " + sD2.Substring(4, 4)));

                // The checklist row keeps the strings without spaces, while the labels above show
                // them in groups of four.
                dtChecklistOfAll.Rows[0]["pr_leds_value"] = sLEDs;
                dtChecklistOfAll.Rows[0]["pr_display0_value"] = sD0;
                dtChecklistOfAll.Rows[0]["pr_display1_value"] = sD1;
                dtChecklistOfAll.Rows[0]["pr_display2_value"] = sD2;

                // The time since dtTestsTimer is shown using only its minutes and seconds
                // components, so 1 h 5 min 10 s appears as 05:10.
                tsDuration = DateTime.Now - dtTestsTimer;
                lblTestTimeLD.Invoke(new Action(() => lblTestTimeLD.Text = ("Duração: " + tsDuration.Minutes.ToString("00") + ":" + tsDuration.Seconds.ToString("00"))));
                lblTestTimeLD.Invoke(new Action(() => lblTestTimeLD.Refresh()));

                // Parar a parte de monitoração dos LEDs
                iAddress = (int)nudAddress.Value;
                // Writes 0 to register 0x02 after evaluation. Cancel here only leaves the loop, so
                // the camera stop and the state change still follow.
                iStartRegister = 0x02;
                iLengthOrValue = 0;
                while (true)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudAddress);
                    if (bAnswer) { bAnswer = false; break; }
                    if (MessageBox.Show("   O dispositivo não respondeu.\n\n", "Atenção...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) { break; }
                }

                Thread.Sleep(100);

                btnStopCV_Click(sender, e);

                // Moves entry 1 of dicInternal_TestingRoutines to 3 once the result is recorded;
                // the arming branch never touches this entry.
                dicInternal_TestingRoutines[1] = 3;
            }
        }

        #endregion

        #region Device checking via . . . MRE = Mobile Retest, button routine ('btnSET, btnESC, btnAUp, btnADw, ...')

        /// <summary>
        /// Starts RefreshTheButtons on a worker named ThreadMRE_BT unless the previous one is still
        /// alive, in the same way as the LED worker.
        /// </summary>
        void Thread_StartValuesReadings_MRE_BT()// BT = BUTTONS
        {
            if ((viaMRE_BT != null) && (viaMRE_BT.IsAlive)) { return; }
            viaMRE_BT = new Thread(RefreshTheButtons)
            { Name = "ThreadMRE_BT" };
            viaMRE_BT.Start();
        }

        /// <summary>
        /// Ends the button worker with Abort, a one-second pause and Join, dropping any exception.
        /// bScanning is cleared only when a worker object exists; if none was ever started, the
        /// method returns before reaching that line.
        /// </summary>
        void Thread_StopValuesReadings_MRE_BT()
        {
            if (viaMRE_BT == null) return;
            if (viaMRE_BT.IsAlive)
            {
                try
                {
                    viaMRE_BT.Abort();
                    Thread.Sleep(1000);// It takes a moment to give 'abort' time to work.
                    viaMRE_BT.Join();
                }
                catch { }
            }

            bScanning = false;
        }

        /// <summary>
        /// Runs the button retest as a state machine on dicInternal_TestingRoutines[3]: state 2
        /// tests SET, 3 ESC, 4 A Up and 5 A Down, and each step moves the state on to the next one.
        /// Because the checks are consecutive ifs, one pass of the outer loop runs every remaining
        /// step in order. While the state holds any other value, the loop keeps checking again
        /// without pausing.
        /// </summary>
        void RefreshTheButtons()
        {
            while (true)
            {
                #region SET
                if (dicInternal_TestingRoutines[3] == 2)
                {
                    // Each button gets at most three presses. iLimitOfRetest[3] goes 0, 1, 2 over
                    // the first two failures; the third failure, seen at 2, sets the button's
                    // iVectorPass slot to 2 and stops. The same counter is reset for each button.
                    iLimitOfRetest[3] = 0;
                    bGoDoIt = true;

                    while (bGoDoIt)
                    {
                        // The click handler is called directly on this worker thread with null
                        // event arguments, and the pass mark is read from iVectorPass[7] right
                        // after it returns. Label changes go through Invoke because this code does
                        // not run on the UI thread.
                        btnSET_Click(btnSET, null);

                        if (iVectorPass[7] == 1)
                        {
                            lblTestBTN_SET.Invoke(new Action(() => lblTestBTN_SET.ForeColor = Color.Lime));
                            lblTestBTN_SET.Invoke(new Action(() => lblTestBTN_SET.Text = "Aprovado"));
                            bGoDoIt = false;
                        }

                        // A pass sets bGoDoIt to false and makes this check false, so only one of
                        // the two blocks acts on each press.
                        if ((iVectorPass[7] != 1))
                        {
                            lblTestBTN_SET.Invoke(new Action(() => lblTestBTN_SET.ForeColor = Color.Red));
                            lblTestBTN_SET.Invoke(new Action(() => lblTestBTN_SET.Text = "Falha"));

                            if (iLimitOfRetest[3] < 2)
                            {
                                iLimitOfRetest[3]++;
                            }
                            else
                            {
                                iVectorPass[7] = 2;// !Aprovado -> Segunda passada
                                bGoDoIt = false;
                            }
                        }
                    }

                    lblTestBTN_SET.Invoke(new Action(() => lblTestBTN_SET.Refresh()));

                    // Setting the state to 3 lets the ESC block just below run in this same pass.
                    dicInternal_TestingRoutines[3] = 3;
                }
                #endregion

                #region ESC
                if (dicInternal_TestingRoutines[3] == 3)
                {
                    iLimitOfRetest[3] = 0;
                    bGoDoIt = true;

                    while (bGoDoIt)
                    {
                        // ESC is judged by iVectorPass[5], with the same three-press limit.
                        btnESC_Click(btnESC, null);

                        if (iVectorPass[5] == 1)
                        {
                            lblTestBTN_ESC.Invoke(new Action(() => lblTestBTN_ESC.ForeColor = Color.Lime));
                            lblTestBTN_ESC.Invoke(new Action(() => lblTestBTN_ESC.Text = "Aprovado"));
                            bGoDoIt = false;
                        }

                        if ((iVectorPass[5] != 1))
                        {
                            lblTestBTN_ESC.Invoke(new Action(() => lblTestBTN_ESC.ForeColor = Color.Red));
                            lblTestBTN_ESC.Invoke(new Action(() => lblTestBTN_ESC.Text = "Falha"));

                            if (iLimitOfRetest[3] < 2)
                            {
                                iLimitOfRetest[3]++;
                            }
                            else
                            {
                                iVectorPass[5] = 2;// !Aprovado -> Segunda passada
                                bGoDoIt = false;
                            }
                        }
                    }

                    lblTestBTN_ESC.Invoke(new Action(() => lblTestBTN_ESC.Refresh()));

                    dicInternal_TestingRoutines[3] = 4;
                }
                #endregion

                #region A Up (UP)
                if (dicInternal_TestingRoutines[3] == 4)
                {
                    iLimitOfRetest[3] = 0;
                    bGoDoIt = true;

                    while (bGoDoIt)
                    {
                        // A Up is judged by iVectorPass[3], with the same three-press limit.
                        btnAUp_Click(btnAUp, null);

                        if (iVectorPass[3] == 1)
                        {
                            lblTestBTN_AUP.Invoke(new Action(() => lblTestBTN_AUP.ForeColor = Color.Lime));
                            lblTestBTN_AUP.Invoke(new Action(() => lblTestBTN_AUP.Text = "Aprovado"));
                            bGoDoIt = false;
                        }

                        if ((iVectorPass[3] != 1))
                        {
                            lblTestBTN_AUP.Invoke(new Action(() => lblTestBTN_AUP.ForeColor = Color.Red));
                            lblTestBTN_AUP.Invoke(new Action(() => lblTestBTN_AUP.Text = "Falha"));

                            if (iLimitOfRetest[3] < 2)
                            {
                                iLimitOfRetest[3]++;
                            }
                            else
                            {
                                iVectorPass[3] = 2;// !Aprovado -> Segunda passada
                                bGoDoIt = false;
                            }
                        }
                    }

                    lblTestBTN_AUP.Invoke(new Action(() => lblTestBTN_AUP.Refresh()));

                    dicInternal_TestingRoutines[3] = 5;
                }
                #endregion

                #region A Down (DOWN)
                if (dicInternal_TestingRoutines[3] == 5)
                {
                    iLimitOfRetest[3] = 0;
                    bGoDoIt = true;

                    while (bGoDoIt)
                    {
                        // A Down is judged by iVectorPass[1]; it is the last step of the sequence.
                        btnADw_Click(btnADw, null);

                        if (iVectorPass[1] == 1)
                        {
                            lblTestBTN_ADW.Invoke(new Action(() => lblTestBTN_ADW.ForeColor = Color.Lime));
                            lblTestBTN_ADW.Invoke(new Action(() => lblTestBTN_ADW.Text = "Aprovado"));
                            bGoDoIt = false;
                        }

                        if ((iVectorPass[1] != 1))
                        {
                            lblTestBTN_ADW.Invoke(new Action(() => lblTestBTN_ADW.ForeColor = Color.Red));
                            lblTestBTN_ADW.Invoke(new Action(() => lblTestBTN_ADW.Text = "Falha"));

                            if (iLimitOfRetest[3] < 2)
                            {
                                iLimitOfRetest[3]++;
                            }
                            else
                            {
                                iVectorPass[1] = 2;// !Aprovado -> Segunda passada
                                bGoDoIt = false;
                            }
                        }
                    }

                    lblTestBTN_ADW.Invoke(new Action(() => lblTestBTN_ADW.Refresh()));

                    // State 6 is the only way out of the loop. The thread ends here and has to be
                    // started again for another run.
                    dicInternal_TestingRoutines[3] = 6;
                    return;
                }
                #endregion
            }
        }

        #endregion

        #region Device checking via . . . CTL = Calibration Temperature Limits

        void pnlTestsArea_Scroll(object sender, ScrollEventArgs e)
        {
            // Shows the panel's AutoScrollPosition as the Point's text form, for example
            // {X=0,Y=-120}; WinForms reports a scrolled-down position with negative coordinates.
            lblScrollBox.Invoke(new Action(() => lblScrollBox.Text = pnlTestsArea.AutoScrollPosition.ToString()));
        }
        #endregion

        /// <summary>
        /// Writes changed temperature references to the device. Eight reference controls, covering
        /// four sensors at the T000 and T200 points, are each compared with the stored value in
        /// decValuesTemperatureReferenceMM. Only those that differ are sent, each to the register
        /// number held in its matching nudRegisterSsrTmp control. With no differences the method
        /// returns without writing anything or showing a message.
        /// </summary>
        private void btnCalibrationTemperatureT000T200_Click(object sender, EventArgs e)
        {
            DataTable dtRegistersSensors = new DataTable();
            dtRegistersSensors.Columns.Add("Order", typeof(Int16));
            dtRegistersSensors.Columns.Add("ItIsTheNext", typeof(bool));

            // Row i stands for sensor i+1 at the T000 point for rows 0 to 3, and for sensor i-3 at
            // the T200 point for rows 4 to 7. ItIsTheNext marks the rows to write.
            dtRegistersSensors.Rows.Add((Int16)1, false);
            dtRegistersSensors.Rows.Add((Int16)2, false);
            dtRegistersSensors.Rows.Add((Int16)3, false);
            dtRegistersSensors.Rows.Add((Int16)4, false);
            dtRegistersSensors.Rows.Add((Int16)5, false);
            dtRegistersSensors.Rows.Add((Int16)6, false);
            dtRegistersSensors.Rows.Add((Int16)7, false);
            dtRegistersSensors.Rows.Add((Int16)8, false);
            dtRegistersSensors.TableName = "tableTemporary";


            // Column 0 of decValuesTemperatureReferenceMM is compared with the T000 controls and
            // column 1 with the T200 controls. For example, a change on sensor 2 at T200 flags row
            // 5.
            if (decValuesTemperatureReferenceMM[0, 0] != nudTemperatureReferenceS1T000.Value) { dtRegistersSensors.Rows[0]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[1, 0] != nudTemperatureReferenceS2T000.Value) { dtRegistersSensors.Rows[1]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[2, 0] != nudTemperatureReferenceS3T000.Value) { dtRegistersSensors.Rows[2]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[3, 0] != nudTemperatureReferenceS4T000.Value) { dtRegistersSensors.Rows[3]["ItIsTheNext"] = true; }

            if (decValuesTemperatureReferenceMM[0, 1] != nudTemperatureReferenceS1T200.Value) { dtRegistersSensors.Rows[4]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[1, 1] != nudTemperatureReferenceS2T200.Value) { dtRegistersSensors.Rows[5]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[2, 1] != nudTemperatureReferenceS3T200.Value) { dtRegistersSensors.Rows[6]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[3, 1] != nudTemperatureReferenceS4T200.Value) { dtRegistersSensors.Rows[7]["ItIsTheNext"] = true; }


            // Pesquisa a prróxima célula a ser gravada...
            DataRow nextToBeSaved = dtRegistersSensors.Select("ItIsTheNext = true").FirstOrDefault();

            // Se 'nextToBeSaved' for nulo, quebra direto para 'voltar'... Indica que não é nenhuma alteração
            if (nextToBeSaved == null) { return; }


            // These starting instances are replaced in every case of the switch, since cases 0 to
            // 7 cover every row index.
            NumericUpDown nudTMP = new NumericUpDown();
            NumericUpDown nudTMP_ = new NumericUpDown();

            // Length of a rectangular array counts all of its elements, so a 4 by 2 array gives 8,
            // one pass per table row.
            for (int i = 0; i < decValuesTemperatureReferenceMM.Length; i++)
            {
                // Verifica se o registrador atual é a próxima ser gravada...
                if (!Convert.ToBoolean(dtRegistersSensors.Rows[i]["ItIsTheNext"])) { continue; }

                // Controls.Find searches the form's whole control tree by name. The first control
                // found supplies the register number and the second supplies the value to write.
                switch (i)
                {
                    // Valor inferior do sensor 01...
                    case 0:
                    nudTMP = Controls.Find("nudRegisterSsrTmp1Min", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS1T000", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor inferior do sensor 02...
                    case 1:
                    nudTMP = Controls.Find("nudRegisterSsrTmp2Min", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS2T000", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor inferior do sensor 03...
                    case 2:
                    nudTMP = Controls.Find("nudRegisterSsrTmp3Min", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS3T000", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor inferior do sensor 04...
                    case 3:
                    nudTMP = Controls.Find("nudRegisterSsrTmp4Min", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS4T000", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor limite superior do sensor 01...
                    case 4:
                    nudTMP = Controls.Find("nudRegisterSsrTmp1Max", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS1T200", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor limite superior do sensor 02...
                    case 5:
                    nudTMP = Controls.Find("nudRegisterSsrTmp2Max", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS2T200", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor limite superior do sensor 03...
                    case 6:
                    nudTMP = Controls.Find("nudRegisterSsrTmp3Max", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS3T200", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor limite superior do sensor 04...
                    case 7:
                    nudTMP = Controls.Find("nudRegisterSsrTmp4Max", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS4T200", true).FirstOrDefault() as NumericUpDown;
                    break;
                }
                iAddress = (int)nudAddress.Value;
                // Casting decimal to int drops the fraction, so a reference of 25.7 is sent as 25.
                iStartRegister = (int)nudTMP.Value;
                iLengthOrValue = (int)nudTMP_.Value;
                // Keeps resending until Command06_WriteRegister sets bAnswer. The loop has no
                // attempt count, so it only ends on an answer, an exception or the user
                // cancelling, and the UI thread stays blocked until then.
                while (true)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudAddress);
                    if (bAnswer) { bAnswer = false; break; }
                    // Cancel returns at once. Writes already acknowledged for earlier rows stay on
                    // the device, but bUpdateReference is not set and no success message appears.
                    if (MessageBox.Show("   O dispositivo não respondeu.\n\n", "Atenção...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) { return; }
                }
            }

            Thread.Sleep(100);

            // bUpdateReference is set only after every flagged write has been acknowledged.
            bUpdateReference = true;


            sMsg = $"   A gravação foi um sucesso.\n\n";
            MessageBox.Show(sMsg, "Informação...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same write routine as the T000/T200 one, but for the T070 and T170 reference controls.
        /// They are compared against the same two columns of decValuesTemperatureReferenceMM and
        /// sent to the same Min and Max register controls.
        /// </summary>
        private void btnCalibrationTemperatureT070T170_Click(object sender, EventArgs e)
        {
            DataTable dtRegistersSensors = new DataTable();
            dtRegistersSensors.Columns.Add("Order", typeof(Int16));
            dtRegistersSensors.Columns.Add("ItIsTheNext", typeof(bool));

            dtRegistersSensors.Rows.Add((Int16)1, false);
            dtRegistersSensors.Rows.Add((Int16)2, false);
            dtRegistersSensors.Rows.Add((Int16)3, false);
            dtRegistersSensors.Rows.Add((Int16)4, false);
            dtRegistersSensors.Rows.Add((Int16)5, false);
            dtRegistersSensors.Rows.Add((Int16)6, false);
            dtRegistersSensors.Rows.Add((Int16)7, false);
            dtRegistersSensors.Rows.Add((Int16)8, false);
            dtRegistersSensors.TableName = "tableTemporary";


            // The T070 controls are compared with column 0 and the T170 controls with column 1;
            // for example, sensor 4 at T170 flags row 7.
            if (decValuesTemperatureReferenceMM[0, 0] != nudTemperatureReferenceS1T070.Value) { dtRegistersSensors.Rows[0]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[1, 0] != nudTemperatureReferenceS2T070.Value) { dtRegistersSensors.Rows[1]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[2, 0] != nudTemperatureReferenceS3T070.Value) { dtRegistersSensors.Rows[2]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[3, 0] != nudTemperatureReferenceS4T070.Value) { dtRegistersSensors.Rows[3]["ItIsTheNext"] = true; }

            if (decValuesTemperatureReferenceMM[0, 1] != nudTemperatureReferenceS1T170.Value) { dtRegistersSensors.Rows[4]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[1, 1] != nudTemperatureReferenceS2T170.Value) { dtRegistersSensors.Rows[5]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[2, 1] != nudTemperatureReferenceS3T170.Value) { dtRegistersSensors.Rows[6]["ItIsTheNext"] = true; }
            if (decValuesTemperatureReferenceMM[3, 1] != nudTemperatureReferenceS4T170.Value) { dtRegistersSensors.Rows[7]["ItIsTheNext"] = true; }


            // Pesquisa a prróxima célula a ser gravada...
            DataRow nextToBeSaved = dtRegistersSensors.Select("ItIsTheNext = true").FirstOrDefault();

            // Se 'nextToBeSaved' for nulo, quebra direto para 'voltar'... Indica que não é nenhuma alteração
            if (nextToBeSaved == null) { return; }


            NumericUpDown nudTMP = new NumericUpDown();
            NumericUpDown nudTMP_ = new NumericUpDown();

            for (int i = 0; i < decValuesTemperatureReferenceMM.Length; i++)
            {
                // Verifica se o registrador atual é a próxima ser gravada...
                if (!Convert.ToBoolean(dtRegistersSensors.Rows[i]["ItIsTheNext"])) { continue; }

                switch (i)
                {
                    // Valor inferior do sensor 01...
                    case 0:
                    nudTMP = Controls.Find("nudRegisterSsrTmp1Min", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS1T070", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor inferior do sensor 02...
                    case 1:
                    nudTMP = Controls.Find("nudRegisterSsrTmp2Min", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS2T070", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor inferior do sensor 03...
                    case 2:
                    nudTMP = Controls.Find("nudRegisterSsrTmp3Min", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS3T070", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor inferior do sensor 04...
                    case 3:
                    nudTMP = Controls.Find("nudRegisterSsrTmp4Min", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS4T070", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor limite superior do sensor 01...
                    case 4:
                    nudTMP = Controls.Find("nudRegisterSsrTmp1Max", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS1T170", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor limite superior do sensor 02...
                    case 5:
                    nudTMP = Controls.Find("nudRegisterSsrTmp2Max", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS2T170", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor limite superior do sensor 03...
                    case 6:
                    nudTMP = Controls.Find("nudRegisterSsrTmp3Max", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS3T170", true).FirstOrDefault() as NumericUpDown;
                    break;

                    // Valor limite superior do sensor 04...
                    case 7:
                    nudTMP = Controls.Find("nudRegisterSsrTmp4Max", true).FirstOrDefault() as NumericUpDown;
                    nudTMP_ = Controls.Find("nudTemperatureReferenceS4T170", true).FirstOrDefault() as NumericUpDown;
                    break;
                }
                iAddress = (int)nudAddress.Value;
                iStartRegister = (int)nudTMP.Value;
                iLengthOrValue = (int)nudTMP_.Value;
                // Retries the write until it is acknowledged. Cancel ends the whole routine,
                // leaving earlier acknowledged writes in place and skipping the success message.
                while (true)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudAddress);
                    if (bAnswer) { bAnswer = false; break; }
                    if (MessageBox.Show("   O dispositivo não respondeu.\n\n", "Atenção...", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) { return; }
                }
            }

            Thread.Sleep(100);

            bUpdateReference = true;


            sMsg = $"   A gravação foi um sucesso.\n\n";
            MessageBox.Show(sMsg, "Informação...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region Welrira-like...HMI = Human-Machine Interface (IHM embrasileiro)

        /// <summary>
        /// Shows the emergency stop button at (20, 164) in front of the other controls before
        /// handing over to btnStartTests_Click, so the button is already visible when the tests
        /// begin.
        /// </summary>
        private void btnEasyStartTests_Click(object sender, EventArgs e)
        {
            btnEasyEmergencyStop.Invoke(new Action(() => btnEasyEmergencyStop.Location = new Point(20, 164)));
            btnEasyEmergencyStop.Invoke(new Action(() => btnEasyEmergencyStop.Visible = true));
            btnEasyEmergencyStop.Invoke(new Action(() => btnEasyEmergencyStop.BringToFront()));

            btnStartTests_Click(sender, e);
        }

        /// <summary>
        /// Runs FormChannels_FormClosing directly, passing null in place of closing event
        /// arguments, and then runs MiPRFechar_Click, so the closing routine always runs first.
        /// </summary>
        private void btnEasyExit_Click(object sender, EventArgs e)
        {
            FormChannels_FormClosing(sender, null);

            MiPRFechar_Click(sender, e);
        }

        #endregion
    }
}
