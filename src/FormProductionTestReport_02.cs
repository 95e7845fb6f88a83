/*
 * Fills a local ReportViewer report with one device's production test results. The caller assigns
 * the results table through DT before the form is shown. The Load handler then makes sure an
 * upload folder exists under the registry path and reads row 0 of that table. From it, it builds
 * 121 strings: localized captions from ClassLanguages, product data, scaled measurements and
 * pass/fail verdicts. Each string is wrapped in a ReportParameter at the same index and handed to
 * the local report before the viewer is refreshed; any exception during that build is swallowed,
 * so the viewer can still refresh without parameters.
 */
using System;
using System.IO;
using System.Windows.Forms;
using appWelriRa.Architecture;
using Microsoft.Reporting.WinForms;

namespace appWelriRa
{
    public partial class FormProductionTestReport_02 : Form
    {

        private ClassLanguages cl = new ClassLanguages();
        private ClassSFTP cSFTP = new ClassSFTP();
        /// <summary>
        /// Load reads the "Path" registry value through this instance, both to create the upload
        /// folder and to build the PDF path.
        /// </summary>
        ClassModule cm = new ClassModule();
        ClassProduction cp = new ClassProduction();

        /// <summary>
        /// Source of every value in the report. Only row 0 is read, so extra rows are ignored. It
        /// must be set through DT before Load runs; otherwise the first access throws, and the
        /// empty catch leaves the report without parameters.
        /// </summary>
        System.Data.DataTable dt;
        int iLanguage;
        /// <summary>
        /// Overwritten in Load from the row's NumeroSerie column, so a value set through
        /// INumeroSerie beforehand does not survive loading.
        /// </summary>
        int iNumeroSerie;
        DateTime dCalibragem;
        string sVersaoFirmware;
        int iIDTest = 0;
        bool bReportSaved = false;
        string filename = string.Empty;

        /// <summary>
        /// Write-only, and the only way the results table reaches the form; Load expects it to be
        /// assigned before the form is shown.
        /// </summary>
        public System.Data.DataTable DT { set { this.dt = value; } }
        public int ILanguage { set { this.iLanguage = value; } }
        public int INumeroSerie { get => iNumeroSerie; set => iNumeroSerie = value; }
        /// <summary>
        /// Load fills the report from the row's DataCalibracao and VersaoFirmware columns, not from
        /// these two properties.
        /// </summary>
        public DateTime DCalibragem { get => dCalibragem; set => dCalibragem = value; }
        public string SVersaoFirmware { get => sVersaoFirmware; set => sVersaoFirmware = value; }
        /// <summary>
        /// Defaults to 0 until a caller assigns it.
        /// </summary>
        public int IIDTest { get => iIDTest; set => iIDTest = value; }

