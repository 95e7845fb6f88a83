/*
 * Renders FormProductionTestReport_01 for one hand-built production row and checks which runs it
 * shows, saves as a PDF and tries to upload. The static constructor sends the report's FTP host to
 * a closed loopback port, so every upload attempt fails in the same way. Production builds the
 * row, UploadFolder points the registry Path at an emptied temporary folder, and ShowReport opens
 * the form while a timer records and closes any message box. Each test calls UploadFolder before
 * ShowReport, so a PDF check never sees a file left by an earlier test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using appWelriRa.Architecture;
using Xunit;

namespace appWelriRa.Tests
{
    public class ReportTests
    {
        // The report's FTP host is sent to a closed port on this machine: no server answers, and
        // nothing leaves it.
        class NoFtpServer : IWebRequestCreate
        {
            /// <summary>
            /// Set once by the static constructor, before any request is created.
            /// </summary>
            internal static int iPort;
            /// <summary>
            /// The host of uri is dropped but its path is kept, so the report's file name reaches
            /// the closed port unchanged.
            /// </summary>
            public WebRequest Create(Uri uri) { return WebRequest.Create("ftp://127.0.0.1:" + iPort + uri.AbsolutePath); }
        }

        static ReportTests()
        {
            // Port 0 lets the system pick a free port, and stopping the listener at once leaves
            // that port closed, so a connection to it is refused rather than left to time out.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            NoFtpServer.iPort = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The registration lasts for the whole process, so it also covers test classes that
            // run later; ReportUploadTests adds a longer prefix for its own serial numbers.
            WebRequest.RegisterPrefix("ftp://reports.example/", new NoFtpServer());
        }

        // A row as pGetProductionEP3/EP4 gives it: every flag passed but button 3.
        static DataTable Production(int iEquipment, int iTest, int iOrder)
        {
            // Builds 80 int columns: 15 general ones, 15 for each of the four numbered groups
            // (button, two relay contacts, eight sensor and four calibration fields), and 5
            // identification ones; then 3 string, 2 decimal and 1 DateTime column.
            DataTable dt = new DataTable("ProductionEP4");
            List<string> cols = new List<string> { "pr_burning_time", "pr_leds_test", "pr_display0_test", "pr_display1_test", "pr_display2_test" };
            foreach (string ma in new[] { "00", "04", "10", "20", "ad" }) { cols.Add("pr_output_" + ma + "ma"); cols.Add("pr_current_" + ma + "ma"); }
            for (int n = 1; n <= 4; n++)
            {
                cols.AddRange(new[] { "pr_button" + n, "pr_relay" + n + "_na", "pr_relay" + n + "_nf" });
                foreach (string g in new[] { "000", "070", "170", "200" }) { cols.Add("pr_sensor" + n + "_value" + g); cols.Add("pr_sensor" + n + "_test" + g); }
                foreach (string g in new[] { "000", "200" }) { cols.Add("pr_sensor" + n + "_value" + g + "_calibration"); cols.Add("pr_sensor" + n + "_test" + g + "_calibration"); }
            }
            cols.AddRange(new[] { "NumeroSerie", "TipoEquipamento", "TipoTeste", "RelatorioGravado", "OrderPR" });
            foreach (string c in cols) dt.Columns.Add(c, typeof(int));
            foreach (string c in new[] { "Equipamento", "CodigoProduto", "NomeUsuario" }) dt.Columns.Add(c, typeof(string));
            dt.Columns.Add("VersaoHardware", typeof(decimal));
            dt.Columns.Add("VersaoFirmware", typeof(decimal));
            dt.Columns.Add("DataCalibracao", typeof(DateTime));
            DataRow r = dt.NewRow();
            // Every _value column gets 1250 and every other int column gets 1, which passes each
            // flag; the lines below then override single fields.
            foreach (string c in cols) r[c] = c.Contains("_value") ? 1250 : 1;
            // This 0 is the one failed part, the source of the Falha that every shown report must
            // contain.
            r["pr_button3"] = 0;
            r["pr_burning_time"] = 1500;
            // The EP4 test looks for this reading as 4,02mA, while the EP3 layout shows no mA text
            // at all.
            r["pr_output_04ma"] = 4020;
            r["NumeroSerie"] = 123456;
            r["TipoEquipamento"] = iEquipment;
            r["TipoTeste"] = iTest;
            r["RelatorioGravado"] = 0;
            r["OrderPR"] = iOrder;
            // Only equipment type 22 is labelled EP3; the tests use 22 and 33.
            r["Equipamento"] = iEquipment == 22 ? "EP3" : "EP4";
            r["CodigoProduto"] = "EASY-01";
            r["NomeUsuario"] = "Operador";
            r["VersaoHardware"] = 1.10m;
            r["VersaoFirmware"] = 2.05m;
            r["DataCalibracao"] = new DateTime(2024, 3, 5);
            dt.Rows.Add(r);
            return dt;
        }

        // Shows the report for dt; returns the viewer's text and the captions of the message boxes
        // it raised, which a timer closes.
        static string ShowReport(DataTable dt, List<string> boxes)
        {
            // A WinForms timer ticks only while a message loop runs, that is during DoEvents or
            // inside a message box's own modal loop, which is where it finds the box and closes it
            // so the report code can go on.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // OpenForms is copied first because closing a form while enumerating it would
                // change the collection.
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                    if (f.GetType().Name.Contains("MessageBox")) { boxes.Add(f.Text); f.Close(); }
            };
            t.Start();
            FormProductionTestReport_01 frm = new FormProductionTestReport_01 { DT = dt };
            try
            {
                frm.Show();
                Application.DoEvents();
                // This is the text of the viewer control's first child; with an empty table it is
                // an empty string.
                return frm.Controls["rvParametrizacao01"].Controls[0].Text;
            }
            finally { t.Stop(); frm.Close(); }
        }

        // Points the registry "Path" at an empty folder; returns the folder the report saves into.
        static string UploadFolder()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "appWelriRa-report");
            // Deleting the folder makes File.Exists on the PDF depend only on the current test.
            if (Directory.Exists(sDir)) Directory.Delete(sDir, true);
            ClassModule cm = new ClassModule();
            cm.existRegistry();
            cm.saveRegistry("Path", sDir);
            // The subfolder under Path where the report writes the serial number's PDF, as the
            // first test checks.
            return Path.Combine(sDir, "e-Giga", "upload");
        }

        [Fact]
        public void ApprovedEp4ReportShowsTheRunWritesItsPdfAndReportsAFailedUpload()
        {
            // Type 33 (EP4), test 20, unsaved, order 2 is the case that gets exported.
            string sPdf = Path.Combine(UploadFolder(), "123456.pdf");
            List<string> boxes = new List<string>();
            string sText = ShowReport(Production(33, 20, 2), boxes);

            Assert.StartsWith("Calibration Certificate", sText);   // the EP4 title, neutral texts
            foreach (string s in new[] { "123456", "EASY-01", "Operador", "01d 01h 00m", "4,02mA", "25°C", "Aprovado", "Falha" })
                Assert.Contains(s, sText);
            Assert.True(File.Exists(sPdf));
            Assert.Equal(new List<string> { "Error..." }, boxes);   // no FTP server: the program's own message
        }

        [Fact]
        public void Ep3ReportIsShownAndOnlyAnApprovedUnsavedLaterOrderIsExported()
        {
            string sDir = UploadFolder();
            List<string> boxes = new List<string>();
            // Test 19 on EP3 is shown but not exported.
            DataTable dt = Production(22, 19, 2);
            string sText = ShowReport(dt, boxes);
            Assert.Contains("123456", sText);
            Assert.Contains("01d 01h 00m", sText);
            Assert.Contains("Falha", sText);
            Assert.DoesNotContain("mA", sText);                  // the EP3 layout has no current output

            // The next two reports cover test 20 when it is already saved and test 20 when it is
            // unsaved but on order 1; neither may write a PDF or raise a box.
            dt.Rows[0]["TipoTeste"] = 20;
            dt.Rows[0]["RelatorioGravado"] = 1;                  // already saved
            ShowReport(dt, boxes);
            dt.Rows[0]["RelatorioGravado"] = 0;
            dt.Rows[0]["OrderPR"] = 1;                           // first order
            ShowReport(dt, boxes);
            Assert.Empty(boxes);
            Assert.False(File.Exists(Path.Combine(sDir, "123456.pdf")));
        }

        [Fact]
        public void AnEmptyTableWarnsAndShowsNoReport()
        {
            UploadFolder();
            List<string> boxes = new List<string>();
            DataTable dt = Production(33, 20, 2);
            // The schema stays the same but no row is left.
            dt.Rows.Clear();
            Assert.Equal("", ShowReport(dt, boxes));
            Assert.Equal(new List<string> { "Attention" }, boxes);
        }
    }
}
