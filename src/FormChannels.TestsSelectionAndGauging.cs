/*
 * Handles the test and gauging screens of FormChannels: saving a test record, arming and
 * cancelling a test run, switching work panels by key chord, opening and closing the sensor
 * gauging and CV panels, and scanning an LED test sequence through register writes and polled
 * readings. Seven section check boxes and the test serial number feed UpdateStartTests_verify,
 * which decides whether the start buttons are enabled. Seven pnlProcess*_Paint handlers draw a red
 * or background-colored frame for each section from dicExternal_EnablesTesting, and the emergency
 * stop repaints those same rectangles to erase them. The two panel-opening buttons act only on
 * data page 50, set iSectionForTimeout while their panel is open, and move
 * dicInternal_TestingRoutines for their section from 1 to 2 in execution modes 1 to 3. Register
 * writes follow one pattern: the shared fields iAddress, iStartRegister and iLengthOrValue are
 * filled in, and the write is repeated up to six times until a reply sets bAnswer.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using appWelriRa.Architecture;
using appWelriRa.Properties;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {



        #region ExecutedInLoadOrClosingOfForm :

        /// <summary>
        /// Saves a new test record from the test panel inputs. The serial number and calibration
        /// date are first copied into the main controls and each control's own button handler is
        /// run. Then cp and the matching form fields are filled together, so both hold the same
        /// values when cp.SaveNew runs.
        /// </summary>
        private void btnTestsSave_Click(object sender, EventArgs e)
        {
            // The main serial-number control receives the test value before btnSerialNumber_Click
            // runs, so that handler works with the test panel's number and not the previous one.
            nudSerialNumber.Value = nudTestSNB.Value;
            btnSerialNumber_Click(sender, e);

            dtpCalibrationDate.Value = dtpTestDTC.Value;
            btnCalibrationDate_Click(sender, e);

            // Each chained assignment stores one value in both the cp object and the form's own
            // field. Later code in this form can then read the saved values without going back to
            // cp.
            cp.ISerialNumber = iSerialNumber = (int)nudTestSNB.Value;
            dCalibrationDate = cp.DCalibrationDate = dtpTestDTC.Value;
            // The birth date is set from the same picker as the calibration date, so a newly saved
            // record has both dates equal.
            dBirthDate = cp.DBirthDate = dtpTestDTC.Value;
            // The two version parts are joined with a comma and parsed under the current culture.
            // With a comma decimal separator, "2" and "15" become 2.15. Empty or non-numeric text
            // makes Convert.ToDecimal throw here, which is before the try block.
            dVersionHardware = cp.DVersionHardware = Convert.ToDecimal(txtHardwareVersionP1.Text + "," + txtHardwareVersionP2.Text);
            dVersionFirmware = cp.DVersionFirmware = Convert.ToDecimal(txtFirmwareVersionP1.Text + "," + txtFirmwareVersionP2.Text);

            DataRow[] drs;
            // Single quotes in the selected abbreviation are doubled so they stay inside the
            // filter literal. For example, O'X becomes Sigla = 'O''X'. If no row matches, drs[0]
            // on the next line throws, and the record is never saved.
            drs = dtEquipments.Select("Sigla = '" + cmbTestNEQ.SelectedItem.ToString().Replace("'", "''") + "'");
            // The first column of the first matching row becomes the equipment type id.
            // Convert.ToInt16 throws if that value does not fit in a short.
            iIDTpEquipment = cp.IIDTpEquipment = Convert.ToInt16(drs[0][0]);
            cp.IIDTpProduct = iIDTpProduct = 15;   // EASY
            cp.IIDUser = iIDUser = 12;
            cp.IIDTest = iIDTest = 19;      // PRODUÇÃO COMPLETO
            cp.SProductCode = txtProductCode.Text;
            cp.IReportSaved = 0;

            // Only SaveNew and the success feedback are guarded. A failed save is passed to
            // cm.OccurrenceRecordOfError, and the SUCCESS feedback is skipped.
            try
            {
                cp.SaveNew();
                cm.FeedBackFrame("SUCCESS");
            }
            catch (Exception ex)
            {
                cm.OccurrenceRecordOfError(ex);
            }
        }

        /// <summary>
        /// Selects the first six characters when a version box gains focus, so the next keystroke
        /// replaces them. The sender must be a TextBox, because the as cast gives null for any
        /// other control.
        /// </summary>
        private void txtHardwareVersionP1_Enter(object sender, EventArgs e)
        {
            TextBox txtText = sender as TextBox;
            txtText.Select(0, 6);
        }

        /// <summary>
        /// The serial number is one of the two conditions for starting a test, so every change
        /// re-runs the enable check.
        /// </summary>
        private void nudTestSNB_ValueChanged(object sender, EventArgs e)
        {
            UpdateStartTests_verify();
        }

        /// <summary>
        /// Stops all four reading threads before touching the UI. The panel borders are then
        /// repainted in the background color, using the same rectangle sizes as the Paint handlers,
        /// so any red section frame is fully covered.
        /// </summary>
        private void btnEmergencyStop_Click(object sender, EventArgs e)
        {
            Thread_StopValuesReadings_DeviceCV();
            Thread_StopValuesReadings_CFAD_CO();
            Thread_StopValuesReadings_MRE_SC();
            Thread_StopValuesReadings_MRE_SG_T000_T070_T170_T200();
            // Invoke runs each change on the control's UI thread. This handler can therefore share
            // code paths with updates made from the reading threads.
            btnEmergencyStop.Invoke(new Action(() => btnEmergencyStop.Visible = false));
            btnEmergencyStop.Invoke(new Action(() => btnEmergencyStop.Refresh()));
            // Clearing bStartTests lets later panel openings bring their panel to the front again.
            bStartTests = false;
            // A 2-pixel background pen drawn over the 2-pixel red outline erases it. The heights
            // 190, 70 and 220 must stay equal to those used in the matching Paint handlers, or
            // part of the red frame will remain.
            penColor = new Pen(backgroud, 2);
            gObjectLD.DrawRectangle(penColor, 0, 0, 1204, 190);
            gObjectBR.DrawRectangle(penColor, 0, 0, 1204, 70);
            gObjectBT.DrawRectangle(penColor, 0, 0, 1204, 190);
            gObjectRL.DrawRectangle(penColor, 0, 0, 1204, 190);
            gObjectCO.DrawRectangle(penColor, 0, 0, 1204, 220);
            gObjectSC.DrawRectangle(penColor, 0, 0, 1204, 190);
            gObjectSG.DrawRectangle(penColor, 0, 0, 1204, 190);
            // The start button is reset to its idle label and enabled again, so a new run can
            // begin without passing through UpdateStartTests_verify.
            btnStartTests.Invoke(new Action(() => btnStartTests.Text = "Iniciar Testes"));
            btnStartTests.Invoke(new Action(() => btnStartTests.Enabled = true));
            btnStartTests.Invoke(new Action(() => btnStartTests.Refresh()));
        }

        /// <summary>
        /// Ctrl+Shift+Alt with W, T or E chooses which work panel is shown. W returns to
        /// pnlWorkArea, T shows pnlSingle and E shows pnlSimpleEasy. Each chord first hides the
        /// other panel.
        /// </summary>
        private void FormChannels_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.Alt && e.Control && e.KeyCode == Keys.W)
            {
                pnlSingle.Visible = false;
                pnlSimpleEasy.Visible = false;
                pnlWorkArea.BringToFront();
            }
            
            // Panel sizes follow the form's size. For a 1920x1080 form, pnlSingle becomes
            // 1920x1008 and pnlTestsArea becomes 1840x700 at (20, 308).
            if (e.Shift && e.Alt && e.Control && e.KeyCode == Keys.T)
            {
                pnlSimpleEasy.Visible = false;
                pnlSingle.Size = new Size(this.Size.Width, this.Size.Height - 72);
                pnlSingle.Location = new Point(0, 0);
                pnlTestsArea.Size = new Size(this.Size.Width - 80, this.Size.Height - 380);
                pnlTestsArea.Location = new Point(20, 308);
                pnlSingle.Visible = true;
                pnlSingle.BringToFront();
            }

            if (e.Shift && e.Alt && e.Control && e.KeyCode == Keys.E)
            {
                pnlSingle.Visible = false;
                // The easy panel is 42 pixels shorter than the form. For a 1080-pixel-high form,
                // it is 1038 pixels high.
                pnlSimpleEasy.Size = new Size(this.Size.Width, this.Size.Height - 42);
                pnlSimpleEasy.Location = new Point(0, 0);
                pnlSimpleEasy.Visible = true;
                pnlSimpleEasy.BringToFront();
            }

            // Handled is set for every key, not only for the three chords.
            e.Handled = true;
        }

        /// <summary>
        /// Hands the control that gained focus to MakeSelectionAllNud when the test value control
        /// is entered.
        /// </summary>
        private void nudTestTFD_Enter(object sender, EventArgs e)
        {
            MakeSelectionAllNud(sender);
        }

        #endregion

        #region ModbusCommunication :

        /// <summary>
        /// Forwards the click to RefreshTheSensorsGauging.
        /// </summary>
        private void btnGauging_Click(object sender, EventArgs e)
        {
            RefreshTheSensorsGauging();
        }

        /// <summary>
        /// Opens the sensor gauging panel. It marks section 6 in iSectionForTimeout for as long as
        /// the panel is open.
        /// </summary>
        private void btnSensorsGauging_Click(object sender, EventArgs e)
        {
            iSectionForTimeout = 6;
            // The panel opens only when the device is on data page 50. On any other page, the
            // timeout section goes back to 0, the cursor is restored, and nothing else happens.
            if (iDataPage == 50)
            {
            }
            else
            {
                iSectionForTimeout = 0;
                Cursor.Current = Cursors.Default;
                return;
            }

            // The gauging reading thread is started before the panel is shown, so readings can
            // arrive as soon as the panel appears.
            Thread_StartValuesReadings_MRE_SG_T000_T070_T170_T200();

            int iWidthLength = 1280;
            int iLocationX = (this.Size.Width - iWidthLength) / 2;
            pnlGauging.Location = new System.Drawing.Point(211, 253);
            pnlGauging.Size = new System.Drawing.Size(1635, 510);
            pnlGauging.Visible = true;
            // During a test run the panel becomes visible but is not brought to the front. It then
            // stays behind whatever the run is showing.
            if (!bStartTests)
            {
                pnlGauging.BringToFront();
                Cursor.Current = Cursors.Default;
            }

            // In execution modes 1, 2 and 3, routine 7 moves from state 1 to state 2 when this
            // panel opens. Any other state is left unchanged, so opening the panel twice advances
            // it only once.
            if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)
            {
                if (dicInternal_TestingRoutines[7] == 1) dicInternal_TestingRoutines[7] = 2;
            }
        }

        /// <summary>
        /// Closes the gauging panel. It stops the gauging readings, writes the MRE register on both
        /// sensors, then hides the panel and clears the timeout section.
        /// </summary>
        private void btnCloseSG_Click(object sender, EventArgs e)
        {
            try
            {
                // The reading thread is stopped and bScanning cleared before the direct register
                // writes below.
                Thread_StopValuesReadings_MRE_SG_T000_T070_T170_T200();
                bScanning = false;

                // Each sensor is written in turn, first iFirstMRESensor and then iSecondMRESensor.
                // The loop repeats the register write until a reply sets bAnswer, so the next step
                // starts only after the sensor has acknowledged or six attempts, as in ChangeMM,
                // went unanswered.
                iAddress = iFirstMRESensor;
                iStartRegister = (int)nudRegisterMRE.Value;
                iLengthOrValue = 0;
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudValueMaxMRE);   // Write register and receive a reply
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                }
                iAddress = iSecondMRESensor;
                iStartRegister = (int)nudRegisterMRE.Value;
                iLengthOrValue = 0;
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudValueMaxMRE);   // Write register and receive a reply
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                }

                // The panel is returned to its smaller resting position and size, hidden, and sent
                // behind the other controls.
                pnlGauging.Location = new Point(1, 500);
                pnlGauging.Size = new System.Drawing.Size(1280, 320);
                pnlGauging.Visible = false;
                pnlGauging.SendToBack();
                // The serial port is reopened through UpdateSerialPort only if it is found closed.
                if (!mySerialPort.IsOpen)
                    UpdateSerialPort();
                iSectionForTimeout = 0;
            }
            catch (Exception) { }
        }

        #endregion

        #region DrawRectangleInGraphics :

        /// <summary>
        /// Repaints the frame of one section, numbered 1 to 7 in the order LD, BR, BT, RL, CO, SC,
        /// SG. The handlers are called with null arguments, which they never read, because they
        /// draw on the stored gObject Graphics objects. Any other section number does nothing.
        /// </summary>
        private void UpdateCircleRed(int iSection, int iOnOff)
        {
            switch (iSection)
            {
                case 1:
                    pnlProcessLD_Paint(null, null);
                    break;
                case 2:
                    pnlProcessBR_Paint(null, null);
                    break;
                case 3:
                    pnlProcessBT_Paint(null, null);
                    break;
                case 4:
                    pnlProcessRL_Paint(null, null);
                    break;
                case 5:
                    pnlProcessCO_Paint(null, null);
                    break;
                case 6:
                    pnlProcessSC_Paint(null, null);
                    break;
                case 7:
                    pnlProcessSG_Paint(null, null);
                    break;
            }
        }

        /// <summary>
        /// Draws the LD section frame from dicExternal_EnablesTesting[1]. State 2 draws a red
        /// outline, state 3 draws it in the background color to erase it, and any other state
        /// leaves the frame as it is.
        /// </summary>
        private void pnlProcessLD_Paint(object sender, PaintEventArgs e)
        {
            // Only the LD handler swallows exceptions from the lookup or the drawing. The other
            // section handlers let them reach the caller.
            try
            {
                if (dicExternal_EnablesTesting[1] == 2)
                {
                    // A new pen is created on each paint and stored in the shared penColor field,
                    // which the emergency stop also overwrites.
                    penColor = new Pen(red, 2);
                    gObjectLD.DrawRectangle(penColor, 0, 0, 1204, 190);
                }
                if (dicExternal_EnablesTesting[1] == 3)
                {
                    penColor = new Pen(backgroud, 2);
                    gObjectLD.DrawRectangle(penColor, 0, 0, 1204, 190);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same rule as LD for section 2. Its frame is only 70 pixels high, which the emergency
        /// stop must match.
        /// </summary>
        private void pnlProcessBR_Paint(object sender, PaintEventArgs e)
        {
            if (dicExternal_EnablesTesting[2] == 2)
            {
                penColor = new Pen(red, 2);
                gObjectBR.DrawRectangle(penColor, 0, 0, 1204, 70);
            }
            if (dicExternal_EnablesTesting[2] == 3)
            {
                penColor = new Pen(backgroud, 2);
                gObjectBR.DrawRectangle(penColor, 0, 0, 1204, 70);
            }
        }

        /// <summary>
        /// Same frame rule for section 3, using a 190-pixel-high rectangle.
        /// </summary>
        private void pnlProcessBT_Paint(object sender, PaintEventArgs e)
        {
            if (dicExternal_EnablesTesting[3] == 2)
            {
                penColor = new Pen(red, 2);
                gObjectBT.DrawRectangle(penColor, 0, 0, 1204, 190);
            }
            if (dicExternal_EnablesTesting[3] == 3)
            {
                penColor = new Pen(backgroud, 2);
                gObjectBT.DrawRectangle(penColor, 0, 0, 1204, 190);
            }
        }

        /// <summary>
        /// Same frame rule for section 4, using a 190-pixel-high rectangle.
        /// </summary>
        private void pnlProcessRL_Paint(object sender, PaintEventArgs e)
        {
            if (dicExternal_EnablesTesting[4] == 2)
            {
                penColor = new Pen(red, 2);
                gObjectRL.DrawRectangle(penColor, 0, 0, 1204, 190);
            }
            if (dicExternal_EnablesTesting[4] == 3)
            {
                penColor = new Pen(backgroud, 2);
                gObjectRL.DrawRectangle(penColor, 0, 0, 1204, 190);
            }
        }

        /// <summary>
        /// Same frame rule for section 5. Its 220-pixel height is the tallest of the seven.
        /// </summary>
        private void pnlProcessCO_Paint(object sender, PaintEventArgs e)
        {
            if (dicExternal_EnablesTesting[5] == 2)
            {
                penColor = new Pen(red, 2);
                gObjectCO.DrawRectangle(penColor, 0, 0, 1204, 220);
            }
            if (dicExternal_EnablesTesting[5] == 3)
            {
                penColor = new Pen(backgroud, 2);
                gObjectCO.DrawRectangle(penColor, 0, 0, 1204, 220);
            }
        }

        /// <summary>
        /// Same frame rule for section 6, using a 190-pixel-high rectangle.
        /// </summary>
        private void pnlProcessSC_Paint(object sender, PaintEventArgs e)
        {
            if (dicExternal_EnablesTesting[6] == 2)
            {
                penColor = new Pen(red, 2);
                gObjectSC.DrawRectangle(penColor, 0, 0, 1204, 190);
            }
            if (dicExternal_EnablesTesting[6] == 3)
            {
                penColor = new Pen(backgroud, 2);
                gObjectSC.DrawRectangle(penColor, 0, 0, 1204, 190);
            }
        }

        /// <summary>
        /// Same frame rule for section 7, the gauging section, using a 190-pixel-high rectangle.
        /// </summary>
        private void pnlProcessSG_Paint(object sender, PaintEventArgs e)
        {
            if (dicExternal_EnablesTesting[7] == 2)
            {
                penColor = new Pen(red, 2);
                gObjectSG.DrawRectangle(penColor, 0, 0, 1204, 190);
            }
            if (dicExternal_EnablesTesting[7] == 3)
            {
                penColor = new Pen(backgroud, 2);
                gObjectSG.DrawRectangle(penColor, 0, 0, 1204, 190);
            }
        }

        #endregion

        #region InitialChecksAreMade :

        /// <summary>
        /// Each of the modes 0, 1 and 2 checks all seven sections. Any other index, including -1
        /// when nothing is selected, leaves the boxes unchanged. Each box that actually changes
        /// raises its CheckedChanged handler, which re-runs the start check.
        /// </summary>
        private void cmbCalibrationGaugnigMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCalibrationGaugnigMode.SelectedIndex == 0)
            {
                chkTestLD.Checked = true;
                chkTestBR.Checked = true;
                chkTestBT.Checked = true;
                chkTestRL.Checked = true;
                chkTestCO.Checked = true;
                chkTestSC.Checked = true;
                chkTestSG.Checked = true;
            }
            else if (cmbCalibrationGaugnigMode.SelectedIndex == 1)
            {
                chkTestLD.Checked = true;
                chkTestBR.Checked = true;
                chkTestBT.Checked = true;
                chkTestRL.Checked = true;
                chkTestCO.Checked = true;
                chkTestSC.Checked = true;
                chkTestSG.Checked = true;
            }
            else if (cmbCalibrationGaugnigMode.SelectedIndex == 2)
            {
                chkTestLD.Checked = true;
                chkTestBR.Checked = true;
                chkTestBT.Checked = true;
                chkTestRL.Checked = true;
                chkTestCO.Checked = true;
                chkTestSC.Checked = true;
                chkTestSG.Checked = true;
            }
        }

        /// <summary>
        /// Enables the start button only when at least one section is checked and the test serial
        /// number is above 60000. For example, 60000 keeps it disabled and 60001 enables it.
        /// </summary>
        private void UpdateStartTests_verify()
        {
            if ((chkTestLD.Checked || chkTestBR.Checked || chkTestBT.Checked || chkTestRL.Checked || chkTestCO.Checked || chkTestSC.Checked || chkTestSG.Checked) && nudTestSNB.Value > 60000)
            {
                btnStartTests.Text = "Iniciar Testes";
                btnStartTests.Enabled = true;
                // The easy start button is enabled only when iIDTest is 2 or 3. For other tests it
                // keeps its current state in this branch. btnTestsSave sets iIDTest to 19, so
                // after a save the easy button is no longer enabled here.
                if (iIDTest == 2 || iIDTest == 3)
                    btnEasyStartTests.Enabled = true;
            }
            else
            {
                // In the disabled case both buttons are turned off, whatever the value of iIDTest.
                btnStartTests.Text = "Iniciar Testes";
                btnStartTests.Enabled = false;
                btnEasyStartTests.Enabled = false;
            }
        }

        /// <summary>
        /// Shows "Testar" in bold when the LD section is checked and "Não testar" in regular weight
        /// when it is not. The two ifs are exclusive, so exactly one runs. The start check is then
        /// re-run because the set of checked sections changed.
        /// </summary>
        private void chkTestLD_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTestLD.Checked)
            {
                chkTestLD.Text = "Testar";
                // new Font(existing, style) keeps the family and size and changes only the style.
                chkTestLD.Font = new Font(chkTestLD.Font, FontStyle.Bold);
            }
            if (!chkTestLD.Checked)
            {
                chkTestLD.Text = "Não testar";
                chkTestLD.Font = new Font(chkTestLD.Font, FontStyle.Regular);
            }
            UpdateStartTests_verify();
        }

        /// <summary>
        /// Same label and weight toggle for section BR, followed by the start check.
        /// </summary>
        private void chkTestBR_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTestBR.Checked)
            {
                chkTestBR.Text = "Testar";
                chkTestBR.Font = new Font(chkTestBR.Font, FontStyle.Bold);
            }
            if (!chkTestBR.Checked)
            {
                chkTestBR.Text = "Não testar";
                chkTestBR.Font = new Font(chkTestBR.Font, FontStyle.Regular);
            }
            UpdateStartTests_verify();
        }

        /// <summary>
        /// Same label and weight toggle for section BT, followed by the start check.
        /// </summary>
        private void chkTestBT_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTestBT.Checked)
            {
                chkTestBT.Text = "Testar";
                chkTestBT.Font = new Font(chkTestBT.Font, FontStyle.Bold);
            }
            if (!chkTestBT.Checked)
            {
                chkTestBT.Text = "Não testar";
                chkTestBT.Font = new Font(chkTestBT.Font, FontStyle.Regular);
            }
            UpdateStartTests_verify();
        }

        /// <summary>
        /// Same label and weight toggle for section RL, followed by the start check.
        /// </summary>
        private void chkTestRL_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTestRL.Checked)
            {
                chkTestRL.Text = "Testar";
                chkTestRL.Font = new Font(chkTestRL.Font, FontStyle.Bold);
            }
            if (!chkTestRL.Checked)
            {
                chkTestRL.Text = "Não testar";
                chkTestRL.Font = new Font(chkTestRL.Font, FontStyle.Regular);
            }
            UpdateStartTests_verify();
        }

        /// <summary>
        /// Same label and weight toggle for section CO, followed by the start check.
        /// </summary>
        private void chkTestCO_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTestCO.Checked)
            {
                chkTestCO.Text = "Testar";
                chkTestCO.Font = new Font(chkTestCO.Font, FontStyle.Bold);
            }
            if (!chkTestCO.Checked)
            {
                chkTestCO.Text = "Não testar";
                chkTestCO.Font = new Font(chkTestCO.Font, FontStyle.Regular);
            }
            UpdateStartTests_verify();
        }

        /// <summary>
        /// Same label and weight toggle for section SC, followed by the start check.
        /// </summary>
        private void chkTestSC_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTestSC.Checked)
            {
                chkTestSC.Text = "Testar";
                chkTestSC.Font = new Font(chkTestSC.Font, FontStyle.Bold);
            }
            if (!chkTestSC.Checked)
            {
                chkTestSC.Text = "Não testar";
                chkTestSC.Font = new Font(chkTestSC.Font, FontStyle.Regular);
            }
            UpdateStartTests_verify();
        }

        /// <summary>
        /// Same label and weight toggle for section SG, followed by the start check.
        /// </summary>
        private void chkTestSG_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTestSG.Checked)
            {
                chkTestSG.Text = "Testar";
                chkTestSG.Font = new Font(chkTestSG.Font, FontStyle.Bold);
            }
            if (!chkTestSG.Checked)
            {
                chkTestSG.Text = "Não testar";
                chkTestSG.Font = new Font(chkTestSG.Font, FontStyle.Regular);
            }
            UpdateStartTests_verify();
        }

        #endregion

        #region ToolStripMenu :

        private void miLanguage_Click(object sender, EventArgs e)
        {

        }

        private void myMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        #endregion

        #region V#TD_RPE#D :

        /// <summary>
        /// Opens the CV panel. It marks section 3 in iSectionForTimeout and, like the gauging
        /// button, acts only on data page 50.
        /// </summary>
        private void btnOpenCV_Click(object sender, EventArgs e)
        {
            try
            {
                iSectionForTimeout = 3;
                // On page 50, the general Modbus reading thread is stopped and bScanning cleared
                // before the panel is shown. On any other page the handler resets the timeout
                // section and the cursor and returns.
                if (iDataPage == 50)
                {
                    Thread_StopValuesReadings_ModBus();
                    bScanning = false;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    iSectionForTimeout = 0;
                    return;
                }
                // The panel is given a fixed position and size each time, regardless of where it
                // was left before.
                pnlCV.Location = new Point(100, 45);
                pnlCV.Size = new System.Drawing.Size(1220, 610);
                pnlCV.Visible = true;

                // During a test run the panel is made visible but not brought to the front.
                if (!bStartTests)
                {
                    pnlCV.BringToFront();
                    Cursor.Current = Cursors.Default;
                }

                if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)   // Iniciar Test para Fabricação / Manutenção / Fabricação Completa :
                {
                    // Routine 1 advances only from state 1 to state 2, so opening the panel again
                    // later does not change its state.
                    if (dicInternal_TestingRoutines[1] == 1)
                    {
                        dicInternal_TestingRoutines[1] = 2;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is stored in sMsg instead of being shown, and the panel may
                // be left half set up.
                sMsg = ex.ToString();
            }
        }

        /// <summary>
        /// This skips everything when on data page 60. Otherwise it writes 60 to register 160 and
        /// then 0 to register 2, each write tried up to six times. It then polls the displayed
        /// step value and records each LED reading once per step.
        /// </summary>
        private void Metod3ScanningLD()
        {
            if (iDataPage != 60)
            {
                // The address, register and value for each write are placed in the shared fields
                // just before the call. If no reply arrives within six tries, the method still
                // continues to the next step.
                iAddress = (int)nudAddress.Value;
                iStartRegister = 160;
                iLengthOrValue = 60;
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudAddress);   // Write register and receive a reply
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                }
                // The second write puts 0 into register 2 on the same address, again with up to
                // six tries.
                iAddress = (int)nudAddress.Value;
                iStartRegister = 2;
                iLengthOrValue = 0;
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudAddress);   // Write register and receive a reply
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                }
                // One flag per step, 36 in all, records whether that step's LED reading has
                // already been stored. This keeps only the first reading of each step, however
                // many times the same step value is polled.
                int[] iExecutionValues = new int[36];
                // The result array is created again on each call, so readings from an earlier scan
                // are discarded.
                iResultTestLD = new int[36];
                ushort[] uiValueLD = new ushort[1];

                // The loop polls with no pause until all 36 steps have been seen. A step value
                // above 35 matches no case and polling simply continues.
                while (true)
                {
                    // Only the first element of the returned array is read, and it is used as the
                    // current step number.
                    uiValueLD = DisplayValuesOnlyOnce(1, 2, 1);
                    switch (uiValueLD[0])
                    {
                        // Step 0 stores LED_S4, while steps 1 to 3 store LED_S1 to LED_S3. The
                        // result index therefore follows the step number, not the LED name.
                        case 0:
                            if (iExecutionValues[0] == 0)
                            {
                                iResultTestLD[0] = puc.LED_S4;
                                iExecutionValues[0] = 1;
                            }
                            break;
                        case 1:
                            if (iExecutionValues[1] == 0)
                            {
                                iResultTestLD[1] = puc.LED_S1;
                                iExecutionValues[1] = 1;
                            }
                            break;
                        case 2:
                            if (iExecutionValues[2] == 0)
                            {
                                iResultTestLD[2] = puc.LED_S2;
                                iExecutionValues[2] = 1;
                            }
                            break;
                        case 3:
                            if (iExecutionValues[3] == 0)
                            {
                                iResultTestLD[3] = puc.LED_S3;
                                iExecutionValues[3] = 1;
                            }
                            break;
                        case 4:
                            if (iExecutionValues[4] == 0)
                            {
                                iResultTestLD[4] = puc.LED_T1;
                                iExecutionValues[4] = 1;
                            }
                            break;
                        case 5:
                            if (iExecutionValues[5] == 0)
                            {
                                iResultTestLD[5] = puc.LED_T2;
                                iExecutionValues[5] = 1;
                            }
                            break;
                        case 6:
                            if (iExecutionValues[6] == 0)
                            {
                                iResultTestLD[6] = puc.LED_T3;
                                iExecutionValues[6] = 1;
                            }
                            break;
                        case 7:
                            if (iExecutionValues[7] == 0)
                            {
                                iResultTestLD[7] = puc.LED_T4;
                                iExecutionValues[7] = 1;
                            }
                            break;
                        case 8:
                            if (iExecutionValues[8] == 0)
                            {
                                iResultTestLD[8] = puc.LED_E1;
                                iExecutionValues[8] = 1;
                            }
                            break;
                        case 9:
                            if (iExecutionValues[9] == 0)
                            {
                                iResultTestLD[9] = puc.LED_E2;
                                iExecutionValues[9] = 1;
                            }
                            break;
                        case 10:
                            if (iExecutionValues[10] == 0)
                            {
                                iResultTestLD[10] = puc.LED_E3;
                                iExecutionValues[10] = 1;
                            }
                            break;
                        case 11:
                            if (iExecutionValues[11] == 0)
                            {
                                iResultTestLD[11] = puc.LED_E4;
                                iExecutionValues[11] = 1;
                            }
                            break;
                        case 12:
                            if (iExecutionValues[12] == 0)
                            {
                                iResultTestLD[12] = puc.LED_D2_S0;
                                iExecutionValues[12] = 1;
                            }
                            break;
                        case 13:
                            if (iExecutionValues[13] == 0)
                            {
                                iResultTestLD[13] = puc.LED_D2_S1;
                                iExecutionValues[13] = 1;
                            }
                            break;
                        case 14:
                            if (iExecutionValues[14] == 0)
                            {
                                iResultTestLD[14] = puc.LED_D2_S2;
                                iExecutionValues[14] = 1;
                            }
                            break;
                        case 15:
                            if (iExecutionValues[15] == 0)
                            {
                                iResultTestLD[15] = puc.LED_D2_S3;
                                iExecutionValues[15] = 1;
                            }
                            break;
                        case 16:
                            if (iExecutionValues[16] == 0)
                            {
                                iResultTestLD[16] = puc.LED_D2_S4;
                                iExecutionValues[16] = 1;
                            }
                            break;
                        case 17:
                            if (iExecutionValues[17] == 0)
                            {
                                iResultTestLD[17] = puc.LED_D2_S5;
                                iExecutionValues[17] = 1;
                            }
                            break;
                        case 18:
                            if (iExecutionValues[18] == 0)
                            {
                                iResultTestLD[18] = puc.LED_D2_S6;
                                iExecutionValues[18] = 1;
                            }
                            break;
                        case 19:
                            if (iExecutionValues[19] == 0)
                            {
                                iResultTestLD[19] = puc.LED_D2_S7;
                                iExecutionValues[19] = 1;
                            }
                            break;
                        case 20:
                            if (iExecutionValues[20] == 0)
                            {
                                iResultTestLD[20] = puc.LED_D1_S0;
                                iExecutionValues[20] = 1;
                            }
                            break;
                        case 21:
                            if (iExecutionValues[21] == 0)
                            {
                                iResultTestLD[21] = puc.LED_D1_S1;
                                iExecutionValues[21] = 1;
                            }
                            break;
                        case 22:
                            if (iExecutionValues[22] == 0)
                            {
                                iResultTestLD[22] = puc.LED_D1_S2;
                                iExecutionValues[22] = 1;
                            }
                            break;
                        case 23:
                            if (iExecutionValues[23] == 0)
                            {
                                iResultTestLD[23] = puc.LED_D1_S3;
                                iExecutionValues[23] = 1;
                            }
                            break;
                        case 24:
                            if (iExecutionValues[24] == 0)
                            {
                                iResultTestLD[24] = puc.LED_D1_S4;
                                iExecutionValues[24] = 1;
                            }
                            break;
                        case 25:
                            if (iExecutionValues[25] == 0)
                            {
                                iResultTestLD[25] = puc.LED_D1_S5;
                                iExecutionValues[25] = 1;
                            }
                            break;
                        case 26:
                            if (iExecutionValues[26] == 0)
                            {
                                iResultTestLD[26] = puc.LED_D1_S6;
                                iExecutionValues[26] = 1;
                            }
                            break;
                        case 27:
                            if (iExecutionValues[27] == 0)
                            {
                                iResultTestLD[27] = puc.LED_D1_S7;
                                iExecutionValues[27] = 1;
                            }
                            break;
                        case 28:
                            if (iExecutionValues[28] == 0)
                            {
                                iResultTestLD[28] = puc.LED_D0_S0;
                                iExecutionValues[28] = 1;
                            }
                            break;
                        case 29:
                            if (iExecutionValues[29] == 0)
                            {
                                iResultTestLD[29] = puc.LED_D0_S1;
                                iExecutionValues[29] = 1;
                            }
                            break;
                        case 30:
                            if (iExecutionValues[30] == 0)
                            {
                                iResultTestLD[30] = puc.LED_D0_S2;
                                iExecutionValues[30] = 1;
                            }
                            break;
                        case 31:
                            if (iExecutionValues[31] == 0)
                            {
                                iResultTestLD[31] = puc.LED_D0_S3;
                                iExecutionValues[31] = 1;
                            }
                            break;
                        case 32:
                            if (iExecutionValues[32] == 0)
                            {
                                iResultTestLD[32] = puc.LED_D0_S4;
                                iExecutionValues[32] = 1;
                            }
                            break;
                        case 33:
                            if (iExecutionValues[33] == 0)
                            {
                                iResultTestLD[33] = puc.LED_D0_S5;
                                iExecutionValues[33] = 1;
                            }
                            break;
                        case 34:
                            if (iExecutionValues[34] == 0)
                            {
                                iResultTestLD[34] = puc.LED_D0_S6;
                                iExecutionValues[34] = 1;
                            }
                            break;
                        case 35:
                            if (iExecutionValues[35] == 0)
                            {
                                iResultTestLD[35] = puc.LED_D0_S7;
                                iExecutionValues[35] = 1;
                            }
                            break;
                    }
                    // The scan ends when no flag is still 0. For example, after steps 0 to 34 have
                    // been seen, it keeps polling until step 35 appears.
                    if (!iExecutionValues.Contains(0))
                    {
                        break;
                    }
                }
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Runs the same two register writes as Metod3ScanningLD, unless the device is on data page
        /// 60. It then shows the running total of all 36 LED readings in lblViewNumber.
        /// </summary>
        private void Metod4ScanningLD()
        {
            if (iDataPage != 60)
            {
                // Uses the same write pattern as the scan method: set the shared fields, then
                // retry up to six times until bAnswer is set.
                iAddress = (int)nudAddress.Value;
                iStartRegister = 160;
                iLengthOrValue = 60;
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudAddress);   // Write register and receive a reply
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                }
                iAddress = (int)nudAddress.Value;
                iStartRegister = 2;
                iLengthOrValue = 0;
                for (int iCount = 0; iCount <= 5; iCount++)
                {
                    bAnswer = false;
                    Command06_WriteRegister(nudAddress);   // Write register and receive a reply
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                }
                int[] iExecutionValues = new int[36];
                // iResultTestLD is reset to 36 zeros, although this method does not store readings
                // in it.
                iResultTestLD = new int[36];
                int iSumLD = 0;
                // The loop repeats without end and refreshes the label with each new sum.
                while (true)
                {
                    // The sum adds the current value of every LED field in puc. For example, if 30
                    // fields read 1 and the rest read 0, the label shows 30.
                    iSumLD = puc.LED_S4 + puc.LED_S1 + puc.LED_S2 + puc.LED_S3 +
                            puc.LED_T1 + puc.LED_T2 + puc.LED_T3 + puc.LED_T4 +
                                puc.LED_E1 + puc.LED_E2 + puc.LED_E3 + puc.LED_E4 +
                                    puc.LED_D2_S0 + puc.LED_D2_S1 + puc.LED_D2_S2 + puc.LED_D2_S3 +
                                        puc.LED_D2_S4 + puc.LED_D2_S5 + puc.LED_D2_S6 + puc.LED_D2_S7 +
                                            puc.LED_D1_S0 + puc.LED_D1_S1 + puc.LED_D1_S2 + puc.LED_D1_S3 +
                                                puc.LED_D1_S4 + puc.LED_D1_S5 + puc.LED_D1_S6 + puc.LED_D1_S7 +
                                                    puc.LED_D0_S0 + puc.LED_D0_S1 + puc.LED_D0_S2 + puc.LED_D0_S3 +
                                                        puc.LED_D0_S4 + puc.LED_D0_S5 + puc.LED_D0_S6 + puc.LED_D0_S7;

                    // Invoke runs the label update on the label's UI thread and waits for it, so
                    // the text shown is the sum computed in this pass, whichever thread runs the
                    // loop.
                    lblViewNumber.Invoke(new Action(() => lblViewNumber.Text = iSumLD.ToString()));
                    lblViewNumber.Invoke(new Action(() => lblViewNumber.Refresh()));
                }
            }
        }

        #endregion

    }
}
