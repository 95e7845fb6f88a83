/*
 * Runs FormChannels, and once FormMain, against a simulated device from DeviceFixture and the
 * production database, acting as the operator would. Drive, and the tick handler in the last test,
 * use a WinForms Timer so that each step runs on the UI thread while a form is shown modally; both
 * close message boxes and keep their text. Field, Control and Call reach private fields, controls
 * and methods by reflection. Each test seeds the registry with existRegistry first and checks the
 * saved run afterwards through ClassProduction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using appWelriRa.Architecture;
using Xunit;

namespace appWelriRa.Tests
{
    public class AutomaticRunTests
    {
        internal static object Field(object target, string name)
        {
            // A wrong field name makes GetField return null, and the call then fails with
            // NullReferenceException.
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        static T Control<T>(FormChannels frm, string name) { return (T)Field(frm, name); }

        static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// Shows the form modally; every 200 ms runs step on its UI thread until step returns true
        /// or the time is up, then closes it. Message boxes are closed and their texts kept.
        /// </summary>
        internal static void Drive(Form frm, int iSeconds, Func<bool> step, List<string> boxes)
        {
            DateTime dtGiveUp = DateTime.Now.AddSeconds(iSeconds);
            // A WinForms Timer raises Tick on the thread running the modal loop that ShowDialog
            // starts, so step may touch controls directly.
            Timer tm = new Timer { Interval = 200 };
            tm.Tick += (s, e) =>
            {
                // The open forms are copied first, since closing one changes Application.OpenForms
                // during the loop.
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                    if (f.GetType().Name.Contains("MessageBox")) { boxes.Add(f.Text); f.Close(); }
                // bDone starts true so that, if step throws, the finally block still stops the
                // timer and closes the form, and ShowDialog returns instead of hanging the test.
                bool bDone = true;
                try { bDone = step() || DateTime.Now > dtGiveUp; }
                finally { if (bDone) { tm.Stop(); frm.Close(); } }
            };
            tm.Start();
            frm.ShowDialog();
        }

        [Fact]
        public void SaveInDatabaseStoresTheRunWithItsUnitVersionsAndUserAndAFailureAsAFailedRecord()
        {
            ClassModule cm = new ClassModule();
            cm.existRegistry();
            ClassProduction cp = new ClassProduction();
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial 0"))
            {
                SerialPort sp = dev.Open();
                using (FormChannels frm = Bench.NewTestForm(sp, 33, 0))
                {
                    List<bool> lSaved = new List<bool>();
                    List<string> boxes = new List<string>();
                    Drive(frm, 30, () =>
                    {
                        // Nothing is done until the form is fully opaque; returning false waits
                        // for another tick.
                        if (frm.Opacity < 1.0) return false;
                        foreach (string s in new[] { "LD", "BR", "BT", "RL", "CO", "SC", "SG" }) Control<CheckBox>(frm, "chkTest" + s).Checked = true;
                        Control<NumericUpDown>(frm, "nudTestSNB").Value = 79003;      // typed by the operator
                        Control<DateTimePicker>(frm, "dtpTestDTC").Value = new DateTime(2024, 3, 5);
                        Control<TextBox>(frm, "txtHardwareVersionP1").Text = "1";
                        Control<TextBox>(frm, "txtHardwareVersionP2").Text = "10";
                        Control<TextBox>(frm, "txtFirmwareVersionP1").Text = "2";
                        Control<TextBox>(frm, "txtFirmwareVersionP2").Text = "05";
                        // The checklist as a full run leaves it: every part passed but relay 2
                        DataRow dr = ((DataTable)Field(frm, "dtChecklistOfAll")).Rows[0];
                        foreach (DataColumn dc in dr.Table.Columns)
                            if (dc.ColumnName.StartsWith("pr_") && dc.DataType != typeof(string)) dr[dc] = 1;
                        dr["pr_burning_time"] = 1500;
                        // A run where relay 2 was not tested is no approved record
                        dr["pr_relay2_na"] = 0;
                        lSaved.Add((bool)Call(frm, "SaveInDatabase"));
                        // A second serial number, so the two saves give two separate records.
                        Control<NumericUpDown>(frm, "nudTestSNB").Value = 79002;
                        dr["pr_relay2_na"] = 2;
                        lSaved.Add((bool)Call(frm, "SaveInDatabase"));
                        return true;
                    }, boxes);
                    Assert.Equal(new List<bool> { true, true }, lSaved);
                    Assert.True(frm.BRefreshDGV);                               // FormMain reloads its grid
                }
                Assert.Equal(19, Convert.ToInt32(cp.ViewData_ProductionEP4Last(79003).Tables["ProductionEP4Last"].Rows[0]["TipoTeste"]));
                DataTable dt = cp.ViewData_ProductionEP4Last(79002).Tables["ProductionEP4Last"];
                // Single also checks that 79002 has exactly one stored run.
                DataRow drSaved = dt.Rows.Cast<DataRow>().Single();
                Assert.Equal(21, Convert.ToInt32(drSaved["TipoTeste"]));       // VERIFICAÇÃO (failed)
                Assert.Equal(new DateTime(2024, 3, 5), Convert.ToDateTime(drSaved["DataCalibracao"]).Date);
                // The version parts join as major.minor: "1" and "10" give 1.10, and "2" and "05"
                // give 2.05.
                Assert.Equal(1.10m, Convert.ToDecimal(drSaved["VersaoHardware"]));
                Assert.Equal(2.05m, Convert.ToDecimal(drSaved["VersaoFirmware"]));
                Assert.Equal(14, Convert.ToInt32(drSaved["TipoEquipamento"]));
                Assert.Equal("Administrador", drSaved["NomeUsuario"]);
                // Mode 1: the serial number was written to the device too
                Assert.True(cm.WorksWithPage50AndIdentification(sp));
                Assert.Equal(79002, cm.ISerialNumber);
            }
        }

        [Fact]
        public void EasyScreenFindsTheUnitTakesItsSerialNumberStartsTheRunAndItsEmergencyStopEndsIt()
        {
            new ClassModule().existRegistry();
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial 0"))
            using (FormChannels frm = Bench.NewTestForm(dev.Open(), 33, 0, 4))
            {
                // FormMain's miNewTest for privilege 4: no detection, no equipment, page 0
                frm.IIDTpEquipment = 0;
                frm.IIDTpEquipmentDB = 0;
                frm.IDataPage = 0;
                List<string> boxes = new List<string>();
                List<string> lSeen = new List<string>();
                Button btnEasyStart = Control<Button>(frm, "btnEasyStartTests");
                NumericUpDown nudEasy = Control<NumericUpDown>(frm, "nudEasyTestSNB");
                // This is the form's own dictionary, not a copy, so the step sees section states
                // change while the run goes on.
                Dictionary<int, int> dicSections = frm.dicExternal_EnablesTesting;
                Drive(frm, 60, () =>
                {
                    // The first branch runs once, when the easy screen reports the unit untested.
                    // It adds three entries, and the second branch waits for them.
                    if (lSeen.Count == 0 && Control<Label>(frm, "lblEasyResult").Text == "Equipamento não testado,...")
                    {
                        // CheckForEquipmentIfEasyFace identified the EP4 and chose every test
                        lSeen.Add(frm.IIDTpEquipment + "/" + nudEasy.Enabled + "/" + btnEasyStart.Enabled + "/" + Control<CheckBox>(frm, "chkTestSG").Checked);
                        nudEasy.Value = 79003;                                   // the operator types it
                        // The Leave handler is called directly because no focus change happens
                        // here; the second entry checks that it copied the number into nudTestSNB
                        // and enabled the start button.
                        Call(frm, "nudEasyTestSNB_Leave", nudEasy, EventArgs.Empty);
                        lSeen.Add(Control<NumericUpDown>(frm, "nudTestSNB").Value + "/" + btnEasyStart.Enabled);
                        btnEasyStart.PerformClick();
                        lSeen.Add(btnEasyStart.Text + "/" + Control<Button>(frm, "btnEasyEmergencyStop").Visible + "/" + (bool)Field(frm, "bStartTests"));
                    }
                    else if (lSeen.Count == 3 && dicSections[1] == 2)                 // LEDs and displays running
                    {
                        Control<Button>(frm, "btnEasyEmergencyStop").PerformClick();
                        lSeen.Add(Control<Button>(frm, "btnEasyEmergencyStop").Visible + "/" + (bool)Field(frm, "bStartTests") + "/" + Control<Button>(frm, "btnStartTests").Text);
                        return true;
                    }
                    return false;
                }, boxes);
                Assert.Empty(boxes);
                // Read in order: EP4 type 33 found, number box on, start off and SG chosen; after
                // the number, start on; after the click, start label, emergency stop shown, run
                // flag set; after the stop, all three undone.
                Assert.Equal(new List<string> { "33/True/False/True", "79003/True", "Iniciar Testes/True/True", "False/False/Iniciar Testes" }, lSeen);
            }
        }

        /// <summary>
        /// The whole run as the operator makes it (about 4.5 minutes, the program's own waits):
        /// FormMain's New test on an unknown EP4, FormChannels with all seven tests through
        /// MyTimer_Tick's sequencer, the save, FormMain's grid reloaded when FormChannels closes.
        /// </summary>
        [Fact]
        public void NewTestFromFormMainRunsAllSevenSectionsOnTheDeviceAndAFailingRelayGivesAFailedRecordInTheGrid()
        {
            ClassModule cm = new ClassModule();
            cm.existRegistry();
            cm.saveRegistry("UnityMinimumBurning", "0");                         // one day
            cm.saveRegistry("LimitMinimumBurning", "1");
            // The rig simulates at each slot the temperature FormChannels expects of each sensor
            string sTemps;
            using (FormChannels frm0 = new FormChannels())
                sTemps = string.Join(",", Enumerable.Range(1, 4).SelectMany(k => new[] { "000", "070", "170", "200" }.Select(sT =>
                    Control<NumericUpDown>(frm0, "nudTemperatureS" + k + "_T" + sT).Value.ToString(System.Globalization.CultureInfo.InvariantCulture))));
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial 70601 --burn 1:2:3 --fail relay:2 --slot-temps " + sTemps))
            {
                dev.List();
                FormMain fm = MainWindow.Open();
                List<string> boxes = new List<string>();
                List<string> lSeen = new List<string>();
                DateTime dtGiveUp = DateTime.Now.AddMinutes(10);
                Timer tm = new Timer { Interval = 200 };
                tm.Tick += (s, e) =>
                {
                    // ToList copies the open forms because clicking or closing one changes the
                    // collection.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            boxes.Add(((string)Field(f, "msgbox_text")).Trim());
                            // OrderBy sorts false before true, so a button labelled Yes comes
                            // first; a box without one gets its first button clicked.
                            f.Controls.OfType<Button>().OrderBy(b => b.Text != "Yes").First().PerformClick();
                        }
                        FormChannels frm = f as FormChannels;
                        // Forms other than FormChannels, and a FormChannels not yet fully opaque,
                        // are passed over.
                        if (frm == null || frm.Opacity < 1.0) continue;
                        if (lSeen.Count == 0)
                        {
                            foreach (string sTest in new[] { "LD", "BR", "BT", "RL", "CO", "SC", "SG" }) Control<CheckBox>(frm, "chkTest" + sTest).Checked = true;
                            Control<Button>(frm, "btnStartTests").PerformClick();
                            lSeen.Add(Control<Button>(frm, "btnStartTests").Text);
                        }
                        else if (Control<Label>(frm, "lblResultFinal").Visible || DateTime.Now > dtGiveUp)
                        {
                            lSeen.Add(Control<Label>(frm, "lblResultFinal").Text.Split('\n')[0]);
                            // Section states in key order, joined by spaces.
                            lSeen.Add(string.Join(" ", frm.dicExternal_EnablesTesting.OrderBy(kv => kv.Key).Select(kv => kv.Value)));
                            lSeen.Add(frm.BRefreshDGV.ToString());
                            frm.Close();
                        }
                    }
                };
                try
                {
                    tm.Start();
                    // The tick handler must already be running, since it starts and ends the
                    // FormChannels run this button leads to; the timer stops once the call
                    // returns.
                    MainWindow.Click(fm, "btnTestAutomatic");
                    tm.Stop();
                    // Expected: the start label during the run, FALHA as the first line of the
                    // final result, state 3 for all eight sections, and the grid-reload flag set.
                    Assert.Equal(new List<string> { "Testando...", "FALHA", "3 3 3 3 3 3 3 3", "True" }, lSeen);
                    Assert.Contains("não está no sistema", Assert.Single(boxes));        // the new serial number's question, answered Yes
                    // FormMain reloaded its grid (filter: the failed runs)
                    Assert.Single(MainWindow.Get<DataGridView>(fm, "dgvProduction").Rows.Cast<DataGridViewRow>(), r => Convert.ToInt32(r.Cells[2].Value) == 70601);
                }
                finally { tm.Dispose(); fm.MySerialPort.Close(); fm.Close(); }
            }
            // The record is read after the device fixture is disposed, since it lives in the
            // database.
            DataRow dr = new ClassProduction().ViewData_ProductionEP4Last(70601).Tables["ProductionEP4Last"].Rows.Cast<DataRow>().Single();
            Assert.Equal(21, Convert.ToInt32(dr["TipoTeste"]));
            // Every section ran on the device: each part passed but relay 2, and the burn-in time
            Assert.Equal(new[] { "pr_relay2_na", "pr_relay2_nf" }, dr.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .Where(c => c.StartsWith("pr_") && !c.Contains("value") && !c.Contains("output") && c != "pr_burning_time" && Convert.ToInt32(dr[c]) != 1));
            Assert.Equal(1563, Convert.ToInt32(dr["pr_burning_time"]));
            Assert.Equal("111111111111", dr["pr_leds_value"]);
        }
    }
}
