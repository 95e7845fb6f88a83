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
}
