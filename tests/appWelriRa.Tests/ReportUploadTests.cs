/*
 * Runs the report export end to end. FtpServer starts a local FTP server through a shell script
 * for the test class, and MainForm drives FormMain modally from WinForms timers that log in,
 * answer message boxes and step through the UI. ReportUploadTests stores runs with
 * ClassProduction, then opens reports from FormMain's menu and context handler or from a full
 * FormChannels run. It checks that only approved, unsaved runs end as a PDF both in the local
 * upload folder and on the server, with RelatorioGravado set. The static constructor keeps serial
 * numbers starting with 79 away from the closed port that ReportTests registers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using appWelriRa.Architecture;
using Xunit;

namespace appWelriRa.Tests
{
    /// <summary>
    /// The local FTP server (stubs/ftp.sh, pure-ftpd) that stands for the reports server; started
    /// for these tests unless already running, stopped after them if they started it.
    /// </summary>
    public sealed class FtpServer : IDisposable
    {
        /// <summary>
        /// Set from the script's trimmed standard output on start; tests empty it and read it to
        /// see what was uploaded.
        /// </summary>
        public readonly string UploadDir;

        static string Ftp(string sArg)
        {
            // Walks up from the output folder until one holds stubs/ftp.sh; TrimEnd is needed
            // because BaseDirectory ends in a separator, and without it GetDirectoryName would
            // return the same folder.
            string s = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(s, "stubs", "ftp.sh"))) s = Path.GetDirectoryName(s.TrimEnd('/'));
            ProcessStartInfo psi = new ProcessStartInfo("/bin/sh", Path.Combine(s, "stubs", "ftp.sh") + " " + sArg)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                // Both streams are read to the end before waiting, so the output is complete when
                // the exit code is checked.
                string sOut = p.StandardOutput.ReadToEnd(), sErr = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // A non-zero exit fails the fixture or the test with the script's error text.
                if (p.ExitCode != 0) throw new InvalidOperationException("ftp.sh " + sArg + ": " + sErr);
                return sOut.Trim();
            }
        }

        /// <summary>
        /// Through IClassFixture, xUnit builds one instance for the test class and disposes it
        /// after the class's last test.
        /// </summary>
        public FtpServer() { UploadDir = Ftp("start"); }

        public void Dispose() { Ftp("stop"); }
    }

    /// <summary>
    /// Drives FormMain, logged in as admin from a timer.
    /// </summary>
    public static class MainForm
    {
        /// <summary>
        /// Reads a private instance field by name. The field must be declared on target's own
        /// runtime type, and a wrong name ends in an exception.
        /// </summary>
        public static object Get(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Shows fm modally, logs in as admin/admin when the login dialog shows, then every 200 ms
        /// runs step until it returns true or the time is up, and closes fm. Message boxes are
        /// answered with their first button and their captions kept.
        /// </summary>
        public static void Drive(FormMain fm, int iSeconds, Func<bool> step, List<string> boxes)
        {
            DateTime dtGiveUp = DateTime.Now.AddSeconds(iSeconds);
            bool bShown = false;                                    // Load (with the login) is over
            // Shown fires only after Load has returned, so no step runs while the login dialog is
            // still open.
            fm.Shown += (s, e) => bShown = true;
            // Dialogs are answered by a timer of their own: those the steps raise block the step's tick.
            Timer tmDialogs = new Timer { Interval = 100 };
            tmDialogs.Tick += (s, e) =>
            {
                // Copied to a list because clicking a button or closing a box changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        boxes.Add(f.Text);
                        // The leftmost button counts as the first; a box without buttons is simply
                        // closed.
                        Button b = f.Controls.OfType<Button>().OrderBy(c => c.Left).FirstOrDefault();
                        if (b != null) b.PerformClick(); else f.Close();
                    }
                    // This is not an else branch, so the login form is filled and confirmed on
                    // every tick while it is open.
                    if (f is Presentation.FormLogin2)
                    {
                        ((TextBox)Get(f, "txtLogin")).Text = "admin";
                        ((TextBox)Get(f, "txtPassword")).Text = "admin";
                        ((Button)Get(f, "btnOK")).PerformClick();
                    }
                }
            };
            Timer tm = new Timer { Interval = 200 };
            tm.Tick += (s, e) =>
            {
                if (!bShown) return;
                // Starts as true so that, if step throws, the finally block still stops both
                // timers and closes fm, which ends ShowDialog.
                bool bDone = true;
                // The give-up time is tested only after step returns, so a step that never returns
                // true still ends after about iSeconds.
                try { bDone = step() || DateTime.Now > dtGiveUp; }
                finally { if (bDone) { tm.Stop(); tmDialogs.Stop(); fm.Close(); } }
            };
            tmDialogs.Start();
            tm.Start();
            // Blocks until a tick closes fm; both timers run on this modal loop.
            fm.ShowDialog();
        }
    }

    public class ReportUploadTests : IClassFixture<FtpServer>
    {
        readonly FtpServer ftp;

        static ReportUploadTests()
        {
            // ReportTests sends ftp://reports.example/ to a closed port for the whole test process;
            // the serial numbers of these tests (79...) keep the program's own FTP client.
            object ftpCreator = ((System.Collections.IEnumerable)typeof(WebRequest).GetProperty("PrefixList", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
                .Cast<object>().Select(o => o.GetType().GetProperty("Creator").GetValue(o))
                .First(c => c.GetType().Name.StartsWith("Ftp"));
            // The longest matching prefix wins, so request paths starting with 79 reach the
            // framework's own FTP creator while other paths still hit the closed port; First
            // throws if no FTP creator is registered.
            WebRequest.RegisterPrefix("ftp://reports.example/79", (IWebRequestCreate)ftpCreator);
        }

        public ReportUploadTests(FtpServer ftp) { this.ftp = ftp; }

        /// <summary>
        /// The runs of serial number iSerial as SaveInDatabase stores them, with FormChannels' own
        /// checklist table: one a test id, all parts passed (2 on the failed ones).
        /// </summary>
        static void Runs(int iSerial, params int[] iTests)
        {
            // The table comes from a FormChannels made only for this: CreateTableChecklistOfAll
            // runs before ClearChecklistOfAll, and the table is kept after the form is disposed.
            DataTable dtChecklist;
            using (FormChannels frm = new FormChannels())
            {
                frm.GetType().GetMethod("CreateTableChecklistOfAll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                frm.GetType().GetMethod("ClearChecklistOfAll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
                dtChecklist = (DataTable)MainForm.Get(frm, "dtChecklistOfAll");
            }
            // One ClassProduction saves every run; only IIDTest and the checklist values change
            // between saves.
            ClassProduction cp = new ClassProduction
            {
                ISerialNumber = iSerial, DCalibrationDate = new DateTime(2024, 3, 5), DVersionHardware = 1.1m,
                DVersionFirmware = 2.05m, IIDTpEquipmentDB = 14, IIDUser = 12, DTChecklist = dtChecklist
            };
            // Each save adds the next order for the serial, so Runs(79301, 21, 20) stores order 1
            // failed and order 2 approved, which is how the tests look them up.
            foreach (int iTest in iTests)
            {
                foreach (DataColumn dc in dtChecklist.Columns)
                    if (dc.ColumnName.StartsWith("pr_") && dc.DataType != typeof(string)) dtChecklist.Rows[0][dc] = iTest == 20 ? 1 : 2;
                dtChecklist.Rows[0]["pr_burning_time"] = 1500;
                cp.IIDTest = iTest;
                Assert.True(cp.SaveNewWithEP4());
            }
        }

        static int RowOf(DataGridView dgv, int iSerial, int iOrder)
        {
            // Cells 2 and 3 hold the serial number and the order, and First throws if no row of
            // the grid matches.
            return dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells[2].Value) == iSerial && Convert.ToInt32(r.Cells[3].Value) == iOrder).Index;
        }

        static bool Saved(int iSerial, int iOrder)
        {
            // Only the first row of the result is read.
            return Convert.ToBoolean(new ClassProduction().ViewData_ProductionEP4(iSerial, iOrder).Tables["ProductionEP4"].Rows[0]["RelatorioGravado"]);
        }

        static FormProductionTestReport_01 OpenReport()
        {
            // Null when no report is open; each step tick uses it to collect and close the report
            // opened on the tick before.
            return Application.OpenForms.OfType<FormProductionTestReport_01>().LastOrDefault();
        }

        [Fact]
        public void ReportFromFormMainsMenuAndGridUploadsTheApprovedRunsPdfAndMarksIt()
        {
            // The report folder as Configuração geral saves it (registry Path; its default
            // C:\Electron is no folder here)
            string sPath = Path.Combine(Path.GetTempPath(), "appWelriRa-reports");
            // Deleting the folder keeps a PDF from an earlier run out of the byte comparison
            // below.
            if (Directory.Exists(sPath)) Directory.Delete(sPath, true);
            ClassModule cm = new ClassModule();
            cm.existRegistry();
            cm.saveRegistry("Path", sPath);
            Runs(79301, 21, 20);
            Runs(79302, 21, 20);
            // Emptied so that the final file list shows only this test's uploads.
            foreach (string f in Directory.GetFiles(ftp.UploadDir)) File.Delete(f);

            List<string> boxes = new List<string>();
            List<string> lReports = new List<string>();
            using (FormMain fm = new FormMain())
            {
                DataGridView dgv = (DataGridView)MainForm.Get(fm, "dgvProduction");
                // Grows by one on each step tick after FormMain is shown. Ticks 0, 2 and 4 each
                // open a report, and the ticks that follow collect it; on tick 6 it becomes 7, the
                // lambda returns true and Drive closes FormMain.
                int iStep = 0;
                MainForm.Drive(fm, 40, () =>
                {
                    FormProductionTestReport_01 frm = OpenReport();
                    if (frm != null) { lReports.Add(frm.Controls["rvParametrizacao01"].Controls[0].Text); frm.Close(); }
                    switch (iStep++)
                    {
                        case 0:
                            ((RadioButton)MainForm.Get(fm, "rdbFilter01")).Checked = true;    // all runs
                            // Order 2 of 79301 is the approved run, the one that gets exported and
                            // uploaded.
                            dgv.CurrentCell = dgv.Rows[RowOf(dgv, 79301, 2)].Cells[2];
                            ((ToolStripMenuItem)MainForm.Get(fm, "miReportGererate")).PerformClick();
                            return false;
                        case 2:
                            // right-click on the failed run, then the context menu's item
                            int iRow = RowOf(dgv, 79301, 1);
                            // The mouse-down handler gets a right-button press on column 4 of the
                            // failed order 1 row, and the menu handler is then invoked with a
                            // MenuItem as its sender.
                            fm.GetType().GetMethod("dgvProduction_CellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(fm, new object[] { dgv, new DataGridViewCellMouseEventArgs(4, iRow, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)) });
                            fm.GetType().GetMethod("miReportGenerate_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                                .Invoke(fm, new object[] { new MenuItem("Gerar o relatório de teste..."), EventArgs.Empty });
                            return false;
                        case 4:
                            // the server down: the program's message, and the run stays unmarked
                            new FtpServer().Dispose();
                            dgv.CurrentCell = dgv.Rows[RowOf(dgv, 79302, 2)].Cells[2];
                            ((ToolStripMenuItem)MainForm.Get(fm, "miReportGererate")).PerformClick();
                            return false;
                    }
                    return iStep > 6;
                }, boxes);
            }
            // One report per action: approved 79301, failed 79301, approved 79302.
            Assert.Equal(3, lReports.Count);
            Assert.Contains("79301", lReports[0]);
            Assert.Contains("Aprovado", lReports[0]);
            Assert.Contains("Falha", lReports[1]);
            Assert.Contains("79302", lReports[2]);
            byte[] pdf = File.ReadAllBytes(Path.Combine(sPath, "e-Giga", "upload", "79301.pdf"));
            // The uploaded file must match the local PDF byte for byte.
            Assert.Equal(pdf, File.ReadAllBytes(Path.Combine(ftp.UploadDir, "79301.pdf")));
            Assert.Equal(new[] { "79301.pdf" }, Directory.GetFiles(ftp.UploadDir).Select(Path.GetFileName));
            Assert.True(Saved(79301, 2));
            Assert.False(Saved(79301, 1));
            Assert.False(Saved(79302, 2));
            // Only the upload made while the server was stopped raises a box.
            Assert.Equal(new List<string> { "Error..." }, boxes);
            // Restarts the server for the class's other test; the fixture's Dispose stops it when
            // the class ends.
            new FtpServer();                                                // up again
        }

        [Fact]
        public void AnApprovedRunEndsWithItsSaveAndItsReportUploadedAndMarked()
        {
            string sPath = Path.Combine(Path.GetTempPath(), "appWelriRa-reports");
            ClassModule cm = new ClassModule();
            cm.existRegistry();
            cm.saveRegistry("Path", sPath);
            cm.saveRegistry("isConnected", "1");                            // as FormMain saves it at login
            // Because of this earlier run, the run below is stored as order 2.
            Runs(79401, 21);                                                // an earlier, failed run
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial 79401"))
            using (FormChannels frm = Bench.NewTestForm(dev.Open(), 33, 79401))
            {
                List<string> boxes = new List<string>();
                string sResult = null;
                bool bStarted = false;
                AutomaticRunTests.Drive(frm, 60, () =>
                {
                    // The setup runs once, after Opacity reaches 1.0.
                    if (!bStarted && frm.Opacity == 1.0)
                    {
                        // The run as the gauging section leaves it (the sections are the panels'):
                        // all seven chosen, every part passed, the save requested.
                        foreach (string s in new[] { "LD", "BR", "BT", "RL", "CO", "SC", "SG" }) ((CheckBox)AutomaticRunTests.Field(frm, "chkTest" + s)).Checked = true;
                        ((Button)AutomaticRunTests.Field(frm, "btnStartTests")).PerformClick();
                        // The checklist row is overwritten after the start click with all 1s, the
                        // same pattern Runs writes for an approved run.
                        DataRow dr = ((DataTable)AutomaticRunTests.Field(frm, "dtChecklistOfAll")).Rows[0];
                        foreach (DataColumn dc in dr.Table.Columns)
                            if (dc.ColumnName.StartsWith("pr_") && dc.DataType != typeof(string)) dr[dc] = 1;
                        dr["pr_burning_time"] = 1500;
                        Dictionary<int, int> dicSections = frm.dicExternal_EnablesTesting;
                        for (int i = 1; i <= 7; i++) dicSections[i] = 3;
                        dicSections[8] = 1;
                        // A private field that the tick sets through reflection, since
                        // FormChannels does not expose it.
                        frm.GetType().GetField("bTheNextText", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, false);
                        bStarted = true;
                    }
                    Label lbl = (Label)AutomaticRunTests.Field(frm, "lblResultFinal");
                    // The text is captured once the final label is visible, and returning true
                    // then ends Drive.
                    if (bStarted && lbl.Visible) sResult = lbl.Text;
                    return sResult != null;
                }, boxes);
                Assert.Empty(boxes);
                Assert.StartsWith("APROVADO", sResult);
                Assert.True(frm.BRefreshDGV);
            }
            // These checks run after the form is disposed: the run is stored as order 2, marked
            // and typed as test 20, and its local PDF matches the uploaded one.
            Assert.True(Saved(79401, 2));
            Assert.Equal(20, Convert.ToInt32(new ClassProduction().ViewData_ProductionEP4(79401, 2).Tables["ProductionEP4"].Rows[0]["TipoTeste"]));
            Assert.Equal(File.ReadAllBytes(Path.Combine(sPath, "e-Giga", "upload", "79401.pdf")), File.ReadAllBytes(Path.Combine(ftp.UploadDir, "79401.pdf")));
        }
    }
}
