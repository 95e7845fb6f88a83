/*
 * Gives the form's register grid, settings panel and test panels their behaviour. It moves a
 * DataTable into Excel and a workbook sheet back into the grid, loads the settings panel from
 * registry values and lets the borderless form be dragged by its caption. It also handles grid
 * edits, writing a changed column-5 value to the device while scanning. The burning, ID and button
 * panels share the iAddress, iStartRegister, iLengthOrValue and bAnswer fields: callers set the
 * first three, call Command06_WriteRegister or a read helper, then check bAnswer or the returned
 * registers. Opening a panel sets iSectionForTimeout and closing it puts it back to 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.IO;
using System.Diagnostics;
using System.Security.Policy;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Microsoft.Win32;
using System.Data.OleDb;
using Microsoft.CSharp.RuntimeBinder;
using System.Media;
using System.Runtime.CompilerServices;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {

        /// <summary>
        /// Writes the table into a new Excel workbook: the column names go in sheet row 1, then
        /// each table row i goes to sheet row i + 2, so table row 0 lands in row 2 and column j in
        /// column j + 1. The workbook is saved only when a path is given; otherwise it is lost when
        /// Excel quits.
        /// </summary>
        public void ExportToExcel(DataTable dt, string excelFilePath)
        {
            // Declared outside the try so the finally block can reach it and quit Excel even when
            // a later step throws.
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                // A null table or one with no columns throws here; the outer catch turns it into
                // the same message box as any other failure.
                if (dt == null || dt.Columns.Count == 0)
                    throw new Exception("ExportToExcel: Null or empty input table!\n");

                // load excel, and create a new workbook
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                // Adding a workbook makes its first sheet the ActiveSheet read on the next line.
                excelApp.Workbooks.Add();

                // single worksheet
                Microsoft.Office.Interop.Excel._Worksheet excelSheet = excelApp.ActiveSheet;

                // column headings               
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    excelSheet.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                }

                // rows
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Values are assigned cell by cell as the objects held in the DataRow.
                        excelSheet.Cells[i + 2, j + 1] = dt.Rows[i][j];
                    }
                }

                // check filepath
                if (!String.IsNullOrEmpty(excelFilePath))
                {
                    try
                    {
                        // Saves in the Open XML workbook format (.xlsx) with shared access; a
                        // failure here gets its own message box, and Excel is still quit by the
                        // finally block.
                        excelSheet.SaveAs(excelFilePath, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlShared, Microsoft.Office.Interop.Excel.XlSaveConflictResolution.xlLocalSessionChanges, Type.Missing, Type.Missing);
                        MessageBox.Show("Excel file saved!");
                    }
                    catch (Exception ex)
                    {
                        sMsg = MTR("Corrompido") + ex.ToString();
                        MessageBox.Show(sMsg, MTR("Atencao"), MessageBoxButtons.OK);
                    }

                }

            }
            catch (Exception ex)
            {
                // Catches the empty-table exception and any Excel automation failure outside the
                // save step.
                sMsg = MTR("Corrompido") + ex.ToString();
                MessageBox.Show(sMsg, MTR("Atencao"), MessageBoxButtons.OK);
            }
            // Excel is quit whether the sheet was saved or not, so no hidden Excel stays running.
            finally { if (excelApp != null) excelApp.Quit(); }
        }

        /// <summary>
        /// Lets the user pick a workbook and copies columns 1 to 9 of each row of its "Plan1" sheet
        /// into columns 1 to 9 of the matching register grid row. Grid column 0 is never written.
        /// Any failure, including a connection or query error, ends in the shared "Corrompido"
        /// message.
        /// </summary>
        private void MiFileOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // A new dialog is built on each click, so no dialog settings carry over from an
                // earlier use.
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                openFileDialog1.Filter = "XML Files (*.xml; *.xls; *.xlsx; *.xlsm; *.xlsb) |*.xml; *.xls; *.xlsx; *.xlsm; *.xlsb";
                openFileDialog1.FilterIndex = 3;
                openFileDialog1.Multiselect = false;
                openFileDialog1.Title = MTR("AbrirConfiguracao");

                // The Supervisory folder under the registry "Path" value is created when missing,
                // so the dialog can open in it.
                if (!Directory.Exists(cm.readRegistry("Path") + "\\ralleTor\\Supervisory")) Directory.CreateDirectory(cm.readRegistry("Path") + "\\ralleTor\\Supervisory");
                openFileDialog1.InitialDirectory = cm.readRegistry("Path") + "\\ralleTor\\Supervisory";

                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;
                openFileDialog1.ReadOnlyChecked = true;
                openFileDialog1.ShowReadOnly = true;

                DialogResult dialogResult = openFileDialog1.ShowDialog();

                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // sPathName is a form field, so the chosen path stays available to other
                    // handlers after this one returns.
                    sPathName = openFileDialog1.FileName;

                    // The dialog already checks that the file exists; this check repeats it and
                    // shows a warning before any provider is started.
                    if (!File.Exists(sPathName))
                    {
                        sMsg = "     " + MTR("ArquivoNaoExiste");
                        MessageBox.Show(sMsg, MTR("Atencao"),
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    string connectionString = string.Empty;
                    var fileInfo = new FileInfo(sPathName);
                    // The extension is compared in lower case, so ".XLSX" reads as ".xlsx".
                    switch (fileInfo.Extension.ToLower())
                    {
                        // Legacy .xls files use the Jet 4.0 provider with Excel 8.0 properties;
                        // HDR=Yes makes the first sheet row the column names, so the data starts
                        // at the second sheet row.
                        case ".xls":
                            connectionString =
                                 "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                 "Data Source='" + sPathName +
                                 "';Extended Properties='Excel 8.0;HDR=Yes;'";
                            break;
                        // The Open XML and binary workbook extensions share the ACE 12.0 provider
                        // with Excel 12.0 properties.
                        case ".xlsx":
                        case ".xlsm":
                        case ".xlsb":
                            connectionString =
                                 "Provider=Microsoft.ACE.OLEDB.12.0;" +
                                 "Data Source='" + sPathName +
                                 "';Extended Properties='Excel 12.0;HDR=Yes;'";
                            break;
                        // .xml uses the Jet 4.0 / Excel 8.0 settings here.
                        default:
                            connectionString =
                                 "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                 "Data Source='" + sPathName +
                                 "';Extended Properties='Excel 8.0;HDR=Yes;'";
                            break;
                    }

                    // The using block closes the connection even when filling or copying throws.
                    using (var connection = new OleDbConnection(connectionString))
                    {
                        connection.Open();
                        // Only the sheet named "Plan1" is queried; a workbook without it makes
                        // Fill throw, and the catch shows the message.
                        OleDbDataAdapter adapter = new OleDbDataAdapter("select * from [Plan1$]", connection);
                        DataSet dataSet = new DataSet();
                        adapter.Fill(dataSet);

                        // y is the sheet's data row count, taken once. Row x of the sheet goes to
                        // grid row x, so the grid needs at least as many rows; a longer sheet
                        // throws on the first missing grid row, after the earlier rows are already
                        // copied.
                        for (int y = dataSet.Tables[0].Rows.Count, x = 0; x < y; x++)
                        {
                            // Each value is stored as its string form, so every copied cell holds
                            // text.
                            dgvRegisters.Rows[x].Cells[1].Value = dataSet.Tables[0].Rows[x][1].ToString();
                            dgvRegisters.Rows[x].Cells[2].Value = dataSet.Tables[0].Rows[x][2].ToString();
                            dgvRegisters.Rows[x].Cells[3].Value = dataSet.Tables[0].Rows[x][3].ToString();
                            dgvRegisters.Rows[x].Cells[4].Value = dataSet.Tables[0].Rows[x][4].ToString();
                            dgvRegisters.Rows[x].Cells[5].Value = dataSet.Tables[0].Rows[x][5].ToString();
                            dgvRegisters.Rows[x].Cells[6].Value = dataSet.Tables[0].Rows[x][6].ToString();
                            dgvRegisters.Rows[x].Cells[7].Value = dataSet.Tables[0].Rows[x][7].ToString();
                            dgvRegisters.Rows[x].Cells[8].Value = dataSet.Tables[0].Rows[x][8].ToString();
                            dgvRegisters.Rows[x].Cells[9].Value = dataSet.Tables[0].Rows[x][9].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                sMsg = MTR("Corrompido") + ex.ToString();
                MessageBox.Show(sMsg, MTR("Atencao"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Shows the settings panel at a fixed place and size, then loads every control from its
        /// registry value. There is no try block, so a value that does not convert, or that falls
        /// outside a NumericUpDown's Minimum and Maximum, throws out of this handler and leaves the
        /// later controls unloaded.
        /// </summary>
        private void MiConfiguration_Click(object sender, EventArgs e)
        {
            pnlConfiguration.Location = new Point(20, 70);
            pnlConfiguration.Size = new Size(1150, 638);
            pnlConfiguration.Visible = true;
            pnlConfiguration.BringToFront();

            // Whole-number settings go through Convert.ToInt16, so a stored value must parse as an
            // integer from -32768 to 32767.
            nudTimeBR.Value = (decimal)(Convert.ToInt16(cm.readRegistry("LimitMinimumBurning")));
            // The stored number is used directly as the combo index and must be a valid item
            // position.
            cmbUnityBR.SelectedIndex = (int)(Convert.ToInt16(cm.readRegistry("UnityMinimumBurning")));
            nudNumberOfTimesButtons.Value = (decimal)(Convert.ToInt16(cm.readRegistry("TestLimitOnTheButton")));
            // A stored 1 checks "Yes" and anything else checks "No"; both buttons are set so only
            // one stays checked.
            if (Convert.ToInt16(cm.readRegistry("ReturnTheLeverAdvance")) == 1)
            {
                // Invoke runs the setter on the control's own thread and waits for it.
                rdbReturnTheLeverAdvanceYes.Invoke(new Action(() => rdbReturnTheLeverAdvanceYes.Checked = true));
                rdbReturnTheLeverAdvanceNo.Invoke(new Action(() => rdbReturnTheLeverAdvanceNo.Checked = false));
            }
            else
            {
                rdbReturnTheLeverAdvanceYes.Invoke(new Action(() => rdbReturnTheLeverAdvanceYes.Checked = false));
                rdbReturnTheLeverAdvanceNo.Invoke(new Action(() => rdbReturnTheLeverAdvanceNo.Checked = true));
            }
            rdbReturnTheLeverAdvanceYes.Invoke(new Action(() => rdbReturnTheLeverAdvanceYes.Refresh()));

            // The grouping check box is checked only when the stored value is exactly 1.
            if (Convert.ToInt16(cm.readRegistry("ModeAgroupNoAgroup")) == 1)
                chkAgroup.Invoke(new Action(() => chkAgroup.Checked = true));
            else
                chkAgroup.Invoke(new Action(() => chkAgroup.Checked = false));
            chkAgroup.Invoke(new Action(() => chkAgroup.Refresh()));


            nudNumberOfTimesRelays.Value = (decimal)(Convert.ToInt16(cm.readRegistry("TestLimitOnTheRelay")));
            nudNumberOfTimesCO.Value = (decimal)(Convert.ToInt16(cm.readRegistry("TestLimitOnTheCO")));

            nudGigValue00mA.Value = (decimal)(Convert.ToInt16(cm.readRegistry("LimitGigValue00mA")));
            nudGigValue04mA.Value = (decimal)(Convert.ToInt16(cm.readRegistry("LimitGigValue04mA")));
            nudGigValue10mA.Value = (decimal)(Convert.ToInt16(cm.readRegistry("LimitGigValue10mA")));
            nudGigValue20mA.Value = (decimal)(Convert.ToInt16(cm.readRegistry("LimitGigValue20mA")));
            nudGigValueADmA.Value = (decimal)(Convert.ToInt16(cm.readRegistry("LimitGigValueADmA")));

            // Variation limits use Convert.ToDecimal, so these settings may hold fractions.
            nudValueVar00mA.Value = Convert.ToDecimal(cm.readRegistry("LimitValueVariation00mA"));
            nudValueVar04mA.Value = Convert.ToDecimal(cm.readRegistry("LimitValueVariation04mA"));
            nudValueVar10mA.Value = Convert.ToDecimal(cm.readRegistry("LimitValueVariation10mA"));
            nudValueVar20mA.Value = Convert.ToDecimal(cm.readRegistry("LimitValueVariation20mA"));
            nudValueVarADmA.Value = Convert.ToDecimal(cm.readRegistry("LimitValueVariationADmA"));

            nudNumberOfTimesSC_SG.Value = (decimal)(Convert.ToInt16(cm.readRegistry("TestLimitOnTheSensorsCalibrationGauging")));

            // Reference temperatures are kept per sensor (S1 to S4) for each of four named points
            // (T000, T070, T170, T200).
            nudTemperatureS1_T000.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS1_T000"));
            nudTemperatureS2_T000.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS2_T000"));
            nudTemperatureS3_T000.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS3_T000"));
            nudTemperatureS4_T000.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS4_T000"));

            nudTemperatureS1_T070.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS1_T070"));
            nudTemperatureS2_T070.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS2_T070"));
            nudTemperatureS3_T070.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS3_T070"));
            nudTemperatureS4_T070.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS4_T070"));

            nudTemperatureS1_T170.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS1_T170"));
            nudTemperatureS2_T170.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS2_T170"));
            nudTemperatureS3_T170.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS3_T170"));
            nudTemperatureS4_T170.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS4_T170"));

            nudTemperatureS1_T200.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS1_T200"));
            nudTemperatureS2_T200.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS2_T200"));
            nudTemperatureS3_T200.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS3_T200"));
            nudTemperatureS4_T200.Value = Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS4_T200"));

            nudSCTemperatureVariation.Value = Convert.ToDecimal(cm.readRegistry("LimitValueTemperatureVariation"));

            nudTemperature1.Value = (decimal)(Convert.ToInt16(cm.readRegistry("ReferenceValueForTemperature1")));
            nudTemperature2.Value = (decimal)(Convert.ToInt16(cm.readRegistry("ReferenceValueForTemperature2")));
            nudTemperature3.Value = (decimal)(Convert.ToInt16(cm.readRegistry("ReferenceValueForTemperature3")));
            nudTemperature4.Value = (decimal)(Convert.ToInt16(cm.readRegistry("ReferenceValueForTemperature4")));

            // As with the lever setting, a stored 1 picks the adjusted-values report and anything
            // else picks real values.
            if (Convert.ToInt16(cm.readRegistry("AdjustedValuesReport")) == 1)
            {
                rdbReportShowValuesAdjusted.Checked = true;
                rdbReportShowValuesReal.Checked = false;
            }
            else
            {
                rdbReportShowValuesAdjusted.Checked = false;
                rdbReportShowValuesReal.Checked = true;
            }
        }

        /// <summary>
        /// Starts a drag of the form by its caption and saves where inside the caption the mouse
        /// was pressed.
        /// </summary>
        private void PnlCaption_MouseDown(object sender, MouseEventArgs e)
        {
            iTogMove = 1;
            iMValX = e.X;
            iMValY = e.Y;
        }

        /// <summary>
        /// Ends the drag, then snaps the form to fill the working area of the screen it is on, so
        /// it never ends up covering the taskbar.
        /// </summary>
        private void PnlCaption_MouseUp(object sender, MouseEventArgs e)
        {
            // applies maximum size and location of the screen to avoid moving the form 
            // over the taskbar when maximizing the windows.
            // --------------------------------------------------------------------------
            Screen[] screens = Screen.AllScreens;
            Rectangle rect = Screen.GetWorkingArea(this);

            // Clearing the flag first stops MouseMove from moving the form again after the snap.
            iTogMove = 0;
            this.Location = new Point(rect.X, rect.Y);
            this.Size = new System.Drawing.Size(rect.Width, rect.Height);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Moves the form only while a drag is on.
        /// </summary>
        private void PnlCaption_MouseMove(object sender, MouseEventArgs e)
        {
            if (iTogMove == 1)
            {
                // The press offset is taken from the cursor's screen position, so the point that
                // was grabbed stays under the cursor; pressed at (40, 10) with the cursor at (500,
                // 300), the form goes to (460, 290).
                SetDesktopLocation(System.Windows.Forms.Control.MousePosition.X - iMValX, System.Windows.Forms.Control.MousePosition.Y - iMValY);
            }
        }


        /// <summary>
        /// Handling the grid's DataError event shows this warning in place of the grid's default
        /// error dialog; the event arguments are joined into the text.
        /// </summary>
        private void DgvRegisters_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("   " + MTR("UmErroOcorreu") + "!!!: " + e,
                MTR("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Clears both the shown transmit text and the buffer it is built from.
        /// </summary>
        private void BtnClearTX_Click(object sender, EventArgs e)
        {
            rtbTX.Text = string.Empty;
            sMessageTX = string.Empty;
        }

        // *************************************************************************************
        // xxxxxxxxxxxxxxxxxxxxxxxxxxxx  Routines that control the datagrid()  xxxxxxxxxxxxxxxxxxx
        // *************************************************************************************
        // = Event handlers for DataGridView routines =
        // The routine stores the row and column of the selected cell
        private void dgvRegisters_SelectionChanged(object sender, EventArgs e)
        {
            // This flag guards against re-entry while the handler is already running, including
            // the direct calls from makeRangeValues. CurrentCell can be null, for example when
            // the grid is cleared, and then the saved row and column are kept.
            if (bActive_dgvRegisters_SelectionChanged || dgvRegisters.CurrentCell == null) return;
            bActive_dgvRegisters_SelectionChanged = true;
            // The saved row and column are the cell the edit, key and end-edit handlers below work
            // on.
            iRowIndex = dgvRegisters.CurrentCell.RowIndex;
            iColIndex = dgvRegisters.CurrentCell.ColumnIndex;
            SystemSounds.Beep.Play();
            bActive_dgvRegisters_SelectionChanged = false;
        }

        /// <summary>
        /// Both range inputs route through makeRangeValues, which re-reads the current grid cell.
        /// </summary>
        private void nudStartRegister_ValueChanged(object sender, EventArgs e)
        {
            makeRangeValues(sender, e);
        }

        private void nudLength_ValueChanged(object sender, EventArgs e)
        {
            makeRangeValues(sender, e);
        }

        /// <summary>
        /// Calls the selection handler directly so the saved row and column follow the current
        /// cell; it also beeps as a user selection does.
        /// </summary>
        private void makeRangeValues(object sender, EventArgs e)
        {
            dgvRegisters_SelectionChanged(sender, e);
        }

        /// <summary>
        /// Prepares an edit: it moves off column 0, saves the cell's old value for CellEndEdit, and
        /// highlights the cell in yellow and bold.
        /// </summary>
        private void dgvRegisters_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            bEditMode = true;
            // The first column cell cannot be edited
            if (dgvRegisters.CurrentCell.ColumnIndex == 0)
            {
                SystemSounds.Beep.Play();
                // The edit moves to the next column of the same saved row, so column 0 itself is
                // never edited.
                dgvRegisters.CurrentCell = dgvRegisters.Rows[iRowIndex].Cells[iColIndex + 1];
            }

            // Column 1 holds text and is saved as a string; every other edited column is unboxed
            // as UInt16, so its cell must hold a UInt16.
            if (iColIndex == 1) sOldValue = (string)dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Value;
            else iOldValue = (UInt16)dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Value;

            dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Style.BackColor = Color.Yellow;
            dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Style.Font = new Font("Verdana", (float)9.5, FontStyle.Bold);
        }


        /// <summary>
        /// Finishes an edit. While scanning, a changed column-5 value is written to the device and
        /// any other column's new value becomes the saved old value. When not scanning, the old
        /// value is put back, so edits only last while scanning.
        /// </summary>
        private void dgvRegisters_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (bScanning)
            {
                // bAbortEditing is set by CellValidating when validation was cancelled; then the
                // value is neither written nor saved.
                if (!bAbortEditing)
                {
                    if (iColIndex == 5)
                    {
                        // Nothing is sent when the value did not change.
                        if (iOldValue != (UInt16)dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Value)
                        {
                            // The register number is the row index plus 1, so row 0 is register 1,
                            // and the new cell value is the value to write.
                            iStartRegister = iRowIndex + 1; iLengthOrValue = (UInt16)dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Value;
                            if (0 <= iLengthOrValue && iLengthOrValue <= 65535)
                            {
                                // Polling is stopped before the write and started again after it,
                                // so the write is not sent while the reading thread is using the
                                // port.
                                Thread_StopValuesReadings_ModBus();
                                Command06_WriteRegister(null);
                                Thread_StartValuesReadings_ModBus();
                            }
                        }
                    }
                    else
                    {
                        if (iColIndex == 1) sOldValue = (string)dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Value;
                        else iOldValue = (UInt16)dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Value;
                    }
                }
            }
            else
            {
                // Not scanning: the cell gets back the value saved in CellBeginEdit.
                if (iColIndex == 1) dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Value = sOldValue;
                else dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Value = iOldValue;
            }

            // The highlight is removed by copying the back colour of the cell on its left and
            // restoring a regular font.
            dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Style.BackColor = dgvRegisters.Rows[iRowIndex].Cells[iColIndex - 1].Style.BackColor;
            dgvRegisters.Rows[iRowIndex].Cells[iColIndex].Style.Font = new Font("Verdana", (float)9.5, FontStyle.Regular);

            // Both flags are cleared on every path, so the next edit starts fresh.
            bEditMode = false;
            bAbortEditing = false;
        }

        /// <summary>
        /// Enter on any column but 0 starts an edit of the saved cell with its text selected;
        /// Escape starts one without selecting it. e.Handled keeps the grid from also handling the
        /// key.
        /// </summary>
        private void dgvRegisters_KeyDown(object sender, KeyEventArgs e)
        {

            if (Keys.Return == e.KeyCode && dgvRegisters.CurrentCell.ColumnIndex >= 1)
            {
                e.Handled = true;
                var cell = dgvRegisters.Rows[iRowIndex].Cells[iColIndex];
                dgvRegisters.CurrentCell = cell;
                dgvRegisters.BeginEdit(true);
            }
            if (Keys.Escape == e.KeyCode)
            {
                e.Handled = true;
                var cell = dgvRegisters.Rows[iRowIndex].Cells[iColIndex];
                dgvRegisters.CurrentCell = cell;
                dgvRegisters.BeginEdit(false);
            }
        }

        /// <summary>
        /// Only records a cancel that another handler has already set; CellEndEdit reads the flag
        /// and then clears it.
        /// </summary>
        private void dgvRegisters_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.Cancel) bAbortEditing = true;
        }

        //--------------------------------------------------------------------
        private void BtnClearRX_Click(object sender, EventArgs e)
        {
            // Clears both the shown receive text and its buffer.
            rtbRX.Text = string.Empty;
            sMessageRX = string.Empty;
        }

        /// <summary>
        /// Shows the dashboard panel at a fixed place and size on top of the other panels.
        /// </summary>
        private void btnDashboard_Click(object sender, EventArgs e)
        {
            pnlDashboard.Location = new Point(20, 70);
            pnlDashboard.Size = new System.Drawing.Size(440, 410);
            pnlDashboard.Visible = true;
            pnlDashboard.BringToFront();
        }

        // The routine to process the interruption of the ModBus reading thread
        // --------------------------------------------------------------------------
        private void Thread_StopValuesReadings_ModBus()
        {
            // Returns at once when the reading thread was never created.
            if (viaModBus == null) return;
            if (viaModBus.IsAlive)
            {
                // The thread is aborted, given a second, then joined; bScanning is cleared only
                // when a live thread was stopped.
                viaModBus.Abort();
                Thread.Sleep(1000);
                viaModBus.Join();
                bScanning = false;
                int x = 0;
                while (viaModBus.IsAlive) x++;
            }
        }

        // xxxxxxxxxxxxxxxxxxxxxxxxxx   The FUNCTION 06  xxxxxxxxxxxxxxxxxxxxxxxxxxxx
        // The function '06' receives the parameters to write the modBus protocol, 
        // validates, and sends the message.
        // ----------------------------------------------------------------------------       
        private void Command06_WriteRegister(object sender)
        {
            // Passes function code 6 and the sender on, then communicates. Callers set iAddress,
            // iStartRegister and iLengthOrValue first and check bAnswer after. Any exception only
            // plays the error sound and is swallowed, so bAnswer is all the caller sees.
            try
            {
                SelectionVariableType(6, sender);
                MakeCommunicationViaModBus();
            }
            catch (Exception)
            {
                cm.spError.Play();
            }
        }

        /// <summary>
        /// Writes the start value by function 06, retrying until the device answers, up to six
        /// attempts as in ChangeMM. Every attempt is logged with 1 for a reply and 0 for none.
        /// With no reply to the last attempt, the status and the time are left as they are.
        /// </summary>
        private void btnStartBurning_Click(object sender, EventArgs e)
        {
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                // The panel inputs are read again on each attempt, because the shared fields can
                // be changed by the call.
                iAddress = (int)nudAddressStart.Value;
                iStartRegister = (int)nudRegisterStart.Value;
                iLengthOrValue = (int)nudValueStart.Value;
                bAnswer = false;
                Command06_WriteRegister(sender);
                if (bAnswer)
                {
                    // The log row holds time, function code, address, register, value and 1 for a
                    // reply; the flag is cleared before leaving the loop.
                    dtLogCO.Rows.Add(DateTime.Now, 6, iAddress, iStartRegister, iLengthOrValue, 1);
                    bAnswer = false;
                    break;
                }
                else
                {
                    dtLogCO.Rows.Add(DateTime.Now, 6, iAddress, iStartRegister, iLengthOrValue, 0);
                    // After the sixth failed attempt the handler returns before the status label
                    // and the time are touched.
                    if (iCount == 5) return;
                }

            }

            // Reached only after a reply: the status shows green "Habilitado" and the burning time
            // is read back.
            lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.ForeColor = Color.Green));
            lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.Text = "Habilitado"));
            TheBurmingTime(sender);
        }

        /// <summary>
        /// Reads three registers from the time address: minutes, hours and days. It logs each
        /// attempt and pauses 300 ms after a read before going on. The labels show the parts as
        /// they are read, and the total in minutes goes into the checklist.
        /// </summary>
        private void TheBurmingTime(object sender)
        {
            UInt16[] RegValues = new UInt16[125];
            iAddress = (int)nudAddressTime.Value;
            iStartRegister = (int)nudRegisterTimeMM.Value;
            iLengthOrValue = 3;
            while (true)
            {
                // A fresh array is made for each attempt, and the read helper's result then
                // replaces it.
                RegValues = new UInt16[125];
                RegValues = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                if (RegValues[0] >= 0 && RegValues[1] >= 0 && RegValues[2] >= 0)
                {
                    dtLogCO.Rows.Add(DateTime.Now, 3, iAddress, iStartRegister, iLengthOrValue, 1);
                    Thread.Sleep(300);
                    bAnswer = false;
                    break;
                }
                else
                {
                    dtLogCO.Rows.Add(DateTime.Now, 3, iAddress, iStartRegister, iLengthOrValue, 0);
                }

            }

            int MM = 0;
            int HH = 0;
            int DD = 0;
            sMM = RegValues[0].ToString();
            sHH = RegValues[1].ToString();
            sDD = RegValues[2].ToString();
            MM = Convert.ToInt16(RegValues[0]);
            HH = Convert.ToInt16(RegValues[1]) * 60;
            // Hours and days are turned into minutes; 30 minutes, 2 hours and 1 day give 30 + 120
            // + 1440 = 1590.
            DD = Convert.ToInt16(RegValues[2]) * 24 * 60;

            lblStatusTime.Invoke(new Action(() => lblStatusTime.Text = sDD + "d / " + sHH + "h / " + sMM + "m"));
            lblTimeTBR.Invoke(new Action(() => lblTimeTBR.Text = sDD + "d / " + sHH + "h / " + sMM + "m"));

            iBurningTime = MM + (HH) + (DD);
            // The total is capped at 100000 minutes before it is stored.
            if (iBurningTime > 100000) iBurningTime = 100000;
            // Written to the first checklist row, so dtChecklistOfAll must already hold a row.
            dtChecklistOfAll.Rows[0]["pr_burning_time"] = iBurningTime;
        }

        /// <summary>
        /// Sends the reset value by function 06 with up to six attempts, like the start and stop
        /// buttons. Unlike them, it still reads the time after all six attempts fail.
        /// </summary>
        private void btnResetStartBurning_Click(object sender, EventArgs e)
        {
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                iAddress = (int)nudAddressResetStart.Value;
                iStartRegister = (int)nudRegisterResetStart.Value;
                iLengthOrValue = (int)nudValueResetStart.Value;
                bAnswer = false;
                Command06_WriteRegister(sender);
                if (bAnswer)
                {
                    dtLogCO.Rows.Add(DateTime.Now, 6, iAddress, iStartRegister, iLengthOrValue, 1);
                    bAnswer = false;
                    break;
                }
                else
                {
                    dtLogCO.Rows.Add(DateTime.Now, 6, iAddress, iStartRegister, iLengthOrValue, 0);
                }

            }

            TheBurmingTime(sender);
        }

        /// <summary>
        /// Sends the stop value with up to six attempts. Only after a reply does it show red
        /// "Desabilitado" and read the time again; after six failures it returns with nothing
        /// changed.
        /// </summary>
        private void btnStopBurning_Click(object sender, EventArgs e)
        {

            for (int iCount = 0; iCount <= 5; iCount++)
            {
                iAddress = (int)nudAddressStop.Value;
                iStartRegister = (int)nudRegisterStop.Value;
                iLengthOrValue = (int)nudValueStop.Value;
                bAnswer = false;
                Command06_WriteRegister(sender);
                if (bAnswer)
                {
                    dtLogCO.Rows.Add(DateTime.Now, 6, iAddress, iStartRegister, iLengthOrValue, 1);
                    bAnswer = false;
                    break;
                }
                else
                {
                    dtLogCO.Rows.Add(DateTime.Now, 6, iAddress, iStartRegister, iLengthOrValue, 0);
                    if (iCount == 5) return;
                }
            }

            lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.ForeColor = Color.Red));
            lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.Text = "Desabilitado"));
            TheBurmingTime(sender);
        }

        /// <summary>
        /// Opens the burning panel. It stops polling, reads one register at the start address and
        /// register, and shows "Habilitado" when that register holds 1 and "Desabilitado" for any
        /// other value, then reads the burning time.
        /// </summary>
        private void btnBurning_Click(object sender, EventArgs e)
        {
            // Section 1 is set for the time the panel is open; closing it sets 0 again.
            iSectionForTimeout = 1;
            Thread_StopValuesReadings_ModBus();
            bScanning = false;
            UInt16[] errorBurn = new UInt16[125];
            iAddress = (int)nudAddressStart.Value;
            iStartRegister = (int)nudRegisterStart.Value;
            iLengthOrValue = 1;
            errorBurn = UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue);
            if (errorBurn[0] == 1)
            {
                lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.ForeColor = Color.Green));
                lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.Text = "Habilitado"));
            }
            else
            {
                lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.ForeColor = Color.Red));
                lblStatusBurningValues.Invoke(new Action(() => lblStatusBurningValues.Text = "Desabilitado"));
            }

            pnlBurning.Location = new Point(170, 45);
            pnlBurning.Size = new System.Drawing.Size(980, 500);
            pnlBurning.Visible = true;
            pnlBurning.BringToFront();
            TheBurmingTime(sender);

        }

        /// <summary>
        /// Hides the burning panel, reopens the serial port when it is closed and sets the section
        /// back to 0.
        /// </summary>
        private void btnCloseBurning_Click(object sender, EventArgs e)
        {
            pnlBurning.Location = new Point(1, 250);
            pnlBurning.Size = new System.Drawing.Size(700, 46);
            pnlBurning.Visible = false;
            pnlBurning.SendToBack();
            if (!mySerialPort.IsOpen) UpdateSerialPort();
            iSectionForTimeout = 0;
        }

        /// <summary>
        /// Works only when iDataPage is 50; any other page sets the section back and returns
        /// without showing the panel. It stops polling, then reads five registers: day, month, year
        /// and the two halves of the serial number.
        /// </summary>
        private void btnID_Click(object sender, EventArgs e)
        {
            iSectionForTimeout = 2;
            Cursor.Current = Cursors.WaitCursor;
            if (iDataPage == 50)
            {
                Thread_StopValuesReadings_ModBus();
                bScanning = false;
                btnCalibrationDate.Enabled = true;
                btnSerialNumber.Enabled = true;
                UInt16[] RegValues = new UInt16[125];
                while (true)
                {
                    RegValues = new UInt16[125];
                    iAddress = (int)nudAddressIDDay.Value;
                    iStartRegister = (int)nudRegisterIDDay.Value;
                    iLengthOrValue = 5;
                    RegValues = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                    // The read is repeated until day, month and year are all non-zero; each
                    // attempt is logged.
                    if (RegValues[0] > 0 && RegValues[1] > 0 && RegValues[2] > 0)
                    {
                        dtLogCO.Rows.Add(DateTime.Now, 3, iAddress, iStartRegister, iLengthOrValue, 1);
                        bAnswer = false;
                        break;
                    }
                    else
                    {
                        dtLogCO.Rows.Add(DateTime.Now, 3, iAddress, iStartRegister, iLengthOrValue, 0);
                    }
                }

                // The date is built as "day/month/year" and read in that order whatever the
                // machine's date format.
                DateTime DTC = DateTime.ParseExact(RegValues[0].ToString() + "/" + RegValues[1].ToString() + "/" + RegValues[2].ToString(), "d/M/y", System.Globalization.CultureInfo.InvariantCulture);
                dtpCalibrationDate.Invoke(new Action(() => dtpCalibrationDate.Value = DTC));
                dtpTestDTC.Invoke(new Action(() => dtpTestDTC.Value = DTC));

                // The two registers are joined as hex and parsed back, the second padded to four
                // digits, so 0x0001 and 0x0023 give 0x10023. The result must fit in Int32.
                int iSN = Convert.ToInt32(RegValues[3].ToString("X") + (RegValues[4].ToString("X4")), 16);
                nudSerialNumber.Invoke(new Action(() => nudSerialNumber.Value = iSN));
                nudTestSNB.Invoke(new Action(() => nudTestSNB.Value = iSN));

                // Entry 1 of the internal routine states is set to 3 once the ID data has been
                // read.
                dicInternal_TestingRoutines[1] = 3;
            }
            else
            {
                iSectionForTimeout = 0;
                return;
            }

            Cursor.Current = Cursors.Default;
            pnlID.Location = new Point(170, 45);
            pnlID.Size = new System.Drawing.Size(1000, 500);
            pnlID.Visible = true;
            pnlID.BringToFront();
        }

        /// <summary>
        /// Hides the ID panel, reopens the port if needed, selects row 0 column 5 of the grid and
        /// gives it focus. Any exception here is swallowed, so a grid with no rows leaves the
        /// remaining steps undone.
        /// </summary>
        private void btnCloseID_Click(object sender, EventArgs e)
        {
            try
            {
                pnlID.Location = new Point(1, 300);
                pnlID.Size = new System.Drawing.Size(700, 46);
                pnlID.Visible = false;
                pnlID.SendToBack();
                if (!mySerialPort.IsOpen) UpdateSerialPort();
                dgvRegisters.Rows[0].Cells[5].Selected = true;
                dgvRegisters.Focus();
                iSectionForTimeout = 0;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the button-test panel only when iDataPage is 50. It starts the button reading
        /// thread and prepares the tests. With grouping on, only the group button is shown and
        /// enabled; with it off, that button is hidden and the SET, ESC, up and down buttons are
        /// enabled one by one.
        /// </summary>
        private void btnButtons_Click(object sender, EventArgs e)
        {
            iSectionForTimeout = 3;
            if (iDataPage == 50)
            {
                Thread_StartValuesReadings_MRE_BT();
                PreparationForTheButtonsTests(sender, e);

                if (chkAgroup.Checked)
                {
                    btnAgroup.Location = new Point(462, 134);
                    btnAgroup.Visible = true;
                    btnAgroup.BringToFront();
                    btnAgroup.Enabled = true;
                }
                else
                {
                    btnAgroup.Location = new Point(1073, 134);
                    btnAgroup.Visible = false;
                    btnAgroup.SendToBack();

                    btnSET.Enabled = true;
                    btnESC.Enabled = true;
                    btnAUp.Enabled = true;
                    btnADw.Enabled = true;
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
                iSectionForTimeout = 0;
                return;
            }

            // The temp table is cleared and filled with four fixed rows, indexed 0 to 3.
            dtTemp.Rows.Clear();
            dtTemp.Rows.Add(0, 93, 0, 1, 2);
            dtTemp.Rows.Add(1, 94, 0, 1, 2);
            dtTemp.Rows.Add(2, 95, 0, 1, 2);
            dtTemp.Rows.Add(3, 96, 0, 1, 2);
            pnlButtons.Location = new Point(100, 45);
            pnlButtons.Size = new System.Drawing.Size(1440, 700);
            pnlButtons.Visible = true;
            // The panel is brought to the front and the cursor reset only when tests are not
            // already running.
            if (!bStartTests)
            {
                pnlButtons.BringToFront();
                Cursor.Current = Cursors.Default;
            }


            // In execution modes 1 to 3, entry 3 of the routine states moves from 1 to 2; other
            // values are left alone.
            if (iModoExecucao == 1 || iModoExecucao == 2 || iModoExecucao == 3)
            {
                if (dicInternal_TestingRoutines[3] == 1)
                {
                    dicInternal_TestingRoutines[3] = 2;
                }
            }
        }
    }
}
