/*
 * Runs relay tests on a device reached over a Modbus serial link. The fields iAddress,
 * iStartRegister and iLengthOrValue carry the parameters of each Command06_WriteRegister call, and
 * bAnswer is read after the call to see whether it was answered. A relay test switches the relay
 * on, reads back one status register and judges the relay from two binary digits of it. The
 * outcome goes into iVectorPass as pass (1) or fail (2), with each relay owning an NA and an NF
 * index: relay 1 uses 7 and 6, down to relay 4 with 1 and 0. RefreshTheRelays2, started on its own
 * thread by Thread_StartValuesReadings_MRE_RL, steps a stage value through the relays with retests
 * and paints the results through Invoke. btnCloseRly_Click later copies iVectorPass into the
 * checklist table, and RefreshTheRelays polls the relay byte with a hand-built read frame to show
 * its bits.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Media;
using System.Windows.Forms;
using System.IO.Ports;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region RELAYS
        /// <summary>
        /// Tests relay 4 up to nudNumberOfTimesRelays times. Each cycle switches the relay on,
        /// reads the DI status register, and writes 1 (pass) or 2 (fail) to the T1 register. It
        /// then marks other relays found switched on and writes relay 4 back to 0. Results land in
        /// iVectorPass[1] (NA) and iVectorPass[0] (NF). Labels are set through Invoke because
        /// RefreshTheRelays2 calls this method from its own thread.
        /// </summary>
        private void btnRly4_Click(object sender, EventArgs e)
        {
            ushort[] iRegsOfTest = new ushort[125];
            int iCountLoops = 0;
            string sHelpPass = string.Empty;
            string sByte = string.Empty;

            sByte = "10101010";

            // bContinuePass is a field; the count check below is what clears it here.
            bContinuePass = true;

            int i = 0;
            // Declared outside both loops, so once set it stays true for every later outer pass.
            bool bFullPass = false;

            while (bContinuePass)
            {
                iCountLoops++;

                // Counts passes from 1. With the control at 3, passes 1 to 3 run and the fourth
                // check clears bContinuePass. At 0 no pass runs, and the labels below reflect
                // whatever iVectorPass already held.
                if (iCountLoops > nudNumberOfTimesRelays.Value)
                {
                    bContinuePass = false;
                }
                else
                {
                    i = 0;
                    // This inner loop ends through bFullPass, the early return or a third write
                    // that the unit does not answer.
                    while (true)
                    {
                        // Cleared before every write so that a true value read after the call
                        // comes from this write, not an earlier one.
                        bAnswer = false;
                        iAddress = (int)nudAddressRly4.Value;
                        iStartRegister = (int)nudRegisterRly40.Value;
                        iLengthOrValue = (int)nudValueRly4.Value;
                        Command06_WriteRegister(sender);
                        // The && short-circuits, so i only grows on an unanswered write. Completed
                        // cycles also advance i below, so misses and cycles count toward the same
                        // limit of three.
                        if (!bAnswer && i++ == 2) break;
                        if (bAnswer)
                        {
                            Thread.Sleep(iTimeoutRelays);
                            iAddress = (int)nudAddressRlyDI4.Value;
                            iStartRegister = (int)nudRegisterRly41.Value;
                            iLengthOrValue = 1;
                            iRegsOfTest = new ushort[125];
                            // Reads one register from the DI unit and uses only element 0. The
                            // array allocated on the line above is replaced by the returned one.
                            iRegsOfTest = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);

                            // Binary text padded to eight digits, with relay 4's pair first. 64
                            // gives "01000000", so the pair is "01" and the pass branch runs; 128
                            // gives "10000000" and the fail branch runs. A value above 255 yields
                            // more than eight digits, so the first pair then comes from higher
                            // bits.
                            sByte = Convert.ToString((int)iRegsOfTest[0], 2).PadLeft(8, '0');
                            if (sByte.Substring(0, 2) == "01")
                            {
                                // Writes 1 to the T1 register. The pass is recorded, and bFullPass
                                // ends the cycles, only if this write is answered.
                                bAnswer = false;
                                iAddress = (int)nudAddressRly4.Value;
                                iStartRegister = (int)nudRegisterRly4T1.Value;
                                iLengthOrValue = 1;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    iVectorPass[1] = 1;
                                    iVectorPass[0] = 1;
                                    bFullPass = true;
                                }
                            }
                            else
                            {
                                // Writes 2 to report the failure. If this write goes unanswered,
                                // both entries go back to 0, which neither label check at the end
                                // treats as pass or fail.
                                bAnswer = false;
                                iAddress = (int)nudAddressRly4.Value;
                                iStartRegister = (int)nudRegisterRly4T1.Value;
                                iLengthOrValue = 2;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    iVectorPass[1] = 2;
                                    iVectorPass[0] = 2;
                                }
                                else
                                {
                                    iVectorPass[1] = 0;
                                    iVectorPass[0] = 0;
                                }
                            }

                            int[] iMoreOneRelay = new int[4];
                            // Checks the other relays' pairs in the same byte, and any pair at
                            // "01" is marked 2 in that relay's NA/NF entries. For example,
                            // "01000001" marks relay 1 through iVectorPass[7] and [6]. Slot 3 is
                            // relay 4 itself, which is always 0 here, so it is not checked.
                            iMoreOneRelay = CheckIfMoreThanOneRelayWasActived(4, sByte);
                            if (iMoreOneRelay.Contains(2))
                            {
                                if (iMoreOneRelay[0] == 2)
                                {
                                    iVectorPass[7] = 2;
                                    iVectorPass[6] = 2;
                                }
                                if (iMoreOneRelay[1] == 2)
                                {
                                    iVectorPass[5] = 2;
                                    iVectorPass[4] = 2;
                                }
                                if (iMoreOneRelay[2] == 2)
                                {
                                    iVectorPass[3] = 2;
                                    iVectorPass[2] = 2;
                                }
                            }
                            // Writes relay 4 back to 0 with up to three attempts. If none is
                            // answered, an error box is shown and the method returns before the
                            // status labels are touched.
                            int i3 = 0;
                            while (true)
                            {
                                bAnswer = false;
                                iAddress = (int)nudAddressRly4.Value;
                                iStartRegister = (int)nudRegisterRly40.Value;
                                iLengthOrValue = 0;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                    break;
                                if (i3++ == 2)
                                {
                                    sMsg = "No Relé 4 não volta ao valor original,...";
                                    MessageBox.Show("   " + sMsg, MTR("Erro"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            // With no misses, the third completed cycle takes i from 2 to 3 and
                            // sets bFullPass.
                            if (i++ == 2)
                                bFullPass = true;
                            if (bFullPass)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // Pass depends only on the NA entry and fail only on the NF entry; with both at 0 the
            // label is left as it was. Setting the text raises lblStatusRly4_TextChanged, which
            // writes again when nudStatusRly4 is 4 or more.
            if (iVectorPass[1] == 1)
            {
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.Text = "Aprovado"));
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.ForeColor = Color.Green));
            }
            if (iVectorPass[0] == 2)
            {
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.Text = "Falha"));
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.ForeColor = Color.Red));
            }
        }
        /// <summary>
        /// Writes the disable value, then judges the result from column 5 of grid row 159, where 20
        /// means enabled. Both branches enable the Enable button and disable this one, and only the
        /// disabled branch locks the four test buttons. The cell must hold a boxed ushort, because
        /// the unboxing cast throws for any other type or null.
        /// </summary>
        private void btnDisableRly_Click(object sender, EventArgs e)
        {
            iAddress = (int)nudAddressDisableRly.Value;
            iStartRegister = (int)nudRegisterDisableRly0.Value;
            iLengthOrValue = (int)nudValueDisableRly.Value;
            Command06_WriteRegister(sender);
            if ((ushort)dgvRegisters.Rows[159].Cells[5].Value == 20)
            {
                btnEnableRly.Enabled = true;
                btnDisableRly.Enabled = false;
                lblStatusEnableRly.ForeColor = Color.Green;
                lblStatusEnableRly.Text = "Habilitado";
                lblStatusDisableRly.ForeColor = Color.Green;
                lblStatusDisableRly.Text = "Habilitado";
            }
            else
            {
                btnEnableRly.Enabled = true;
                btnDisableRly.Enabled = false;
                lblStatusEnableRly.ForeColor = Color.Red;
                lblStatusEnableRly.Text = "Desabilitado";
                lblStatusDisableRly.ForeColor = Color.Red;
                lblStatusDisableRly.Text = "Desabilitado";
                btnRly1.Enabled = false;
                btnRly2.Enabled = false;
                btnRly3.Enabled = false;
                btnRly4.Enabled = false;
            }

            // Puts the saved address, timeout, poll time, start register and length back into
            // their controls and clears the flag.
            if (bDataBlocked)
            {
                bDataBlocked = false;
                nudAddress.Value = iAddressOld;
                nudTimeout.Value = iTimeOutOld;
                nudPollTime.Value = iPollTimeOld;
                nudStartRegister.Value = iStartRegisterOld;
                nudLength.Value = iLengthOld;
            }
            // Runs even when nothing was restored, so iStartRegisterOld must be a valid row index
            // of the grid.
            dgvRegisters.Rows[iStartRegisterOld].Cells[5].Selected = true;
        }
        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so the four test buttons are
        /// enabled either way.
        /// </summary>
        private void rdbManualRly_CheckedChanged(object sender, EventArgs e)
        {
            btnRly1.Enabled = true;
            btnRly2.Enabled = true;
            btnRly3.Enabled = true;
            btnRly4.Enabled = true;
        }
        /// <summary>
        /// Locks the buttons, then runs the four relay tests in order on the UI thread while
        /// automatic mode stays checked. The check is repeated before each test, so if a test
        /// leaves automatic mode unchecked, the later tests are skipped.
        /// </summary>
        private void rdbAutomaticRly_CheckedChanged(object sender, EventArgs e)
        {
            btnRly1.Enabled = false;
            btnRly2.Enabled = false;
            btnRly3.Enabled = false;
            btnRly4.Enabled = false;

            if (rdbAutomaticRly.Checked)
                btnRly1_Click(sender, e);
            if (rdbAutomaticRly.Checked)
                btnRly2_Click(sender, e);
            if (rdbAutomaticRly.Checked)
                btnRly3_Click(sender, e);
            if (rdbAutomaticRly.Checked)
                btnRly4_Click(sender, e);
        }
        /// <summary>
        /// Saves and restores the Enabled state of six relay buttons through sButtonsEnableded, one
        /// '0' or '1' each, in the order Enable, Rly1 to Rly4, Disable. Automatic mode saves and
        /// then disables all six, and manual mode restores them. For example, "100011" turns
        /// Enable, Rly4 and Disable on and Rly1 to Rly3 off.
        /// </summary>
        private void ChangeTheEnableButtons()
        {
            short s = 0;
            if (rdbManualRly.Checked)
            {
                // An empty string means nothing was saved, so nothing changes, and a string under
                // six characters would make Substring throw. The string is not cleared after
                // restoring, so a repeat call restores the same state.
                if (sButtonsEnableded != "")
                {
                    // The restore reads the six positions in the order they were saved.
                    btnEnableRly.Enabled = sButtonsEnableded.Substring(s++, 1) == "1";
                    btnRly1.Enabled = sButtonsEnableded.Substring(s++, 1) == "1";
                    btnRly2.Enabled = sButtonsEnableded.Substring(s++, 1) == "1";
                    btnRly3.Enabled = sButtonsEnableded.Substring(s++, 1) == "1";
                    btnRly4.Enabled = sButtonsEnableded.Substring(s++, 1) == "1";
                    btnDisableRly.Enabled = sButtonsEnableded.Substring(s++, 1) == "1";
                }
            }
            if (rdbAutomaticRly.Checked)
            {
                sButtonsEnableded = string.Empty;
                // Appending the int 1 or 0 to a string adds the character '1' or '0'.
                sButtonsEnableded += (btnEnableRly.Enabled ? 1 : 0);
                sButtonsEnableded += (btnRly1.Enabled ? 1 : 0);
                sButtonsEnableded += (btnRly2.Enabled ? 1 : 0);
                sButtonsEnableded += (btnRly3.Enabled ? 1 : 0);
                sButtonsEnableded += (btnRly4.Enabled ? 1 : 0);
                sButtonsEnableded += (btnDisableRly.Enabled ? 1 : 0);

                btnEnableRly.Enabled = false;
                btnRly1.Enabled = false;
                btnRly2.Enabled = false;
                btnRly3.Enabled = false;
                btnRly4.Enabled = false;
                btnDisableRly.Enabled = false;
            }
        }
        /// <summary>
        /// Forwards to ChangeValueBinary, which works on whatever control raised the event.
        /// </summary>
        private void txtRly1Bin7_MouseClick(object sender, MouseEventArgs e)
        {
            ChangeValueBinary(sender, e);
        }
        /// <summary>
        /// Any text other than "0", including "1", becomes "0", and only "0" becomes "1". Focus
        /// then moves from the clicked box to pnlRelays.
        /// </summary>
        private void ChangeValueBinary(object sender, MouseEventArgs e)
        {
            ((Control)sender).Text = ((Control)sender).Text == "0" ? "1" : "0";
            pnlRelays.Focus();
        }
        /// <summary>
        /// Acts only while chkPortActive is checked. It forces poll time 5 and timeout 300 through
        /// their controls and copies address, port and mode into the status labels before starting
        /// or stopping the polling thread.
        /// </summary>
        private void Thread_StartValuesReadings_ModBus()
        {
            if (chkPortActive.Checked)
            {
                nudPollTime.Value = 5;
                nudTimeout.Value = 300;

                lblAddressValue.Text = nudAddress.Value.ToString();
                // Convert.ToString turns no selected port into an empty string, but ToString on
                // the mode combo throws if nothing is selected there.
                lblSerialPortValue.Text = Convert.ToString(cmbSerialPort.SelectedItem);
                lblModeValue.Text = cmbMasterSlave.SelectedItem.ToString();
                // chkPortActive is already known to be checked, so the branch in practice depends
                // on at least one serial port being listed. The single & evaluates both sides.
                if (chkPortActive.Checked & cmbSerialPort.Items.Count >= 1)
                {
                    UpdateSerialPort();
                    SelectionVariableType(3, null);
                    // A new polling thread is created on each start, and the RX/TX boxes and
                    // buffers are cleared so the display starts empty.
                    viaModBus = new Thread(MakeCommunicationViaModBus);
                    viaModBus.Name = "CommMdb";
                    viaModBus.Start();
                    bScanning = true;
                    lblScannigValue.Text = "Ativo";
                    bFirstTime = true;
                    rtbRX.Text = string.Empty;
                    rtbTX.Text = string.Empty;
                    sMessageRX = string.Empty;
                    sMessageTX = string.Empty;
                    dgvRegisters.Focus();
                }
                else
                {
                    // With no ports listed, an earlier polling thread is aborted and joined before
                    // scanning is marked inactive.
                    if (viaModBus != null)
                    {
                        viaModBus.Abort();
                        viaModBus.Join();
                    }
                    bScanning = false;
                    lblScannigValue.Text = "Inativo";
                }
            }
        }
        /// <summary>
        /// Copies the relay results into row 0 of dtChecklistOfAll and collapses the relay panel.
        /// NA columns take the odd indexes 7, 5, 3, 1 and NF columns the even ones 6, 4, 2, 0.
        /// Relay 4's columns are written only for EP4 equipment.
        /// </summary>
        private void btnCloseRly_Click(object sender, EventArgs e)
        {
            // The empty catch swallows any exception, so a failing column write also skips the
            // panel hiding, port reopening and iSectionForTimeout reset that follow it.
            try
            {
                dtChecklistOfAll.Rows[0]["pr_relay1_na"] = iVectorPass[7];
                dtChecklistOfAll.Rows[0]["pr_relay2_na"] = iVectorPass[5];
                dtChecklistOfAll.Rows[0]["pr_relay3_na"] = iVectorPass[3];
                if (iIDTpEquipment == iEQUIPMENT_EP3)
                {
                }
                if (iIDTpEquipment == iEQUIPMENT_EP4)
                {
                    dtChecklistOfAll.Rows[0]["pr_relay4_na"] = iVectorPass[1];
                }

                dtChecklistOfAll.Rows[0]["pr_relay1_nf"] = iVectorPass[6];
                dtChecklistOfAll.Rows[0]["pr_relay2_nf"] = iVectorPass[4];
                dtChecklistOfAll.Rows[0]["pr_relay3_nf"] = iVectorPass[2];
                if (iIDTpEquipment == iEQUIPMENT_EP3)
                {
                }
                if (iIDTpEquipment == iEQUIPMENT_EP4)
                {
                    dtChecklistOfAll.Rows[0]["pr_relay4_nf"] = iVectorPass[0];
                }

                pnlRelays.Location = new Point(1, 400);
                pnlRelays.Size = new Size(1006, 46);
                pnlRelays.Visible = false;
                pnlRelays.SendToBack();

                if (!mySerialPort.IsOpen)
                    UpdateSerialPort();
                iSectionForTimeout = 0;
            }
            catch { }
        }
        /// <summary>
        /// Fires on any text change, including text set from code, and writes 1 to relay 1's first
        /// register when nudStatusRly1 is 4 or more. Unlike the handlers for relays 2 to 4, it does
        /// not stop Modbus polling first.
        /// </summary>
        private void lblStatusRly1_TextChanged(object sender, EventArgs e)
        {
            if (nudStatusRly1.Value >= 4)
            {
                iAddress = (int)nudAddressRly1.Value;
                iStartRegister = (int)nudRegisterRly10.Value;
                iLengthOrValue = 1;
                Command06_WriteRegister(sender);
            }
        }
        /// <summary>
        /// Same as relay 1's handler, except that Modbus polling is stopped before the write.
        /// </summary>
        private void lblStatusRly2_TextChanged(object sender, EventArgs e)
        {
            if (nudStatusRly2.Value >= 4)
            {
                Thread_StopValuesReadings_ModBus();

                iAddress = (int)nudAddressRly2.Value;
                iStartRegister = (int)nudRegisterRly20.Value;
                iLengthOrValue = 1;
                Command06_WriteRegister(sender);
            }
        }
        private void lblStatusRly3_TextChanged(object sender, EventArgs e)
        {
            if (nudStatusRly3.Value >= 4)
            {
                Thread_StopValuesReadings_ModBus();

                iAddress = (int)nudAddressRly3.Value;
                iStartRegister = (int)nudRegisterRly30.Value;
                iLengthOrValue = 1;
                Command06_WriteRegister(sender);
            }
        }
        /// <summary>
        /// Also runs when btnRly4_Click sets the label through Invoke, so the write then happens on
        /// the UI thread in the middle of that test.
        /// </summary>
        private void lblStatusRly4_TextChanged(object sender, EventArgs e)
        {
            if (nudStatusRly4.Value >= 4)
            {
                Thread_StopValuesReadings_ModBus();

                iAddress = (int)nudAddressRly4.Value;
                iStartRegister = (int)nudRegisterRly40.Value;
                iLengthOrValue = 1;
                Command06_WriteRegister(sender);
            }
        }
        /// <summary>
        /// Maps relays 1 to 4 onto the bit values 1, 2, 4 and 8, which is 1 shifted left by the
        /// relay number minus 1. Any other number gives 0.
        /// </summary>
        private int UpdateBitsRelays(int iRly)
        {
            int iRelayNumber = 0;
            if (iRly == 1)
                iRelayNumber = 1;
            if (iRly == 2)
                iRelayNumber = 2;
            if (iRly == 3)
                iRelayNumber = 4;
            if (iRly == 4)
                iRelayNumber = 8;
            return iRelayNumber;
        }
        /// <summary>
        /// Writes shRelay to relay 1's DI register, reopening the serial port first if it is
        /// closed. The reopen sits outside the try, so its exceptions reach the caller, while
        /// exceptions from the write are swallowed.
        /// </summary>
        private void TestRelaysNONC(object sender, EventArgs e, short shRelay)
        {
            if (!mySerialPort.IsOpen)
                UpdateSerialPort();

            try
            {
                iAddress = (int)nudAddressRlyDI1.Value;
                iStartRegister = (int)nudRegisterRly11.Value;
                iLengthOrValue = shRelay;
                Command06_WriteRegister(sender);
            }
            catch { }
        }
        private void btnRlyDI1_Click(object sender, EventArgs e)
        {
            // Clears all eight pass/fail entries to 0 (untested) before the write.
            for (int iP = 0; iP < 8; iP++)
                iVectorPass[iP] = 0;
            TestRelaysNONC(sender, e, 1);
        }
        private void btnRlyDI2_Click(object sender, EventArgs e)
        {
        }
        private void btnRlyDI3_Click(object sender, EventArgs e)
        {
        }
        private void btnRlyDI4_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Starts RefreshTheRelays2 on a new thread only when no earlier one is still alive.
        /// </summary>
        private void Thread_StartValuesReadings_MRE_RL()
        {
            if (viaMRE_RL != null)
            {
                if (viaMRE_RL.IsAlive)
                    return;
            }

            viaMRE_RL = new Thread(RefreshTheRelays2);
            viaMRE_RL.Name = "ThreadMRE_RL";
            viaMRE_RL.Start();
        }
        /// <summary>
        /// Aborts the sequencer thread, waits one second and joins it, swallowing any exception.
        /// bScanning is cleared whether or not the thread was alive, but not when no thread was
        /// ever created.
        /// </summary>
        private void Thread_StopValuesReadings_MRE_RL()
        {
            if (viaMRE_RL == null)
                return;
            if (viaMRE_RL.IsAlive)
            {
                try
                {
                    viaMRE_RL.Abort();
                    Thread.Sleep(1000);
                    viaMRE_RL.Join();
                }
                catch { }
            }
            bScanning = false;
        }
        /// <summary>
        /// Checks the pair of each relay except the one under test in the 8-digit status string:
        /// relay 1 at digits 6-7, relay 2 at 4-5, relay 3 at 2-3 and relay 4 at 0-1. A pair of "01"
        /// sets that relay's slot to 2, and other slots stay 0. For relay 4, "01000100" gives {0,
        /// 2, 0, 0}. sByte needs at least eight characters.
        /// </summary>
        private int[] CheckIfMoreThanOneRelayWasActived(int iRelayNumber, string sByte)
        {
            int[] i = new int[4];

            if (iRelayNumber != 1)
            {
                if (sByte.Substring(6, 2) == "01")
                    i[0] = 2;
            }
            if (iRelayNumber != 2)
            {
                if (sByte.Substring(4, 2) == "01")
                    i[1] = 2;
            }
            if (iRelayNumber != 3)
            {
                if (sByte.Substring(2, 2) == "01")
                    i[2] = 2;
            }
            if (iRelayNumber != 4)
            {
                if (sByte.Substring(0, 2) == "01")
                    i[3] = 2;
            }
            return i;
        }
        /// <summary>
        /// Only on data page 50: writes 0 to the SSR register, then 4 to register 44, then 50 to
        /// the SSR register. Each write is retried until acknowledged, up to six attempts as in
        /// ChangeMM; the result is true only when the first two writes were acknowledged.
        /// </summary>
        private bool ReverseRelaySwitch3_Fault()
        {
            bool bReturn = false;
            if (iDataPage == 50)
            {
                iAddress = (int)nudAddress.Value;
                iStartRegister = (int)nudRegisterSsrEnabled.Value;
                iLengthOrValue = 0;
                // Address, register and value are set only once before this loop. Once the
                // register-44 write has run and failed, they hold its values, so later attempts
                // send the register-44 write in both calls.
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudValueMaxMRE);
                    if (bAnswer)
                    {
                        iAddress = (int)nudAddressEnableRly.Value;
                        iStartRegister = 44;
                        iLengthOrValue = 4;
                        bAnswer = false;
                        Command06_WriteRegister(nudAddressEnableRly);
                        if (bAnswer)
                        {
                            bReturn = true;
                            bAnswer = false;
                            break;
                        }
                    }
                }
                // The write of 50 runs whether or not the first two writes succeeded, and its own
                // result is not reported.
                Thread.Sleep(200);

                iAddress = (int)nudAddress.Value;
                iStartRegister = (int)nudRegisterSsrEnabled.Value;
                iLengthOrValue = 50;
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
            return bReturn;
        }
        /// <summary>
        /// Polls the relay DI unit about once a second with a Modbus function 3 frame asking for
        /// one register. When MakeUpdateValuesRX accepts the reply, it shows byBufferRelay[0] as
        /// eight bit boxes. The loop has no exit of its own and ends only when an exception, such
        /// as a thread abort, reaches the empty catch.
        /// </summary>
        private void RefreshTheRelays()
        {
            iPollTime = 1;
            iTimeOut = 100;
            int iByteRelayMin = 1;

            try
            {
                while (true)
                {
                    byte[] bBuffer = new byte[255];
                    string sToCRC16 = string.Empty;
                    short ixFrame = 0;

                    // Frame layout: DI unit address, function 0x03, start register high and low
                    // bytes, register count high and low bytes, then the CRC.
                    bBuffer[ixFrame++] = (byte)nudAddressRlyDI1.Value;
                    bBuffer[ixFrame++] = 0x03;
                    // The register sent is the control value minus 1, split into high and low
                    // bytes. For example, 100 gives 99 = 0x63, padded to "0063", giving bytes 0x00
                    // and 0x63. The next two bytes send the count 1 as 0x00, 0x01.
                    bBuffer[ixFrame++] = (byte)Convert.ToInt16((((int)nudRegisterRly11.Value - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2)), 16);
                    bBuffer[ixFrame++] = (byte)Convert.ToInt16((((int)nudRegisterRly11.Value - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2)), 16);
                    bBuffer[ixFrame++] = (byte)Convert.ToInt16(iByteRelayMin.ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                    bBuffer[ixFrame++] = (byte)Convert.ToInt16(iByteRelayMin.ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);

                    // CRC over the six bytes, sent low byte first as Modbus RTU requires. A CRC of
                    // 0x1A2B goes out as 0x2B, then 0x1A.
                    sToCRC16 = CalculateCRCModbus(bBuffer, ixFrame).ToString("X2");
                    bBuffer[ixFrame++] = (byte)Convert.ToInt16(sToCRC16.PadLeft(4, '0').Substring(2, 2), 16);
                    bBuffer[ixFrame++] = (byte)Convert.ToInt16(sToCRC16.PadLeft(4, '0').Substring(0, 2), 16);

                    if (!mySerialPort.IsOpen)
                        mySerialPort.Open();
                    // Sends the frame one byte per Write call through the shared bNumber buffer.
                    for (int ix = 0; ix < ixFrame; ix++)
                    {
                        bNumber[0] = Convert.ToByte(bBuffer[ix]);
                        mySerialPort.Write(bNumber, 0, 1);
                    }

                    // Waits iTimeOut (100 ms), then reads only the bytes that have arrived; later
                    // bytes stay in the port buffer for the next cycle's read.
                    Thread.Sleep(iTimeOut);

                    byte[] bRead = null;
                    int iBytesToRead = mySerialPort.BytesToRead;

                    // When nothing arrived, the boxes keep their values, but the calibration
                    // update and poll delay still run.
                    if (iBytesToRead > 0)
                    {
                        bRead = new byte[iBytesToRead];
                        mySerialPort.Read(bRead, 0, iBytesToRead);
                        sMsg = string.Empty;
                        for (int ix = 0; ix < iBytesToRead; ix++)
                            sMsg += "[" + bRead[ix].ToString("X2") + "]";
                        if (bRead.Length == 1 | iBytesToRead == 1)
                            Thread.Sleep(1);

                        // A rejected reply beeps and jumps straight to the next request, skipping
                        // the calibration update and the poll delay.
                        if (!MakeUpdateValuesRX(bRead))
                        {
                            SystemSounds.Beep.Play();
                            continue;
                        }

                        iByteRelays = Convert.ToInt16(byBufferRelay[0]);

                        // Bin0 shows the most significant digit. A value of 5 gives "00000101", so
                        // only Bin5 and Bin7 show 1.
                        txtRly1Bin0.Invoke(new Action(() => txtRly1Bin0.Text = Convert.ToString(iByteRelays, 2).PadLeft(8, '0').Substring(0, 1)));
                        txtRly1Bin1.Invoke(new Action(() => txtRly1Bin1.Text = Convert.ToString(iByteRelays, 2).PadLeft(8, '0').Substring(1, 1)));
                        txtRly1Bin2.Invoke(new Action(() => txtRly1Bin2.Text = Convert.ToString(iByteRelays, 2).PadLeft(8, '0').Substring(2, 1)));
                        txtRly1Bin3.Invoke(new Action(() => txtRly1Bin3.Text = Convert.ToString(iByteRelays, 2).PadLeft(8, '0').Substring(3, 1)));
                        txtRly1Bin4.Invoke(new Action(() => txtRly1Bin4.Text = Convert.ToString(iByteRelays, 2).PadLeft(8, '0').Substring(4, 1)));
                        txtRly1Bin5.Invoke(new Action(() => txtRly1Bin5.Text = Convert.ToString(iByteRelays, 2).PadLeft(8, '0').Substring(5, 1)));
                        txtRly1Bin6.Invoke(new Action(() => txtRly1Bin6.Text = Convert.ToString(iByteRelays, 2).PadLeft(8, '0').Substring(6, 1)));
                        txtRly1Bin7.Invoke(new Action(() => txtRly1Bin7.Text = Convert.ToString(iByteRelays, 2).PadLeft(8, '0').Substring(7, 1)));
                    }
                    UpdateValuesCalibrationTest();
                    // 1000 × 1 − 100 = 900 ms, so a cycle including the reply wait takes about a
                    // second. If iPollTime were 0, the negative value would make Sleep throw and
                    // end the loop through the catch.
                    Thread.Sleep(1000 * iPollTime - iTimeOut);
                }
            }
            catch { }
        }
        /// <summary>
        /// Runs the automatic relay sequence as a state machine on dicInternal_TestingRoutines[4],
        /// where 2 tests relay 1, 3 relay 2, 4 relay 3 and 5 relay 4. The stages are checked one
        /// after another in the same pass, so a start at 2 runs through them all in one iteration.
        /// EP3 equipment goes from 4 straight to 6 and skips relay 4.
        /// </summary>
        private void RefreshTheRelays2()
        {
            // Only the relay-4 stage returns. In any other state, including 6, the loop keeps
            // re-checking without a pause.
            while (true)
            {
                if (dicInternal_TestingRoutines[4] == 2)
                {
                    bGoDoIt = true;
                    while (bGoDoIt)
                    {
                        // Calls the click handler directly with null EventArgs, and its results
                        // come back only through iVectorPass.
                        btnRly1_Click(btnRly1, null);
                        if (iVectorPass[7] == 1)
                        {
                            lblTestRLY1_NA.Invoke(new Action(() => lblTestRLY1_NA.ForeColor = Color.Lime));
                            lblTestRLY1_NA.Invoke(new Action(() => lblTestRLY1_NA.Text = "Aprovado"));
                        }
                        if (iVectorPass[6] == 1)
                        {
                            lblTestRLY1_NF.Invoke(new Action(() => lblTestRLY1_NF.ForeColor = Color.Lime));
                            lblTestRLY1_NF.Invoke(new Action(() => lblTestRLY1_NF.Text = "Aprovado"));
                        }
                        if (iVectorPass[7] == 2)
                        {
                            lblTestRLY1_NA.Invoke(new Action(() => lblTestRLY1_NA.ForeColor = Color.Red));
                            lblTestRLY1_NA.Invoke(new Action(() => lblTestRLY1_NA.Text = "Falha"));
                        }
                        if (iVectorPass[6] == 2)
                        {
                            lblTestRLY1_NF.Invoke(new Action(() => lblTestRLY1_NF.ForeColor = Color.Red));
                            lblTestRLY1_NF.Invoke(new Action(() => lblTestRLY1_NF.Text = "Falha"));
                        }
                        // Retests only while both NA and NF failed, with iLimitOfRetest[4]
                        // counting the retests. With the control at 2 the relay is tested at most
                        // three times: the counter goes 0→1→2, then 2 < 2 stops the loop.
                        if (iLimitOfRetest[4] < nudNumberOfTimesRelays.Value && iVectorPass[7] == 2 && iVectorPass[6] == 2)
                            iLimitOfRetest[4] += 1;
                        else
                            bGoDoIt = false;
                    }

                    // Repaints both labels on the UI thread before the next stage.
                    lblTestRLY1_NA.Invoke(new Action(() => lblTestRLY1_NA.Refresh()));
                    lblTestRLY1_NF.Invoke(new Action(() => lblTestRLY1_NF.Refresh()));

                    // Advances the stage and resets the retest counter, which all four stages
                    // share through index 4.
                    dicInternal_TestingRoutines[4] = 3;
                    iLimitOfRetest[4] = 0;
                }

                if (dicInternal_TestingRoutines[4] == 3)
                {
                    bGoDoIt = true;
                    while (bGoDoIt)
                    {
                        btnRly2_Click(btnRly2, null);
                        if (iVectorPass[5] == 1)
                        {
                            lblTestRLY2_NA.Invoke(new Action(() => lblTestRLY2_NA.ForeColor = Color.Lime));
                            lblTestRLY2_NA.Invoke(new Action(() => lblTestRLY2_NA.Text = "Aprovado"));
                        }
                        if (iVectorPass[4] == 1)
                        {
                            lblTestRLY2_NF.Invoke(new Action(() => lblTestRLY2_NF.ForeColor = Color.Lime));
                            lblTestRLY2_NF.Invoke(new Action(() => lblTestRLY2_NF.Text = "Aprovado"));
                        }
                        if (iVectorPass[5] == 2)
                        {
                            lblTestRLY2_NA.Invoke(new Action(() => lblTestRLY2_NA.ForeColor = Color.Red));
                            lblTestRLY2_NA.Invoke(new Action(() => lblTestRLY2_NA.Text = "Falha"));
                        }
                        if (iVectorPass[4] == 2)
                        {
                            lblTestRLY2_NF.Invoke(new Action(() => lblTestRLY2_NF.ForeColor = Color.Red));
                            lblTestRLY2_NF.Invoke(new Action(() => lblTestRLY2_NF.Text = "Falha"));
                        }
                        if (iLimitOfRetest[4] < nudNumberOfTimesRelays.Value && iVectorPass[5] == 2 && iVectorPass[4] == 2)
                            iLimitOfRetest[4] += 1;
                        else
                            bGoDoIt = false;
                    }

                    lblTestRLY2_NA.Invoke(new Action(() => lblTestRLY2_NA.Refresh()));
                    lblTestRLY2_NF.Invoke(new Action(() => lblTestRLY2_NF.Refresh()));

                    dicInternal_TestingRoutines[4] = 4;
                    iLimitOfRetest[4] = 0;
                }

                if (dicInternal_TestingRoutines[4] == 4)
                {
                    bGoDoIt = true;
                    while (bGoDoIt)
                    {
                        btnRly3_Click(btnRly3, null);
                        if (iVectorPass[3] == 1)
                        {
                            lblTestRLY3_NA.Invoke(new Action(() => lblTestRLY3_NA.ForeColor = Color.Lime));
                            lblTestRLY3_NA.Invoke(new Action(() => lblTestRLY3_NA.Text = "Aprovado"));
                        }
                        if (iVectorPass[2] == 1)
                        {
                            lblTestRLY3_NF.Invoke(new Action(() => lblTestRLY3_NF.ForeColor = Color.Lime));
                            lblTestRLY3_NF.Invoke(new Action(() => lblTestRLY3_NF.Text = "Aprovado"));
                        }
                        if (iVectorPass[3] == 2)
                        {
                            lblTestRLY3_NA.Invoke(new Action(() => lblTestRLY3_NA.ForeColor = Color.Red));
                            lblTestRLY3_NA.Invoke(new Action(() => lblTestRLY3_NA.Text = "Falha"));
                        }
                        if (iVectorPass[2] == 2)
                        {
                            lblTestRLY3_NF.Invoke(new Action(() => lblTestRLY3_NF.ForeColor = Color.Red));
                            lblTestRLY3_NF.Invoke(new Action(() => lblTestRLY3_NF.Text = "Falha"));
                        }
                        if (iLimitOfRetest[4] < nudNumberOfTimesRelays.Value && iVectorPass[3] == 2 && iVectorPass[2] == 2)
                            iLimitOfRetest[4] += 1;
                        else
                            bGoDoIt = false;
                    }

                    lblTestRLY3_NA.Invoke(new Action(() => lblTestRLY3_NA.Refresh()));
                    lblTestRLY3_NF.Invoke(new Action(() => lblTestRLY3_NF.Refresh()));

                    // Equipment that is neither EP3 nor EP4 leaves the stage at 4, so relay 3 is
                    // tested again on every pass of the outer loop.
                    if (iIDTpEquipment == iEQUIPMENT_EP3)
                    {
                        dicInternal_TestingRoutines[4] = 6;
                    }
                    if (iIDTpEquipment == iEQUIPMENT_EP4)
                    {
                        dicInternal_TestingRoutines[4] = 5;
                    }
                    iLimitOfRetest[4] = 0;
                }

                if (dicInternal_TestingRoutines[4] == 5)
                {
                    bGoDoIt = true;
                    while (bGoDoIt)
                    {
                        btnRly4_Click(btnRly4, null);
                        if (iVectorPass[1] == 1)
                        {
                            lblTestRLY4_NA.Invoke(new Action(() => lblTestRLY4_NA.ForeColor = Color.Lime));
                            lblTestRLY4_NA.Invoke(new Action(() => lblTestRLY4_NA.Text = "Aprovado"));
                        }
                        if (iVectorPass[0] == 1)
                        {
                            lblTestRLY4_NF.Invoke(new Action(() => lblTestRLY4_NF.ForeColor = Color.Lime));
                            lblTestRLY4_NF.Invoke(new Action(() => lblTestRLY4_NF.Text = "Aprovado"));
                        }
                        if (iVectorPass[1] == 2)
                        {
                            lblTestRLY4_NA.Invoke(new Action(() => lblTestRLY4_NA.ForeColor = Color.Red));
                            lblTestRLY4_NA.Invoke(new Action(() => lblTestRLY4_NA.Text = "Falha"));
                        }
                        if (iVectorPass[0] == 2)
                        {
                            lblTestRLY4_NF.Invoke(new Action(() => lblTestRLY4_NF.ForeColor = Color.Red));
                            lblTestRLY4_NF.Invoke(new Action(() => lblTestRLY4_NF.Text = "Falha"));
                        }
                        if (iLimitOfRetest[4] < nudNumberOfTimesRelays.Value && iVectorPass[1] == 2 && iVectorPass[0] == 2)
                            iLimitOfRetest[4] += 1;
                        else
                            bGoDoIt = false;
                    }

                    lblTestRLY4_NA.Invoke(new Action(() => lblTestRLY4_NA.Refresh()));
                    lblTestRLY4_NF.Invoke(new Action(() => lblTestRLY4_NF.Refresh()));

                    dicInternal_TestingRoutines[4] = 6;
                    iLimitOfRetest[4] = 0;
                    // Ends the thread after relay 4; reaching stage 6 through EP3 does not end it.
                    return;
                }
            }
        }
        #endregion
    }
}
