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
}
