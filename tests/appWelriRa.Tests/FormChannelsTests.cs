using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace appWelriRa.Tests
{
    public class FormChannelsTests
    {
        static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
        }

        /// <summary>
        /// Shows the form and, on its UI thread, waits up to 10 s for ready, then runs read and
        /// closes it (an exception there must not leave the dialog open).
        /// </summary>
        static void ShowAndRead(FormChannels frm, Func<bool> ready, Action read)
        {
            DateTime dtGiveUp = DateTime.Now.AddSeconds(10);
            Timer tmClose = new Timer { Interval = 200 };
            tmClose.Tick += (s, e) =>
            {
                if (!ready() && DateTime.Now < dtGiveUp) return;
                tmClose.Stop();
                try { read(); }
                finally { frm.Close(); }
            };
            tmClose.Start();
            frm.ShowDialog();
        }

        /// <summary>
        /// The form as FormMain's miNewTest opens it for an identified EP4 (data page 50, so the
        /// Shown handler sends nothing), with no port attached.
        /// </summary>
        static FormChannels NewTestForm()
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

            FormChannels frm = new FormChannels();
            frm.IModoExecucao = 1;
            frm.IIDTpEquipment = 33;
            frm.IIDTpEquipmentDB = 14;
            frm.DTEquipments = dtEquipments;
            frm.DtTests = dtTests;
            frm.DT = new DataTable();
            frm.IPrivilegeDB = 1;
            frm.IPrivilegeFE = 1;
            frm.IDataPage = 50;
            frm.Opacity = 0.0;
            frm.MySerialPort = new SerialPort();
            frm.SSerialPorts = new List<string>();
            frm.INumberPorts = 0;
            frm.IIDUser = 1;
            frm.SFullName = "Operador";
            frm.SLogin = "operador";
            frm.ISerialNumber = 70001;
            frm.Location = new Point(0, 0);
            return frm;
        }

        [Fact]
        public void OpensShowsItselfAndCloses()
        {
            double dOpacity = 0;
            string sClock = null;
            object oRegister160 = null;
            decimal decSerial = 0;
            using (FormChannels frm = NewTestForm())
            {
                ShowAndRead(frm, () => frm.Opacity == 1.0, () =>
                {
                    dOpacity = frm.Opacity;
                    sClock = ((ToolStripStatusLabel)Field(frm, "tsslblClock")).Text;
                    oRegister160 = ((DataGridView)Field(frm, "dgvRegisters")).Rows[159].Cells[5].Value;
                    decSerial = ((NumericUpDown)Field(frm, "nudTestSNB")).Value;
                });
                Assert.False(((Timer)Field(frm, "myTimer")).Enabled);
            }
            Assert.Equal(1.0, dOpacity);                  // the first tick made it appear
            Assert.StartsWith("|   ", sClock);             // the timer runs the clock
            Assert.Equal((ushort)0, oRegister160);         // register grid, row 159 = register 160
            Assert.Equal(70001m, decSerial);               // Shown copied the serial number
        }

        [Fact]
        public void MirrorsTheLedsTheCameraSees()
        {
            // The camera stand-in reads the lit LED slots from this file; slot 1 is LED_S1.
            string sLeds = System.IO.Path.GetTempFileName(), sLedsBefore = Environment.GetEnvironmentVariable("APPWELRIRA_LEDS");
            System.IO.File.WriteAllText(sLeds, "1\n");
            Environment.SetEnvironmentVariable("APPWELRIRA_LEDS", sLeds);
            Color colLit = Color.Empty, colDark = Color.Empty;
            try
            {
                using (FormChannels frm = NewTestForm())
                    ShowAndRead(frm, () => ((Label)Field(frm, "lblLED01")).ForeColor == Color.Red, () =>
                    {
                        colLit = ((Label)Field(frm, "lblLED01")).ForeColor;
                        colDark = ((Label)Field(frm, "lblLED02")).ForeColor;
                    });
            }
            finally
            {
                Environment.SetEnvironmentVariable("APPWELRIRA_LEDS", sLedsBefore);
                System.IO.File.Delete(sLeds);
            }
            Assert.Equal(Color.Red, colLit);
            Assert.Equal(Color.Black, colDark);
        }
    }
}
