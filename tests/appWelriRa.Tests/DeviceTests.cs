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
using System.Linq;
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
    /// <summary>
    /// Owns one device started by serial.sh for one test. The constructor names a fresh directory,
    /// points APPWELRIRA_LEDS at its LED file, runs "serial.sh start" and keeps the port path the
    /// script prints. Open and List act on that device. Dispose closes every port Open handed out,
    /// runs "serial.sh stop" and deletes the LED file, so each fixture belongs in a using block.
    /// </summary>
    public sealed class DeviceFixture : IDisposable
    {
        /// <summary>
        /// Numbers the fixtures made in this process. Together with the process id in sDir, it
        /// gives every fixture its own directory even when one test starts several in a row.
        /// </summary>
        static int iCount;
        /// <summary>
        /// Key of this device for serial.sh's start, list and stop commands. The LED file's path is
        /// also built from it.
        /// </summary>
        readonly string sDir;
        /// <summary>
        /// Every port Open returned, kept so that Dispose can close them before the device is
        /// stopped.
        /// </summary>
        readonly List<SerialPort> lPorts = new List<SerialPort>();

        public string PortName { get; private set; }
        /// <summary>
        /// For sDir "/tmp/appWelriRa-device-4242-0" this is "/tmp/appWelriRa-device-4242-0.leds".
        /// The same path goes to serial.sh as --leds and into APPWELRIRA_LEDS.
        /// </summary>
        public string LedFile { get { return sDir + ".leds"; } }

        /// <summary>
        /// Finds the repository root by climbing from the test assembly's base directory until a
        /// directory holds stubs/serial.sh.
        /// </summary>
        static string Root()
        {
            // BaseDirectory ends in a separator. TrimEnd('/') is needed, or GetDirectoryName would
            // return the same directory and the climb would not move up.
            string s = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(s, "stubs", "serial.sh"))) s = Path.GetDirectoryName(s.TrimEnd('/'));
            return s;
        }

        static string Script(string sArgs)
        {
            // The arguments are appended after one space and split by the shell, so an option
            // string such as "--type ep4 --fail relay:2" reaches serial.sh as separate words.
            ProcessStartInfo psi = new ProcessStartInfo("/bin/sh", Path.Combine(Root(), "stubs", "serial.sh") + " " + sArgs)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                // Both redirected streams are read to the end before the exit code is checked.
                // Standard error is used only in the exception message.
                string sOut = p.StandardOutput.ReadToEnd(), sErr = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // A failing start, list or stop turns into an InvalidOperationException that
                // carries the command and serial.sh's error text, so the test fails at the fixture
                // rather than at a later port call.
                if (p.ExitCode != 0) throw new InvalidOperationException("serial.sh " + sArgs + ": " + sErr);
                // Trim drops the trailing newline of the script's output, so the result can be
                // used directly as a port name.
                return sOut.Trim();
            }
        }

        /// <summary>
        /// The environment variable is set before the device starts. From then on, the camera
        /// control in this process reads the same file that the device writes.
        /// </summary>
        DeviceFixture(string sOptions)
        {
            // For example, in process 4242 the third fixture gets "/tmp/appWelriRa-device-4242-2".
            sDir = "/tmp/appWelriRa-device-" + Process.GetCurrentProcess().Id + "-" + iCount++;
            // Process-wide, and it is not reset by Dispose: the LED file of the most recently
            // started fixture is the one the camera control reads.
            Environment.SetEnvironmentVariable("APPWELRIRA_LEDS", LedFile);
            // serial.sh prints the path of the program's end of the pty pair, and that becomes
            // PortName.
            PortName = Script("start " + sDir + " --leds " + LedFile + " " + sOptions);
        }

        /// <summary>
        /// With the default empty string, only the directory and the LED file are passed, so the
        /// device runs with device.py's own defaults.
        /// </summary>
        public static DeviceFixture Start(string sOptions = "") { return new DeviceFixture(sOptions); }

        public SerialPort Open()
        {
            // A null LD_PRELOAD counts as empty. Opening is refused unless the variable mentions
            // ptyshim, so running outside "serial.sh run" fails here with an explanation instead
            // of at the first read.
            if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").IndexOf("ptyshim") < 0)
                throw new InvalidOperationException("run the tests through stubs/serial.sh run (LD_PRELOAD ptyshim)");
            // Each call makes a new SerialPort on the same path. Tests that call Open once share
            // that single port between the form and their own reads.
            SerialPort sp = new SerialPort(PortName, 19200, Parity.None, 8, StopBits.One) { Handshake = Handshake.None, RtsEnable = true };
            sp.Open();
            // Recorded so that Dispose closes it even when the test leaves it open.
            lPorts.Add(sp);
            return sp;
        }

        /// <summary>
        /// Returns the name the port has under SerialPort.GetPortNames, which can differ from
        /// PortName. OpenOn and the register-viewer test open or compare the port by this name, as
        /// FormMain would list it.
        /// </summary>
        public string List() { return Script("list " + sDir); }

        public void Dispose()
        {
            // Ports are disposed before the device is stopped, and the LED file is deleted last.
            // File.Delete does nothing when the file does not exist.
            foreach (SerialPort sp in lPorts) sp.Dispose();
            Script("stop " + sDir);
            File.Delete(LedFile);
        }
    }

    /// <summary>
    /// What the FormChannels tests share: the form as FormMain opens it, the driver that runs the
    /// operator's steps on its thread, and the stand-in's registers read back.
    /// </summary>
    public static class Bench
    {
        /// <summary>
        /// Includes NonPublic and Static so the helpers can reach FormChannels' private fields and
        /// the private msgbox_text of the message-box form.
        /// </summary>
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// FormChannels as FormMain's miNewTest opens it for the identified device (mode 1, a new
        /// serial number), with the port FormMain opened (null: none) and its reference tables from
        /// the database; frm, when given, is the form set up.
        /// </summary>
        public static FormChannels NewTestForm(SerialPort sp, int iType, int iSerial, int iPrivilege = 1, FormChannels frm = null)
        {
            // The Equipments table is read from the database on every call. Its rows map a device
            // type number to the agent id the form stores.
            DataTable dtEquipments = new ClassEquipments().ViewData().Tables["Equipments"];
            // When a form is passed in, it is only filled in. GaugingRig relies on this to read
            // the form's default temperatures before the device and port exist.
            frm = frm ?? new FormChannels();
            frm.IModoExecucao = 1;
            frm.IIDTpEquipment = iType;
            // For iType 33, the row whose NumeroEquipamento is 33 supplies IDAgent, converted to a
            // short. A type with no row makes the indexer [0] throw.
            frm.IIDTpEquipmentDB = Convert.ToInt16(dtEquipments.Select("NumeroEquipamento = " + iType)[0]["IDAgent"]);
            frm.DTEquipments = dtEquipments;
            frm.DtTests = new ClassTests().ViewData().Tables["Tests"];
            frm.IPrivilegeDB = iPrivilege;
            frm.IPrivilegeFE = iPrivilege;
            // Page 50 matches the data page that identification reports, as the DeviceTests
            // identification test asserts.
            frm.IDataPage = 50;
            // Starts transparent. Run's step timer skips every tick while Opacity is below 1.0, so
            // no step runs before the form has reached full opacity.
            frm.Opacity = 0.0;
            // With no port, the form gets an unopened SerialPort and an empty port list, and
            // INumberPorts becomes 0.
            frm.MySerialPort = sp ?? new SerialPort();
            frm.SSerialPorts = sp == null ? new List<string>() : new List<string> { sp.PortName };
            // Counted from the list just built: 1 with a port, 0 without.
            frm.INumberPorts = frm.SSerialPorts.Count;
            frm.IIDUser = 12;
            frm.SFullName = "Administrador";
            frm.SLogin = "admin";
            frm.ISerialNumber = iSerial;
            // Fixed top-left position, so the form opens at the same screen place in every run.
            frm.Location = new Point(0, 0);
            return frm;
        }

        /// <summary>
        /// Turns an action into a step that completes on its first try. Steps returning false are
        /// instead retried on later ticks.
        /// </summary>
        public static Func<bool> Do(Action act) { return () => { act(); return true; }; }

        /// <summary>
        /// Shows the form and runs the steps on its UI thread, each when the one before has returned
        /// true; then closes it. Message boxes are closed as they appear and their texts kept.
        /// </summary>
        public static List<string> Run(FormChannels frm, int iSeconds, params Func<bool>[] steps)
        {
            // The form already exists, so form() returns it from the first tick, and ShowDialog
            // blocks until a step timer tick closes it.
            return Run(() => frm, () => frm.ShowDialog(), iSeconds, steps);
        }

        /// <summary>As Run, for the form that show opens and form returns (null until then).</summary>
        public static List<string> Run(Func<FormChannels> form, Action show, int iSeconds, params Func<bool>[] steps)
        {
            // Texts of the message boxes closed while the form was up, in the order they were
            // found.
            List<string> lBoxes = new List<string>();
            // Index of the next step to run. It is shared by the tick handler, the exception
            // message and the final assertion.
            int i = 0;
            // Guards against re-entry. A step that pumps messages, such as a modal box or
            // DoEvents, could otherwise let another tick restart the step loop in the middle of a
            // step.
            bool bBusy = false;
            Exception exStep = null;
            // Deadline for the whole run. Past it, the next tick closes the form and the assertion
            // reports the step it stopped at.
            DateTime dtGiveUp = DateTime.Now.AddSeconds(iSeconds);
            // Both are Windows Forms timers created on the calling thread, which then runs the
            // form's message loop. Their ticks therefore run on the UI thread, interleaved with
            // the form's own events: boxes every 100 ms, steps every 200 ms.
            System.Windows.Forms.Timer tmBoxes = new System.Windows.Forms.Timer { Interval = 100 }, tmSteps = new System.Windows.Forms.Timer { Interval = 200 };
            tmBoxes.Tick += (s, e) =>
            {
                // Message boxes are found among the open forms by type name. ToList takes a
                // snapshot first, because closing a form changes Application.OpenForms during the
                // loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // The box's text comes from a private field of the message-box form, so a
                    // changed field name would make GetField return null and the cast fail.
                    lBoxes.Add((string)f.GetType().GetField("msgbox_text", ALL).GetValue(f));
                    f.Close();
                }
            };
            tmSteps.Tick += (s, e) =>
            {
                FormChannels frm = form();
                // A tick does nothing while a step is still running, while form() is still null (a
                // form opened by a click), or while the form is not fully opaque.
                if (bBusy || frm == null || frm.Opacity < 1.0) return;
                bBusy = true;
                try
                {
                    while (i < steps.Length && steps[i]()) i++;
                }
                catch (Exception ex) { exStep = ex; }
                bBusy = false;
                // The timer keeps ticking unless every step is done, a step threw, or the deadline
                // has passed. Any of the three stops the timer and closes the form.
                if (i < steps.Length && exStep == null && DateTime.Now < dtGiveUp) return;
                tmSteps.Stop();
                frm.Close();
            };
            tmBoxes.Start();
            tmSteps.Start();
            // Blocks while the form is shown. For the register-viewer test this is a click on
            // FormMain that opens FormChannels, which form() then finds among the open forms.
            show();
            tmBoxes.Stop();
            // The step index in the message shows which step threw. The original exception is its
            // InnerException.
            if (exStep != null) throw new Exception("step " + i, exStep);
            // An incomplete run fails here and quotes FormChannels' private sMsg, the form's last
            // status text, to show where the device or the form got stuck.
            Assert.True(i == steps.Length, "gave up waiting at step " + i + ": " + typeof(FormChannels).GetField("sMsg", ALL).GetValue(form()));
            return lBoxes;
        }

        /// <summary>
        /// The stand-in's registers, read back on the port the form used.
        /// </summary>
        public static ushort[] Registers(SerialPort sp, int iSlave, int iRegister, int iLength)
        {
            // The 300 ms pause lets replies to the form's last requests arrive. DiscardInBuffer
            // then drops them, so the read below parses only its own reply.
            Thread.Sleep(300);
            sp.DiscardInBuffer();
            // A fresh ClassTXRXEquipments on the form's port does the read. Only the first iLength
            // values of DisplayValuesOnlyOnce's result are kept.
            return new ClassTXRXEquipments { MySerialPort = sp }.DisplayValuesOnlyOnce(iSlave, iRegister, iLength).Take(iLength).ToArray();
        }
    }

    /// <summary>
    /// Calls ClassModule and ClassTXRXEquipments directly on the device's port, without a form.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// The --type, --serial and --date options set what the device returns for identification.
        /// The asserts check how ClassModule decodes each value from the reply.
        /// </summary>
        [Fact]
        public void IdentificationReadsDateSerialProductCodeAndType()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep3 --serial 16909060 --date 14/12/24"))
            {
                ClassModule cm = new ClassModule();
                Assert.True(cm.WorksWithPage50AndIdentification(dev.Open()));
                Assert.Equal(new DateTime(2024, 12, 14), cm.DCalibrationDate);   // day first (pt-BR)
                Assert.Equal(16909060, cm.ISerialNumber);                        // 0x0102 high, 0x0304 low
                // ep3 is reported as equipment type 22. The FormChannels tests pass 22 for ep3 and
                // 33 for ep4 in the same way.
                Assert.Equal(22, cm.IIDTpEquipment);
                Assert.Equal("11", cm.SProductCode);
                Assert.Equal(50, cm.IDataPage);
            }
        }

        /// <summary>
        /// With the device silent, both calls must return false rather than throw, so callers can
        /// rely on the return value alone.
        /// </summary>
        [Fact]
        public void SilentDeviceGivesTheFailureResults()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--fail silent"))
            {
                SerialPort sp = dev.Open();
                Assert.False(new ClassModule().WorksWithPage50AndIdentification(sp));
                // Writes 257 into register 159 of slave 1, the same write the burn-in start button
                // makes.
                Assert.False(new ClassTXRXEquipments().Command06_WriteRegister(sp, 1, 159, 257, 1, 0));
            }
        }
    }

    /// <summary>
    /// FormChannels' panels on the stand-in: the form opened as FormMain's miNewTest opens it
    /// (FormChannelsTests), its port opened on the stand-in as FormMain.UpdateSerialPort leaves it,
    /// the operator's clicks run from a timer on the form's thread.
    /// </summary>
    public class FormChannelsDeviceTests
    {
        /// <summary>
        /// NonPublic and Static as well, because the tests read the form's private control fields
        /// and call its private handlers.
        /// </summary>
        const BindingFlags ALL = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Reads a FormChannels field by name. An unknown name makes GetField return null and this
        /// throws NullReferenceException; a wrong T throws InvalidCastException.
        /// </summary>
        static T F<T>(object o, string sName) { return (T)typeof(FormChannels).GetField(sName, ALL).GetValue(o); }

        /// <summary>Calls the handler a click on a control of a hidden panel would call.</summary>
        static void Click(FormChannels frm, string sHandler, string sSender)
        {
            // Invokes the handler by reflection, with the control field as sender. This bypasses
            // PerformClick, which does nothing for a button that cannot be selected, such as one
            // on a hidden panel.
            typeof(FormChannels).GetMethod(sHandler, ALL).Invoke(frm, new object[] { F<object>(frm, sSender), EventArgs.Empty });
        }

        /// <summary>
        /// The form of Bench.NewTestForm (identified EP4, data page 50) with the stand-in listed as
        /// the one port, opened at 19200 8N1 as FormMain.UpdateSerialPort does.
        /// </summary>
        static FormChannels OpenOn(DeviceFixture dev)
        {
            // The port is opened under the listed name, so the form sees the same name FormMain
            // would list. This port is not tracked by the fixture, so each test closes
            // frm.MySerialPort itself.
            SerialPort sp = new SerialPort(dev.List(), 19200, Parity.None, 8, StopBits.One) { Handshake = Handshake.None, RtsEnable = true };
            sp.Open();
            // Opened as an identified EP4 (type 33) with serial 70001 that is not yet in the
            // database.
            return Bench.NewTestForm(sp, 33, 70001);
        }

        /// <summary>
        /// Shows the form and, once it has appeared, runs the steps on its thread one after the
        /// other, each polled until it returns true (at most 90 s in all), then closes it. Message
        /// boxes are closed and their texts kept in boxes.
        /// </summary>
        static void Drive(FormChannels frm, List<string> boxes, params Func<bool>[] steps) { boxes.AddRange(Bench.Run(frm, 90, steps)); }

        /// <summary>
        /// Three runs share one list of boxes: an answering EP4 whose identification is read and
        /// rewritten, a silent device that cannot be enabled, and the first run's date steps
        /// repeated under a month-first culture.
        /// </summary>
        [Fact]
        public void IdentificationPanelEnablesWritesDateAndSerialAndDisables()
        {
            List<string> boxes = new List<string>();
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial 16909060 --date 14/12/24"))
            using (FormChannels frm = OpenOn(dev))
            {
                // Filled inside the step on the UI thread and asserted only after the form has
                // closed.
                decimal decSerialRead = 0;
                DateTime dtRead = DateTime.MinValue;
                string sEnabled = null, sDate = null, sSerial = null, sDisabled = null;
                Color colEnabled = Color.Empty;
                // A single step does the whole sequence in one tick. Each PerformClick waits for
                // its device answer inside the handler, so every label can be read right after its
                // click.
                Drive(frm, boxes,
                    () =>
                    {
                        F<Button>(frm, "btnID").PerformClick();                  // reads R136-140 and opens pnlID
                        decSerialRead = F<NumericUpDown>(frm, "nudSerialNumber").Value;
                        dtRead = F<DateTimePicker>(frm, "dtpCalibrationDate").Value;
                        F<Button>(frm, "btnEnabledID").PerformClick();           // R160 <- 50
                        sEnabled = F<Label>(frm, "lblStatusEnabledID").Text;
                        colEnabled = F<Label>(frm, "lblStatusEnabledID").ForeColor;
                        // Writes day, month and year as separate registers: 7 March 2025 becomes
                        // 7, 3 and 25 (2025 minus 2000).
                        F<DateTimePicker>(frm, "dtpCalibrationDate").Value = new DateTime(2025, 3, 7);
                        F<Button>(frm, "btnCalibrationDate").PerformClick();     // R136-138 <- 7, 3, 25
                        sDate = F<Label>(frm, "lblStatusDateCalibration").Text;
                        // 70005 is 1 × 65536 + 4469, and 4469 is 0x1175, so the serial is split
                        // into a high word of 1 and a low word of 0x1175.
                        F<NumericUpDown>(frm, "nudSerialNumber").Value = 70005;
                        F<Button>(frm, "btnSerialNumber").PerformClick();        // R139/R140 <- 1, 0x1175
                        sSerial = F<Label>(frm, "lblStatusSerialNumber").Text;
                        F<Button>(frm, "btnDisabledID").PerformClick();          // R160 <- 0
                        sDisabled = F<Label>(frm, "lblStatusEnabledID").Text;
                        return true;
                    });
                Assert.Equal(16909060m, decSerialRead);                          // 0x0102 0x0304
                Assert.Equal(new DateTime(2024, 12, 14), dtRead.Date);
                Assert.Equal("Habilitado", sEnabled);
                Assert.Equal(Color.Green, colEnabled);
                Assert.Equal("07/03/2025", sDate);
                Assert.Equal("70005", sSerial);
                Assert.Equal("Desabilitado", sDisabled);

                // Read back after the form has closed, on the form's port, to show that the writes
                // reached the device and were not only shown on screen.
                ClassTXRXEquipments cxx = new ClassTXRXEquipments { MySerialPort = frm.MySerialPort };
                Assert.Equal(new ushort[] { 7, 3, 25, 1, 0x1175 }, cxx.DisplayValuesOnlyOnce(1, 136, 5).Take(5));
                Assert.Equal(0, cxx.UpdateValues_DisplayValues(1, 160, 1)[0]);  // the device left page 50
                frm.MySerialPort.Close();
            }
            // A device that does not answer is not enabled: the date and serial stay locked.
            using (DeviceFixture dev = DeviceFixture.Start("--fail silent"))
            using (FormChannels frm = OpenOn(dev))
            {
                // pnlID is never opened here, so the enable handler is called directly. With no
                // answer, the status stays Desabilitado in red, and the date and serial buttons
                // stay disabled.
                Drive(frm, boxes, () => { Click(frm, "btnIDEnable_Click", "btnEnabledID"); return true; });
                Assert.Equal("Desabilitado", F<Label>(frm, "lblStatusEnabledID").Text);
                Assert.Equal(Color.Red, F<Label>(frm, "lblStatusEnabledID").ForeColor);
                Assert.False(F<Button>(frm, "btnCalibrationDate").Enabled);
                Assert.False(F<Button>(frm, "btnSerialNumber").Enabled);
                frm.MySerialPort.Close();
            }
            // A machine whose culture puts the month first reads and writes the same day/month/year.
            System.Globalization.CultureInfo ciBefore = Thread.CurrentThread.CurrentCulture;
            // Under en-US, the current culture's short date is month first. The same register
            // values must still read as 14 December 2024 and write as 7, 3, 25. The previous
            // culture is restored in the finally block whether the runs pass or fail.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                using (DeviceFixture dev = DeviceFixture.Start("--date 14/12/24"))
                using (FormChannels frm = OpenOn(dev))
                {
                    DateTime dtRead = DateTime.MinValue;
                    Drive(frm, boxes, () =>
                    {
                        F<Button>(frm, "btnID").PerformClick();
                        dtRead = F<DateTimePicker>(frm, "dtpCalibrationDate").Value;
                        F<Button>(frm, "btnEnabledID").PerformClick();
                        F<DateTimePicker>(frm, "dtpCalibrationDate").Value = new DateTime(2025, 3, 7);
                        F<Button>(frm, "btnCalibrationDate").PerformClick();
                        return true;
                    });
                    Assert.Equal(new DateTime(2024, 12, 14), dtRead.Date);
                    ClassTXRXEquipments cxx = new ClassTXRXEquipments { MySerialPort = frm.MySerialPort };
                    Assert.Equal(new ushort[] { 7, 3, 25 }, cxx.DisplayValuesOnlyOnce(1, 136, 3).Take(3));
                    frm.MySerialPort.Close();
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = ciBefore; }
            // No run may have raised a message box, including the silent device's failed enable.
            Assert.Empty(boxes);
        }

        /// <summary>Registry values for the test, the old ones put back by Dispose.</summary>
        sealed class Registry : IDisposable
        {
            /// <summary>
            /// One ClassModule both reads and writes every key, in the constructor and in Dispose.
            /// </summary>
            readonly ClassModule cm = new ClassModule();
            readonly Dictionary<string, string> dicOld = new Dictionary<string, string>();
            /// <summary>
            /// sPairs alternates key and value, so its length must be even; an odd length makes
            /// sPairs[i + 1] throw. Each key's value is read just before it is overwritten.
            /// </summary>
            public Registry(params string[] sPairs)
            {
                // Called before any read or save of the keys.
                cm.existRegistry();
                for (int i = 0; i < sPairs.Length; i += 2)
                {
                    dicOld[sPairs[i]] = cm.readRegistry(sPairs[i]);
                    cm.saveRegistry(sPairs[i], sPairs[i + 1]);
                }
            }
            /// <summary>
            /// Writes back every value read in the constructor, so a test's settings do not leak
            /// into the next test that reads the registry.
            /// </summary>
            public void Dispose() { foreach (var kv in dicOld) cm.saveRegistry(kv.Key, kv.Value); }
        }

        /// <summary>Ticks only the burn-in among the sections and starts the automatic run.</summary>
        static bool StartBurningRun(FormChannels frm)
        {
            // Unticks every section except the burn-in. The automatic run started next then does
            // only that section.
            foreach (string s in new[] { "LD", "BR", "BT", "RL", "CO", "SC", "SG" }) F<CheckBox>(frm, "chkTest" + s).Checked = s == "BR";
            F<Button>(frm, "btnStartTests").PerformClick();
            return true;
        }

        /// <summary>
        /// The registry sets the minimum burn-in to one day. A device reporting 1 day 2 h 3 m must
        /// pass, and one reporting 0 days 23 h 59 m must fail. The pass case also drives the manual
        /// burn-in buttons.
        /// </summary>
        [Fact]
        public void BurningPanelStartsResetsStopsAndTheRunJudgesTheTime()
        {
            List<string> boxes = new List<string>();
            // Minimum one day of burn-in (unit 0 = days), as pnlConfiguration saves it.
            using (new Registry("UnityMinimumBurning", "0", "LimitMinimumBurning", "1"))
            {
                // --burn takes days:hours:minutes for the burn-in time the device reports.
                using (DeviceFixture dev = DeviceFixture.Start("--burn 1:2:3"))
                using (FormChannels frm = OpenOn(dev))
                {
                    Label lblVerdict = F<Label>(frm, "lblTestTBR"), lblStatus = F<Label>(frm, "lblStatusBurningValues");
                    object oMinutes = null;
                    string sTime = null, sStatus = null, sStarted = null, sReset = null, sStopped = null;
                    // Start at 9, so a read that never happens cannot be mistaken for the expected
                    // 1 or 0.
                    ushort uOn = 9, uOff = 9;
                    // Shares the form's port, so its reads go out between the form's own requests
                    // on the same line.
                    ClassTXRXEquipments cxx = new ClassTXRXEquipments { MySerialPort = frm.MySerialPort };
                    // Step one starts the run, step two polls until the verdict label shows a
                    // result, and step three reads the checklist and then works the panel by hand.
                    Drive(frm, boxes,
                        () => StartBurningRun(frm),
                        () => lblVerdict.Text == "Aprovado" || lblVerdict.Text == "Falha",
                        () =>
                        {
                            // Read before the panel's buttons reset or stop the device time, so it
                            // holds the minutes the automatic run saved.
                            oMinutes = F<System.Data.DataTable>(frm, "dtChecklistOfAll").Rows[0]["pr_burning_time"];
                            F<Button>(frm, "btnBurning").PerformClick();            // reads R159 and R89-91
                            sStatus = lblStatus.Text;
                            sTime = F<Label>(frm, "lblStatusTime").Text;
                            F<Button>(frm, "btnStart").PerformClick();              // R159 <- 257
                            sStarted = lblStatus.Text;
                            uOn = cxx.UpdateValues_DisplayValues(1, 159, 1)[0];
                            F<Button>(frm, "btnResetStart").PerformClick();         // R159 <- 258: time zeroed
                            sReset = F<Label>(frm, "lblStatusTime").Text;
                            F<Button>(frm, "btnStop").PerformClick();               // R159 <- 256
                            sStopped = lblStatus.Text;
                            uOff = cxx.UpdateValues_DisplayValues(1, 159, 1)[0];
                            return true;
                        });
                    Assert.Equal("Aprovado", lblVerdict.Text);                      // 1 day >= 1
                    // 1 day, 2 h and 3 m give 1440 + 120 + 3 = 1563 minutes, stored as a short.
                    Assert.Equal((short)(1440 + 120 + 3), oMinutes);                // minutes, as the save and report take them
                    Assert.Equal("Desabilitado", sStatus);
                    Assert.Equal("1d / 2h / 3m", sTime);
                    Assert.Equal("Habilitado", sStarted);
                    // Register 159 reads back as 1 after the start write of 257, and as 0 after
                    // the stop write of 256.
                    Assert.Equal(1, uOn);
                    Assert.Equal("0d / 0h / 0m", sReset);
                    Assert.Equal("Desabilitado", sStopped);
                    Assert.Equal(0, uOff);
                    frm.MySerialPort.Close();
                }
                // Not a day yet: the run fails the burn-in.
                using (DeviceFixture dev = DeviceFixture.Start("--burn 0:23:59"))
                using (FormChannels frm = OpenOn(dev))
                {
                    Label lblVerdict = F<Label>(frm, "lblTestTBR");
                    Drive(frm, boxes, () => StartBurningRun(frm), () => lblVerdict.Text == "Aprovado" || lblVerdict.Text == "Falha");
                    Assert.Equal("Falha", lblVerdict.Text);
                    // 23 × 60 + 59 = 1439 minutes, one short of the one-day minimum of 1440, so
                    // the verdict is Falha.
                    Assert.Equal((short)(23 * 60 + 59), F<System.Data.DataTable>(frm, "dtChecklistOfAll").Rows[0]["pr_burning_time"]);
                    frm.MySerialPort.Close();
                }
            }
            // Neither burn-in run may have raised a message box.
            Assert.Empty(boxes);
        }

        /// <summary>
        /// FormChannels is opened from FormMain's manual test menu on an answering device. The
        /// register viewer then polls, edits R50 and reopens the port. A second, silent device
        /// checks the retries and the empty grid.
        /// </summary>
        [Fact]
        public void RegisterViewerPollsTheDeviceAndWritesAnEditedRegister()
        {
            List<string> boxes = new List<string>();
            // R89/R90 (burn-in minutes and hours) hold 42 and 5. FormChannels from FormMain's
            // Teste manual as the first step, with the port list FormMain builds.
            using (DeviceFixture dev = DeviceFixture.Start("--burn 0:5:42"))
            {
                // Listed before FormMain opens, so the port list FormMain builds includes the
                // device. The returned name is compared with the form's selected port.
                string sListed = dev.List();
                FormMain fm = MainWindow.Open();
                FormChannels frm = null;
                // Caches the first FormChannels among the open forms. It stays null until the menu
                // click has opened one, and Run waits for that.
                Func<FormChannels> form = () => frm = frm ?? Application.OpenForms.OfType<FormChannels>().FirstOrDefault();
                DataGridView dgv = null;
                RichTextBox rtbRX = null;
                // Register r is grid row r - 1, with its value in cell 5; row(89) reads Rows[88].
                Func<int, object> row = r => dgv.Rows[r - 1].Cells[5].Value;   // register r
                bool bDashboard = false, bReopened = false, bClosed = false;
                string sPort = null, sScanning = null, sStopped = null;
                object oMinutes = null, oHours = null, oWritten = null;
                // The reading thread fills the grid, then shows the reply in rtbRX.
                try
                {
                    // Run's show action is the menu click on FormMain, so the form comes from
                    // form() instead of an existing instance.
                    boxes.AddRange(Bench.Run(form, () => MainWindow.Click(fm, "miManualTest"), 90,
                        () =>
                        {
                            dgv = F<DataGridView>(frm, "dgvRegisters");
                            rtbRX = F<RichTextBox>(frm, "rtbRX");
                            F<Button>(frm, "btnDashboard").PerformClick();
                            bDashboard = F<Panel>(frm, "pnlDashboard").Visible;
                            sPort = (string)F<ComboBox>(frm, "cmbSerialPort").SelectedItem;
                            F<CheckBox>(frm, "chkPortActive").Checked = true;
                            F<Button>(frm, "btnStartStop").PerformClick();             // reads R1-R100
                            sScanning = F<Label>(frm, "lblScannigValue").Text;
                            return true;
                        },
                        () => rtbRX.Text.Length > 0,
                        () =>
                        {
                            oMinutes = row(89);
                            oHours = row(90);
                            // Row index 49 is R50, by the same r - 1 rule as row.
                            dgv.CurrentCell = dgv.Rows[49].Cells[5];                    // R50
                            dgv.BeginEdit(true);
                            dgv.EditingControl.Text = "1234";
                            // Committing the edit triggers the write. The next step waits for the
                            // reply text again before reading R50 back.
                            dgv.EndEdit();                                              // FC06 R50 <- 1234, then reads again
                            return true;
                        },
                        () => rtbRX.Text.Length > 0,
                        () =>
                        {
                            oWritten = row(50);
                            F<Button>(frm, "btnStartStop").PerformClick();             // stop
                            sStopped = F<Label>(frm, "lblScannigValue").Text;
                            F<Button>(frm, "btnConfigExit").PerformClick();
                            bClosed = !F<Panel>(frm, "pnlDashboard").Visible;
                            // The port is closed by hand so that btnSerialPort's reopening of the
                            // single listed port can be observed.
                            frm.MySerialPort.Close();
                            F<Button>(frm, "btnSerialPort").PerformClick();            // opens the one listed port again
                            bReopened = frm.MySerialPort.IsOpen;
                            return true;
                        }));
                    Assert.True(bDashboard);
                    Assert.Equal(sListed, sPort);
                    Assert.Equal("Ativo", sScanning);
                    // The grid holds ushort values, so the expected values are cast to match the
                    // boxed type.
                    Assert.Equal((ushort)42, oMinutes);
                    Assert.Equal((ushort)5, oHours);
                    Assert.Equal((ushort)1234, oWritten);
                    Assert.Equal("Inativo", sStopped);
                    Assert.True(bClosed);
                    Assert.True(bReopened);
                    ClassTXRXEquipments cxx = new ClassTXRXEquipments { MySerialPort = frm.MySerialPort };
                    // Read directly after the form has closed, so the 1234 shown in the grid is
                    // confirmed on the device itself.
                    Assert.Equal(1234, cxx.UpdateValues_DisplayValues(1, 50, 1)[0]);
                }
                finally
                {
                    // Cleanup runs even when a step or an assert fails. frm may still be null if
                    // the menu never opened the form.
                    if (frm != null) frm.MySerialPort.Close();
                    fm.MySerialPort.Close();
                    fm.Close();
                }
            }
            // A silent device: three requests, no answer, the grid keeps its zeros.
            using (DeviceFixture dev = DeviceFixture.Start("--fail silent --burn 0:5:42"))
            using (FormChannels frm = OpenOn(dev))
            {
                Thread viaModBus = null;
                Drive(frm, boxes,
                    () =>
                    {
                        F<Button>(frm, "btnDashboard").PerformClick();
                        F<CheckBox>(frm, "chkPortActive").Checked = true;
                        F<Button>(frm, "btnStartStop").PerformClick();
                        // Taken right after the start click, so it is the reading thread that
                        // click started.
                        viaModBus = F<Thread>(frm, "viaModBus");
                        return true;
                    },
                    () => !viaModBus.IsAlive,
                    () =>
                    {
                        F<Button>(frm, "btnStartStop").PerformClick();          // stop
                        // With the port list emptied, a new start click must leave scanning
                        // Inativo, as asserted below.
                        F<ComboBox>(frm, "cmbSerialPort").Items.Clear();          // no port listed
                        F<Button>(frm, "btnStartStop").PerformClick();
                        return true;
                    });
                Assert.Equal("Inativo", F<Label>(frm, "lblScannigValue").Text);
                string sTX = F<RichTextBox>(frm, "rtbTX").Text;
                // Counts request frames in the TX text. Each "[01][03][00][00][00][64]" is 24
                // characters (slave 1, function 3, start 0, count 0x64 = 100), and removing every
                // copy shortens the text by 24 per frame: 72 characters removed means 3 requests.
                Assert.Equal(3, (sTX.Length - sTX.Replace("[01][03][00][00][00][64]", "").Length) / 24);
                Assert.Equal("", F<RichTextBox>(frm, "rtbRX").Text);
                // R89 is grid row 88. It keeps its initial 0 because no reply ever filled the
                // grid.
                Assert.Equal((ushort)0, F<DataGridView>(frm, "dgvRegisters").Rows[88].Cells[5].Value);
                frm.MySerialPort.Close();
            }
            // Neither the menu run nor the silent run may have raised a message box.
            Assert.Empty(boxes);
        }

        [Fact]
        public void ConfigurationPanelShowsTheRegistryLimitsAndSavesThemBack()
        {
            List<string> boxes = new List<string>();
            // Reads the registry after the form has closed, to see what closing the configuration
            // panel saved.
            ClassModule cm = new ClassModule();
            // Decimal values in the registry use a comma separator: "0,025" must show as 0.025,
            // and 158.2 must be saved back as "158,2".
            using (new Registry("LimitMinimumBurning", "2", "UnityMinimumBurning", "1", "TestLimitOnTheRelay", "4", "ModeAgroupNoAgroup", "1",
                "LimitGigValue04mA", "4000", "LimitValueVariation04mA", "0,025", "ReferenceTemperatureS2_T170", "157,7", "LimitValueTemperatureVariation", "1,5"))
            using (DeviceFixture dev = DeviceFixture.Start())
            using (FormChannels frm = OpenOn(dev))
            {
                decimal[] decShown = null;
                int iUnitShown = -1;
                bool bPanel = false, bAgroup = false;
                Drive(frm, boxes, () =>
                {
                    F<ToolStripMenuItem>(frm, "miConfiguracoes").PerformClick();
                    bPanel = F<Panel>(frm, "pnlConfiguration").Visible;
                    // Read in the order asserted below: the burn-in limit, the relay repeat count,
                    // the 4 mA value and its variation, the S2 T170 reference, and the temperature
                    // variation.
                    decShown = new[] { "nudTimeBR", "nudNumberOfTimesRelays", "nudGigValue04mA", "nudValueVar04mA", "nudTemperatureS2_T170", "nudSCTemperatureVariation" }
                        .Select(n => F<NumericUpDown>(frm, n).Value).ToArray();
                    // UnityMinimumBurning "1" selects index 1. The step then sets index 2, which
                    // is saved as "2".
                    iUnitShown = F<ComboBox>(frm, "cmbUnityBR").SelectedIndex;
                    bAgroup = F<CheckBox>(frm, "chkAgroup").Checked;
                    F<NumericUpDown>(frm, "nudTimeBR").Value = 3;
                    F<ComboBox>(frm, "cmbUnityBR").SelectedIndex = 2;
                    F<NumericUpDown>(frm, "nudGigValue04mA").Value = 4010;
                    F<NumericUpDown>(frm, "nudTemperatureS2_T170").Value = 158.2m;
                    F<CheckBox>(frm, "chkAgroup").Checked = false;
                    // Closing the panel saves it. The asserts then find the edited values, plus
                    // the untouched relay limit still "4" and the unticked grouping saved as "0".
                    F<Button>(frm, "btnCloseConfiguration").PerformClick();
                    return true;
                });
                Assert.True(bPanel);
                Assert.Equal(new[] { 2m, 4m, 4000m, 0.025m, 157.7m, 1.5m }, decShown);
                Assert.Equal(1, iUnitShown);
                Assert.True(bAgroup);
                Assert.False(F<Panel>(frm, "pnlConfiguration").Visible);
                Assert.Equal(new[] { "3", "2", "4010", "158,2", "0", "4" },
                    new[] { "LimitMinimumBurning", "UnityMinimumBurning", "LimitGigValue04mA", "ReferenceTemperatureS2_T170", "ModeAgroupNoAgroup", "TestLimitOnTheRelay" }.Select(cm.readRegistry));
                frm.MySerialPort.Close();
            }
            Assert.Empty(boxes);
        }

        /// <summary>
        /// For each language item, the menu must set that UI culture and re-read the button text
        /// and the MTR message text.
        /// </summary>
        [Fact]
        public void LanguageMenuSwitchesTheCultureAndReadsTheTextsAgain()
        {
            List<string> boxes = new List<string>();
            // The UI culture is restored in the finally block, so the later tests run under the
            // culture they started with.
            System.Globalization.CultureInfo ciBefore = Thread.CurrentThread.CurrentUICulture;
            List<string> lSeen = new List<string>();
            try
            {
                using (DeviceFixture dev = DeviceFixture.Start())
                using (FormChannels frm = OpenOn(dev))
                {
                    // MTR is the form's private text lookup, called by reflection with a message
                    // key.
                    MethodInfo miMTR = typeof(FormChannels).GetMethod("MTR", ALL);
                    Drive(frm, boxes, () =>
                    {
                        string sText = F<Button>(frm, "btnBurning").Text;
                        foreach (string sItem in new[] { "miIngles", "miEspanhol", "miPortugues" })
                        {
                            // Setting "?" first means a True comparison shows that the menu click
                            // wrote the text again.
                            F<Button>(frm, "btnBurning").Text = "?";
                            F<ToolStripMenuItem>(frm, sItem).PerformClick();
                            // Records the culture name, whether the button text was restored, and
                            // what MTR returns for "Atencao", e.g. "en-US True Attention".
                            lSeen.Add(Thread.CurrentThread.CurrentUICulture.Name + " " + (F<Button>(frm, "btnBurning").Text == sText) + " " + miMTR.Invoke(frm, new object[] { "Atencao" }));
                        }
                        return true;
                    });
                    frm.MySerialPort.Close();
                }
            }
            finally { Thread.CurrentThread.CurrentUICulture = ciBefore; }
            // FormChannels.resx and Mensagens.resx hold one (neutral) language only: the texts are
            // read again from them whatever the choice.
            Assert.Equal(new[] { "en-US True Attention", "es-ES True Attention", "pt-BR True Attention" }, lSeen);
            Assert.Empty(boxes);
        }
    }

    /// <summary>
    /// FormChannels' panels on the device stand-in: the form as FormMain opens it for an
    /// identified device (data page 50, MySerialPort open on the stand-in's port), driven from a
    /// worker thread through the form's own buttons.
    /// </summary>
    public class FormChannelsCameraTests
    {
        /// <summary>
        /// Only NonPublic instance and static fields, unlike the other classes' ALL, so a public
        /// field name would not be found here.
        /// </summary>
        static T Get<T>(FormChannels frm, string sName)
        {
            return (T)typeof(FormChannels).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(frm);
        }

        /// <summary>
        /// Runs f on the control's UI thread through Invoke and returns its result, since the
        /// script itself runs on a worker thread.
        /// </summary>
        static T On<T>(Control c, Func<T> f) { return (T)c.Invoke(f); }

        static void Click(FormChannels frm, string sButton)
        {
            // PerformClick runs on the UI thread, and Invoke waits until the handler has returned.
            frm.Invoke(new Action(() => Get<Button>(frm, sButton).PerformClick()));
        }

        /// <summary>
        /// Evaluates ready on the UI thread every 200 ms and throws TimeoutException once iSeconds
        /// have passed.
        /// </summary>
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
            // Keeps a worker exception with its stack trace, so it can be rethrown on the test
            // thread once the dialog has closed.
            ExceptionDispatchInfo edi = null;
            // The port comes from dev.Open, so the fixture closes it when the test ends.
            using (FormChannels frm = Bench.NewTestForm(dev.Open(), iType, 70001))
            {
                // Shown fires once the form is on screen. The script then starts on a background
                // thread, which does not keep the process alive.
                frm.Shown += (s, e) => new Thread(() =>
                {
                    try { script(frm); }
                    catch (Exception ex) { edi = ExceptionDispatchInfo.Capture(ex); }
                    finally { frm.BeginInvoke(new Action(frm.Close)); }
                }) { IsBackground = true }.Start();
                frm.ShowDialog();
            }
            // Rethrown after the using block, so the form is disposed before the test fails.
            if (edi != null) edi.Throw();
        }

        /// <summary>
        /// Two cases: an EP3 whose LEDs all light, and an EP4 whose LED_S4 is kept dark. Each
        /// checks the verdict, the LED and display patterns, the checklist and the registers the
        /// scan leaves.
        /// </summary>
        [Theory]
        [InlineData("ep3", 22, "", "Aprovado", "1111 1111 11")]              // slots 0 and 8 not on an EP3
        [InlineData("ep4", 33, "--fail led:0", "Falha", "0111 1111 1111")]  // LED_S4 never lights
        public void LedAndDisplayTestThroughTheCamera(string sType, int iType, string sFault, string sVerdict, string sLEDs)
        {
            // An empty sFault only adds a trailing space to the options, which the shell ignores.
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
                    // The checklist keeps the pattern without spaces: "0111 1111 1111" is stored
                    // as "011111111111".
                    Assert.Equal(sLEDs.Replace(" ", ""), dr["pr_leds_value"]);
                    DataGridView dgv = Get<DataGridView>(frm, "dgvRegisters");
                    // Grid rows are register - 1: Rows[146] is R147, and Rows[1] below is R2.
                    Assert.Equal((ushort)36, On(frm, () => dgv.Rows[146].Cells[5].Value));   // R147, the last step
                    Assert.Equal((ushort)0, On(frm, () => dgv.Rows[1].Cells[5].Value));     // R2: scan off
                    Click(frm, "btnCloseCV");     // R160 <- 0, then 50
                    Assert.False(On(frm, () => Get<Panel>(frm, "pnlCV").Visible));
                    // Rows[159] is R160, back at page 50 after the panel closed.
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
        /// <summary>
        /// Only NonPublic instance fields, since these tests read only the form's control and
        /// data-table fields.
        /// </summary>
        static T Get<T>(FormChannels frm, string sName)
        {
            return (T)typeof(FormChannels).GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
        }

        static void Click(FormChannels frm, string sButton)
        {
            // A direct PerformClick, because OnTheForm runs act on the UI thread.
            Get<Button>(frm, sButton).PerformClick();
        }

        /// <summary>
        /// Joins the texts of labels named prefix plus suffix: ("lblStatus", "SET", "ESC") gives
        /// lblStatusSET's text, a space, then lblStatusESC's text.
        /// </summary>
        static string Text(FormChannels frm, string sPrefix, params string[] sNames)
        {
            List<string> l = new List<string>();
            foreach (string s in sNames) l.Add(Get<Label>(frm, sPrefix + s).Text);
            return string.Join(" ", l);
        }

        /// <summary>
        /// Opens FormChannels as FormMain's miNewTest does for an identified device whose serial
        /// (the stand-in's 70000) is not in the database yet (mode 1, data page 50), on the port
        /// FormMain.UpdateSerialPort left open on the stand-in. On the UI thread it runs act, then
        /// waits for done (iWait s more) and closes the form. Message boxes shown meanwhile are
        /// closed; their texts are returned.
        /// </summary>
        static List<string> OnTheForm(SerialPort sp, int iType, Action<FormChannels> act, Func<FormChannels, bool> done, int iWait)
        {
            // Two steps: act once, then poll done. The timeout is iWait + 60 s, and the form is
            // disposed when Run returns.
            using (FormChannels frm = Bench.NewTestForm(sp, iType, 70000))
                return Bench.Run(frm, iWait + 60, Bench.Do(() => act(frm)), () => done(frm));
        }

        /// <summary>
        /// The device ignores the Down button. Pressed one at a time, SET, ESC and Up pass, Down
        /// fails, and the device records no Down press.
        /// </summary>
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
                    // Unticking grouping before enabling makes the panel test one button at a time
                    // and hide btnAgroup.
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
                Assert.Equal(new ushort[] { 1, 1, 1, 0 }, Bench.Registers(sp, 1, 93, 4));   // acknowledged; Down never pressed
                Assert.Equal(new ushort[] { 10 }, Bench.Registers(sp, 1, 160, 1));
                // Slave 213's register 69 is the actuator the panel drives. It reads 0 after the
                // panel finished.
                Assert.Equal(new ushort[] { 0 }, Bench.Registers(sp, 213, 69, 1));         // actuator released
            }
        }

        /// <summary>
        /// With grouping left as designed, one click on btnAgroup tests all four buttons. The
        /// button is then disabled.
        /// </summary>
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
                Assert.Equal(new ushort[] { 1, 1, 1, 1 }, Bench.Registers(sp, 1, 93, 4));
            }
        }

        /// <summary>
        /// Relay 2 is stuck on the device. Relays 1 to 4 in turn then pass, fail, pass, pass, and
        /// the checklist records 2 for relay 2's NA and NF contacts.
        /// </summary>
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
                    // Appends each relay button's Enabled state. Only relay 1 may be clickable
                    // right after enabling.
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
                // Checklist codes are bytes: 1 for Aprovado and 2 for Falha, matching the status
                // labels.
                Assert.Equal(new object[] { (byte)1, (byte)2, (byte)1, (byte)1, (byte)1, (byte)2, (byte)1, (byte)1 },
                    new[] { drChecklist["pr_relay1_na"], drChecklist["pr_relay2_na"], drChecklist["pr_relay3_na"], drChecklist["pr_relay4_na"],
                            drChecklist["pr_relay1_nf"], drChecklist["pr_relay2_nf"], drChecklist["pr_relay3_nf"], drChecklist["pr_relay4_nf"] });
                Assert.Empty(lBoxes);
                Assert.Equal(new ushort[] { 0, 1, 2, 1, 1 }, Bench.Registers(sp, 1, 97, 5));   // all off; results
                Assert.Equal(new ushort[] { 20 }, Bench.Registers(sp, 1, 160, 1));
            }
        }

        /// <summary>
        /// Ticks only the button and relay sections on an EP3 whose relay 3 is stuck, then waits
        /// for the automatic run to finish the relay section.
        /// </summary>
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
                    // Only BT and RL stay ticked, so the run chains the button and relay sections
                    // alone.
                    foreach (string s in new[] { "LD", "BR", "BT", "RL", "CO", "SC", "SG" }) Get<CheckBox>(frm, "chkTest" + s).Checked = s == "BT" || s == "RL";
                    Click(frm, "btnStartTests");
                }, frm =>
                {
                    // Polled every 200 ms for up to 180 s (iWait 120 + 60). The labels and
                    // checklist are read in the same tick as the section ends.
                    if (frm.dicExternal_EnablesTesting[4] != 3) return false;  // relay section stopped
                    sButtons = Text(frm, "lblTestBTN_", "SET", "ESC", "AUP", "ADW");
                    sRelays = Text(frm, "lblTestRLY", "1_NA", "1_NF", "2_NA", "2_NF", "3_NA", "3_NF");
                    drChecklist = Get<DataTable>(frm, "dtChecklistOfAll").Rows[0];
                    return true;
                }, 120);
                Assert.Equal("Aprovado Aprovado Aprovado Aprovado", sButtons);
                Assert.Equal("Aprovado Aprovado Aprovado Aprovado Falha Falha", sRelays);
                // Relay 4 records 0 for both contacts. Relay 3 records 2 for both.
                Assert.Equal(new object[] { (byte)1, (byte)1, (byte)1, (byte)1, (byte)1, (byte)1, (byte)2, (byte)0, (byte)1, (byte)1, (byte)2, (byte)0 },
                    new[] { drChecklist["pr_button1"], drChecklist["pr_button2"], drChecklist["pr_button3"], drChecklist["pr_button4"],
                            drChecklist["pr_relay1_na"], drChecklist["pr_relay2_na"], drChecklist["pr_relay3_na"], drChecklist["pr_relay4_na"],
                            drChecklist["pr_relay1_nf"], drChecklist["pr_relay2_nf"], drChecklist["pr_relay3_nf"], drChecklist["pr_relay4_nf"] });
                Assert.Empty(lBoxes);
                Assert.Equal(new ushort[] { 1, 1, 1, 1 }, Bench.Registers(sp, 1, 93, 4));
                Assert.Equal(new ushort[] { 0, 1, 1, 2 }, Bench.Registers(sp, 1, 97, 4));   // EP3 has no relay 4
            }
        }
    }

    /// <summary>
    /// FormChannels' current-output and temperature-sensor panels on the stand-in. The form is
    /// opened as FormMain's miNewTest opens it for an identified EP4, on the stand-in's port opened
    /// as FormMain.UpdateSerialPort leaves it, and driven through the handlers the operator's
    /// clicks call; the tests wait for what the program shows and then read the stand-in's
    /// registers.
    /// </summary>
    public class DevicePanelTests
    {
        /// <summary>
        /// Public and NonPublic, instance and static, so any FormChannels field can be read by
        /// name.
        /// </summary>
        const BindingFlags ALL = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static T Get<T>(FormChannels frm, string sName) { return (T)typeof(FormChannels).GetField(sName, ALL).GetValue(frm); }

        /// <summary>
        /// The operator's click: the button must be clickable (shown and enabled).
        /// </summary>
        static Func<bool> Click(FormChannels frm, string sButton)
        {
            // Builds a step for Run that clicks when its turn comes, not when the list is built.
            return Bench.Do(() =>
            {
                ButtonBase btn = Get<ButtonBase>(frm, sButton);
                // Button.PerformClick does nothing on a control that cannot be selected. Asserting
                // first turns a hidden or disabled button into a failed step instead of a silent
                // no-op.
                Assert.True(btn.CanSelect, sButton + " cannot be clicked");
                if (btn is RadioButton) ((RadioButton)btn).PerformClick(); else ((Button)btn).PerformClick();
            });
        }

        /// <summary>
        /// A click whose handler talks to the device while a reader thread runs. The program's
        /// reader threads and its handlers share the port and the register fields (iAddress,
        /// iStartRegister, iLengthOrValue), and a handler waits 1 s for its answer, which a reader
        /// polling meanwhile takes. A reader waits on the screen (Invoke) at the end of each
        /// poll, at most 0.8 s apart, while the UI thread is busy: so the click goes out after
        /// 0.9 s of a busy UI thread, as when the operator's click falls between two polls.
        /// </summary>
        static Func<bool> ClickBetweenPolls(FormChannels frm, string sButton)
        {
            Func<bool> click = Click(frm, sButton);
            // The 900 ms sleep holds the UI thread for longer than the 0.8 s between polls
            // described above, before the click goes out.
            return () => { Thread.Sleep(900); return click(); };
        }

        /// <summary>
        /// R3 is the 0 mA calibration word. Set to 0 the panel refuses to open; set to 10 it opens.
        /// Each channel's command must then show its calibration word, and a raised 4 mA word must
        /// reach the output.
        /// </summary>
        [Fact]
        public void CurrentOutputManualCommandsEachChannelReadsItAndCalibrates()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4"))
            {
                SerialPort sp = dev.Open();
                // A 0 mA calibration word of 0 (below the panel's least): the panel stays shut.
                bool bShown = true;
                // Written on the shared port before any form is opened, so the panel reads 0 in
                // register 3 on its first open.
                new ClassTXRXEquipments().Command06_WriteRegister(sp, 1, 3, 0, 0, 2);
                using (FormChannels frm0 = Bench.NewTestForm(sp, 33, 70001))
                    Assert.Empty(Bench.Run(frm0, 60, Click(frm0, "btnOutputCurrent"), Bench.Do(() => bShown = Get<Panel>(frm0, "pnlCO").Visible)));
                Assert.False(bShown);
                new ClassTXRXEquipments().Command06_WriteRegister(sp, 1, 3, 10, 0, 2);
                using (FormChannels frm = Bench.NewTestForm(sp, 33, 70001))
                {
                    // The reading the status label of a channel shows, green inside the tolerance.
                    Func<string, int, Func<bool>> shows = (sCh, iValue) => () =>
                    {
                        Label lbl = Get<Label>(frm, "lblStatus" + sCh + "mA");
                        return lbl.Text == string.Format("{0:00,000}", iValue) && lbl.ForeColor == Color.Green;
                    };
                    string sEnabled = null, sDisabled = null;
                    Assert.Empty(Bench.Run(frm, 120,
                        Click(frm, "btnOutputCurrent"),
                        shows("00", 10),
                        ClickBetweenPolls(frm, "btnEnabledCO"),
                        Bench.Do(() => sEnabled = Get<Label>(frm, "lblStatusEnabledCO").Text),
                        Click(frm, "btnCommand04mA"), shows("04", 150),
                        Click(frm, "btnCommand10mA"), shows("10", 450),
                        Click(frm, "btnCommand20mA"), shows("20", 900),
                        Click(frm, "btnCommandADmA"), shows("AD", 10),
                        // The operator raises the 4 mA calibration word; the output follows it.
                        Click(frm, "btnCommand04mA"),
                        Bench.Do(() => { Thread.Sleep(900); Get<NumericUpDown>(frm, "nudCalibration04mA").Value = 165; }),
                        shows("04", 165),
                        ClickBetweenPolls(frm, "btnDisabledCO"),
                        Bench.Do(() => sDisabled = Get<Label>(frm, "lblStatusDisabledCO").Text)));
                    Assert.Equal("Habilitado", sEnabled);
                    Assert.Equal("Desabilitado", sDisabled);
                }
                // R3 to R7 hold the 00, 04, 10, 20 and AD calibration words. Only the 4 mA word
                // changed, to 165.
                Assert.Equal(new ushort[] { 10, 165, 450, 900, 10 }, Bench.Registers(sp, 1, 3, 5));   // calibration words
                Assert.Equal(new ushort[] { 50 }, Bench.Registers(sp, 1, 160, 1));                      // page back to 50
            }
        }

        [Fact]
        public void CurrentOutputAutomaticFailsTheChannelOffTheToleranceAndTriesToCalibrateIt()
        {
            // The device reads 250 on the 4 mA channel instead of 150. The automatic mode must
            // fail that channel, pass the others, and lower its calibration word.
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --fail co:04"))
            {
                SerialPort sp = dev.Open();
                using (FormChannels frm = Bench.NewTestForm(sp, 33, 70001))
                {
                    Label lblPass = Get<Label>(frm, "lblPass");
                    DataTable dtReport = null, dtChecklist = Get<DataTable>(frm, "dtChecklistOfAll");
                    Assert.Empty(Bench.Run(frm, 150,
                        Click(frm, "btnOutputCurrent"),
                        () => Get<Label>(frm, "lblStatus00mA").ForeColor == Color.Green,
                        ClickBetweenPolls(frm, "btnEnabledCO"),
                        Click(frm, "rdbAutomaticCO"),
                        () => lblPass.Text == "Aprovado" || lblPass.Text == "Falha",
                        Bench.Do(() => dtReport = Get<DataTable>(frm, "dtReport").Copy()),
                        Click(frm, "btnCloseCO")));
                    Assert.Equal("Falha", lblPass.Text);
                    Assert.Equal(Color.Red, lblPass.ForeColor);
                    // Report rows 00, 04, 10, 20, AD: pass 1 approved, 2 failed; value = last reading.
                    Assert.Equal(new short[] { 1, 2, 1, 1, 1 }, dtReport.Rows.Cast<DataRow>().Take(5).Select(r => (short)r["pass"]));
                    Assert.Equal(250, (ushort)dtReport.Rows[1]["value"]);
                    Assert.Equal(2, Convert.ToInt32(dtChecklist.Rows[0]["pr_current_04ma"]));
                    Assert.Equal(1, Convert.ToInt32(dtChecklist.Rows[0]["pr_current_20ma"]));
                    Assert.Equal(250, Convert.ToInt32(dtChecklist.Rows[0]["pr_output_04ma"]));
                }
                // The automatic mode lowered the 4 mA calibration word (150 * 150 / 250 each reading)
                // and left the others.
                ushort[] uiCal = Bench.Registers(sp, 1, 3, 5);
                Assert.InRange(uiCal[1], (ushort)1, (ushort)89);
                Assert.Equal(new ushort[] { 10, 450, 900, 10 }, new[] { uiCal[0], uiCal[2], uiCal[3], uiCal[4] });
            }
        }

        /// <summary>
        /// The sensor panel's low-reference check must pass all four sensors. Two reference writes
        /// are then checked: only the changed T000 reference goes out, and every changed T070/T170
        /// reference is written to the device.
        /// </summary>
        [Fact]
        public void SensorCalibrationAtTheLowReferenceAndWritingTheReferences()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4"))
            {
                SerialPort sp = dev.Open();
                List<string> lBoxes;
                string[] sStatus = null;
                object[] oChecklist = null;
                decimal decReference = 0;
                using (FormChannels frm = Bench.NewTestForm(sp, 33, 70001))
                {
                    Func<int, Label> status = k => Get<Label>(frm, "lblStatusS" + k + "Min");
                    Func<string, NumericUpDown> nud = sName => Get<NumericUpDown>(frm, sName);
                    lBoxes = Bench.Run(frm, 60,
                        Click(frm, "btnSensorsCalibration"),
                        () => Enumerable.Range(1, 4).All(k => status(k).Text != ""),
                        Bench.Do(() =>
                        {
                            sStatus = Enumerable.Range(1, 4).Select(k => status(k).Text).ToArray();
                            oChecklist = Enumerable.Range(1, 4).Select(k => Get<DataTable>(frm, "dtChecklistOfAll").Rows[0]["pr_sensor" + k + "_test000_calibration"]).ToArray();
                        }),
                        // CTL T000/T200 (pnlSensors): only the reference changed on the screen goes to the device.
                        Bench.Do(() =>
                        {
                            // Sleeps 900 ms for the reason given at ClickBetweenPolls. The handler
                            // is then invoked with a null sender, since its button sits on a panel
                            // that is not shown.
                            Thread.Sleep(900);
                            nud("nudTemperatureReferenceS2T000").Value = 1250;
                            typeof(FormChannels).GetMethod("btnCalibrationTemperatureT000T200_Click", ALL).Invoke(frm, new object[] { null, EventArgs.Empty });
                        }),
                        // The reader then reloads the references from the device.
                        () => !Get<bool>(frm, "bUpdateReference"),
                        Bench.Do(() => decReference = nud("nudTemperatureReferenceS2T000").Value),
                        // CTL T070/T170 (pnlGauging): every reference that differs from the device's.
                        Bench.Do(() =>
                        {
                            Thread.Sleep(900);
                            for (int k = 1; k <= 4; k++)
                            {
                                // Distinct values per sensor and per reference (1701 to 1704, 2701
                                // to 2704) let each register's origin be checked.
                                nud("nudTemperatureReferenceS" + k + "T070").Value = 1700 + k;
                                nud("nudTemperatureReferenceS" + k + "T170").Value = 2700 + k;
                            }
                            typeof(FormChannels).GetMethod("btnCalibrationTemperatureT070T170_Click", ALL).Invoke(frm, new object[] { null, EventArgs.Empty });
                        }));
                }
                Assert.Equal(new[] { "Aprovado", "Aprovado", "Aprovado", "Aprovado" }, sStatus);
                Assert.Equal(new object[] { 1, 1, 1, 1 }, oChecklist.Select(o => (object)Convert.ToInt32(o)).ToArray());
                // One box per write handler, each with the pt-BR success text.
                Assert.Equal(new[] { "   A gravação foi um sucesso.\n\n", "   A gravação foi um sucesso.\n\n" }, lBoxes);
                Assert.Equal(1250m, decReference);
                // 24 registers from R102 form six per sensor. Offsets 0 and 1 of sensor k's block
                // are its T070 and T170 references.
                ushort[] uiRefs = Bench.Registers(sp, 1, 102, 24);
                Assert.Equal(new ushort[] { 1701, 2701, 1702, 2702, 1703, 2703, 1704, 2704 },
                    Enumerable.Range(0, 4).SelectMany(k => new[] { uiRefs[6 * k], uiRefs[6 * k + 1] }));
            }
        }

        /// <summary>
        /// Sensor 2 reads off its reference. The automatic mode must fail it at T000 and T200, pass
        /// the others, and write each sensor's AD readings as its min/max words.
        /// </summary>
        [Fact]
        public void SensorCalibrationAutomaticFailsTheSensorOffTheReferenceAndCalibratesTheAds()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --fail sensor:2"))
            {
                SerialPort sp = dev.Open();
                string[] sTests = null;
                decimal[] decCalibration = null;
                using (FormChannels frm = Bench.NewTestForm(sp, 33, 70001))
                {
                    Func<int, Label> test = k => Get<Label>(frm, "lblTestS" + k);
                    Assert.Empty(Bench.Run(frm, 120,
                        Click(frm, "btnSensorsCalibration"),
                        () => Get<Label>(frm, "lblStatusS4Min").Text != "",
                        Click(frm, "rdbAutomaticSC"),
                        () => Enumerable.Range(1, 4).All(k => test(k).Text == "Aprovado" || test(k).Text == "Falha"),
                        Bench.Do(() =>
                        {
                            sTests = Enumerable.Range(1, 4).Select(k => test(k).Text).ToArray();
                            // Collected in the order S1 Min, S1 Max, S2 Min and so on, matching
                            // the register pairs compared below.
                            decCalibration = Enumerable.Range(1, 4).SelectMany(k => new[] { "Min", "Max" }.Select(sMM => Get<NumericUpDown>(frm, "nudCalibrationSsrAD" + k + sMM).Value)).ToArray();
                        })));
                    DataRow dr = Get<DataTable>(frm, "dtChecklistOfAll").Rows[0];
                    Assert.Equal(new[] { 1, 2, 1, 1, 1, 2, 1, 1 }, new[] { "000", "200" }.SelectMany(sT => Enumerable.Range(1, 4).Select(k => Convert.ToInt32(dr["pr_sensor" + k + "_test" + sT + "_calibration"]))));
                }
                Assert.Equal(new[] { "Aprovado", "Falha", "Aprovado", "Aprovado" }, sTests);
                // Each sensor's AD min/max words on the device got the AD read at that reference.
                ushort[] uiRegs = Bench.Registers(sp, 1, 102, 24);
                // Offsets 2 and 3 of each six-register block are that sensor's AD min and max
                // words.
                Assert.Equal(decCalibration, Enumerable.Range(0, 4).SelectMany(k => new[] { (decimal)uiRegs[6 * k + 2], uiRegs[6 * k + 3] }));
                Assert.DoesNotContain(0m, decCalibration);
            }
        }

        /// <summary>
        /// An EP4 whose sensor 3 fails, on a rig that simulates at each slot the temperature the
        /// form expects of each sensor.
        /// </summary>
        static DeviceFixture GaugingRig(FormChannels frm)
        {
            // Sixteen comma-joined temperatures in sensor order, T000, T070, T170 and T200 for
            // each. The invariant culture keeps the decimal point a dot, so it cannot clash with
            // the comma separator.
            string sTemps = string.Join(",", Enumerable.Range(1, 4).SelectMany(k => new[] { "000", "070", "170", "200" }.Select(sT =>
                Get<NumericUpDown>(frm, "nudTemperatureS" + k + "_T" + sT).Value.ToString(System.Globalization.CultureInfo.InvariantCulture))));
            return DeviceFixture.Start("--type ep4 --fail sensor:3 --slot-temps " + sTemps);
        }

        [Fact]
        public void SensorGaugingPassesTheSensorsOnTheirTemperaturesAndFailsTheOneOff()
        {
            // The form is created before the device, so GaugingRig can read its default
            // temperatures. NewTestForm then completes the same instance.
            using (FormChannels frm = new FormChannels())
            {
                using (DeviceFixture dev = GaugingRig(frm))
                {
                    SerialPort sp = dev.Open();
                    Bench.NewTestForm(sp, 33, 70001, 1, frm);
                    Func<int, Label> result = k => Get<Label>(frm, "lblGaugingS" + k);
                    string[] sResults = null;
                    Assert.Empty(Bench.Run(frm, 120,
                        Click(frm, "btnSensorsGauging"),
                        () => Enumerable.Range(1, 4).All(k => result(k).Text == "Aprovado" || result(k).Text == "Falha"),
                        Bench.Do(() => sResults = Enumerable.Range(1, 4).Select(k => result(k).Text).ToArray()),
                        Click(frm, "btnCloseSG")));
                    Assert.Equal(new[] { "Aprovado", "Aprovado", "Falha", "Aprovado" }, sResults);
                    DataRow dr = Get<DataTable>(frm, "dtChecklistOfAll").Rows[0];
                    Assert.Equal(new[] { 1, 1, 2, 1, 1, 1, 2, 1 }, new[] { "000", "200" }.SelectMany(sT => Enumerable.Range(1, 4).Select(k => Convert.ToInt32(dr["pr_sensor" + k + "_test" + sT]))));
                    // The gauging left address 153 in nudAddressMRE. That slave, and slave 21,
                    // must read 0 in register 69 afterwards.
                    Assert.Equal(153m, Get<NumericUpDown>(frm, "nudAddressMRE").Value);
                    // Both simulators are switched off.
                    Assert.Equal(new ushort[] { 0 }, Bench.Registers(sp, 153, 69, 1));
                    Assert.Equal(new ushort[] { 0 }, Bench.Registers(sp, 21, 69, 1));
                }
            }
        }

        /// <summary>
        /// Only the gauging section is ticked, with one retest allowed. The failed sensor 3 must be
        /// gauged once more before the section ends.
        /// </summary>
        [Fact]
        public void AutomaticRunWithOnlyTheGaugingGaugesAFailureOnceMoreAndThenEndsTheSection()
        {
            using (FormChannels frm = new FormChannels())
            {
                using (DeviceFixture dev = GaugingRig(frm))
                {
                    Bench.NewTestForm(dev.Open(), 33, 70001, 1, frm);
                    Assert.Empty(Bench.Run(frm, 400,
                        Bench.Do(() =>
                        {
                            foreach (string s in new[] { "LD", "BR", "BT", "RL", "CO", "SC", "SG" }) Get<CheckBox>(frm, "chkTest" + s).Checked = s == "SG";
                            // A retest limit of 1 allows exactly one more gauging after the
                            // failure, so the section runs twice.
                            Get<NumericUpDown>(frm, "nudNumberOfTimesSC_SG").Value = 1;
                        }),
                        Click(frm, "btnStartTests"),
                        () => frm.dicExternal_EnablesTesting[7] == 3 && !Get<bool>(frm, "bTheNextText")));
                    // Gauged twice; the sequence was handed on at the start and at the section's end alone.
                    Assert.Equal(1, Get<int[]>(frm, "iLimitOfRetest")[7]);
                    Assert.Equal(2, Get<int>(frm, "iSeqNum"));
                }
            }
        }
    }
}
