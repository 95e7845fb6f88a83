/*
 * Runs the front-panel button and relay checks of a device by writing single registers and reading
 * them back, and builds the tables those checks use. Each write goes through
 * Command06_WriteRegister, which takes its target from the shared fields iAddress, iStartRegister
 * and iLengthOrValue, so these are set before every call. bAnswer is cleared before each call and
 * read afterwards as the sign that the device accepted the write. Test results are kept in
 * iVectorPass, where 1 means passed and 2 means failed, and DisplayAnotherFaultButtons pairs those
 * entries with dtTemp rows to report failures. btnEnableRly_Click saves the polling parameters
 * behind bDataBlocked, and btnDisableBtn_Click puts them back.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Media;
using System.Threading;
using System.Data;
using System.Drawing;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region variables

        #endregion

        /// <summary>
        /// Tests the arrow-down button: it writes the first test value to the ADw1 register, then
        /// polls the ADw2 register every half second until it reads 4, 5 or 6, for up to seven
        /// reads, and clears the ADw1 register after each read. With chkAgroup checked it makes one
        /// pass; otherwise it makes nudNumberOfTimesButtons passes. A retry loop that runs out of
        /// attempts sets bAError, which ends the passes. The verdict is then taken from
        /// UpdateValues_DisplayValues, not from the pass loop.
        /// </summary>
        private void btnADw_Click(object sender, EventArgs e)
        {
            ushort[] arrHolding_Registers = new ushort[125];
            int i = 0, l = 0;
            string sStatus = string.Empty;
            // Entry 0 is the value written to start the test and entry 1 is the value written when
            // the lever is returned.
            Dictionary<int, int> dicTestvalues = new Dictionary<int, int>();
            dicTestvalues.Add(0, (int)nudValueADw1.Value);
            dicTestvalues.Add(1, (int)nudValueADw2.Value);
            dicTestvalues.Add(2, 0);
            bool bkk = false;
            bool bAError = false;
            // bContinuePass is form state rather than a local: this loop sets it true and ends
            // once it turns false.
            bContinuePass = true;
            while (bContinuePass)
            {
                // l counts passes from 1. Example: with nudNumberOfTimesButtons at 3, passes 1 to
                // 3 run; at l = 4 the flag is cleared, and continue re-tests the while condition,
                // which then exits.
                l++;
                // In group mode the flag is cleared at once, so the body runs exactly once and the
                // check at the bottom of the loop exits.
                if (chkAgroup.Checked)
                {
                    bContinuePass = false;
                }
                else
                {
                    if (l > (int)nudNumberOfTimesButtons.Value)
                    {
                        bContinuePass = false;
                        continue;
                    }
                }

                #region writing the value to be displayed and confirmed, to the master device

                // Because i > 5 is tested after each failure, the start value is tried up to seven
                // times (i = 0 to 6) before bAError is set.
                i = 0;

                while (true)
                {
                    iMyTurn = 1;
                    bAnswer = false;
                    iAddress = (int)nudAddressADw1.Value;
                    iStartRegister = (int)nudRegisterADw1.Value;
                    iLengthOrValue = dicTestvalues[0];
                    Command06_WriteRegister(sender);
                    if (bAnswer)//to ensure that the command for the master was accepted
                    {
                        bAnswer = false;
                        break;
                    }
                    //to increment the number of times that not receiving an answer has occurred.
                    if (i > 5)
                    {
                        bAError = true;
                        break;
                    }
                    i++;
                }
                #endregion

                // If the start value was never acknowledged, no read is attempted and the pass
                // loop ends; the verdict below is still read and shown.
                if (bAError)
                {
                    break;
                }
                // i now counts reads of the ADw2 register; it is reused later as the retry counter
                // for the lever-return writes.
                i = 0;
                while (true)
                {
                    // Each read waits half a second first, so seven reads span at least three and
                    // a half seconds.
                    Thread.Sleep(500);
                    #region reading the value to be displayed and confirmed
                    iAddress = (int)nudAddressADw2.Value;
                    iStartRegister = (int)nudRegisterADw2.Value;
                    iLengthOrValue = 1;
                    arrHolding_Registers = new ushort[125];
                    // One register is requested, so only element 0 of the result is checked below;
                    // the array created on the line before is replaced by this return value.
                    arrHolding_Registers = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                    #endregion

                    #region to delete the displayed value, writing a value to the master device
                    // After every read, whatever its outcome, 0 is written to the ADw1 register,
                    // with up to seven attempts counted by x.
                    int x = 0;
                    while (true)
                    {
                        Thread.Sleep(100);
                        bAnswer = false;
                        iAddress = (int)nudAddressADw1.Value;
                        iStartRegister = (int)nudRegisterADw1.Value;
                        iLengthOrValue = 0;
                        Command06_WriteRegister(sender);
                        if (bAnswer)//to ensure that the command for the master was accepted
                        {
                            bAnswer = false;
                            break;
                        }
                        //to increment the number of times that not receiving an answer has occurred.
                        if (x > 5)
                        {
                            bAError = true;
                            break;
                        }
                        x++;
                    }
                    #endregion
                    // A reading of 4, 5 or 6 counts as the press being seen. The code writes 1 to
                    // the ADw2 register with up to seven attempts, records the success in bkk for
                    // the lever-return step, and ends the read loop.
                    if (arrHolding_Registers[0] == 4 || arrHolding_Registers[0] == 5 || arrHolding_Registers[0] == 6)
                    {
                        int y = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressADw2.Value;
                            iStartRegister = (int)nudRegisterADw2.Value;
                            iLengthOrValue = 1;
                            // This write passes the control nudAddressADw2 as the sender argument,
                            // while the other writes pass the handler's sender.
                            Command06_WriteRegister(nudAddressADw2);
                            if (bAnswer)//to ensure that the command for the master was accepted
                            {
                                bAnswer = false;
                                break;
                            }
                            //to increment the number of times that not receiving an answer has occurred.
                            if (y > 5)
                            {
                                bAError = true;
                                break;
                            }
                            y++;
                        }
                        bkk = true;
                        break;
                    }
                    // Any other reading plays the error sound and, while i is 5 or less, leads to
                    // another read.
                    spErrorAliens.Play();
                    // On the seventh unsuccessful read (i = 6), the ADw1 register is cleared once
                    // more and bAError is set whether or not that write was answered, which ends
                    // the test.
                    if (i > 5)
                    {
                        #region to delete the displayed value, writing a value to the master device
                        int z = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressADw1.Value;
                            iStartRegister = (int)nudRegisterADw1.Value;
                            iLengthOrValue = 0;
                            Command06_WriteRegister(sender);
                            if (bAnswer)//to ensure that the command for the master was accepted
                            {
                                bAnswer = false;
                                break;
                            }
                            //to increment the number of times that not receiving an answer has occurred.
                            if (z > 5)
                            {
                                bAError = true;
                                break;
                            }
                            z++;
                        }
                        bAError = true;
                        break;
                        #endregion
                    }
                    i++;
                }
                // The lever-return step runs only when this option is selected and the press was
                // seen in this pass. It writes the second test value and then 0 to the ADw1
                // register, each with up to seven attempts.
                if (rdbReturnTheLeverAdvanceYes.Checked)
                {
                    i = 0;
                    if (bkk)
                    {
                        bkk = false;
                        Thread.Sleep(100);
                        while (true)
                        {
                            bAnswer = false;
                            iAddress = (int)nudAddressADw1.Value;
                            iStartRegister = (int)nudRegisterADw1.Value;
                            iLengthOrValue = dicTestvalues[1];
                            Command06_WriteRegister(sender);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (i > 5)
                            {
                                bAError = true;
                                break;
                            }
                            i++;
                        }

                        #region to delete the displayed value, writing a value to the master device
                        i = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressADw1.Value;
                            iStartRegister = (int)nudRegisterADw1.Value;
                            iLengthOrValue = 0;
                            Command06_WriteRegister(sender);
                            if (bAnswer)//to ensure that the command for the master was accepted
                            {
                                bAnswer = false;
                                break;
                            }
                            //to increment the number of times that not receiving an answer has occurred.
                            if (i > 5)
                            {
                                bAError = true;
                                break;
                            }
                            i++;
                        }
                        #endregion
                    }
                    if (bAError)
                    {
                        break;
                    }
                }
                if (bAError)
                {
                    break;
                }
                    // This also ends the loop after the single group-mode pass, since
                    // bContinuePass was cleared at the top.
                    if (!bContinuePass)
                    {
                        break;
                    }
            }

            #region status and failures detected in the buttons tests.
            // The verdict comes from element 0 of UpdateValues_DisplayValues(1, 96, 1). A value of
            // 0 or 2 marks a failure and 1 marks a pass; any other value leaves iVectorPass[1] as
            // it was.
            arrHolding_Registers = UpdateValues_DisplayValues(1, 96, 1);
            if (arrHolding_Registers[0] == (ushort)0 || arrHolding_Registers[0] == (ushort)2)
                iVectorPass[1] = 2;
            if (arrHolding_Registers[0] == (ushort)1)
                iVectorPass[1] = 1;

            iMyTurn = 2;
            // Slot 1 of iVectorPass belongs to arrow down, matching x == 1 in
            // DisplayAnotherFaultButtons. The label changes go through Invoke so they run on the
            // thread that owns the label.
            if (iVectorPass[1] == 2)
            {
                lblStatusADw.Invoke(new Action(() => lblStatusADw.ForeColor = Color.Red));
                lblStatusADw.Invoke(new Action(() => lblStatusADw.Text = "Falha"));
                lblStatusADw.Invoke(new Action(() => lblStatusADw.Refresh()));
            }
            if (iVectorPass[1] == 1)
            {
                lblStatusADw.Invoke(new Action(() => lblStatusADw.ForeColor = Color.Lime));
                lblStatusADw.Invoke(new Action(() => lblStatusADw.Text = "Aprovado"));
                lblStatusADw.Invoke(new Action(() => lblStatusADw.Refresh()));
            }
            #endregion
            Thread.Sleep(500);
        }

        /// <summary>
        /// Sends the disable value for the buttons. Once the device answers, it sets the
        /// button-test controls from the state in grid row 159, column 5, then restores the polling
        /// parameters that btnEnableRly_Click saved.
        /// </summary>
        private void btnDisableBtn_Click(object sender, EventArgs e)
        {
            int x = 0;
            bool bError = false;
            #region
            iAddress = (int)nudAddressDisableBtn.Value;
            iStartRegister = (int)nudRegisterDisableBtn0.Value;
            iLengthOrValue = (int)nudValueDisableBtn.Value;
            // The value is sent once before the loop without checking bAnswer and again inside the
            // loop, so a device that answers gets it twice. The loop itself makes up to six
            // attempts (x = 0 to 5).
            Command06_WriteRegister(sender);
            x = 0;
            while (true)
            {
                bAnswer = false;
                Command06_WriteRegister(sender);
                if (bAnswer)//to ensure that the command for the master was accepted
                {
                    bAnswer = false;
                    break;
                }
                //to increment the number of times that not receiving an answer has occurred.
                if (x >= 5)
                {
                    bError = true;
                    break;
                }
                x++;
            }

            // With no answer after six attempts, the handler leaves the controls and the saved
            // parameters untouched.
            if (bError) return;

            // The unboxing cast requires the cell to hold a boxed ushort. Any value other than 10
            // is shown as enabled; 10 is shown as disabled and also turns off the five button-test
            // buttons. Both branches enable btnEnableBtn and disable btnDisableBtn.
            if ((ushort)dgvRegisters.Rows[159].Cells[5].Value != 10)
            {
                btnEnableBtn.Enabled = true;
                btnDisableBtn.Enabled = false;
                lblStatusEnableBtn.ForeColor = Color.Green;
                lblStatusEnableBtn.Text = "Habilitado";
                lblStatusDisableBtn.ForeColor = Color.Green;
                lblStatusDisableBtn.Text = "Habilitado";
            }
            else
            {
                btnEnableBtn.Enabled = true;
                btnDisableBtn.Enabled = false;
                lblStatusEnableBtn.ForeColor = Color.Red;
                lblStatusEnableBtn.Text = "Desabilitado";
                lblStatusDisableBtn.ForeColor = Color.Red;
                lblStatusDisableBtn.Text = "Desabilitado";
                btnSET.Enabled = false;
                btnESC.Enabled = false;
                btnAUp.Enabled = false;
                btnADw.Enabled = false;
                btnAgroup.Enabled = false;
            }
            #endregion

            #region returning the values for the parameter fields that were changed
            // Values are restored only when they were saved earlier. The flag is cleared so that
            // the next enable saves fresh values.
            if (bDataBlocked)
            {
                bDataBlocked = false;
                nudAddress.Value = iAddressOld;
                nudTimeout.Value = iTimeOutOld;
                nudPollTime.Value = iPollTimeOld;
                nudStartRegister.Value = iStartRegisterOld;
                nudLength.Value = iLengthOld;
            }
            // iStartRegisterOld is used directly as the row index, so it must be within the grid's
            // row count even when nothing was restored.
            dgvRegisters.Rows[iStartRegisterOld].Cells[5].Selected = true;
            #endregion
        }

        private void nudStatusSET_ValueChanged(object sender, EventArgs e)
        {

        }

        private void nudStatusESC_ValueChanged(object sender, EventArgs e)
        {

        }

        private void nudStatusArrowUp_ValueChanged(object sender, EventArgs e)
        {

        }

        private void nudStatusArrowDown_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enables the four manual button tests; nothing happens when this button is unchecked.
        /// </summary>
        private void rdbManualBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbManualBtn.Checked)
            {
                btnSET.Enabled = true;
                btnESC.Enabled = true;
                btnAUp.Enabled = true;
                btnADw.Enabled = true;
            }
        }

        /// <summary>
        /// Choosing automatic mode disables the manual buttons and then calls the four button tests
        /// one after another on this thread, in the order SET, ESC, arrow up, arrow down.
        /// </summary>
        private void rdbAutomaticBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAutomaticBtn.Checked)
            {
                btnSET.Enabled = false;
                btnESC.Enabled = false;
                btnAUp.Enabled = false;
                btnADw.Enabled = false;
                btnSET_Click(sender, e);
                btnESC_Click(sender, e);
                btnAUp_Click(sender, e);
                btnADw_Click(sender, e);
            }
        }

        /// <summary>
        /// Resets the button-test registers before a run: it clears registers 93 to 96 at the SET2
        /// address, writes 0 to the SET1 register, calls UpdateValues_DisplayValues(1, 93, 4) and
        /// refreshes the calibration values. A write that gets no answer after its attempts is
        /// passed over, and the method carries on.
        /// </summary>
        private void PreparationForTheButtonsTests(object sender, EventArgs e)
        {
            ushort[] arrHolding_Registers;
            #region to delete all of the indications for failures indicated (deixa tudo limpo)
            // Registers 93 to 96 at the SET2 address are cleared. These retry loops make up to six
            // attempts each, as in ChangeMM.
            for (int i = 0; i < 4; i++)
            {
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    // iMyTurn is 2 for the SET2 clears and 1 for the SET1 write below.
                    iMyTurn = 2;
                    bAnswer = false;
                    iAddress = (int)nudAddressSET2.Value;
                    iStartRegister = 93 + i;
                    iLengthOrValue = 0;
                    Command06_WriteRegister(sender);
                    if (bAnswer)//to ensure that the command for the master was accepted
                    {
                        bAnswer = false;
                        break;
                    }
                }
            }
            #endregion
            #region 
            // The SET1 register gets the same retry of up to six attempts, stopping at the first
            // answer.
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                iMyTurn = 1;
                bAnswer = false;
                iAddress = (int)nudAddressSET1.Value;
                iStartRegister = (int)nudRegisterSET1.Value;
                iLengthOrValue = 0;
                Command06_WriteRegister(sender);
                if (bAnswer)//to ensure that the command for the master was accepted
                {
                    bAnswer = false;
                    break;
                }
            }
            #endregion
            #region to read the condition of the registers
            arrHolding_Registers = new ushort[125];
            arrHolding_Registers = UpdateValues_DisplayValues(1, 93, 4);
            #endregion
            UpdateValuesCalibrationTest();
        }

        /// <summary>
        /// Re-sends a failure indication for each test whose iVectorPass entry is 2. For index x it
        /// writes dtTemp row x, column 4, to the register named in column 1 at the SET2 address,
        /// then turns the matching label red. It returns false if anything throws, for example a
        /// failed index with no dtTemp row or a cell that Convert.ToInt16 cannot convert. Writes
        /// and labels done before the throw stay in place.
        /// </summary>
        private bool DisplayAnotherFaultButtons(object sender)
        {
            List<int> lstFailed = new List<int>();
            for (int i = 0; i < iVectorPass.Length; i++)
                if (iVectorPass[i] == 2)
                    lstFailed.Add(i);
            try
            {
                for (int i = 0; i < lstFailed.Count; i++)
                {
                    int x = lstFailed[i];
                    // This loop has no attempt limit: it repeats the write until the device
                    // answers.
                    while (true)
                    {
                        bAnswer = false;
                        iAddress = (int)nudAddressSET2.Value;
                        iStartRegister = Convert.ToInt16(dtTemp.Rows[x][1]);
                        iLengthOrValue = Convert.ToInt16(dtTemp.Rows[x][4]);
                        Command06_WriteRegister(sender);
                        if (bAnswer)//to ensure that the command for the master was accepted
                        {
                            // Only indices 7, 5, 3 and 1 have labels here (SET, ESC, arrow up,
                            // arrow down); other failed indices are written but change no label.
                            if (x == 7)//set
                            {
                                lblStatusSET.Invoke(new Action(() => lblStatusSET.ForeColor = Color.Red));
                                lblStatusSET.Invoke(new Action(() => lblStatusSET.Text = "Falha"));
                                lblStatusSET.Invoke(new Action(() => lblStatusSET.Refresh()));
                            }
                            if (x == 5)//esc
                            {
                                lblStatusESC.Invoke(new Action(() => lblStatusESC.ForeColor = Color.Red));
                                lblStatusESC.Invoke(new Action(() => lblStatusESC.Text = "Falha"));
                                lblStatusESC.Invoke(new Action(() => lblStatusESC.Refresh()));
                            }
                            if (x == 3)//arrow up
                            {
                                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.ForeColor = Color.Red));
                                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.Text = "Falha"));
                                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.Refresh()));
                            }
                            if (x == 1)//arrow down
                            {
                                lblStatusADw.Invoke(new Action(() => lblStatusADw.ForeColor = Color.Red));
                                lblStatusADw.Invoke(new Action(() => lblStatusADw.Text = "Falha"));
                                lblStatusADw.Invoke(new Action(() => lblStatusADw.Refresh()));
                            }
                            bAnswer = false;
                            break;
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Leaving either numeric field, or pressing Enter in it, moves focus to the register grid.
        /// </summary>
        private void nudLength_Leave(object sender, EventArgs e)
        {
            dgvRegisters.Focus();
        }

        private void nudStartRegister_Leave(object sender, EventArgs e)
        {
            dgvRegisters.Focus();
        }

        private void nudStartRegister_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                dgvRegisters.Focus();
        }

        private void nudLength_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                dgvRegisters.Focus();
        }

        /// <summary>
        /// Opens the relay test only when iDataPage is 50; otherwise it resets iSectionForTimeout
        /// and returns. On the way it clears the relay registers, refreshes the relay values and
        /// starts the relay readings, then loads dtTemp with the relay rows and shows pnlRelays.
        /// </summary>
        private void btnRelays_Click(object sender, EventArgs e)
        {
            iSectionForTimeout = 4;
            if (iDataPage == 50)
            {
                PreparationForTheRelaysTests(sender, e);
                UpdateValuesCalibrationTestRelaysOnly();
                Thread_StartValuesReadings_MRE_RL();
                int x = 0;
                int z = 0;
                int k = 0;
                if (rdbManualRly.Checked)
                {
                    // In manual mode, the relay states from grid rows 97 to 100 are copied into a
                    // table whose Start column marks only the first relay reading 0. Example:
                    // values 5, 0, 0, 3 give Start 0, 1, 0, 0, because k latches after the first
                    // zero.
                    DataTable verifyRelayStates = new DataTable();
                    verifyRelayStates.Columns.Add("id", typeof(short));
                    verifyRelayStates.Columns.Add("test", typeof(short));
                    verifyRelayStates.Columns.Add("Start", typeof(short));
                    verifyRelayStates.TableName = "WhenBeginStart";
                    for (int i = 0; i < 4; i++)
                    {
                        // The unboxing cast requires a ushort cell; the value then widens into the
                        // int x.
                        x = (ushort)dgvRegisters.Rows[97 + i].Cells[5].Value;
                        if (x is 0)
                        {
                            z = k == 0 ? 1 : 0;
                            k = 1;
                        }
                        else
                        {
                            z = 0;
                        }
                        verifyRelayStates.Rows.Add(new object[] { (i + 1), x, z });
                    }
                }
                if (rdbAutomaticRly.Checked)
                {
                    btnRly1.Enabled = false;
                    btnRly2.Enabled = false;
                    btnRly3.Enabled = false;
                    btnRly4.Enabled = false;
                }
            }
            else
            {
                iSectionForTimeout = 0;
                Cursor.Current = Cursors.Default;
                return;
            }
            // Clearing first leaves exactly five rows, indexed 0 to 4, one for each relay register
            // from 97 to 101. DisplayAnotherFaultButtons picks a row by iVectorPass index and
            // reads column 1 as the register and column 4 as the value to write.
            dtTemp.Rows.Clear();
            dtTemp.Rows.Add(new object[] { 0, 97, 0, 1, 0 });
            dtTemp.Rows.Add(new object[] { 1, 98, 0, 1, 2 });
            dtTemp.Rows.Add(new object[] { 2, 99, 0, 1, 2 });
            dtTemp.Rows.Add(new object[] { 3, 100, 0, 1, 2 });
            dtTemp.Rows.Add(new object[] { 4, 101, 0, 1, 2 });
            pnlRelays.Location = new Point(152, 97);
            pnlRelays.Size = new Size(1440, 700);
            pnlRelays.Visible = true;
            // When bStartTests is set, the panel is shown but not brought to the front, and the
            // cursor is left as it is.
            if (!bStartTests)
            {
                pnlRelays.BringToFront();
                Cursor.Current = Cursors.Default;
            }
            // Only in modes 1 to 3 does entry 4 of dicInternal_TestingRoutines move from 1 to 2;
            // any other value stays as it is.
            if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)
            {
                if (dicInternal_TestingRoutines[4] == 1)
                {
                    dicInternal_TestingRoutines[4] = 2;
                }
            }
        }

        /// <summary>
        /// Writes 0 to the five registers starting at nudRegisterRly10, 200 ms apart, without
        /// checking bAnswer, so a missed write is not retried. The loop takes at least one second.
        /// </summary>
        private void PreparationForTheRelaysTests(object sender, EventArgs e)
        {
            #region to delete all of the indications for failures indicated (deixa tudo limpo)
            for (int i = 0; i < 5; i++)
            {
                iAddress = (int)nudAddressEnableRly.Value;
                iStartRegister = (int)nudRegisterRly10.Value + i;
                iLengthOrValue = 0;
                Command06_WriteRegister(sender);
                Thread.Sleep(200);
            }
            #endregion
        }
        /// <summary>
        /// Clears the single register named by iRegisterRelay. The target fields are set once,
        /// before the loop, and reused by each attempt.
        /// </summary>
        private void PreparationForTheRelaysTests2(object sender, EventArgs e)
        {
            #region to delete all of the indications for failures indicated (deixa tudo limpo)
            iAddress = (int)nudAddressEnableRly.Value;
            iStartRegister = iRegisterRelay;
            iLengthOrValue = 0;
            // This retries until the device answers, up to six attempts as in ChangeMM.
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                bAnswer = false;
                Command06_WriteRegister(sender);
                if (bAnswer)//to ensure that the command for the master was accepted
                {
                    bAnswer = false;
                    return;
                }
            }
            #endregion
        }

        /// <summary>
        /// Enables the relay test: it makes sure the serial port is open, writes the enable value
        /// once, and reads the outcome from grid row 159, column 5, where 20 means enabled.
        /// </summary>
        private void btnEnableRly_Click(object sender, EventArgs e)
        {
            if (!mySerialPort.IsOpen)
                UpdateSerialPort();

            iAddress = (int)nudAddressEnableRly.Value;
            iStartRegister = (int)nudRegisterEnableRly0.Value;
            iLengthOrValue = (int)nudValueEnableRly.Value;
            Command06_WriteRegister(sender);
            // When the relays are enabled, their registers are cleared and only btnRly1 is made
            // available; the other relay buttons stay off.
            if ((ushort)dgvRegisters.Rows[159].Cells[5].Value == 20)
            {
                btnEnableRly.Enabled = false;
                btnDisableRly.Enabled = true;
                PreparationForTheRelaysTests(sender, e);
                lblStatusEnableRly.ForeColor = Color.Lime;
                lblStatusEnableRly.Text = "Habilitado";
                lblStatusDisableRly.ForeColor = Color.Lime;
                lblStatusDisableRly.Text = "Habilitado";
                btnRly1.Enabled = true;
                btnRly2.Enabled = false;
                btnRly3.Enabled = false;
                btnRly4.Enabled = false;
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
            #region to preserve the parameters of the previous section, to later to return them
            // The polling parameters are saved only the first time, so a second enable does not
            // overwrite the originals with the relay values set below. btnDisableBtn_Click
            // restores them and clears the flag.
            if (!bDataBlocked)
            {
                bDataBlocked = true;
                iAddressOld = (int)nudAddress.Value;
                iTimeOutOld = (int)nudTimeout.Value;
                iPollTimeOld = (int)nudPollTime.Value;
                iStartRegisterOld = (int)nudStartRegister.Value;
                iLengthOld = (int)nudLength.Value;
                // The relay view polls address 1 with timeout 300 and poll time 2, starting at
                // register 97 for five registers. That covers registers 97 to 101, the same ones
                // btnRelays_Click loads into dtTemp.
                nudAddress.Value = 1;
                nudTimeout.Value = 300;
                nudPollTime.Value = 2;
                nudStartRegister.Value = 97;
                nudLength.Value = 5;
            }
            // Selects the row at the start register minus one, which is row 96 with the values
            // above. This runs even when the parameters were already saved.
            dgvRegisters.Rows[(int)nudStartRegister.Value - 1].Cells[5].Selected = true;
            #endregion
        }

        /// <summary>
        /// Builds an empty table of five short columns; no rows are added.
        /// </summary>
        private DataTable CreateTableRelay()
        {
            DataTable tableRead = new DataTable();
            //resultados da table
            tableRead.Columns.Add("id", typeof(short));
            tableRead.Columns.Add("reg", typeof(short));
            tableRead.Columns.Add("nt", typeof(short));
            tableRead.Columns.Add("ok", typeof(short));
            tableRead.Columns.Add("fl", typeof(short));
            tableRead.TableName = "TableRegistersValues";

            return tableRead;
        }

        /// <summary>
        /// Builds the report table with one row per calibration register, numbered 1 to 9 by the
        /// post-increment of shIndex, with pass and value starting at 0. register_order takes each
        /// numeric control's decimal value, which has to fit the short column.
        /// </summary>
        private DataTable CreateTableReport()
        {
            DataTable tableReport = new DataTable();
            //resultados da table Report
            tableReport.Columns.Add("id", typeof(short));
            tableReport.Columns.Add("register_order", typeof(short));
            // "".GetType() gives string, so register_name holds text.
            tableReport.Columns.Add("register_name", "".GetType());
            tableReport.Columns.Add("pass", typeof(short));
            tableReport.Columns.Add("value", typeof(ushort));
            tableReport.TableName = "TableReport";
            short shIndex = 1;

            tableReport.Rows.Add(new object[] { shIndex++, nudRegister00mA2.Value, "00", 0, 0 });
            tableReport.Rows.Add(new object[] { shIndex++, nudRegister04mA2.Value, "04", 0, 0 });
            tableReport.Rows.Add(new object[] { shIndex++, nudRegister10mA2.Value, "10", 0, 0 });
            tableReport.Rows.Add(new object[] { shIndex++, nudRegister20mA2.Value, "20", 0, 0 });
            tableReport.Rows.Add(new object[] { shIndex++, nudRegisterADmA2.Value, "AD", 0, 0 });
            tableReport.Rows.Add(new object[] { shIndex++, nudCalibrationSsrTmp1Min.Value, "TTMinS1", 0, 0 });
            tableReport.Rows.Add(new object[] { shIndex++, nudCalibrationSsrTmp1Max.Value, "TTMaxS1", 0, 0 });
            tableReport.Rows.Add(new object[] { shIndex++, nudCalibrationSsrAD1Min.Value, "ADMinS1", 0, 0 });
            tableReport.Rows.Add(new object[] { shIndex++, nudCalibrationSsrAD1Max.Value, "ADMaxS1", 0, 0 });

            return tableReport;
        }

        /// <summary>
        /// Builds the empty log table, with columns for the time, command, address, register, value
        /// and pass flag; no rows are added here.
        /// </summary>
        private DataTable CreateTableLog()
        {
            DataTable tableRead = new DataTable();
            //resultados da table
            tableRead.Columns.Add("datetime", typeof(DateTime));
            tableRead.Columns.Add("command", typeof(short));
            tableRead.Columns.Add("address", typeof(int));
            tableRead.Columns.Add("register", typeof(int));
            tableRead.Columns.Add("value", typeof(int));
            tableRead.Columns.Add("pass", typeof(short));
            tableRead.TableName = "TableLog";

            return tableRead;
        }
    }
}
