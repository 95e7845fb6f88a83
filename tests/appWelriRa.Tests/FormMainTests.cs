/*
 * Drives FormMain end to end against the test database. MainWindow opens it through its login
 * dialog, reaches private fields by reflection and clicks controls. It answers each dialog a click
 * opens from a WinForms timer that keeps ticking inside the dialog's modal loop. The tests cover
 * login and its security log row, the production grid and its filters, user maintenance, a
 * configuration change in registry and Config row, the About box, and exit. The database helpers
 * connect with the string ClassModule.IsRemoteConnection(false) returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using appWelriRa.Architecture;
using MySql.Data.MySqlClient;
using Xunit;

namespace appWelriRa.Tests
{
    /// <summary>
    /// FormMain as Program.Main starts it: constructed, shown (Load logs in through FormLogin2),
    /// and the dialogs its handlers open answered from a timer, as the operator would.
    /// </summary>
    public static class MainWindow
    {
        public static T Get<T>(object o, string sName)
        {
            // Walks the type and its base types, because GetField with these flags returns private
            // fields declared on the exact type only; when no type has the field,
            // MissingFieldException is thrown.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, sName);
        }

        public static void Click(object o, string sName)
        {
            object c = Get<object>(o, sName);
            // Menu items and buttons are clicked the same way; any other control fails the cast to
            // Button.
            if (c is ToolStripItem) ((ToolStripItem)c).PerformClick(); else ((Button)c).PerformClick();
        }

        /// <summary>
        /// Runs act; a timer hands each dialog that opens meanwhile (any form but FormMain) to the
        /// next answer, and closes those beyond the answers, or any still open after 60 s. Returns
        /// "Type:Caption" of each dialog; a MessageBox gives its text too.
        /// </summary>
        public static List<string> Run(Action act, params Action<Form>[] answers)
        {
            // lSeen is both the result and the counter that picks the next answer, and hsDone
            // keeps a dialog from being handled twice across ticks.
            List<string> lSeen = new List<string>();
            HashSet<Form> hsDone = new HashSet<Form>();
            Exception exAnswer = null;
            DateTime dtGiveUp = DateTime.Now.AddSeconds(60);
            // A WinForms timer ticks on the UI thread, so it keeps firing while act sits in a
            // dialog's modal loop.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // OpenForms is copied to a list first, because answering or closing a form changes
                // that collection during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    try
                    {
                        if (f is FormMain || f.IsDisposed || !f.Visible) continue;
                        // A dialog already handled is only closed once the 60-second deadline has
                        // passed.
                        if (hsDone.Contains(f)) { if (DateTime.Now > dtGiveUp) f.Close(); continue; }
                        hsDone.Add(f);
                        // A form with a msgbox_text field adds that text, trimmed, after its
                        // caption; other forms add nothing.
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        lSeen.Add(f.GetType().Name + ":" + f.Text + (fi == null ? "" : ":" + ((string)fi.GetValue(f)).Trim()));
                        // Answer n goes to the n-th dialog seen, so with two answers a third
                        // dialog is closed unanswered.
                        if (lSeen.Count <= answers.Length) answers[lSeen.Count - 1](f); else f.Close();
                    }
                    catch (Exception ex)
                    {
                        // Only the first exception is kept, and its form is closed so act can
                        // return; it is rethrown after the timer stops.
                        exAnswer = exAnswer ?? ex;
                        if (!f.IsDisposed) f.Close();
                    }
                }
            };
            t.Start();
            // act returns once its dialogs have closed, and the timer is stopped and disposed even
            // if act throws.
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            if (exAnswer != null) throw new InvalidOperationException("answering a dialog: " + exAnswer.Message, exAnswer);
            return lSeen;
        }

        /// <summary>Clicks the MessageBox button with this text ("Yes", "No", "OK").</summary>
        public static Action<Form> Press(string sButton)
        {
            // Takes the first button with exactly that text; First throws when none exists, which
            // Run reports as a failed answer.
            return f => f.Controls.OfType<Button>().First(b => b.Text == sButton).PerformClick();
        }

        public static void LogIn(Form f, string sLogin, string sPassword)
        {
            Get<TextBox>(f, "txtLogin").Text = sLogin;
            Get<TextBox>(f, "txtPassword").Text = sPassword;
            // A wrong password leaves the login dialog open, so the login test can try again in
            // the same dialog.
            Click(f, "btnOK");
        }

        /// <summary>FormMain shown and logged in as admin; its Shown handler has run.</summary>
        public static FormMain Open()
        {
            // Show raises Load, which opens the login dialog that Run answers as admin; DoEvents
            // then processes the messages still pending.
            FormMain frm = new FormMain();
            Run(frm.Show, f => LogIn(f, "admin", "admin"));
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Windows Mono's X11 driver still treats as modal: while one is listed, no other window
        /// takes mouse or keyboard input.
        /// </summary>
        public static int ModalWindows()
        {
            // Counts the entries of the static ModalWindows stack in
            // System.Windows.Forms.XplatUIX11, reached by reflection.
            FieldInfo fi = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("ModalWindows", BindingFlags.NonPublic | BindingFlags.Static);
            return ((System.Collections.Stack)fi.GetValue(null)).Count;
        }

        public static object Scalar(string sSql)
        {
            // Each query opens a fresh connection, returns the first column of the first row, and
            // disposes command and connection.
            using (MySqlConnection cnn = new MySqlConnection(new ClassModule().IsRemoteConnection(false)))
            using (MySqlCommand cmd = new MySqlCommand(sSql, cnn))
            {
                cnn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>The newest security log row: action, login, user id.</summary>
        public static string LastLog()
        {
            // The highest IDLog is the newest row; CONCAT_WS joins the trimmed action, login and
            // user id, e.g. System access.|admin|12.
            return (string)Scalar("SELECT CONCAT_WS('|', TRIM(Action), Login, IDUser) FROM segurity_log ORDER BY IDLog DESC LIMIT 1");
        }

        /// <summary>A production run as the program saves it (next order of that serial number).</summary>
        public static void SaveRun(int iSerialNumber, int iIDTest, int iIDTpEquipmentDB = 14)
        {
            // Every run saved here shares dates, versions, product 15, user 12 and product code
            // 41; only serial, test and equipment type vary, and the type defaults to 14.
            ClassProduction cp = new ClassProduction
            {
                ISerialNumber = iSerialNumber, DCalibrationDate = new DateTime(2024, 5, 5), DBirthDate = new DateTime(2024, 5, 5),
                DVersionHardware = 1.1m, DVersionFirmware = 2.05m, IIDTpEquipment = iIDTpEquipmentDB, IIDTpProduct = 15,
                IIDUser = 12, IIDTest = iIDTest, SProductCode = "41", IReportSaved = 0
            };
            Assert.True(cp.SaveNew());
        }
    }

    public class FormMainTests
    {
        static int GridRows(FormMain frm, int iSerialNumber)
        {
            // Counts grid rows whose third cell, the serial number column, equals the given
            // serial.
            return MainWindow.Get<DataGridView>(frm, "dgvProduction").Rows.Cast<DataGridViewRow>()
                .Count(r => Convert.ToInt32(r.Cells[2].Value) == iSerialNumber);
        }

        [Fact]
        public void WrongPasswordIsAnsweredInTheDialogAndTheGoodOneLogsIn()
        {
            string sMessage = null;
            bool bStayed = false;
            FormMain frm = new FormMain();
            // One login dialog gets both attempts: the wrong password first, with its message and
            // open state captured, then the right one.
            List<string> lDialogs = MainWindow.Run(frm.Show, f =>
            {
                MainWindow.LogIn(f, "admin", "Admin");
                sMessage = MainWindow.Get<Label>(f, "lblMessage").Text;
                bStayed = f.Visible && f.DialogResult == DialogResult.None;
                MainWindow.LogIn(f, "admin", "admin");
            });
            try
            {
                Assert.Equal(new[] { "FormLogin2:Acesso ao sistema" }, lDialogs);
                Assert.Equal(ClassLanguages.RetornaMensagem("SenhaInvalida"), sMessage);
                Assert.True(bStayed);
                // The successful login writes the System access row for admin with user 12.
                Assert.Equal("System access.|admin|12", MainWindow.LastLog());
                Assert.Equal("| User: Administrador", MainWindow.Get<ToolStripStatusLabel>(frm, "tsStatus").Text);
                Assert.True(MainWindow.Get<Button>(frm, "btnTestAutomatic").Visible);
                Assert.True(MainWindow.Get<Panel>(frm, "pnlFilter").Visible);
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void GridShowsTheRunsAndItsFiltersChooseThem()
        {
            // 70301 gets runs with tests 21 and then 19, and 70302 gets one run with test 20;
            // every filter count below follows from these.
            const int iSnA = 70301, iSnB = 70302;
            MainWindow.SaveRun(iSnA, 21);
            MainWindow.SaveRun(iSnA, 19);
            MainWindow.SaveRun(iSnB, 20);
            FormMain frm = MainWindow.Open();
            try
            {
                DataGridView dgv = MainWindow.Get<DataGridView>(frm, "dgvProduction");
                Assert.True(dgv.Visible);
                Assert.False(dgv.Columns[0].Visible);                       // Load's column setup
                Assert.Equal("Número de série", dgv.Columns[2].HeaderText);
                // Load: filter 3, test index 2 (status 21)
                Assert.Equal(new[] { 1, 0 }, new[] { GridRows(frm, iSnA), GridRows(frm, iSnB) });
                // Status 21 shows as VERIFICAÇÃO, and 70301 appears once because only one of its
                // runs has that status.
                Assert.Equal("VERIFICAÇÃO", MainWindow.Get<ComboBox>(frm, "cmbTest").Text);
                // The serial number is drawn: its cell holds pixels other than its background.
                System.Drawing.Rectangle rc = dgv.GetCellDisplayRectangle(2, 0, false);
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(dgv.Width, dgv.Height))
                {
                    // The pixel two in from the cell's top-left corner is taken as the background,
                    // and each differing pixel inside a two-pixel margin counts as ink.
                    dgv.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, dgv.Width, dgv.Height));
                    System.Drawing.Color cBack = bmp.GetPixel(rc.Left + 2, rc.Top + 2);
                    int iInk = 0;
                    for (int x = rc.Left + 2; x < rc.Right - 2; x++)
                        for (int y = rc.Top + 2; y < rc.Bottom - 2; y++) if (bmp.GetPixel(x, y) != cBack) iInk++;
                    Assert.True(iInk > 20, "serial number cell drawn with " + iInk + " text pixels");
                }

                // Setting Checked refreshes the grid: filter 1 shows every run, filter 2 the
                // latest run of each serial.
                MainWindow.Get<RadioButton>(frm, "rdbFilter01").Checked = true;     // every run
                Assert.Equal(new[] { 2, 1 }, new[] { GridRows(frm, iSnA), GridRows(frm, iSnB) });
                MainWindow.Get<RadioButton>(frm, "rdbFilter02").Checked = true;     // last run of each
                Assert.Equal(new[] { 1, 1 }, new[] { GridRows(frm, iSnA), GridRows(frm, iSnB) });
                MainWindow.Get<RadioButton>(frm, "rdbFilter03").Checked = true;
                // Index 1 selects status 20, which only 70302 has.
                MainWindow.Get<ComboBox>(frm, "cmbTest").SelectedIndex = 1;          // status 20
                Assert.Equal(new[] { 0, 1 }, new[] { GridRows(frm, iSnA), GridRows(frm, iSnB) });

                MainWindow.Get<RadioButton>(frm, "rdbFilter04").Checked = true;
                TextBoxBase txt = MainWindow.Get<TextBoxBase>(frm, "txtGetSerialNumber");
                Assert.True(txt.Enabled);
                // Each text is submitted by invoking Control's protected OnKeyDown with Enter, as
                // a keypress would arrive.
                MethodInfo miKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string s in new[] { iSnA.ToString(), "69000", "abc" })
                {
                    txt.Text = s;
                    miKeyDown.Invoke(txt, new object[] { new KeyEventArgs(Keys.Enter) });
                }
                Assert.Equal(2, dgv.Rows.Count);                             // only iSnA; the rest ignored
                Assert.Equal(2, GridRows(frm, iSnA));
                // The rejected text stays in the box.
                Assert.Equal("abc", txt.Text);
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void UsersAreAddedChangedAndRemovedThroughFormUsers()
        {
            FormMain frm = MainWindow.Open();
            ClassUsers cu = new ClassUsers();
            // Re-reads the users from the database on every call; SingleOrDefault gives null once
            // op.fm is removed and throws if two rows share the login.
            Func<DataRow> user = () => cu.ViewData(false).Tables["Users"].Select("Login = 'op.fm'").SingleOrDefault();
            List<int> lLogins = new List<int>();
            string sAdded = null, sChanged = null;
            bool bRemoved = false;
            try
            {
                List<string> lDialogs = MainWindow.Run(() => MainWindow.Click(frm, "miUsers"), f =>
                {
                    MainWindow.Click(f, "btnNew");
                    MainWindow.Get<TextBox>(f, "txtFullName").Text = "Operador FM";
                    MainWindow.Get<TextBox>(f, "txtLogin").Text = "op.fm";
                    MainWindow.Get<TextBox>(f, "txtPassword").Text = "segredo";
                    // SelectedValue picks the privilege whose value is 3, and the saved row shows
                    // it as Code Privilege Front-End.
                    MainWindow.Get<ComboBox>(f, "cmbPrivilege").SelectedValue = 3;
                    MainWindow.Click(f, "btnSave");
                    // ClassLogin.ViewData returns one row when that login and password match.
                    lLogins.Add(new ClassLogin().ViewData("op.fm", "segredo").Tables["Login"].Rows.Count);
                    sAdded = user()["Full Name"] + "|" + user()["Code Privilege Front-End"];

                    DataGridView dgv = MainWindow.Get<DataGridView>(f, "dgvUsers");
                    // Selecting the op.fm row loads it into the edit fields, so the next save
                    // updates it and Remove deletes it; the selection is made again before
                    // removing.
                    Action select = () => dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["Login"].Value == "op.fm").Cells["Login"];
                    select();
                    MainWindow.Get<TextBox>(f, "txtFullName").Text = "Operadora FM";
                    MainWindow.Click(f, "btnSave");
                    sChanged = user()["Full Name"] + "|" + user()["Code Privilege Front-End"];
                    lLogins.Add(new ClassLogin().ViewData("op.fm", "segredo").Tables["Login"].Rows.Count);   // empty password field: kept

                    select();
                    MainWindow.Click(f, "btnRemove");
                    bRemoved = user() == null;
                    // Closing FormUsers lets Run return.
                    MainWindow.Click(f, "btnClose");
                });
                Assert.Equal(new[] { "FormUsers:Usuários" }, lDialogs);
            }
            finally { frm.Close(); }
            Assert.Equal(new[] { 1, 1 }, lLogins);
            Assert.Equal("Operador FM|3", sAdded);
            Assert.Equal("Operadora FM|3", sChanged);
            Assert.True(bRemoved);
        }

        [Fact]
        public void GeneralConfigurationChangesALimitInTheRegistryAndTheConfigRow()
        {
            ClassModule cm = new ClassModule();
            FormMain frm = MainWindow.Open();
            // The registry limit before the test, restored in finally.
            string sBefore = Convert.ToString(cm.readRegistry("TestLimitOnTheRelay"));
            try
            {
                List<string> lDialogs = MainWindow.Run(() => MainWindow.Click(frm, "miConfiguration"), f =>
                {
                    DataGridView dgv = MainWindow.Get<DataGridView>(f, "dgvSettings");
                    // Settings rows hold the key in cell 0 and its value in cell 1.
                    dgv.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "TestLimitOnTheRelay").Cells[1].Value = "6";
                    MainWindow.Click(f, "btnSave");
                });
                Assert.Equal(new[] { "FormGeneralConfiguration:Configuração geral" }, lDialogs);
                Assert.Equal("6", cm.readRegistry("TestLimitOnTheRelay"));
                // The save writes both the registry and the Config row's LT - Relay column.
                Assert.Equal(6, (int)new ClassConfig().ViewData().Tables["Config"].Rows[0]["LT - Relay"]);
            }
            finally
            {
                frm.Close();
                cm.saveRegistry("TestLimitOnTheRelay", sBefore);
                // The registry is dated one second ahead of now, so compareDates finds it newer
                // and writes the restored limit back into the Config row too.
                cm.saveRegistry("UpdateDate", DateTime.Now.AddSeconds(1).ToString());
                cm.compareDates();
            }
        }

        [Fact]
        public void AboutShowsTheProgramAndItsVersion()
        {
            FormMain frm = MainWindow.Open();
            string sText = null;
            try
            {
                List<string> lDialogs = MainWindow.Run(() => MainWindow.Click(frm, "miAbout_eGiga"), f =>
                {
                    // The About label is read, then the form's AcceptButton closes it.
                    sText = f.Controls["lblAbout"].Text;
                    f.AcceptButton.PerformClick();
                });
                Assert.Equal(new[] { "FormAboutBox:Sobre o appWelriRa" }, lDialogs);
            }
            finally { frm.Close(); }
            // The text begins with the program name on its own line and contains the assembly
            // version.
            Assert.StartsWith("appWelriRa\n", sText);
            Assert.Contains(typeof(FormMain).Assembly.GetName().Version.ToString(), sText);
        }

        [Fact]
        public void ExitLogsTheClosingAndEndsTheProgram()
        {
            FormMain frm = MainWindow.Open();
            // miExit disposes FormMain before Click returns and logs the Closed system row for
            // admin.
            MainWindow.Click(frm, "miExit");
            Assert.True(frm.IsDisposed);
            Assert.Equal("Closed system.|admin|12", MainWindow.LastLog());
        }
    }
}