        /// <summary>
        /// Only builds the controls; the data to show arrives later through the properties and is
        /// read when the form loads.
        /// </summary>
        public FormProductionTestReport_02()
        {
            // Creates reportViewer1 docked to fill the form and wires Load to
            // FormProductionTestReport_02_Load, so this call must come first.
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the form first loads. The steps run in order: the serial number and file name
        /// come from row 0, then the 121 strings are filled, then they are mapped by index into
        /// report parameters. The viewer is refreshed after the try block whether or not setting
        /// the parameters succeeded, except on the empty-table early return.
        /// </summary>
        private void FormProductionTestReport_02_Load(object sender, EventArgs e)
        {
            try
            {
                // CreateDirectory also builds any missing parent folders. readRegistry is called
                // once for each use, so the folder created here and the file name built below
                // agree only if every call returns the same Path.
                if (!Directory.Exists(cm.readRegistry("Path") + "\\e-Giga\\upload")) Directory.CreateDirectory(cm.readRegistry("Path") + "\\e-Giga\\upload");
                // Convert.ToInt32 accepts numeric or numeric-text values; a DBNull or a
                // non-numeric value throws and ends the whole build in the catch below.
                iNumeroSerie = Convert.ToInt32(dt.Rows[0]["NumeroSerie"]);
                // The PDF name is the serial number alone, so two reports for the same serial map
                // to the same path.
                filename = cm.readRegistry("Path") + "\\e-Giga\\upload\\" + iNumeroSerie.ToString() + ".pdf";

                // The title is the localized caption with "..." appended, and it replaces the text
                // set by the designer.
                this.Text = ClassLanguages.RetornaMensagem("RelatorioTesteProducao") + "...";

                // One slot for each report parameter: slot i here becomes rp[i] below, so adding a
                // field means growing both arrays and keeping their indexes aligned.
                string[] lbs = new string[121];

                // An empty table shows a localized warning and returns from the handler, which
                // also skips the RefreshReport call after the try block.
                if (dt.Rows.Count <= 0) { string mensagem = ClassLanguages.RetornaMensagem("NaoAchouNenhumInformacaoParaImprimir"); MessageBox.Show(mensagem, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                // Slots 0 to 44, except 43, hold captions looked up by key in the current language
                // rather than data.
                lbs[0] = ClassLanguages.RetornaMensagem("RelatorioTesteProducao");
                lbs[1] = ClassLanguages.RetornaMensagem("NomeProduto");
                lbs[2] = ClassLanguages.RetornaMensagem("ModeloProduto");
                lbs[3] = ClassLanguages.RetornaMensagem("VersaoHardware");
                lbs[4] = ClassLanguages.RetornaMensagem("VersaoFirmware");
                lbs[5] = ClassLanguages.RetornaMensagem("TensaoAlimentacao");
                lbs[6] = ClassLanguages.RetornaMensagem("TempoEstabilizacao");
                lbs[7] = ClassLanguages.RetornaMensagem("DataCalibracao");
                lbs[8] = ClassLanguages.RetornaMensagem("NumeroSerie");
                lbs[9] = ClassLanguages.RetornaMensagem("BurningTitulo");
                lbs[10] = ClassLanguages.RetornaMensagem("BotaoSET");
                lbs[11] = ClassLanguages.RetornaMensagem("BotaoESC");
                lbs[12] = ClassLanguages.RetornaMensagem("BotaoAUP");
                lbs[13] = ClassLanguages.RetornaMensagem("BotaoADW");
                lbs[14] = ClassLanguages.RetornaMensagem("BotaoTitulo");
                lbs[15] = ClassLanguages.RetornaMensagem("ReleTitulo");
                lbs[16] = ClassLanguages.RetornaMensagem("Rele1NANF");
                lbs[17] = ClassLanguages.RetornaMensagem("Rele2NANF");
                lbs[18] = ClassLanguages.RetornaMensagem("Rele3NANF");
                lbs[19] = ClassLanguages.RetornaMensagem("Rele4NANF");
                lbs[20] = ClassLanguages.RetornaMensagem("ReleNATeste");
                lbs[21] = ClassLanguages.RetornaMensagem("ReleNFTeste");
                lbs[22] = ClassLanguages.RetornaMensagem("SaidaCorrenteTitulo");
                lbs[23] = ClassLanguages.RetornaMensagem("SaidaCorrenteMA");
                lbs[24] = ClassLanguages.RetornaMensagem("SaidaCorrente00mA");
                lbs[25] = ClassLanguages.RetornaMensagem("SaidaCorrente04mA");
                lbs[26] = ClassLanguages.RetornaMensagem("SaidaCorrente10mA");
                lbs[27] = ClassLanguages.RetornaMensagem("SaidaCorrente20mA");
                lbs[28] = ClassLanguages.RetornaMensagem("SaidaCorrenteADmA");
                lbs[29] = ClassLanguages.RetornaMensagem("CalibracaoSensoresTitulo");
                lbs[30] = ClassLanguages.RetornaMensagem("Sensor1");
                lbs[31] = ClassLanguages.RetornaMensagem("Sensor2");
                lbs[32] = ClassLanguages.RetornaMensagem("Sensor3");
                lbs[33] = ClassLanguages.RetornaMensagem("Sensor4");
                lbs[34] = ClassLanguages.RetornaMensagem("_000Grau");
                lbs[35] = ClassLanguages.RetornaMensagem("_070Grau");
                lbs[36] = ClassLanguages.RetornaMensagem("_170Grau");
                lbs[37] = ClassLanguages.RetornaMensagem("_200Grau");
                lbs[38] = ClassLanguages.RetornaMensagem("AfericaoTitulo");
                lbs[39] = ClassLanguages.RetornaMensagem("Teste");
                lbs[40] = ClassLanguages.RetornaMensagem("Tempo");
                lbs[41] = ClassLanguages.RetornaMensagem("Afericao");
                lbs[42] = ClassLanguages.RetornaMensagem("SecoesTesteCalibracaoAfericao");
                // Current local time in the current culture's format; rp[43] parses it back with
                // Convert.ToDateTime and keeps only the short date.
                lbs[43] = DateTime.Now.ToString();
                lbs[44] = ClassLanguages.RetornaMensagem("InspecionadoPor");

                // Slots 45 to 52 carry the device's identity as raw column text, including the
                // serial number as text, separate from the integer parsed earlier.
                lbs[45] = dt.Rows[0]["Equipamento"].ToString();
                lbs[46] = dt.Rows[0]["CodigoProduto"].ToString();
                lbs[47] = dt.Rows[0]["VersaoHardware"].ToString();
                lbs[48] = dt.Rows[0]["VersaoFirmware"].ToString();
                // Supply voltage and stabilization time are fixed literals: they are not read from
                // the row and not localized.
                lbs[49] = "220V";
                lbs[50] = "30 minutos";
                lbs[51] = dt.Rows[0]["DataCalibracao"].ToString();
                lbs[52] = dt.Rows[0]["NumeroSerie"].ToString();

                // pr_burning_time is read as minutes into a 16-bit value, so it must fit in
                // -32768..32767 or the conversion throws an OverflowException. Example: 1500
                // minutes gives a TimeSpan of 1 day, 1 hour and 0 minutes, printed as "01d 01h
                // 00m".
                int iBurnigMinutos = Convert.ToInt16(dt.Rows[0]["pr_burning_time"]);
                TimeSpan t = new TimeSpan(0, 0, iBurnigMinutos, 0);
                int iDays = t.Days;
                int iHours = t.Hours;
                int iMinutes = t.Minutes;
                // Each part is padded to two digits. The Int16 range caps the input at 32767
                // minutes, about 22 days, so the day count never needs more than two digits.
                string dHourMin = iDays.ToString("00") + "d " + iHours.ToString("00") + "h " + iMinutes.ToString("00") + "m";

                lbs[53] = dHourMin;
                // Burn-in passes at 1440 minutes or more, which is exactly 24 hours; 1439 gives
                // "Falha". The verdict words are fixed Portuguese strings and are not localized
                // like the captions.
                lbs[54] = Convert.ToInt16(dt.Rows[0]["pr_burning_time"]) >= 1440 ? "Aprovado" : "Falha";
                // Each flag passes only when it equals exactly 1. A value of 0, or any other
                // number, gives "Falha", and a DBNull throws and aborts the build.
                lbs[55] = Convert.ToInt16(dt.Rows[0]["pr_button1"]) == 1 ? "Aprovado" : "Falha";
                lbs[56] = Convert.ToInt16(dt.Rows[0]["pr_button2"]) == 1 ? "Aprovado" : "Falha";
                lbs[57] = Convert.ToInt16(dt.Rows[0]["pr_button3"]) == 1 ? "Aprovado" : "Falha";
                lbs[58] = Convert.ToInt16(dt.Rows[0]["pr_button4"]) == 1 ? "Aprovado" : "Falha";
                lbs[59] = Convert.ToInt16(dt.Rows[0]["pr_relay1_na"]) == 1 ? "Aprovado" : "Falha";
                lbs[60] = Convert.ToInt16(dt.Rows[0]["pr_relay2_na"]) == 1 ? "Aprovado" : "Falha";
                lbs[61] = Convert.ToInt16(dt.Rows[0]["pr_relay3_na"]) == 1 ? "Aprovado" : "Falha";
                lbs[62] = Convert.ToInt16(dt.Rows[0]["pr_relay4_na"]) == 1 ? "Aprovado" : "Falha";
                lbs[63] = Convert.ToInt16(dt.Rows[0]["pr_relay1_nf"]) == 1 ? "Aprovado" : "Falha";
                lbs[64] = Convert.ToInt16(dt.Rows[0]["pr_relay2_nf"]) == 1 ? "Aprovado" : "Falha";
                lbs[65] = Convert.ToInt16(dt.Rows[0]["pr_relay3_nf"]) == 1 ? "Aprovado" : "Falha";
                lbs[66] = Convert.ToInt16(dt.Rows[0]["pr_relay4_nf"]) == 1 ? "Aprovado" : "Falha";
                // The raw integer is divided by 1000 as a decimal and suffixed with mA. For
                // example, 4020 becomes 4.02 and prints as "4.02mA", with the decimal separator
                // following the current culture. Decimal division keeps the fractional digits that
                // integer division would drop.
                lbs[67] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_output_00ma"])) / 1000 + "mA";
                lbs[68] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_output_04ma"])) / 1000 + "mA";
                lbs[69] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_output_10ma"])) / 1000 + "mA";
                lbs[70] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_output_20ma"])) / 1000 + "mA";
                lbs[71] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_output_adma"])) / 1000 + "mA";
                // The verdicts come from their own flag columns, not from the measured values
                // above, so this code does not check the two against each other.
                lbs[72] = Convert.ToInt16(dt.Rows[0]["pr_current_00ma"]) == 1 ? "Aprovado" : "Falha";
                lbs[73] = Convert.ToInt16(dt.Rows[0]["pr_current_04ma"]) == 1 ? "Aprovado" : "Falha";
                lbs[74] = Convert.ToInt16(dt.Rows[0]["pr_current_10ma"]) == 1 ? "Aprovado" : "Falha";
                lbs[75] = Convert.ToInt16(dt.Rows[0]["pr_current_20ma"]) == 1 ? "Aprovado" : "Falha";
                lbs[76] = Convert.ToInt16(dt.Rows[0]["pr_current_adma"]) == 1 ? "Aprovado" : "Falha";
                // Temperatures are computed as (raw - 1000) / 10 in degrees Celsius. Raw 1000
                // gives 0°C, 1700 gives 70°C and 3000 gives 200°C, and a raw value below 1000 goes
                // negative, e.g. 995 gives -0.5°C.
                lbs[77] = Convert.ToDecimal((Convert.ToInt32(dt.Rows[0]["pr_sensor1_value000_calibration"]) - 1000)) / 10 + "°C";
                lbs[78] = Convert.ToDecimal((Convert.ToInt32(dt.Rows[0]["pr_sensor2_value000_calibration"]) - 1000)) / 10 + "°C";
                lbs[79] = Convert.ToDecimal((Convert.ToInt32(dt.Rows[0]["pr_sensor3_value000_calibration"]) - 1000)) / 10 + "°C";
                lbs[80] = Convert.ToDecimal((Convert.ToInt32(dt.Rows[0]["pr_sensor4_value000_calibration"]) - 1000)) / 10 + "°C";
                lbs[81] = Convert.ToDecimal((Convert.ToInt32(dt.Rows[0]["pr_sensor1_value200_calibration"]) - 1000)) / 10 + "°C";
                lbs[82] = Convert.ToDecimal((Convert.ToInt32(dt.Rows[0]["pr_sensor2_value200_calibration"]) - 1000)) / 10 + "°C";
                lbs[83] = Convert.ToDecimal((Convert.ToInt32(dt.Rows[0]["pr_sensor3_value200_calibration"]) - 1000)) / 10 + "°C";
                lbs[84] = Convert.ToDecimal((Convert.ToInt32(dt.Rows[0]["pr_sensor4_value200_calibration"]) - 1000)) / 10 + "°C";
                // A sensor's calibration passes only if both its 000 and 200 point flags are 1;
                // either flag alone failing gives "Falha".
                lbs[85] = Convert.ToInt32(dt.Rows[0]["pr_sensor1_test000_calibration"]) == 1 && Convert.ToInt32(dt.Rows[0]["pr_sensor1_test200_calibration"]) == 1 ? "Aprovado" : "Falha";
                lbs[86] = Convert.ToInt32(dt.Rows[0]["pr_sensor2_test000_calibration"]) == 1 && Convert.ToInt32(dt.Rows[0]["pr_sensor2_test200_calibration"]) == 1 ? "Aprovado" : "Falha";
                lbs[87] = Convert.ToInt32(dt.Rows[0]["pr_sensor3_test000_calibration"]) == 1 && Convert.ToInt32(dt.Rows[0]["pr_sensor3_test200_calibration"]) == 1 ? "Aprovado" : "Falha";
                lbs[88] = Convert.ToInt32(dt.Rows[0]["pr_sensor4_test000_calibration"]) == 1 && Convert.ToInt32(dt.Rows[0]["pr_sensor4_test200_calibration"]) == 1 ? "Aprovado" : "Falha";
                // Gauging readings use the same offset and scale as the calibration values; there
                // are four points per sensor here instead of two.
                lbs[89] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor1_value000"]) - 1000) / 10 + "°C";
                lbs[90] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor2_value000"]) - 1000) / 10 + "°C";
                lbs[91] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor3_value000"]) - 1000) / 10 + "°C";
                lbs[92] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor4_value000"]) - 1000) / 10 + "°C";
                lbs[93] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor1_value070"]) - 1000) / 10 + "°C";
                lbs[94] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor2_value070"]) - 1000) / 10 + "°C";
                lbs[95] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor3_value070"]) - 1000) / 10 + "°C";
                lbs[96] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor4_value070"]) - 1000) / 10 + "°C";
                lbs[97] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor1_value170"]) - 1000) / 10 + "°C";
                lbs[98] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor2_value170"]) - 1000) / 10 + "°C";
                lbs[99] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor3_value170"]) - 1000) / 10 + "°C";
                lbs[100] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor4_value170"]) - 1000) / 10 + "°C";
                lbs[101] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor1_value200"]) - 1000) / 10 + "°C";
                lbs[102] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor2_value200"]) - 1000) / 10 + "°C";
                lbs[103] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor3_value200"]) - 1000) / 10 + "°C";
                lbs[104] = Convert.ToDecimal(Convert.ToInt32(dt.Rows[0]["pr_sensor4_value200"]) - 1000) / 10 + "°C";
                // Each sensor's gauging verdict needs all four point flags (000, 070, 170, 200)
                // equal to 1, so one failing point fails the whole sensor.
                int Sensor1_000 = Convert.ToInt32(dt.Rows[0]["pr_sensor1_test000"]);
                int Sensor1_070 = Convert.ToInt32(dt.Rows[0]["pr_sensor1_test070"]);
                int Sensor1_170 = Convert.ToInt32(dt.Rows[0]["pr_sensor1_test170"]);
                int Sensor1_200 = Convert.ToInt32(dt.Rows[0]["pr_sensor1_test200"]);
                lbs[105] = Sensor1_000 == 1 && Sensor1_070 == 1 && Sensor1_170 == 1 && Sensor1_200 == 1 ? "Aprovado" : "Falha";
                int Sensor2_000 = Convert.ToInt32(dt.Rows[0]["pr_sensor2_test000"]);
                int Sensor2_070 = Convert.ToInt32(dt.Rows[0]["pr_sensor2_test070"]);
                int Sensor2_170 = Convert.ToInt32(dt.Rows[0]["pr_sensor2_test170"]);
                int Sensor2_200 = Convert.ToInt32(dt.Rows[0]["pr_sensor2_test200"]);
                lbs[106] = Sensor2_000 == 1 && Sensor2_070 == 1 && Sensor2_170 == 1 && Sensor2_200 == 1 ? "Aprovado" : "Falha";
                int Sensor3_000 = Convert.ToInt32(dt.Rows[0]["pr_sensor3_test000"]);
                int Sensor3_070 = Convert.ToInt32(dt.Rows[0]["pr_sensor3_test070"]);
                int Sensor3_170 = Convert.ToInt32(dt.Rows[0]["pr_sensor3_test170"]);
                int Sensor3_200 = Convert.ToInt32(dt.Rows[0]["pr_sensor3_test200"]);
                lbs[107] = Sensor3_000 == 1 && Sensor3_070 == 1 && Sensor3_170 == 1 && Sensor3_200 == 1 ? "Aprovado" : "Falha";
                int Sensor4_000 = Convert.ToInt32(dt.Rows[0]["pr_sensor4_test000"]);
                int Sensor4_070 = Convert.ToInt32(dt.Rows[0]["pr_sensor4_test070"]);
                int Sensor4_170 = Convert.ToInt32(dt.Rows[0]["pr_sensor4_test170"]);
                int Sensor4_200 = Convert.ToInt32(dt.Rows[0]["pr_sensor4_test200"]);
                lbs[108] = Sensor4_000 == 1 && Sensor4_070 == 1 && Sensor4_170 == 1 && Sensor4_200 == 1 ? "Aprovado" : "Falha";

                // The inspector's name comes from the row, while slot 44 holds only its caption.
                lbs[109] = dt.Rows[0]["NomeUsuario"].ToString();

                // Slots 110 to 115 and slot 120 are more captions placed after the data slots, so
                // captions and values are not grouped together by index.
                lbs[110] = ClassLanguages.RetornaMensagem("Referencia");
                lbs[111] = ClassLanguages.RetornaMensagem("Aferido");
                lbs[112] = ClassLanguages.RetornaMensagem("LEDs");
                lbs[113] = ClassLanguages.RetornaMensagem("Display0");
                lbs[114] = ClassLanguages.RetornaMensagem("Display1");
                lbs[115] = ClassLanguages.RetornaMensagem("Display2");
                // LED and display verdicts follow the same exactly-1 rule as the other flags.
                lbs[116] = Convert.ToInt16(dt.Rows[0]["pr_leds_test"]) == 1 ? "Aprovado" : "Falha";
                lbs[117] = Convert.ToInt16(dt.Rows[0]["pr_display0_test"]) == 1 ? "Aprovado" : "Falha";
                lbs[118] = Convert.ToInt16(dt.Rows[0]["pr_display1_test"]) == 1 ? "Aprovado" : "Falha";
                lbs[119] = Convert.ToInt16(dt.Rows[0]["pr_display2_test"]) == 1 ? "Aprovado" : "Falha";
                lbs[120] = ClassLanguages.RetornaMensagem("LEDsDisplays");

                // Each name must match a parameter declared in the local report definition. From
                // rp[45] on, the English-named parameters carry data values, while the earlier
                // ones carry captions.
                ReportParameter[] rp = new ReportParameter[121];
                rp[0] = new ReportParameter("rpTitulo", lbs[0]);
                rp[1] = new ReportParameter("rpNomeProduto", lbs[1]);
                rp[2] = new ReportParameter("rpModeloProduto", lbs[2]);
                rp[3] = new ReportParameter("rpVersaoHardware", lbs[3]);
                rp[4] = new ReportParameter("rpVersaoFirmware", lbs[4]);
                rp[5] = new ReportParameter("rpTensaoAlimentacao", lbs[5]);
                rp[6] = new ReportParameter("rpTempoEstabilizacao", lbs[6]);
                rp[7] = new ReportParameter("rpDataCalibracao", lbs[7]);
                rp[8] = new ReportParameter("rpNumeroSerie", lbs[8]);
                rp[9] = new ReportParameter("rpBurningTitulo", lbs[9]);
                rp[10] = new ReportParameter("rpBotaoSET", lbs[10]);
                rp[11] = new ReportParameter("rpBotaoESC", lbs[11]);
                rp[12] = new ReportParameter("rpBotaoAUP", lbs[12]);
                rp[13] = new ReportParameter("rpBotaoADW", lbs[13]);
                rp[14] = new ReportParameter("rpBotaoTitulo", lbs[14]);
                rp[15] = new ReportParameter("rpReleTitulo", lbs[15]);
                rp[16] = new ReportParameter("rpRele1NANF", lbs[16]);
                rp[17] = new ReportParameter("rpRele2NANF", lbs[17]);
                rp[18] = new ReportParameter("rpRele3NANF", lbs[18]);
                rp[19] = new ReportParameter("rpRele4NANF", lbs[19]);
                rp[20] = new ReportParameter("rpReleNATeste", lbs[20]);
                rp[21] = new ReportParameter("rpReleNFTeste", lbs[21]);
                rp[22] = new ReportParameter("rpSaidaCorrenteTitulo", lbs[22]);
                rp[23] = new ReportParameter("rpSaidaCorrenteMA", lbs[23]);
                rp[24] = new ReportParameter("rpSaidaCorrente00mA", lbs[24]);
                rp[25] = new ReportParameter("rpSaidaCorrente04mA", lbs[25]);
                rp[26] = new ReportParameter("rpSaidaCorrente10mA", lbs[26]);
                rp[27] = new ReportParameter("rpSaidaCorrente20mA", lbs[27]);
                rp[28] = new ReportParameter("rpSaidaCorrenteADmA", lbs[28]);
                rp[29] = new ReportParameter("rpCalibracaoSensoresTitulo", lbs[29]);
                rp[30] = new ReportParameter("rpSensor1", lbs[30]);
                rp[31] = new ReportParameter("rpSensor2", lbs[31]);
                rp[32] = new ReportParameter("rpSensor3", lbs[32]);
                rp[33] = new ReportParameter("rpSensor4", lbs[33]);
                rp[34] = new ReportParameter("rp000Grau", lbs[34]);
                rp[35] = new ReportParameter("rp070Grau", lbs[35]);
                rp[36] = new ReportParameter("rp170Grau", lbs[36]);
                rp[37] = new ReportParameter("rp200Grau", lbs[37]);
                rp[38] = new ReportParameter("rpAfericaoTitulo", lbs[38]);
                rp[39] = new ReportParameter("rpTeste", lbs[39]);
                rp[40] = new ReportParameter("rpTempo", lbs[40]);
                rp[41] = new ReportParameter("rpAfericao", lbs[41]);
                rp[42] = new ReportParameter("rpSecoesTesteCalibracaoAfericao", lbs[42]);
                // Parses slot 43 back to a DateTime and keeps only the date, in the current
                // culture's short format; the parse uses the same culture that formatted the
                // value.
                rp[43] = new ReportParameter("rpDataAtual", Convert.ToDateTime(lbs[43]).ToShortDateString());
                rp[44] = new ReportParameter("rpInspecionadoPor", lbs[44]);
                rp[45] = new ReportParameter("rpProductName", lbs[45]);
                rp[46] = new ReportParameter("rpProductModel", lbs[46]);
                rp[47] = new ReportParameter("rpHardwareVersion", lbs[47]);
                rp[48] = new ReportParameter("rpFirmwareVersion", lbs[48]);
                rp[49] = new ReportParameter("rpPowerSupplyVoltage", lbs[49]);
                rp[50] = new ReportParameter("rpStabilizationTime", lbs[50]);
                rp[51] = new ReportParameter("rpCalibrationDate", lbs[51]);
                rp[52] = new ReportParameter("rpSerialNumber", lbs[52]);
                rp[53] = new ReportParameter("rpBurningTime", lbs[53]);
                rp[54] = new ReportParameter("rpBurningTest", lbs[54]);
                rp[55] = new ReportParameter("rpButtonSETTest", lbs[55]);
                rp[56] = new ReportParameter("rpButtonESCTest", lbs[56]);
                rp[57] = new ReportParameter("rpButtonAUPTest", lbs[57]);
                rp[58] = new ReportParameter("rpButtonADWTest", lbs[58]);
                rp[59] = new ReportParameter("rpRelay1NATest", lbs[59]);
                rp[60] = new ReportParameter("rpRelay2NATest", lbs[60]);
                rp[61] = new ReportParameter("rpRelay3NATest", lbs[61]);
                rp[62] = new ReportParameter("rpRelay4NATest", lbs[62]);
                rp[63] = new ReportParameter("rpRelay1NFTest", lbs[63]);
                rp[64] = new ReportParameter("rpRelay2NFTest", lbs[64]);
                rp[65] = new ReportParameter("rpRelay3NFTest", lbs[65]);
                rp[66] = new ReportParameter("rpRelay4NFTest", lbs[66]);
                rp[67] = new ReportParameter("rpCurrentOutput00mA", lbs[67]);
                rp[68] = new ReportParameter("rpCurrentOutput04mA", lbs[68]);
                rp[69] = new ReportParameter("rpCurrentOutput10mA", lbs[69]);
                rp[70] = new ReportParameter("rpCurrentOutput20mA", lbs[70]);
                rp[71] = new ReportParameter("rpCurrentOutputADmA", lbs[71]);
                rp[72] = new ReportParameter("rpCurrentOutput00mATest", lbs[72]);
                rp[73] = new ReportParameter("rpCurrentOutput04mATest", lbs[73]);
                rp[74] = new ReportParameter("rpCurrentOutput10mATest", lbs[74]);
                rp[75] = new ReportParameter("rpCurrentOutput20mATest", lbs[75]);
                rp[76] = new ReportParameter("rpCurrentOutputADmATest", lbs[76]);
                rp[77] = new ReportParameter("rpSensor1CalibrationG000", lbs[77]);
                rp[78] = new ReportParameter("rpSensor2CalibrationG000", lbs[78]);
                rp[79] = new ReportParameter("rpSensor3CalibrationG000", lbs[79]);
                rp[80] = new ReportParameter("rpSensor4CalibrationG000", lbs[80]);
                rp[81] = new ReportParameter("rpSensor1CalibrationG200", lbs[81]);
                rp[82] = new ReportParameter("rpSensor2CalibrationG200", lbs[82]);
                rp[83] = new ReportParameter("rpSensor3CalibrationG200", lbs[83]);
                rp[84] = new ReportParameter("rpSensor4CalibrationG200", lbs[84]);
                rp[85] = new ReportParameter("rpSensor1CalibrationTest", lbs[85]);
                rp[86] = new ReportParameter("rpSensor2CalibrationTest", lbs[86]);
                rp[87] = new ReportParameter("rpSensor3CalibrationTest", lbs[87]);
                rp[88] = new ReportParameter("rpSensor4CalibrationTest", lbs[88]);
                rp[89] = new ReportParameter("rpSensor1GaugingG000", lbs[89]);
                rp[90] = new ReportParameter("rpSensor2GaugingG000", lbs[90]);
                rp[91] = new ReportParameter("rpSensor3GaugingG000", lbs[91]);
                rp[92] = new ReportParameter("rpSensor4GaugingG000", lbs[92]);
                rp[93] = new ReportParameter("rpSensor1GaugingG070", lbs[93]);
                rp[94] = new ReportParameter("rpSensor2GaugingG070", lbs[94]);
                rp[95] = new ReportParameter("rpSensor3GaugingG070", lbs[95]);
                rp[96] = new ReportParameter("rpSensor4GaugingG070", lbs[96]);
                rp[97] = new ReportParameter("rpSensor1GaugingG170", lbs[97]);
                rp[98] = new ReportParameter("rpSensor2GaugingG170", lbs[98]);
                rp[99] = new ReportParameter("rpSensor3GaugingG170", lbs[99]);
                rp[100] = new ReportParameter("rpSensor4GaugingG170", lbs[100]);
                rp[101] = new ReportParameter("rpSensor1GaugingG200", lbs[101]);
                rp[102] = new ReportParameter("rpSensor2GaugingG200", lbs[102]);
                rp[103] = new ReportParameter("rpSensor3GaugingG200", lbs[103]);
                rp[104] = new ReportParameter("rpSensor4GaugingG200", lbs[104]);
                rp[105] = new ReportParameter("rpSensor1GaugingTest", lbs[105]);
                rp[106] = new ReportParameter("rpSensor2GaugingTest", lbs[106]);
                rp[107] = new ReportParameter("rpSensor3GaugingTest", lbs[107]);
                rp[108] = new ReportParameter("rpSensor4GaugingTest", lbs[108]);
                rp[109] = new ReportParameter("rpInspector", lbs[109]);
                rp[110] = new ReportParameter("rpReferencia", lbs[110]);
                rp[111] = new ReportParameter("rpAferido", lbs[111]);
                rp[112] = new ReportParameter("rpLEDs", lbs[112]);
                rp[113] = new ReportParameter("rpDisplay0", lbs[113]);
                rp[114] = new ReportParameter("rpDisplay1", lbs[114]);
                rp[115] = new ReportParameter("rpDisplay2", lbs[115]);
                rp[116] = new ReportParameter("rpLEDsTest", lbs[116]);
                rp[117] = new ReportParameter("rpDisplay0Test", lbs[117]);
                rp[118] = new ReportParameter("rpDisplay1Test", lbs[118]);
                rp[119] = new ReportParameter("rpDisplay2Test", lbs[119]);
                rp[120] = new ReportParameter("rpLEDsDisplaysTitulo", lbs[120]);
                // All 121 parameters are set in one call; if any earlier step throws, this line is
                // never reached and none of them are set.
                this.reportViewer1.LocalReport.SetParameters(rp);
            }
            catch { }
            // Runs after success or after a swallowed exception, so the viewer renders either way,
            // possibly with its parameters unset; only the empty-table return skips it.
            this.reportViewer1.RefreshReport();
        }
        /// <summary>
        /// Passes the closing event straight to the base Form and adds no behavior of its own.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }
    }
}
