// DeviceFixture: the device stand-in (stubs/device/device.py, the EP3/EP4 and the rig's Modbus
// slaves) on a socat pty pair, through stubs/serial.sh. The test run must have the pty shim loaded
// (README's test command: stubs/serial.sh run ..., which sets LD_PRELOAD).
//   using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial 123456 --fail relay:2"))
//   {
//       SerialPort sp = dev.Open();   // the program's end, opened at 19200 8N1 as FormMain does
//       dev.PortName                  // that end's path, for code that opens the port itself
//       dev.List()                    // make it listed by SerialPort.GetPortNames(); returns the
//                                     // name (/dev/ttyS0 inside serial.sh's mount namespace)
//       dev.LedFile                   // LED state file; APPWELRIRA_LEDS points at it meanwhile
//   }                                 // Dispose closes the ports and stops the stand-in
// Start's options are device.py's (see the top of that file).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using appWelriRa.Architecture;
using Xunit;

namespace appWelriRa.Tests
{
    public sealed class DeviceFixture : IDisposable
    {
        static int iCount;
        readonly string sDir;
        readonly List<SerialPort> lPorts = new List<SerialPort>();

        public string PortName { get; private set; }
        public string LedFile { get { return sDir + ".leds"; } }

        static string Root()
        {
            string s = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(s, "stubs", "serial.sh"))) s = Path.GetDirectoryName(s.TrimEnd('/'));
            return s;
        }

        static string Script(string sArgs)
        {
            ProcessStartInfo psi = new ProcessStartInfo("/bin/sh", Path.Combine(Root(), "stubs", "serial.sh") + " " + sArgs)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                string sOut = p.StandardOutput.ReadToEnd(), sErr = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException("serial.sh " + sArgs + ": " + sErr);
                return sOut.Trim();
            }
        }

        DeviceFixture(string sOptions)
        {
            sDir = "/tmp/appWelriRa-device-" + Process.GetCurrentProcess().Id + "-" + iCount++;
            Environment.SetEnvironmentVariable("APPWELRIRA_LEDS", LedFile);
            PortName = Script("start " + sDir + " --leds " + LedFile + " " + sOptions);
        }

        public static DeviceFixture Start(string sOptions = "") { return new DeviceFixture(sOptions); }

        public SerialPort Open()
        {
            if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").IndexOf("ptyshim") < 0)
                throw new InvalidOperationException("run the tests through stubs/serial.sh run (LD_PRELOAD ptyshim)");
            SerialPort sp = new SerialPort(PortName, 19200, Parity.None, 8, StopBits.One) { Handshake = Handshake.None, RtsEnable = true };
            sp.Open();
            lPorts.Add(sp);
            return sp;
        }

        public string List() { return Script("list " + sDir); }

        public void Dispose()
        {
            foreach (SerialPort sp in lPorts) sp.Dispose();
            Script("stop " + sDir);
            File.Delete(LedFile);
        }
    }

    public class DeviceTests
    {
        [Fact]
        public void IdentificationReadsDateSerialProductCodeAndType()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep3 --serial 16909060 --date 14/12/24"))
            {
                ClassModule cm = new ClassModule();
                Assert.True(cm.WorksWithPage50AndIdentification(dev.Open()));
                Assert.Equal(new DateTime(2024, 12, 14), cm.DCalibrationDate);   // day first (pt-BR)
                Assert.Equal(16909060, cm.ISerialNumber);                        // 0x0102 high, 0x0304 low
                Assert.Equal(22, cm.IIDTpEquipment);
                Assert.Equal("11", cm.SProductCode);
                Assert.Equal(50, cm.IDataPage);
            }
        }

        [Fact]
        public void EquipmentResetMakesTheNextIdentificationReadSerialZero()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial 123456 --date 5/5/24"))
            {
                SerialPort sp = dev.Open();
                ClassTXRXEquipments cxx = new ClassTXRXEquipments();
                // miEquipmentReset: page 160 <- 50, then serial words 139 and 140 <- 0.
                Assert.True(cxx.Command06_WriteRegister(sp, 1, 160, 50, 1, 5));
                Assert.True(cxx.Command06_WriteRegister(sp, 1, 139, 0, 1, 5));
                Assert.True(cxx.Command06_WriteRegister(sp, 1, 140, 0, 1, 5));
                ClassModule cm = new ClassModule();
                Assert.True(cm.WorksWithPage50AndIdentification(sp));   // page 50 is set back to 0, then 50
                Assert.Equal(0, cm.ISerialNumber);
                Assert.Equal(new DateTime(2024, 5, 5), cm.DCalibrationDate);
                Assert.Equal(33, cm.IIDTpEquipment);
                Assert.Equal("41", cm.SProductCode);
                Assert.Equal(50, cm.IDataPage);
            }
        }

        [Fact]
        public void BurningStartResetAndStartStopAndElapsedTime()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--burn 2:3:15"))
            {
                ClassTXRXEquipments cxx = new ClassTXRXEquipments();
                cxx.MySerialPort = dev.Open();
                SerialPort sp = cxx.MySerialPort;
                Func<ushort> status = () => cxx.UpdateValues_DisplayValues(1, 159, 1)[0];
                Func<ushort[]> time = () => cxx.DisplayValuesOnlyOnce(1, 89, 3);

                Assert.Equal(0, status());                                      // FormBurning_Load: disabled
                Assert.True(cxx.Command06_WriteRegister(sp, 1, 159, 257, 1, 0)); // btnStart
                Assert.Equal(1, status());
                ushort[] t = time();
                Assert.Equal(new ushort[] { 15, 3, 2 }, new[] { t[0], t[1], t[2] });   // minutes, hours, days
                Assert.True(cxx.Command06_WriteRegister(sp, 1, 159, 256, 1, 0)); // btnStop
                Assert.Equal(0, status());
                Assert.True(cxx.Command06_WriteRegister(sp, 1, 159, 258, 1, 0)); // btnResetStart
                Assert.Equal(1, status());
                t = time();
                Assert.Equal(new ushort[] { 0, 0, 0 }, new[] { t[0], t[1], t[2] });
            }
        }

        [Fact]
        public void SilentDeviceGivesTheFailureResults()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--fail silent"))
            {
                SerialPort sp = dev.Open();
                Assert.False(new ClassModule().WorksWithPage50AndIdentification(sp));
                Assert.False(new ClassTXRXEquipments().Command06_WriteRegister(sp, 1, 159, 257, 1, 0));
            }
        }
    }

    /// <summary>
    /// FormChannels' panels on the device stand-in: the form as FormMain opens it for an
    /// identified device (data page 50, MySerialPort open on the stand-in's port), driven from a
    /// worker thread through the form's own buttons.
    /// </summary>
    public class FormChannelsCameraTests
    {
        static T Get<T>(FormChannels frm, string sName)
        {
            return (T)typeof(FormChannels).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(frm);
        }

        static T On<T>(Control c, Func<T> f) { return (T)c.Invoke(f); }

        static void Click(FormChannels frm, string sButton)
        {
            frm.Invoke(new Action(() => Get<Button>(frm, sButton).PerformClick()));
        }

        static void WaitFor(FormChannels frm, Func<bool> ready, int iSeconds)
        {
            DateTime dtGiveUp = DateTime.Now.AddSeconds(iSeconds);
            while (!On(frm, ready))
            {
                if (DateTime.Now > dtGiveUp) throw new TimeoutException();
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Shows the form and runs script on a worker thread, then closes the form.
        /// </summary>
        static void Run(DeviceFixture dev, int iType, Action<FormChannels> script)
        {
            DataTable dtEquipments = new DataTable("Equipments");
            dtEquipments.Columns.Add("IDAgent", typeof(int));
            dtEquipments.Columns.Add("NumeroEquipamento", typeof(int));
            dtEquipments.Columns.Add("Sigla", typeof(string));
            dtEquipments.Rows.Add(13, 22, "EP3");
            dtEquipments.Rows.Add(14, 33, "EP4");
            DataTable dtTests = new DataTable("Tests");
            dtTests.Columns.Add("IDAgent", typeof(int));
            dtTests.Columns.Add("InternalCode", typeof(int));
            ExceptionDispatchInfo edi = null;
            using (FormChannels frm = new FormChannels())
            {
                frm.IModoExecucao = 1;
                frm.IIDTpEquipment = iType;
                frm.DTEquipments = dtEquipments;
                frm.DtTests = dtTests;
                frm.IDataPage = 50;
                frm.Opacity = 0.0;
                frm.MySerialPort = dev.Open();
                frm.SSerialPorts = new List<string> { dev.PortName };
                frm.INumberPorts = 1;
                frm.ISerialNumber = 70001;
                frm.IIDUser = 1;
                frm.SFullName = "Operador";
                frm.SLogin = "operador";
                frm.Location = new Point(0, 0);
                frm.Shown += (s, e) => new Thread(() =>
                {
                    try { script(frm); }
                    catch (Exception ex) { edi = ExceptionDispatchInfo.Capture(ex); }
                    finally { frm.BeginInvoke(new Action(frm.Close)); }
                }) { IsBackground = true }.Start();
                frm.ShowDialog();
            }
            if (edi != null) edi.Throw();
        }

        [Theory]
        [InlineData("ep3", 22, "", "Aprovado", "1111 1111 11")]              // slots 0 and 8 not on an EP3
        [InlineData("ep4", 33, "--fail led:0", "Falha", "0111 1111 1111")]  // LED_S4 never lights
        public void LedAndDisplayTestThroughTheCamera(string sType, int iType, string sFault, string sVerdict, string sLEDs)
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type " + sType + " " + sFault))
                Run(dev, iType, frm =>
                {
                    Label lblStatus = Get<Label>(frm, "lblTestStatusLD");
                    Click(frm, "btnOpenCV");      // pnlCV, replies awaited 300 ms (section 3)
                    Assert.True(On(frm, () => Get<Panel>(frm, "pnlCV").Visible));
                    Click(frm, "btnStartCV");
                    Click(frm, "btnTestLD");      // arms the scan (R2 <- 7); the reader steps R147
                    WaitFor(frm, () => frm.dicInternal_TestingRoutines[1] == 3, 30);   // LD section done
                    Assert.Equal(sVerdict, On(frm, () => lblStatus.Text));
                    Assert.Equal(sLEDs, On(frm, () => Get<Label>(frm, "lblViewLEDs").Text));
                    foreach (string sDisplay in new[] { "lblViewD0", "lblViewD1", "lblViewD2" })
                        Assert.Equal("1111 1111", On(frm, () => Get<Label>(frm, sDisplay).Text));
                    DataRow dr = Get<DataTable>(frm, "dtChecklistOfAll").Rows[0];
                    Assert.Equal(sLEDs.Replace(" ", ""), dr["pr_leds_value"]);
                    DataGridView dgv = Get<DataGridView>(frm, "dgvRegisters");
                    Assert.Equal((ushort)36, On(frm, () => dgv.Rows[146].Cells[5].Value));   // R147, the last step
                    Assert.Equal((ushort)0, On(frm, () => dgv.Rows[1].Cells[5].Value));     // R2: scan off
                    Click(frm, "btnCloseCV");     // R160 <- 0, then 50
                    Assert.False(On(frm, () => Get<Panel>(frm, "pnlCV").Visible));
                    Assert.Equal((ushort)50, On(frm, () => dgv.Rows[159].Cells[5].Value));
                });
        }
    }

    /// <summary>
    /// FormChannels' button and relay panels on the stand-in, as an operator runs them from the
    /// work area and as the automatic run chains them.
    /// </summary>
    public class ButtonAndRelayPanelTests
    {
        static T Get<T>(FormChannels frm, string sName)
        {
            return (T)typeof(FormChannels).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        static void Click(FormChannels frm, string sButton)
        {
            Get<Button>(frm, sButton).PerformClick();
        }

        static string Text(FormChannels frm, string sPrefix, params string[] sNames)
        {
            List<string> l = new List<string>();
            foreach (string s in sNames) l.Add(Get<Label>(frm, sPrefix + s).Text);
            return string.Join(" ", l);
        }

        /// <summary>
        /// The stand-in's registers, read on the port the form used.
        /// </summary>
        static ushort[] Registers(SerialPort sp, int iSlave, int iRegister, int iLength)
        {
            ushort[] us = new ClassTXRXEquipments { MySerialPort = sp }.DisplayValuesOnlyOnce(iSlave, iRegister, iLength);
            Array.Resize(ref us, iLength);
            return us;
        }

        /// <summary>
        /// Opens FormChannels as FormMain's miNewTest does for an identified device whose serial
        /// (the stand-in's 70000) is not in the database yet (mode 1, data page 50), on the port
        /// FormMain.UpdateSerialPort left open on the stand-in. On the UI thread it runs act, then
        /// waits up to iWait s for done and closes the form. Message boxes shown meanwhile are
        /// closed; their texts are returned.
        /// </summary>
        static List<string> OnTheForm(SerialPort sp, int iType, Action<FormChannels> act, Func<FormChannels, bool> done, int iWait)
        {
            List<string> lBoxes = new List<string>();
            Exception exError = null;
            DataTable dtEquipments = new DataTable("Equipments");
            dtEquipments.Columns.Add("IDAgent", typeof(int));
            dtEquipments.Columns.Add("NumeroEquipamento", typeof(int));
            dtEquipments.Columns.Add("Sigla", typeof(string));
            dtEquipments.Rows.Add(13, 22, "EP3");
            dtEquipments.Rows.Add(14, 33, "EP4");
            DataTable dtTests = new DataTable("Tests");
            dtTests.Columns.Add("IDAgent", typeof(int));
            dtTests.Columns.Add("InternalCode", typeof(int));
            using (FormChannels frm = new FormChannels())
            {
                frm.IModoExecucao = 1;
                frm.IIDTpEquipment = iType;
                frm.IIDTpEquipmentDB = iType == 22 ? 13 : 14;
                frm.DTEquipments = dtEquipments;
                frm.DtTests = dtTests;
                frm.DT = new DataTable();
                frm.IPrivilegeDB = 1;
                frm.IPrivilegeFE = 1;
                frm.IDataPage = 50;
                frm.Opacity = 0.0;
                frm.MySerialPort = sp;
                frm.SSerialPorts = new List<string> { sp.PortName };
                frm.INumberPorts = 1;
                frm.ISerialNumber = 70000;
                frm.IIDUser = 1;
                frm.SFullName = "Operador";
                frm.SLogin = "operador";
                frm.Location = new Point(0, 0);
                bool bStarted = false;
                DateTime dtGiveUp = DateTime.MaxValue;
                System.Windows.Forms.Timer tmBoxes = new System.Windows.Forms.Timer { Interval = 100 }, tmRun = new System.Windows.Forms.Timer { Interval = 300 };
                tmBoxes.Tick += (s, e) =>
                {
                    List<Form> lForms = new List<Form>();
                    foreach (Form f in Application.OpenForms) lForms.Add(f);
                    foreach (Form f in lForms)
                        if (f.GetType().Name.Contains("MessageBox")) { lBoxes.Add(f.Text); f.Close(); }
                };
                tmRun.Tick += (s, e) =>
                {
                    try
                    {
                        if (!bStarted)
                        {
                            bStarted = true;
                            tmRun.Stop();
                            act(frm);
                            dtGiveUp = DateTime.Now.AddSeconds(iWait);
                            tmRun.Start();
                        }
                        if (!done(frm) && DateTime.Now < dtGiveUp) return;
                    }
                    catch (Exception ex) { exError = ex; }
                    tmRun.Stop();
                    frm.Close();
                };
                tmBoxes.Start();
                tmRun.Start();
                frm.ShowDialog();
                tmBoxes.Stop();
            }
            if (exError != null) throw new InvalidOperationException("on the form", exError);
            return lBoxes;
        }

        [Fact]
        public void ButtonsOneByOnePassAndADeadButtonFails()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --page 50 --fail button:down"))
            {
                SerialPort sp = dev.Open();
                bool bPanel = false, bGroupButton = true, bManual = false;
                string sStatus = null;
                List<string> lBoxes = OnTheForm(sp, 33, frm =>
                {
                    Click(frm, "btnButtons");
                    bPanel = Get<Panel>(frm, "pnlButtons").Visible;
                    Get<CheckBox>(frm, "chkAgroup").Checked = false;          // one press a button
                    Click(frm, "btnEnableBtn");                                 // page 160 <- 10
                    bGroupButton = Get<Button>(frm, "btnAgroup").Visible;
                    Get<RadioButton>(frm, "rdbManualBtn").Checked = true;
                    bManual = Get<Button>(frm, "btnSET").Enabled && Get<Button>(frm, "btnADw").Enabled;
                    Get<RadioButton>(frm, "rdbAutomaticBtn").Checked = true;    // SET, ESC, Up, Down in turn
                    sStatus = Text(frm, "lblStatus", "SET", "ESC", "AUp", "ADw");
                }, frm => true, 0);
                Assert.True(bPanel);
                Assert.False(bGroupButton);
                Assert.True(bManual);
                Assert.Equal("Aprovado Aprovado Aprovado Falha", sStatus);
                Assert.Empty(lBoxes);
                Assert.Equal(new ushort[] { 1, 1, 1, 0 }, Registers(sp, 1, 93, 4));   // acknowledged; Down never pressed
                Assert.Equal(new ushort[] { 10 }, Registers(sp, 1, 160, 1));
                Assert.Equal(new ushort[] { 0 }, Registers(sp, 213, 69, 1));         // actuator released
            }
        }

        [Fact]
        public void ButtonsGroupedPassInOneGo()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --page 50"))
            {
                SerialPort sp = dev.Open();
                bool bGroupButton = false, bGroupButtonAfter = true;
                string sStatus = null;
                List<string> lBoxes = OnTheForm(sp, 33, frm =>
                {
                    Click(frm, "btnButtons");
                    Click(frm, "btnEnableBtn");                                 // grouped (chkAgroup as designed)
                    bGroupButton = Get<Button>(frm, "btnAgroup").Visible && Get<Button>(frm, "btnAgroup").Enabled;
                    Click(frm, "btnAgroup");
                    bGroupButtonAfter = Get<Button>(frm, "btnAgroup").Enabled;
                    sStatus = Text(frm, "lblStatus", "SET", "ESC", "AUp", "ADw");
                }, frm => true, 0);
                Assert.True(bGroupButton);
                Assert.False(bGroupButtonAfter);
                Assert.Equal("Aprovado Aprovado Aprovado Aprovado", sStatus);
                Assert.Empty(lBoxes);
                Assert.Equal(new ushort[] { 1, 1, 1, 1 }, Registers(sp, 1, 93, 4));
            }
        }

        [Fact]
        public void RelaysSwitchedByHandPassAndAStuckRelayFails()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --page 50 --fail relay:2"))
            {
                SerialPort sp = dev.Open();
                string sEnabled = null, sFirst = null, sStatus = null;
                DataRow drChecklist = null;
                List<string> lBoxes = OnTheForm(sp, 33, frm =>
                {
                    Click(frm, "btnRelays");
                    Click(frm, "btnEnableRly");                                 // page 160 <- 20
                    sEnabled = Get<Label>(frm, "lblStatusEnableRly").Text;
                    foreach (string s in new[] { "1", "2", "3", "4" }) sEnabled += " " + Get<Button>(frm, "btnRly" + s).Enabled;
                    Click(frm, "btnRly1");
                    sFirst = Get<Label>(frm, "lblStatusRly1").Text;
                    Get<RadioButton>(frm, "rdbAutomaticRly").Checked = true;    // relays 1 to 4 in turn
                    sStatus = Text(frm, "lblStatusRly", "1", "2", "3", "4");
                    Click(frm, "btnCloseRly");
                    drChecklist = Get<DataTable>(frm, "dtChecklistOfAll").Rows[0];
                }, frm => true, 0);
                Assert.Equal("Habilitado True False False False", sEnabled);      // relay 1 first
                Assert.Equal("Aprovado", sFirst);
                Assert.Equal("Aprovado Falha Aprovado Aprovado", sStatus);
                Assert.Equal(new object[] { (byte)1, (byte)2, (byte)1, (byte)1, (byte)1, (byte)2, (byte)1, (byte)1 },
                    new[] { drChecklist["pr_relay1_na"], drChecklist["pr_relay2_na"], drChecklist["pr_relay3_na"], drChecklist["pr_relay4_na"],
                            drChecklist["pr_relay1_nf"], drChecklist["pr_relay2_nf"], drChecklist["pr_relay3_nf"], drChecklist["pr_relay4_nf"] });
                Assert.Empty(lBoxes);
                Assert.Equal(new ushort[] { 0, 1, 2, 1, 1 }, Registers(sp, 1, 97, 5));   // all off; results
                Assert.Equal(new ushort[] { 20 }, Registers(sp, 1, 160, 1));
            }
        }

        [Fact]
        public void AutomaticRunChainsTheButtonAndRelayTestsIntoTheChecklist()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep3 --page 50 --fail relay:3"))
            {
                SerialPort sp = dev.Open();
                string sButtons = null, sRelays = null;
                DataRow drChecklist = null;
                List<string> lBoxes = OnTheForm(sp, 22, frm =>
                {
                    foreach (string s in new[] { "LD", "BR", "BT", "RL", "CO", "SC", "SG" }) Get<CheckBox>(frm, "chkTest" + s).Checked = s == "BT" || s == "RL";
                    Click(frm, "btnStartTests");
                }, frm =>
                {
                    if (frm.dicExternal_EnablesTesting[4] != 3) return false;  // relay section stopped
                    sButtons = Text(frm, "lblTestBTN_", "SET", "ESC", "AUP", "ADW");
                    sRelays = Text(frm, "lblTestRLY", "1_NA", "1_NF", "2_NA", "2_NF", "3_NA", "3_NF");
                    drChecklist = Get<DataTable>(frm, "dtChecklistOfAll").Rows[0];
                    return true;
                }, 120);
                Assert.Equal("Aprovado Aprovado Aprovado Aprovado", sButtons);
                Assert.Equal("Aprovado Aprovado Aprovado Aprovado Falha Falha", sRelays);
                Assert.Equal(new object[] { (byte)1, (byte)1, (byte)1, (byte)1, (byte)1, (byte)1, (byte)2, (byte)0, (byte)1, (byte)1, (byte)2, (byte)0 },
                    new[] { drChecklist["pr_button1"], drChecklist["pr_button2"], drChecklist["pr_button3"], drChecklist["pr_button4"],
                            drChecklist["pr_relay1_na"], drChecklist["pr_relay2_na"], drChecklist["pr_relay3_na"], drChecklist["pr_relay4_na"],
                            drChecklist["pr_relay1_nf"], drChecklist["pr_relay2_nf"], drChecklist["pr_relay3_nf"], drChecklist["pr_relay4_nf"] });
                Assert.Empty(lBoxes);
                Assert.Equal(new ushort[] { 1, 1, 1, 1 }, Registers(sp, 1, 93, 4));
                Assert.Equal(new ushort[] { 0, 1, 1, 2 }, Registers(sp, 1, 97, 4));   // EP3 has no relay 4
            }
        }
    }
}
