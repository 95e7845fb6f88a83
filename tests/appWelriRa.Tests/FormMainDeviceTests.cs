/*
 * Drives FormMain's device features against a simulated device that DeviceFixture starts and lists
 * as a serial port. Private FormMain methods are called by reflection, and its buttons and menu
 * items are clicked while MainWindow.Run answers the dialogs. Each test starts the device with its
 * own options (type, serial, date, burning time, silence or a log file). It then checks what
 * FormMain read from the device, or what it handed to FormChannels and FormBurning. The last test
 * adds a second port by overlaying /dev inside the run's private mount namespace, through Sh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace appWelriRa.Tests
{
    /// <summary>
    /// FormMain's device jobs on the stand-in, listed as the only serial port (/dev/ttyS0 in the
    /// test run's mount namespace), so UpdateSerialPort opens it without asking.
    /// </summary>
    public class FormMainDeviceTests
    {
        /// <summary>
        /// Invokes a parameterless private instance method of FormMain by name; GetMethod returns
        /// null for an unknown name, so the call then throws.
        /// </summary>
        static object Call(FormMain frm, string sMethod)
        {
            return typeof(FormMain).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
        }

        /// <summary>Reads what FormMain handed to FormChannels, then closes it.</summary>
        static Action<Form> ReadChannels(Dictionary<string, object> values)
        {
            // The returned answer copies mode, equipment types, serial, data page and port name
            // into the shared dictionary before closing the dialog. DT becomes "serial/order"
            // pairs joined by commas, or an empty string when FormChannels got no table.
            return f =>
            {
                FormChannels frm = (FormChannels)f;
                values["Mode"] = frm.IModoExecucao;
                values["Type"] = frm.IIDTpEquipment;
                values["TypeDB"] = frm.IIDTpEquipmentDB;
                values["Serial"] = frm.ISerialNumber;
                values["Page"] = frm.IDataPage;
                values["Port"] = frm.MySerialPort.PortName;
                values["DT"] = frm.DT == null ? "" : string.Join(",", frm.DT.Rows.Cast<DataRow>().Select(r => r["NumeroSerie"] + "/" + r["OrderPR"]));
                f.Close();
            };
        }

        /// <summary>As miNewTest and miManualTest call it: up to 10 tries.</summary>
        static bool Identify(FormMain frm)
        {
            // Any stops at the first true, so at most ten identification attempts run, and the
            // result is true once one succeeds.
            return Enumerable.Range(0, 10).Any(i => (bool)Call(frm, "WorksWithPage50AndIdentification"));
        }

        static string Label(Form f, string sName)
        {
            // Reads a Label field of the form by name through MainWindow.Get's reflection.
            return MainWindow.Get<Label>(f, sName).Text;
        }

        [Fact]
        public void IdentificationReadsDateSerialProductCodeAndType()
        {
            // UpdateSerialPort runs first so MySerialPort is open before identification reads page
            // 50 from the device.
            using (DeviceFixture dev = DeviceFixture.Start("--type ep3 --serial 16909060 --date 14/12/24"))
            {
                dev.List();
                FormMain frm = MainWindow.Open();
                try
                {
                    Call(frm, "UpdateSerialPort");
                    Assert.True(Identify(frm));
                    Assert.Equal(new DateTime(2024, 12, 14), frm.DCalibrationDate);
                    Assert.Equal(16909060, frm.ISerialNumber);
                    Assert.Equal("011", frm.SProductCode);                 // the words 0, 1, 1 as text
                    // An EP3 device identifies as type 22 here; the EP4 devices in the later tests
                    // identify as 33.
                    Assert.Equal(22, frm.IIDTpEquipment);
                    Assert.Equal(50, frm.IDataPage);
                    Assert.Equal("/dev/ttyS0", frm.MySerialPort.PortName);
                }
                finally { frm.Close(); }
            }
        }

        [Fact]
        public void NewTestChoosesTheModeFromTheDatabaseAndOpensFormChannels()
        {
            // 70401 has no run, 70402's latest run has test 21, and 70403's only run has test 20.
            // Each expectation reads mode|type|typeDB|serial|DT, e.g. 2|33|14|70402|70402/2 for
            // the retest, which receives its latest run, order 2.
            const int iUnknown = 70401, iRetest = 70402, iApproved = 70403;
            MainWindow.SaveRun(iRetest, 20);
            MainWindow.SaveRun(iRetest, 21);        // last run failed
            MainWindow.SaveRun(iApproved, 20);
            FormMain frm = MainWindow.Open();
            try
            {
                var cases = new[]
                {
                    new { iSerial = iUnknown, sButton = "btnTestAutomatic", sQuestion = "não está no sistema", sExpect = "1|33|14|70401|" },
                    new { iSerial = iRetest, sButton = "miNewTest", sQuestion = (string)null, sExpect = "2|33|14|70402|70402/2" },
                    new { iSerial = iApproved, sButton = "miNewTest", sQuestion = "já está aprovado", sExpect = "3|33|14|70403|70403/1" },
                };
                // Every case starts its own device with that serial, while the same FormMain is
                // reused across cases.
                foreach (var c in cases)
                    using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial " + c.iSerial))
                    {
                        dev.List();
                        Dictionary<string, object> values = new Dictionary<string, object>();
                        List<Action<Form>> answers = new List<Action<Form>>();
                        // A case with a question expects a MessageBox before FormChannels and
                        // answers it Yes, so the answers line up with the dialogs in their order.
                        if (c.sQuestion != null) answers.Add(MainWindow.Press("Yes"));
                        answers.Add(ReadChannels(values));
                        List<string> lDialogs;
                        // The port is closed before the stand-in stops, so its pty can leave /dev/ttyS0.
                        try { lDialogs = MainWindow.Run(() => MainWindow.Click(frm, c.sButton), answers.ToArray()); }
                        finally { frm.MySerialPort.Close(); }
                        // The dialog count must equal the answer count, so no dialog appeared that
                        // Run had to close unanswered.
                        Assert.Equal(answers.Count, lDialogs.Count);
                        if (c.sQuestion != null) Assert.Contains(c.sQuestion, lDialogs[0]);
                        Assert.StartsWith("FormChannels:", lDialogs.Last());
                        Assert.Equal(c.sExpect, string.Join("|", values["Mode"], values["Type"], values["TypeDB"], values["Serial"], values["DT"]));
                        Assert.Equal(50, values["Page"]);
                        Assert.Equal("/dev/ttyS0", values["Port"]);
                    }
            }
            finally { frm.Close(); }
        }

        [Fact]
        public void NewTestTellsNoDeviceWasFoundWhenTheStandInStaysSilent()
        {
            // --fail silent keeps the device from replying, so identification fails and the only
            // dialog is the not-found message, dismissed with OK.
            using (DeviceFixture dev = DeviceFixture.Start("--fail silent"))
            {
                dev.List();
                FormMain frm = MainWindow.Open();
                try
                {
                    List<string> lDialogs = MainWindow.Run(() => MainWindow.Click(frm, "btnTestAutomatic"), MainWindow.Press("OK"));
                    Assert.Equal(1, lDialogs.Count);
                    Assert.Contains("Não encontrou nenhum equipamento.", lDialogs[0]);
                }
                finally { frm.Close(); }
            }
        }

        [Fact]
        public void ManualTestOpensFormChannelsForTheIdentifiedDevice()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep3 --serial 70501"))
            {
                dev.List();
                FormMain frm = MainWindow.Open();
                Dictionary<string, object> values = new Dictionary<string, object>();
                try
                {
                    // Only ReadChannels is given, so any earlier dialog would take that answer and
                    // be counted as a second dialog.
                    List<string> lDialogs = MainWindow.Run(() => MainWindow.Click(frm, "miManualTest"), ReadChannels(values));
                    Assert.Equal(1, lDialogs.Count);            // no question about the unknown serial
                }
                finally { frm.Close(); }
                // A manual test hands over mode 0, type 22 and database type 0, and DT reads
                // empty.
                Assert.Equal("0|22|0|70501|50|", string.Join("|", values["Mode"], values["Type"], values["TypeDB"], values["Serial"], values["Page"], values["DT"]));
            }
        }

        [Fact]
        public void EquipmentResetMakesTheNextIdentificationReadSerialZero()
        {
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --serial 123456"))
            {
                dev.List();
                FormMain frm = MainWindow.Open();
                try
                {
                    // The reset asks for confirmation, answered Yes, then reports success,
                    // answered OK. The identification afterwards reads serial 0 while the type
                    // stays 33.
                    List<string> lDialogs = MainWindow.Run(() => MainWindow.Click(frm, "btnResetEquipment"), MainWindow.Press("Yes"), MainWindow.Press("OK"));
                    Assert.Equal(2, lDialogs.Count);
                    Assert.Contains("O procedimento foi realizado com sucesso.", lDialogs[1]);
                    Assert.True(Identify(frm));
                    Assert.Equal(0, frm.ISerialNumber);
                    Assert.Equal(33, frm.IIDTpEquipment);
                }
                finally { frm.Close(); }
            }
        }

        [Fact]
        public void BurningStartResetAndStartStopAndElapsedTime()
        {
            // The device starts with 2 days, 3 hours and 15 minutes of burning and logs what it
            // receives into a temporary file, read after the device stops.
            string sLog = System.IO.Path.GetTempFileName();
            using (DeviceFixture dev = DeviceFixture.Start("--burn 2:3:15 --log " + sLog))
            {
                dev.List();
                FormMain frm = MainWindow.Open();
                List<string> lShown = new List<string>();
                Action<Form> show = f => lShown.Add(Label(f, "lblStatusBurningValues") + " " + Label(f, "lblStatusTime"));
                // The modal window count before FormBurning opens, compared after it closes.
                int iModal = MainWindow.ModalWindows();
                try
                {
                    MainWindow.Run(() => MainWindow.Click(frm, "btnBurning"), f =>
                    {
                        show(f);                                        // Load reads the device
                        // Each button changes the device state, and both labels are recorded after
                        // each click: start keeps the time, reset-and-start zeroes it, and stop
                        // disables it.
                        foreach (string sButton in new[] { "btnStart", "btnResetStart", "btnStop" })
                        {
                            MainWindow.Click(f, sButton);
                            show(f);
                        }
                        MainWindow.Click(f, "btnCloseBurning");
                    });
                    Assert.Equal(iModal, MainWindow.ModalWindows());    // FormMain takes input again
                    // Opened again, on the port the last one disposed: the device stopped.
                    MainWindow.Run(() => MainWindow.Click(frm, "miBurning"), f => { show(f); MainWindow.Click(f, "btnCloseBurning"); });
                }
                finally { frm.Close(); }
                // Five readings: Load, the three buttons, and the second opening through
                // miBurning, which still finds burning disabled at zero.
                Assert.Equal(new[]
                {
                    "Desabilitado 2d / 3h / 15m", "Habilitado 2d / 3h / 15m", "Habilitado 0d / 0h / 0m",
                    "Desabilitado 0d / 0h / 0m", "Desabilitado 0d / 0h / 0m"
                }, lShown);
            }
            // What the stand-in got: register 159 (wire 009e) <- 257, 258, 256.
            string[] sWrites = System.IO.File.ReadAllLines(sLog).Where(l => l.Contains(" 0106009e")).Select(l => l.Substring(l.IndexOf(' ') + 1)).ToArray();
            System.IO.File.Delete(sLog);
            // From the text after the first space, characters 8 to 11 of each logged write are
            // compared in the order of the clicks.
            Assert.Equal(new[] { "0101", "0102", "0100" }, sWrites.Select(l => l.Substring(8, 4)));
        }

        /// <summary>
        /// Runs a shell command in the test run's own mount namespace (serial.sh run's, as root),
        /// and nowhere else.
        /// </summary>
        static void Sh(string sCommand)
        {
            ProcessStartInfo psi = new ProcessStartInfo("/bin/sh", "-s") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                // The script goes in through stdin of sh -s. Its first line compares this
                // process's mount namespace link with APPWELRIRA_MNTNS and exits 1 on a mismatch,
                // so the command after it never runs elsewhere.
                p.StandardInput.Write("[ \"$(readlink /proc/self/ns/mnt)\" = \"$APPWELRIRA_MNTNS\" ] || { echo not in serial.sh run as root >&2; exit 1; }\n" + sCommand + "\n");
                p.StandardInput.Close();
                // Stderr is drained before WaitForExit, and a non-zero exit throws with the
                // command and its error text.
                string sError = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) throw new InvalidOperationException(sCommand + ": " + sError);
            }
        }

        [Fact]
        public void WithTwoPortsFormSerialPortAsksAndTheChosenOneIsUsed()
        {
            // A second port for this test only: /dev gets a private overlay in this mount namespace
            // (its own mounts bound back), where /dev/ttyUSB0 links to the stand-in's pty beside the
            // machine's /dev/ttyS0. Nothing changes outside.
            string sDir = "/tmp/appWelriRa-dev-" + Process.GetCurrentProcess().Id;
            // The device is EP4 with 1 day, 2 hours and 3 minutes of burning, which FormBurning
            // later reads through the chosen port.
            using (DeviceFixture dev = DeviceFixture.Start("--type ep4 --burn 1:2:3"))
            {
                // set -e stops at the first failing step. A tmpfs under sDir holds the overlay's
                // upper and work folders, the real /dev is bound at old, and the overlay goes over
                // /dev. Then pts, shm and mqueue are bound back, and ttyUSB0 links to the device's
                // resolved pty.
                Sh("set -e; mkdir -p " + sDir + "; mount -t tmpfs tmpfs " + sDir + "; mkdir " + sDir + "/u " + sDir + "/w " + sDir + "/old;"
                    + " mount --rbind /dev " + sDir + "/old; mount -t overlay overlay -o lowerdir=/dev,upperdir=" + sDir + "/u,workdir=" + sDir + "/w /dev;"
                    + " for m in pts shm mqueue; do [ -d " + sDir + "/old/$m ] && mount --rbind " + sDir + "/old/$m /dev/$m || true; done;"
                    + " ln -s $(readlink -f " + dev.PortName + ") /dev/ttyUSB0");
                FormMain frm = null;
                try
                {
                    // FormMain is opened inside try so the mounts are undone even if opening
                    // fails.
                    frm = MainWindow.Open();
                    string[] sOffered = null;
                    string sStatus = null;
                    // With two ports FormSerialPort comes first: the offered ports are read and
                    // sorted, ttyUSB0 is chosen and confirmed, and FormBurning then shows the time
                    // read through it.
                    List<string> lDialogs = MainWindow.Run(() => MainWindow.Click(frm, "btnBurning"), f =>
                    {
                        ComboBox cmbPort = MainWindow.Get<ComboBox>(f, "cmbPort");
                        sOffered = cmbPort.Items.Cast<string>().OrderBy(s => s).ToArray();
                        cmbPort.SelectedItem = "/dev/ttyUSB0";
                        MainWindow.Click(f, "btnOK");
                    }, f =>
                    {
                        sStatus = Label(f, "lblStatusTime");
                        MainWindow.Click(f, "btnCloseBurning");
                    });
                    Assert.Equal(new[] { "FormSerialPort:Porta serial", "FormBurning:Burning" }, lDialogs);
                    Assert.Equal(new[] { "/dev/ttyS0", "/dev/ttyUSB0" }, sOffered);
                    Assert.Equal("1d / 2h / 3m", sStatus);                    // read from the stand-in
                    // The chosen port is kept as FormMain's favourite port.
                    Assert.Equal("/dev/ttyUSB0", frm.SFavoritePort);
                }
                finally
                {
                    if (frm != null) frm.Close();
                    // Lazy unmounts run in reverse order of mounting (overlay, bound /dev, tmpfs)
                    // before the folder is removed.
                    Sh("umount -l /dev; umount -l " + sDir + "/old; umount -l " + sDir + "; rmdir " + sDir);
                }
            }
        }
    }
}
