/*
 * Integration tests against the MariaDB database that DatabaseFixture reloads once before this
 * class runs. The first test drives ClassModule's registry values through compareDates in both
 * directions. First an older registry is overwritten from the Config row, then a newer registry is
 * pushed back into that row. The second test saves three production runs for two serial numbers
 * through ClassProduction's save methods. It reads them back through every view method and the
 * four grid filters, so its serial numbers must not clash with those the other test classes save
 * into the same database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using appWelriRa.Architecture;
using Microsoft.Win32;
using Xunit;

namespace appWelriRa.Tests
{
    /// <summary>
    /// Runs db/start.sh once for the class: the local MariaDB answers and electron_local holds
    /// only the seed rows.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            // Finds the repository by walking up from the test binary's folder, one parent at a
            // time, until a folder holds db/start.sh.
            string sDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(sDir, "db", "start.sh"))) sDir = Path.GetDirectoryName(sDir.TrimEnd('/'));
            // The script runs under bash with --reload, and only its stderr is captured, to be
            // quoted if it fails.
            ProcessStartInfo psi = new ProcessStartInfo("bash", Path.Combine(sDir, "db", "start.sh") + " --reload")
            { UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(psi))
            {
                // Stderr is read to its end before WaitForExit, so a script that writes a lot to
                // stderr cannot block on a full pipe while this process waits for it to exit.
                string sError = p.StandardError.ReadToEnd();
                p.WaitForExit();
                // A failed reload throws from the fixture constructor, so xUnit fails every test
                // in the class instead of running them against a database in an unknown state.
                if (p.ExitCode != 0) throw new Exception("db/start.sh: " + sError);
            }
        }
    }

    /// <summary>
    /// IClassFixture makes xUnit build one DatabaseFixture before the first test of this class and
    /// share it, so the reload happens once and not before each test.
    /// </summary>
    public class DatabaseTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// Checks that the Production view still has its 20 columns, then filters one serial number
        /// with a DataTable expression; the number is concatenated into the expression, so only an
        /// integer fits there.
        /// </summary>
        static DataRow[] RowsOf(DataTable dt, int iSerialNumber)
        {
            Assert.Equal(20, dt.Columns.Count);
            return dt.Select("NumeroSerie = " + iSerialNumber);
        }

        [Fact]
        public void CompareDatesTakesTheNewerOfRegistryAndConfig()
        {
            // Deleting the ELECTRON key lets existRegistry recreate it with defaults, so the first
            // compareDates copies the Config row into the registry and replaces the 9 written just
            // before with the row's 3.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\ELECTRON", false);
            ClassModule cm = new ClassModule();
            cm.existRegistry();
            cm.saveRegistry("TestLimitOnTheRelay", "9");
            cm.compareDates();      // Config (01/01/2020) is newer than the default 31/10/2019
            Assert.Equal("01/01/2020 00:00:00", cm.readRegistry("UpdateDate"));
            Assert.Equal("3", cm.readRegistry("TestLimitOnTheRelay"));
            Assert.Equal(0.025m, Convert.ToDecimal(cm.readRegistry("LimitValueVariation04mA")));
            Assert.Equal(65.2m, Convert.ToDecimal(cm.readRegistry("ReferenceTemperatureS3_T070")));
            Assert.Equal("158", cm.readRegistry("ReferenceValueForTemperature3"));

            // A newer registry is written back to the database named by Host (0 = local).
            cm.saveRegistry("UpdateDate", "01/06/2021 00:00:00");
            // The registry date, 2021-06-01, is now newer than the row's 2020-01-01, so
            // compareDates must copy from registry to database; the relay limit 7 is the value to
            // look for afterwards.
            cm.saveRegistry("TestLimitOnTheRelay", "7");
            cm.saveRegistry("Host", "0");
            cm.compareDates();
            // Reads the Config table's first row back through ClassConfig to see what compareDates
            // wrote.
            DataRow dr = new ClassConfig().ViewData().Tables["Config"].Rows[0];
            Assert.Equal(new DateTime(2021, 6, 1), dr["Update Date"]);
            Assert.Equal(7, (int)dr["LT - Relay"]);
            // Columns not changed in the registry keep their stored values through the write-back,
            // T070_S1 at 652.
            Assert.Equal(652, (int)dr["T070_S1"]);
            // The registry still holds 7, so this direction does not reload the registry from the
            // row.
            Assert.Equal("7", cm.readRegistry("TestLimitOnTheRelay"));
        }

        /// <summary>
        /// The checklist as FormChannels.SaveInDatabase hands it over: every result set, birth
        /// date, product code, report and adjusted-values flags left DBNull. Each result gets its
        /// own value so a swapped column shows.
        /// </summary>
        static DataTable Checklist()
        {
            // Collects the integer result columns: burning, LEDs and displays, then button and two
            // relay results for 1 to 4, current and output for 00, 04, 10, 20 and ad mA, then each
            // sensor's calibration and test/value pairs.
            List<string> names = new List<string> { "pr_burning_time", "pr_leds_test", "pr_display0_test", "pr_display1_test", "pr_display2_test" };
            for (int i = 1; i <= 4; i++) names.AddRange(new[] { "pr_button" + i, "pr_relay" + i + "_na", "pr_relay" + i + "_nf" });
            foreach (string s in new[] { "00", "04", "10", "20", "ad" }) names.AddRange(new[] { "pr_current_" + s + "ma", "pr_output_" + s + "ma" });
            for (int i = 1; i <= 4; i++)
            {
                foreach (string s in new[] { "test000_calibration", "test200_calibration", "value000_calibration", "value200_calibration" }) names.Add("pr_sensor" + i + "_" + s);
                foreach (string s in new[] { "000", "070", "170", "200" }) names.AddRange(new[] { "pr_sensor" + i + "_test" + s, "pr_sensor" + i + "_value" + s });
            }
            DataTable dt = new DataTable("Checklist");
            // The first eight columns are untyped: four stay DBNull, and four hold LED and display
            // values.
            foreach (string s in new[] { "DataNascimento", "CodigoProduto", "RelatorioGravado", "AdjustedValues", "pr_leds_value", "pr_display0_value", "pr_display1_value", "pr_display2_value" }) dt.Columns.Add(s);
            foreach (string s in names) dt.Columns.Add(s, typeof(int));
            DataRow dr = dt.NewRow();
            // Columns from ordinal 4 get distinct values: ordinals 4 to 7 get "v4" to "v7", and
            // each integer column gets 1000 plus its ordinal, e.g. pr_burning_time at ordinal 8
            // gets 1008.
            for (int i = 4; i < dt.Columns.Count; i++) dr[i] = i < 8 ? (object)("v" + i) : 1000 + i;
            dt.Rows.Add(dr);
            return dt;
        }

        [Fact]
        public void ProductionRunsAreNumberedSavedAndListed()
        {
            // These serial numbers stay apart from the 70301 and 70401 ranges used by the form
            // tests, since all of them write into one database.
            const int iSnA = 70101, iSnB = 70102;
            ClassProduction cp = new ClassProduction
            {
                ISerialNumber = iSnA, DCalibrationDate = new DateTime(2024, 3, 4), DBirthDate = new DateTime(2024, 3, 4),
                DVersionHardware = 1.5m, DVersionFirmware = 2.15m, IIDTpEquipment = 13, IIDTpProduct = 15, IIDUser = 12,
                IIDTest = 19, SProductCode = "11", IReportSaved = 0
            };
            // SaveNew stores the first run of 70101 with order 1 and test 19.
            Assert.True(cp.SaveNew());
            // SaveInDatabase: only the checklist and the test are set, the rest as the form left it.
            DataTable dtChecklist = Checklist();
            cp.DTChecklist = dtChecklist;
            // Clears what the form would not set, so the EP3 row later reads DateTime.MinValue as
            // its calibration date.
            cp.DCalibrationDate = default(DateTime);
            cp.DVersionHardware = cp.DVersionFirmware = 0m;
            cp.IIDTpEquipmentDB = 13;
            cp.IIDTest = 21;
            // SaveNewWithEP3 stores order 2 of 70101 with test 21 and type 13. The same object is
            // then reused for 70102's first EP4 run, with only serial, type and test changed.
            Assert.True(cp.SaveNewWithEP3());
            cp.ISerialNumber = iSnB;
            cp.IIDTpEquipmentDB = 14;
            cp.IIDTest = 20;
            Assert.True(cp.SaveNewWithEP4());

            // Of 70101's runs, the one with the highest OrderPR is the EP3 run: column 3 holds its
            // order 2, and column 6 holds its test 21.
            DataTable dt = cp.ViewData_SpecificProduct(iSnA).Tables["SpecificProduct"];
            DataRow[] rowFiltered = dt.Select("OrderPR = MAX(OrderPR)");
            Assert.Equal(2, Convert.ToInt16(rowFiltered[0][3]));
            Assert.Equal(21, Convert.ToInt16(rowFiltered[0][6]));

            dt = cp.ViewData_ProductionEP3(iSnA, 2).Tables["ProductionEP3"];
            DataRow dr = dt.Rows[0];
            Assert.Equal(13, Convert.ToInt32(dr["TipoEquipamento"]));
            // The DBNull birth date stays DBNull, and the DBNull report and adjusted-values flags
            // read back as false and 0.
            Assert.Equal(DateTime.MinValue, dr["DataCalibracao"]);
            Assert.Equal(DBNull.Value, dr["DataNascimento"]);
            Assert.False(Convert.ToBoolean(dr["RelatorioGravado"]));
            Assert.Equal(0, Convert.ToInt16(dr["AdjustedValues"]));
            foreach (DataColumn dc in dtChecklist.Columns)
                if (dc.Ordinal >= 4)
                {
                    // An EP3 row leaves the sensor 4, relay 4, current and output columns empty,
                    // since DBNull prints as an empty string. Button 4 has no "4_" in its name, so
                    // like every other checklist value it must match.
                    bool bEP4Only = dc.ColumnName.Contains("4_") || dc.ColumnName.Contains("_current_") || dc.ColumnName.Contains("_output_");
                    Assert.Equal(bEP4Only ? "" : dtChecklist.Rows[0][dc].ToString(), dr[dc.ColumnName].ToString());
                }
            dt = cp.ViewData_ProductionEP3Last(iSnA).Tables["ProductionEP3Last"];
            // Both runs of 70101 come back, and row 0 holds order 2.
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal(2, Convert.ToInt16(dt.Rows[0]["OrderPR"]));

            // The EP4 row of 70102 holds every checklist value, including sensor 4, current and
            // output.
            dr = cp.ViewData_ProductionEP4(iSnB, 1).Tables["ProductionEP4"].Rows[0];
            foreach (DataColumn dc in dtChecklist.Columns)
                if (dc.Ordinal >= 4) Assert.Equal(dtChecklist.Rows[0][dc].ToString(), dr[dc.ColumnName].ToString());
            Assert.Equal(20, Convert.ToInt16(cp.ViewData_ProductionEP4Last(iSnB).Tables["ProductionEP4Last"].Rows[0]["TipoTeste"]));
            // UpdateReportSaved(serial, order, 1) sets the flag on that single run, and the
            // re-read shows it as true.
            Assert.True(cp.UpdateReportSaved(iSnB, 1, 1));
            Assert.True(Convert.ToBoolean(cp.ViewData_ProductionEP4(iSnB, 1).Tables["ProductionEP4"].Rows[0]["RelatorioGravado"]));

            // The four grid filters: all runs, latest run per serial, one status (combo index =
            // InternalCode), one serial number.
            Assert.Equal(2, RowsOf(cp.ViewData(1, 0).Tables["Production"], iSnA).Length);
            // Filter 2 keeps one row per serial, the latest, so 70101 shows only order 2 in column
            // 3.
            DataRow[] rows = RowsOf(cp.ViewData(2, 0).Tables["Production"], iSnA);
            Assert.Equal(2, Convert.ToInt32(Assert.Single(rows)[3]));
            // Filter 3 with index 2 keeps runs with status 21: 70101's second run matches and
            // 70102, with test 20, does not. Index 1 finds 70102, with type 14 in column 10.
            dt = cp.ViewData(3, 2).Tables["Production"];
            Assert.Single(RowsOf(dt, iSnA));
            Assert.Empty(RowsOf(dt, iSnB));
            Assert.Equal(14, Convert.ToInt32(Assert.Single(RowsOf(cp.ViewData(3, 1).Tables["Production"], iSnB))[10]));
            // Filter 4 takes the serial number as its argument and returns only that serial's
            // runs: orders 1 and 2, with tests 19 and 21.
            dt = cp.ViewData(4, iSnA).Tables["Production"];
            Assert.Equal(new[] { 1, 2 }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[3])));
            Assert.Equal(new[] { 19, 21 }, dt.Rows.Cast<DataRow>().Select(r => (int)Convert.ToInt16(r[6])));
            Assert.Equal(RowsOf(dt, iSnA).Length, dt.Rows.Count);
        }
    }
}
