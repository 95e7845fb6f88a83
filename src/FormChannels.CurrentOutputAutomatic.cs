/*
 * Drives the current-output side of the channels form: disabling the output through a register
 * write with retries, switching between manual and automatic modes, and an automatic step that
 * checks a measured value against a target and tolerance for one of five points. When the check
 * fails, it derives a corrected calibration value. Shared fields connect the pieces: bAnswer
 * reports a reply to the write, iControlsGroup selects the active point, uiCalibration passes a
 * computed value to the calibration handlers, and bScanning with viaMRE_SC tracks the worker
 * thread that the start and stop methods manage.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;
using MySql.Data.MySqlClient;
using System.IO.Ports;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region DECLARATIONS
        #region VARIABLES
        #endregion
        #endregion
        #region FUNCTIONS
        #region EVENTS
        // Eventos dos botões

            private void btnDisabledCO_Click(object sender, EventArgs e)
        {
            // The port is set up again only when it is closed, so a port that is already open
            // keeps its current settings.
            if (!mySerialPort.IsOpen) UpdateSerialPort();

            // These values are copied into the shared fields once, before the loop, so each
            // attempt uses the same numbers unless something else changes these fields.
            iAddress = (int)nudAddressDisabledCO.Value;
            iStartRegister = (int)nudRegisterDisabledCO.Value;
            iLengthOrValue = (int)nudValueDisabledCO.Value;

            // Repeats the write until the reply handler sets bAnswer; with no reply after a few
            // attempts the screen is left as it is.
            int iAttempts = 0;
            while (true)
            {
                // The flag is cleared before each attempt so that a reply left over from an
                // earlier command is not taken as success.
                bAnswer = false;

                Command06_WriteRegister(sender);

                if (bAnswer)
                {
                    bAnswer = false;
                    break;
                }

                // After three failed attempts the handler returns early, and labels, buttons and
                // panels stay as they were.
                if (++iAttempts >= 3) return;
            }

            // The cast unboxes the cell value, so the cell must hold a boxed UInt16 or an
            // exception is thrown. The screen switches to disabled only when this cell is not 30;
            // at 30 nothing changes.
            if ((UInt16)dgvRegisters.Rows[159].Cells[5].Value == 30) { }
            else if ((UInt16)dgvRegisters.Rows[159].Cells[5].Value != 30)
            {
                // Readings are stopped before the controls are reset, so the reading thread does
                // not keep updating a group that is being switched off.
                Thread_StopValuesReadings_CFAD_CO();
                ChangeColorControlsGroup(0);

                lblStatusEnabledCO.ForeColor = Color.Red;
                lblStatusEnabledCO.Text = "Desabilitado";

                lblStatusDisabledCO.ForeColor = Color.Red;
                lblStatusDisabledCO.Text = "Desabilitado";

                btnEnabledCO.Enabled = true;
                btnDisabledCO.Enabled = false;

                // All five group panels are locked, and btnEnabledCO, re-enabled above, is the
                // only way back.
                pnlControlsGroup1.Enabled = false;
                pnlControlsGroup2.Enabled = false;
                pnlControlsGroup3.Enabled = false;
                pnlControlsGroup4.Enabled = false;
                pnlControlsGroup5.Enabled = false;
            }
        }

        private void rdbManualCO_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both radio buttons when the selection moves, so the button
            // that was just unchecked returns here and does nothing.
            if (!rdbManualCO.Checked) return;

            bChangeManualAutomatic = true;

            ChangeColorControlsGroup(iControlsGroup);

            // Readings are restarted only on the manual path; the automatic handler below does not
            // start them.
            Thread_StartValuesReadings_CFAD_CO();
        }

        private void rdbAutomaticCO_CheckedChanged(object sender, EventArgs e)
        {
            if (!rdbAutomaticCO.Checked) return;

            bChangeManualAutomatic = true;

            // Automatic mode always selects group 4, which ProcedureAutomaticCurrentOutput pairs
            // with control "20".
            iControlsGroup = 4;

            ChangeColorControlsGroup(iControlsGroup);
        }
        #endregion
        #region PROCEDURE
        /// <summary>
        /// A block runs only when both the group and the name match; the pairs are 1/"00", 2/"04",
        /// 3/"10", 4/"20" and 5/"AD", and any other pair does nothing. Each block either records a
        /// pass in dtReport or computes a new calibration value.
        /// </summary>
        private void ProcedureAutomaticCurrentOutput(string sNameControl, UInt16 uiOriginalValue)
        {
            if (iControlsGroup == 1 && sNameControl == "00")
            {
                // The tolerance is nudValueVar times 1000, truncated to UInt16. For example, a
                // target of 4000 with a variation of 0.05 gives 50, so a pass means 3950 to 4050.
                // The bounds are computed in decimal, so a low bound below zero does not wrap
                // around.
                if (nudGigValue00mA.Value - (UInt16)(nudValueVar00mA.Value * 1000) <= uiOriginalValue && uiOriginalValue <= (nudGigValue00mA.Value + (UInt16)(nudValueVar00mA.Value * 1000)))
                {
                    // The report row is looked up by register_order. If no row matches, the pass
                    // is not recorded and nothing else happens.
                    DataRow row = dtReport.Select("register_order = " + nudRegister00mA2.Value.ToString()).FirstOrDefault<DataRow>();

                    if (row != null)
                    {
                        row["pass"] = 1;
                        row["value"] = uiOriginalValue;
                    }
                }
                else
                {
                    // The loop runs only once; each break acts as an early exit from this block.
                    while (true)
                    {
                        UInt16 uiRealValue = (UInt16)nudCalibration00mA.Value;
                        // The target is truncated to UInt16 and then widened. The product with the
                        // UInt16 calibration is at most 65535 × 65535, which still fits in UInt32.
                        UInt32 uiGigValue = (UInt16)nudGigValue00mA.Value;
                        UInt32 uiOriginalValue32 = uiOriginalValue;
                        UInt32 uiRealValueChange;

                        // This guard stops a division by zero when the reading is 0.
                        if (uiOriginalValue32 == 0) break;

                        // The new value is the current calibration × target / reading, using
                        // integer division. For example, 1000 × 4000 / 3900 = 4000000 / 3900 =
                        // 1025, which raises the calibration when the reading is low.
                        uiRealValueChange = uiRealValue * uiGigValue;
                        uiRealValueChange = uiRealValueChange / uiOriginalValue32;

                        // The result is rejected if it does not fit in 16 bits, if it equals the
                        // current calibration (no change needed), or if it falls outside the
                        // control's Minimum..Maximum range.
                        if (uiRealValueChange > 0xffff) break;
                        if (nudCalibration00mA.Value == uiRealValueChange || (uiRealValueChange < nudCalibration00mA.Minimum || uiRealValueChange > nudCalibration00mA.Maximum)) break;

                        // The value is passed through the shared uiCalibration field, and the
                        // change handler is called directly with null sender and args instead of
                        // setting the control's Value.
                        uiCalibration = (UInt16)uiRealValueChange;

                        nudCalibration00mA_ValueChanged(null, null);

                        break;
                    }
                }
            }

            if (iControlsGroup == 2 && sNameControl == "04")
            {
                // This block uses the same tolerance test as the "00" block, with the "04"
                // controls.
                if (nudGigValue04mA.Value - (UInt16)(nudValueVar04mA.Value * 1000) <= uiOriginalValue && uiOriginalValue <= (nudGigValue04mA.Value + (UInt16)(nudValueVar04mA.Value * 1000)))
                {
                    DataRow row = dtReport.Select("register_order = " + nudRegister04mA2.Value.ToString()).FirstOrDefault<DataRow>();

                    if (row != null)
                    {
                        row["pass"] = 1;
                        row["value"] = uiOriginalValue;
                    }
                }
                else
                {
                    // This block applies the same proportional correction and rejection rules as
                    // the "00" block, using nudCalibration04mA.
                    while (true)
                    {
                        UInt16 uiRealValue = (UInt16)nudCalibration04mA.Value;
                        UInt32 uiGigValue = (UInt16)nudGigValue04mA.Value;
                        UInt32 uiOriginalValue32 = uiOriginalValue;
                        UInt32 uiRealValueChange;

                        if (uiOriginalValue32 == 0) break;

                        uiRealValueChange = uiRealValue * uiGigValue;
                        uiRealValueChange = uiRealValueChange / uiOriginalValue32;

                        if (uiRealValueChange > 0xffff) break;
                        if (nudCalibration04mA.Value == uiRealValueChange || (uiRealValueChange < nudCalibration04mA.Minimum || uiRealValueChange > nudCalibration04mA.Maximum)) break;

                        uiCalibration = (UInt16)uiRealValueChange;

                        nudCalibration04mA_ValueChanged(null, null);

                        break;
                    }
                }
            }

            if (iControlsGroup == 3 && sNameControl == "10")
            {
                // This block uses the same tolerance test, with the "10" controls and report
                // register.
                if (nudGigValue10mA.Value - (UInt16)(nudValueVar10mA.Value * 1000) <= uiOriginalValue && uiOriginalValue <= (nudGigValue10mA.Value + (UInt16)(nudValueVar10mA.Value * 1000)))
                {
                    DataRow row = dtReport.Select("register_order = " + nudRegister10mA2.Value.ToString()).FirstOrDefault<DataRow>();

                    if (row != null)
                    {
                        row["pass"] = 1;
                        row["value"] = uiOriginalValue;
                    }
                }
                else
                {
                    // This block applies the same correction as above; a zero reading, a 16-bit
                    // overflow, no change, or an out-of-range result leaves the calibration
                    // untouched.
                    while (true)
                    {
                        UInt16 uiRealValue = (UInt16)nudCalibration10mA.Value;
                        UInt32 uiGigValue = (UInt16)nudGigValue10mA.Value;
                        UInt32 uiOriginalValue32 = uiOriginalValue;
                        UInt32 uiRealValueChange;

                        if (uiOriginalValue32 == 0) break;

                        uiRealValueChange = uiRealValue * uiGigValue;
                        uiRealValueChange = uiRealValueChange / uiOriginalValue32;

                        if (uiRealValueChange > 0xffff) break;
                        if (nudCalibration10mA.Value == uiRealValueChange || (uiRealValueChange < nudCalibration10mA.Minimum || uiRealValueChange > nudCalibration10mA.Maximum)) break;

                        uiCalibration = (UInt16)uiRealValueChange;

                        nudCalibration10mA_ValueChanged(null, null);

                        break;
                    }
                }
            }

            if (iControlsGroup == 4 && sNameControl == "20")
            {
                // This is the group that automatic mode selects; it uses the same tolerance test
                // with the "20" controls.
                if (nudGigValue20mA.Value - (UInt16)(nudValueVar20mA.Value * 1000) <= uiOriginalValue && uiOriginalValue <= (nudGigValue20mA.Value + (UInt16)(nudValueVar20mA.Value * 1000)))
                {
                    DataRow row = dtReport.Select("register_order = " + nudRegister20mA2.Value.ToString()).FirstOrDefault<DataRow>();

                    if (row != null)
                    {
                        row["pass"] = 1;
                        row["value"] = uiOriginalValue;
                    }
                }
                else
                {
                    // This block applies the same correction, with the result handed to
                    // nudCalibration20mA_ValueChanged through uiCalibration.
                    while (true)
                    {
                        UInt16 uiRealValue = (UInt16)nudCalibration20mA.Value;
                        UInt32 uiGigValue = (UInt16)nudGigValue20mA.Value;
                        UInt32 uiOriginalValue32 = uiOriginalValue;
                        UInt32 uiRealValueChange;

                        if (uiOriginalValue32 == 0) break;

                        uiRealValueChange = uiRealValue * uiGigValue;
                        uiRealValueChange = uiRealValueChange / uiOriginalValue32;

                        if (uiRealValueChange > 0xffff) break;
                        if (nudCalibration20mA.Value == uiRealValueChange || (uiRealValueChange < nudCalibration20mA.Minimum || uiRealValueChange > nudCalibration20mA.Maximum)) break;

                        uiCalibration = (UInt16)uiRealValueChange;

                        nudCalibration20mA_ValueChanged(null, null);

                        break;
                    }
                }
            }

            if (iControlsGroup == 5 && sNameControl == "AD")
            {
                // This block uses the same tolerance test, with the "AD" controls and report
                // register.
                if (nudGigValueADmA.Value - (UInt16)(nudValueVarADmA.Value * 1000) <= uiOriginalValue && uiOriginalValue <= (nudGigValueADmA.Value + (UInt16)(nudValueVarADmA.Value * 1000)))
                {
                    DataRow row = dtReport.Select("register_order = " + nudRegisterADmA2.Value.ToString()).FirstOrDefault<DataRow>();

                    if (row != null)
                    {
                        row["pass"] = 1;
                        row["value"] = uiOriginalValue;
                    }
                }
                else
                {
                    // This block applies the same correction and the same rejection rules, using
                    // nudCalibrationADmA.
                    while (true)
                    {
                        UInt16 uiRealValue = (UInt16)nudCalibrationADmA.Value;
                        UInt32 uiGigValue = (UInt16)nudGigValueADmA.Value;
                        UInt32 uiOriginalValue32 = uiOriginalValue;
                        UInt32 uiRealValueChange;

                        if (uiOriginalValue32 == 0) break;

                        uiRealValueChange = uiRealValue * uiGigValue;
                        uiRealValueChange = uiRealValueChange / uiOriginalValue32;

                        if (uiRealValueChange > 0xffff) break;
                        if (nudCalibrationADmA.Value == uiRealValueChange || (uiRealValueChange < nudCalibrationADmA.Minimum || uiRealValueChange > nudCalibrationADmA.Maximum)) break;

                        uiCalibration = (UInt16)uiRealValueChange;

                        nudCalibrationADmA_ValueChanged(null, null);

                        break;
                    }
                }
            }
        }
        #endregion
        #region THREADS SYSTEM
        #region Thread_StartValuesReadings_MRE_SC
        private void Thread_StartValuesReadings_MRE_SC()
        {
            // A thread that is still running is left alone, so repeated calls do not start a
            // second one.
            if (viaMRE_SC != null && viaMRE_SC.IsAlive) return;

            // If the previous thread has ended but bScanning is still true, no new thread is
            // created until the stop method clears the flag.
            if (!bScanning)
            {
                viaMRE_SC = new Thread(RefreshTheSensorsCalibration_T000_T200);
                viaMRE_SC.Name = "ThreadMRE_SC_T000_T200";
                // Set before the start: the thread loops while it is true.
                bScanning = true;
                viaMRE_SC.Start();
            }
        }
        #endregion
        #region Thread_StopValuesReadings_MRE_SC
        private void Thread_StopValuesReadings_MRE_SC()
        {
            if (viaMRE_SC == null) return;

            if (viaMRE_SC.IsAlive)
            {
                try
                {
                    // Abort is followed by a one-second sleep and a Join, so the calling thread
                    // blocks for at least one second. Any exception from these calls is swallowed.
                    viaMRE_SC.Abort();
                    Thread.Sleep(1000);
                    viaMRE_SC.Join();
                }
                catch { }
            }
            // The flag is cleared in every case after the null check, including when the thread
            // had already ended or the abort threw, so a later start can create a new thread.
            bScanning = false;
        }
        #endregion
        #endregion
        #endregion
    }
}
