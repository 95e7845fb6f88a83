/*
 * Shows one device's production test results in a ReportViewer. For some test rows it also saves
 * the report as a PDF and uploads it by FTP. The caller passes a DataTable through DT before the
 * form loads. The Load handler reads only the first row, picks one of two embedded report layouts
 * from TipoEquipamento, and turns the columns into localized labels, formatted readings and
 * pass/fail strings that it passes as report parameters. Load ends by calling the export handler
 * directly; that handler is also wired to the viewer's ReportExport event. The handler uses the
 * serial number and file path that Load stored. It writes the PDF to a local upload folder, sends
 * it to an FTP server, and after a successful upload records the saved state through
 * ClassProduction.
 */
#region Using directives
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using appWelriRa.Architecture;
using System.Resources;
using System.Deployment;
using Microsoft.Reporting.WinForms;
#endregion

namespace appWelriRa
{
	/// <summary>
	/// The form's work happens in two methods: the Load handler and the export handler. Both index
	/// dt.Rows[0] by column name with no null or row check beyond the one in Load. The table must
	/// therefore be assigned and must carry every column the chosen layout reads.
	/// </summary>
	public class FormProductionTestReport_01 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source data, set only through DT. Only Rows[0] is read, so any further rows have no
		/// effect on the report or the upload.
		/// </summary>
		System.Data.DataTable dt;
		int iLanguage;
		/// <summary>
		/// The setter's value is replaced in Load by the NumeroSerie column of the first row. From
		/// then on this number names the local PDF, the report's display name, the remote file and
		/// the record passed to UpdateReportSaved.
		/// </summary>
		int iNumeroSerie;
		System.DateTime dCalibragem;
		string sVersaoFirmware;
		string sWorkedTemperature1;
		string sWorkedTemperature2;
		string sWorkedTemperature3;
		string sWorkedTemperature4;

		/// <summary>
		/// Write-only. The form keeps the DataTable reference, so the table must be filled before
		/// Load runs, not after.
		/// </summary>
		public System.Data.DataTable DT { set { dt = value; } }
		public int ILanguage { set { iLanguage = value; } }
		
		/// <summary>
		/// Readable from outside after Load, which overwrites it with the serial number from the
		/// table.
		/// </summary>
		public int INumeroSerie { get { return iNumeroSerie; } set { iNumeroSerie = value; } }
		public System.DateTime DCalibragem { get { return dCalibragem; } set { dCalibragem = value; } }
		public string SVersaoFirmware { get { return sVersaoFirmware; } set { sVersaoFirmware = value; } }
		/// <summary>
		/// Backed by iIDTest, declared further down with a starting value of 0.
		/// </summary>
		public int IIDTest { get { return iIDTest; } set { iIDTest = value; } }
		public string SWorkedTemperature1 { get { return sWorkedTemperature1; } set { sWorkedTemperature1 = value; } }
		public string SWorkedTemperature2 { get { return sWorkedTemperature2; } set { sWorkedTemperature2 = value; } }
		public string SWorkedTemperature3 { get { return sWorkedTemperature3; } set { sWorkedTemperature3 = value; } }
		public string SWorkedTemperature4 { get { return sWorkedTemperature4; } set { sWorkedTemperature4 = value; } }

		ClassLanguages cl = new ClassLanguages();
		ClassSFTP cSFTP = new ClassSFTP();
		readonly ClassModule cm = new ClassModule();
		/// <summary>
		/// Used only after a successful FTP upload, to mark the report as saved in the production
		/// records.
		/// </summary>
		readonly ClassProduction cp = new ClassProduction();

		/// <summary>
		/// Holds whatever IIDTest was last set to; it starts at 0.
		/// </summary>
		int iIDTest = 0;
		string filename = string.Empty;
		/// <summary>
		/// Set to false at the start of each qualifying export. It becomes true only after the FTP
		/// upload returns without throwing, and it alone decides whether the database update runs.
		/// </summary>
		bool bReportSaved = false;
		System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls only. Data is read later in Load, so a caller can construct the
		/// form, set DT and the other properties, and then show it.
		/// </summary>
		public FormProductionTestReport_01()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Runs once when the form first loads. Any exception in the try block, such as a missing
		/// column, a DBNull, or a value that won't convert, ends up in the catch below. The report
		/// is then not shown with parameters.
		/// </summary>
		void FormProductionTestReport_01_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Makes sure the upload folder exists before any PDF is written to it.
				// CreateDirectory also creates any missing parent folders.
				if (!Directory.Exists(cm.readRegistry("Path") + @"\e-Giga\upload"))
					Directory.CreateDirectory(cm.readRegistry("Path") + @"\e-Giga\upload");
				
				// An empty table shows a localized warning and returns. The return exits inside
				// the try, so the RefreshReport after the catch is skipped and the viewer stays
				// blank.
				int x = dt.Rows.Count;
				if (x < 1)
				{
					string sMensagemErro01 = ClassLanguages.RetornaMensagem("NaoAchouNenhumInformacaoParaImprimir");
					MessageBox.Show(sMensagemErro01, ClassLanguages.RetornaMensagem("Atencao"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// Convert.ToInt32 on the first row's NumeroSerie; a value that is not numeric
				// throws into the catch. The stored number is reused by the export handler.
				iNumeroSerie = System.Convert.ToInt32(dt.Rows[0]["NumeroSerie"]);
				filename = cm.readRegistry("Path") + @"\e-Giga\upload\" + iNumeroSerie.ToString() + ".pdf";
				
				// Window caption is the localized report title followed by three dots.
				this.Text = ClassLanguages.RetornaMensagem("RelatorioTesteProducao") + @"...";
				// Starting arrays of 121 slots. Each layout branch replaces them with arrays of
				// its own size, so that sValue[i] always feeds parameters[i] index for index.
				string[] sValue = new string[121];
				ReportParameter[] parameters = new ReportParameter[121];
				// Equipment type read as Int16 selects the layout. Each branch accepts either a
				// FormMain constant or a literal code.
				int iEquipamento = System.Convert.ToInt16(dt.Rows[0]["TipoEquipamento"]);
				//e*Lynx P3 - Parametrizador Termografo
				if (iEquipamento == FormMain.iEQUIPMENT_EP3 || iEquipamento == 13)
				{
					// EP3 layout uses 92 slots: localized labels and the print timestamp first,
					// then product data, test verdicts, sensor readings and a few more labels. Any
					// change here needs the matching index in the parameter block below.
					sValue = new string[92];
					// Selects the compiled-in .rdlc for this layout. Every parameter name set
					// below must be declared in that report, or SetParameters throws.
					this.rvParametrizacao01.LocalReport.ReportEmbeddedResource = "appWelriRa.Reports.ProductionTestReportEP3_01.rdlc";
					sValue[0] = ClassLanguages.RetornaMensagem("RelatorioTesteProducao");
					sValue[1] = ClassLanguages.RetornaMensagem("NomeProduto");
					sValue[2] = ClassLanguages.RetornaMensagem("ModeloProduto");
					sValue[3] = ClassLanguages.RetornaMensagem("VersaoHardware");
					sValue[4] = ClassLanguages.RetornaMensagem("VersaoFirmware");
					sValue[5] = ClassLanguages.RetornaMensagem("TensaoAlimentacao");
					sValue[6] = ClassLanguages.RetornaMensagem("TempoEstabilizacao");
					sValue[7] = ClassLanguages.RetornaMensagem("DataCalibracao");
					sValue[8] = ClassLanguages.RetornaMensagem("NumeroSerie");
					sValue[9] = ClassLanguages.RetornaMensagem("BurningTitulo");
					sValue[10] = ClassLanguages.RetornaMensagem("BotaoSET");
					sValue[11] = ClassLanguages.RetornaMensagem("BotaoESC");
					sValue[12] = ClassLanguages.RetornaMensagem("BotaoAUP");
					sValue[13] = ClassLanguages.RetornaMensagem("BotaoADW");
					sValue[14] = ClassLanguages.RetornaMensagem("BotaoTitulo");
					sValue[15] = ClassLanguages.RetornaMensagem("ReleTitulo");
					sValue[16] = ClassLanguages.RetornaMensagem("Rele1NANF");
					sValue[17] = ClassLanguages.RetornaMensagem("Rele2NANF");
					sValue[18] = ClassLanguages.RetornaMensagem("Rele3NANF");
					sValue[19] = ClassLanguages.RetornaMensagem("ReleNATeste");
					sValue[20] = ClassLanguages.RetornaMensagem("ReleNFTeste");
					sValue[21] = ClassLanguages.RetornaMensagem("CalibracaoSensoresTitulo");
					sValue[22] = ClassLanguages.RetornaMensagem("Sensor1");
					sValue[23] = ClassLanguages.RetornaMensagem("Sensor2");
					sValue[24] = ClassLanguages.RetornaMensagem("Sensor3");
					sValue[25] = ClassLanguages.RetornaMensagem("_000Grau");
					sValue[26] = ClassLanguages.RetornaMensagem("_070Grau");
					sValue[27] = ClassLanguages.RetornaMensagem("_170Grau");
					sValue[28] = ClassLanguages.RetornaMensagem("_200Grau");
					sValue[29] = ClassLanguages.RetornaMensagem("AfericaoTitulo");
					sValue[30] = ClassLanguages.RetornaMensagem("Teste");
					sValue[31] = ClassLanguages.RetornaMensagem("Tempo");
					sValue[32] = ClassLanguages.RetornaMensagem("Afericao");
					sValue[33] = ClassLanguages.RetornaMensagem("SecoesTesteCalibracaoAfericao");
					// Current time as text in the current culture. It is parsed back at
					// rpDataAtual with Convert.ToDateTime, and only the short date reaches the
					// report.
					sValue[34] = System.DateTime.Now.ToString();
					sValue[35] = ClassLanguages.RetornaMensagem("InspecionadoPor");
					// 004 rpProduct
					sValue[36] = dt.Rows[0]["Equipamento"].ToString(); // rpProductName
					sValue[37] = dt.Rows[0]["CodigoProduto"].ToString(); // rpProductModel
					sValue[38] = dt.Rows[0]["VersaoHardware"].ToString(); // rpHardwareVersion
					sValue[39] = dt.Rows[0]["VersaoFirmware"].ToString(); // rpFirmwareVersion
					// Fixed texts, the same for every row; they do not come from the table.
					sValue[40] = "220V"; // "Power Supply Voltage",
					sValue[41] = "30 minutos"; // "Stabilization Time",
					// 005 rpPr
					sValue[42] = dt.Rows[0]["DataCalibracao"].ToString(); // rpCalibrationDate
					sValue[43] = dt.Rows[0]["NumeroSerie"].ToString(); // rpSerialNumber
					// Burn-in duration in minutes, read as Int16. Values outside the Int16 range
					// throw an OverflowException, caught by the outer catch.
					int iTime = System.Convert.ToInt16(dt.Rows[0]["pr_burning_time"]);
					// Minutes are turned into a TimeSpan so that days, hours and minutes can be
					// split out. Example: 1500 minutes is 1 day, 1 hour, 0 minutes, formatted as
					// "01d 01h 00m".
					TimeSpan t = new TimeSpan(0, 0, iTime, 0);
					int iDays = t.Days;
					int iHours = t.Hours;
					int iMinutes = t.Minutes;
					string x1 = iDays.ToString("00") + "d " + iHours.ToString("00") + "h " + iMinutes.ToString("00") + "m";
					sValue[44] = x1;
					// Burn-in passes only at 1440 minutes or more. For example, 1439 gives Falha
					// and 1440 gives Aprovado.
					sValue[45] = System.Convert.ToInt16(dt.Rows[0]["pr_burning_time"]) >= 1440 ? "Aprovado" : "Falha";
					// Each check passes only when its flag is exactly 1. A 0, a 2 or any other
					// value gives Falha. A DBNull makes Convert throw.
					sValue[46] = System.Convert.ToInt16(dt.Rows[0]["pr_button1"]) == 1 ? "Aprovado" : "Falha";
					sValue[47] = System.Convert.ToInt16(dt.Rows[0]["pr_button2"]) == 1 ? "Aprovado" : "Falha";
					sValue[48] = System.Convert.ToInt16(dt.Rows[0]["pr_button3"]) == 1 ? "Aprovado" : "Falha";
					sValue[49] = System.Convert.ToInt16(dt.Rows[0]["pr_button4"]) == 1 ? "Aprovado" : "Falha";
					sValue[50] = System.Convert.ToInt16(dt.Rows[0]["pr_relay1_na"]) == 1 ? "Aprovado" : "Falha";
					sValue[51] = System.Convert.ToInt16(dt.Rows[0]["pr_relay2_na"]) == 1 ? "Aprovado" : "Falha";
					sValue[52] = System.Convert.ToInt16(dt.Rows[0]["pr_relay3_na"]) == 1 ? "Aprovado" : "Falha";
					sValue[53] = System.Convert.ToInt16(dt.Rows[0]["pr_relay1_nf"]) == 1 ? "Aprovado" : "Falha";
					sValue[54] = System.Convert.ToInt16(dt.Rows[0]["pr_relay2_nf"]) == 1 ? "Aprovado" : "Falha";
					sValue[55] = System.Convert.ToInt16(dt.Rows[0]["pr_relay3_nf"]) == 1 ? "Aprovado" : "Falha";
					// 006
					sValue[56] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value000_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor1CalibrationG000
					sValue[57] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value000_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor2CalibrationG000
					sValue[58] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value000_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor3CalibrationG000
					sValue[59] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value200_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor1CalibrationG200
					sValue[60] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value200_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor2CalibrationG200
					sValue[61] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value200_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor3CalibrationG200
					// A sensor's calibration verdict needs both its 000 and 200 point flags to
					// equal 1; either one failing gives Falha.
					sValue[62] = (System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test000_calibration"]) == 1 && System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test200_calibration"]) == 1) ? "Aprovado" : "Falha"; // rpSensor1CalibrationTest
					sValue[63] = (System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test000_calibration"]) == 1 && System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test200_calibration"]) == 1) ? "Aprovado" : "Falha"; // rpSensor2CalibrationTest
					sValue[64] = (System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test000_calibration"]) == 1 && System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test200_calibration"]) == 1) ? "Aprovado" : "Falha"; // rpSensor3CalibrationTest
					// The gauging readings at the four points use the same offset-and-tenths
					// conversion as the calibration readings above.
					sValue[65] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value000"]) - 1000) / 10).ToString() + "°C"; // rpSensor1GaugingG000
					sValue[66] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value000"]) - 1000) / 10).ToString() + "°C"; // rpSensor2GaugingG000
					sValue[67] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value000"]) - 1000) / 10).ToString() + "°C"; // rpSensor3GaugingG000
					sValue[68] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value070"]) - 1000) / 10).ToString() + "°C"; // rpSensor1GaugingG070
					sValue[69] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value070"]) - 1000) / 10).ToString() + "°C"; // rpSensor2GaugingG070
					sValue[70] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value070"]) - 1000) / 10).ToString() + "°C"; // rpSensor3GaugingG070
					sValue[71] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value170"]) - 1000) / 10).ToString() + "°C"; // rpSensor1GaugingG170
					sValue[72] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value170"]) - 1000) / 10).ToString() + "°C"; // rpSensor2GaugingG170
					sValue[73] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value170"]) - 1000) / 10).ToString() + "°C"; // rpSensor3GaugingG170
					sValue[74] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value200"]) - 1000) / 10).ToString() + "°C"; // rpSensor1GaugingG200
					sValue[75] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value200"]) - 1000) / 10).ToString() + "°C"; // rpSensor2GaugingG200
					sValue[76] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value200"]) - 1000) / 10).ToString() + "°C"; // rpSensor3GaugingG200
					// The four point flags are loaded into shared locals and reassigned for each
					// sensor in turn. The verdict is Aprovado only if all four equal 1.
					int sensorTest000 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test000"]);
					int sensorTest070 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test070"]);
					int sensorTest170 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test170"]);
					int sensorTest200 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test200"]);
					sValue[77] = (sensorTest000 == 1 && sensorTest070 == 1 && sensorTest170 == 1 && sensorTest200 == 1) ? "Aprovado" : "Falha"; // rpSensor1GaugingTest
					sensorTest000 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test000"]);
					sensorTest070 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test070"]);
					sensorTest170 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test170"]);
					sensorTest200 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test200"]);
					sValue[78] = (sensorTest000 == 1 && sensorTest070 == 1 && sensorTest170 == 1 && sensorTest200 == 1) ? "Aprovado" : "Falha"; // rpSensor2GaugingTest
					sensorTest000 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test000"]);
					sensorTest070 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test070"]);
					sensorTest170 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test170"]);
					sensorTest200 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test200"]);
					sValue[79] = (sensorTest000 == 1 && sensorTest070 == 1 && sensorTest170 == 1 && sensorTest200 == 1) ? "Aprovado" : "Falha"; // rpSensor3GaugingTest
					// Name of the user shown as inspector, taken as text from the row.
					sValue[80] = dt.Rows[0]["NomeUsuario"].ToString(); // rpInspector
					sValue[81] = ClassLanguages.RetornaMensagem("Referencia"); // rpReferencia
					sValue[82] = ClassLanguages.RetornaMensagem("Aferido"); // rpAferido
					sValue[83] = ClassLanguages.RetornaMensagem("LEDs");
					sValue[84] = ClassLanguages.RetornaMensagem("Display0");
					sValue[85] = ClassLanguages.RetornaMensagem("Display1");
					sValue[86] = ClassLanguages.RetornaMensagem("Display2");
					// LED and display checks follow the same rule as the buttons: exactly 1
					// passes.
					sValue[87] = System.Convert.ToInt16(dt.Rows[0]["pr_leds_test"]) == 1 ? "Aprovado" : "Falha"; // rpLEDsTest
					sValue[88] = System.Convert.ToInt16(dt.Rows[0]["pr_display0_test"]) == 1 ? "Aprovado" : "Falha"; // rpDisplay0Test
					sValue[89] = System.Convert.ToInt16(dt.Rows[0]["pr_display1_test"]) == 1 ? "Aprovado" : "Falha"; // rpDisplay1Test
					sValue[90] = System.Convert.ToInt16(dt.Rows[0]["pr_display2_test"]) == 1 ? "Aprovado" : "Falha"; // rpDisplay2Test
					sValue[91] = ClassLanguages.RetornaMensagem("LEDsDisplays"); // rpLEDsDisplaysTitulo
					// Sized to match the 92 values. Each ReportParameter pairs a report parameter
					// name with the sValue at the same index.
					parameters = new ReportParameter[92];
					parameters[0] = new ReportParameter("rpTitulo", sValue[0]);
					parameters[1] = new ReportParameter("rpNomeProduto", sValue[1]);
					parameters[2] = new ReportParameter("rpModeloProduto", sValue[2]);
					parameters[3] = new ReportParameter("rpVersaoHardware", sValue[3]);
					parameters[4] = new ReportParameter("rpVersaoFirmware", sValue[4]);
					parameters[5] = new ReportParameter("rpTensaoAlimentacao", sValue[5]);
					parameters[6] = new ReportParameter("rpTempoEstabilizacao", sValue[6]);
					parameters[7] = new ReportParameter("rpDataCalibracao", sValue[7]);
					parameters[8] = new ReportParameter("rpNumeroSerie", sValue[8]);
					parameters[9] = new ReportParameter("rpBurningTitulo", sValue[9]);
					parameters[10] = new ReportParameter("rpBotaoSET", sValue[10]);
					parameters[11] = new ReportParameter("rpBotaoESC", sValue[11]);
					parameters[12] = new ReportParameter("rpBotaoAUP", sValue[12]);
					parameters[13] = new ReportParameter("rpBotaoADW", sValue[13]);
					parameters[14] = new ReportParameter("rpBotaoTitulo", sValue[14]);
					parameters[15] = new ReportParameter("rpReleTitulo", sValue[15]);
					parameters[16] = new ReportParameter("rpRele1NANF", sValue[16]);
					parameters[17] = new ReportParameter("rpRele2NANF", sValue[17]);
					parameters[18] = new ReportParameter("rpRele3NANF", sValue[18]);
					parameters[19] = new ReportParameter("rpReleNATeste", sValue[19]);
					parameters[20] = new ReportParameter("rpReleNFTeste", sValue[20]);
					parameters[21] = new ReportParameter("rpCalibracaoSensoresTitulo", sValue[21]);
					parameters[22] = new ReportParameter("rpSensor1", sValue[22]);
					parameters[23] = new ReportParameter("rpSensor2", sValue[23]);
					parameters[24] = new ReportParameter("rpSensor3", sValue[24]);
					parameters[25] = new ReportParameter("rp000Grau", sValue[25]);
					parameters[26] = new ReportParameter("rp070Grau", sValue[26]);
					parameters[27] = new ReportParameter("rp170Grau", sValue[27]);
					parameters[28] = new ReportParameter("rp200Grau", sValue[28]);
					parameters[29] = new ReportParameter("rpAfericaoTitulo", sValue[29]);
					parameters[30] = new ReportParameter("rpTeste", sValue[30]);
					parameters[31] = new ReportParameter("rpTempo", sValue[31]);
					parameters[32] = new ReportParameter("rpAfericao", sValue[32]);
					parameters[33] = new ReportParameter("rpSecoesTesteCalibracaoAfericao", sValue[33]);
					// Parses the earlier timestamp text back in the same culture it was written
					// with, so that only the date part is printed.
					parameters[34] = new ReportParameter("rpDataAtual",System.Convert.ToDateTime( sValue[34]).ToShortDateString());
					parameters[35] = new ReportParameter("rpInspecionadoPor", sValue[35]);
					// 004 rpProduct
					parameters[36] = new ReportParameter("rpProductName", sValue[36]);
					parameters[37] = new ReportParameter("rpProductModel", sValue[37]);
					parameters[38] = new ReportParameter("rpHardwareVersion", sValue[38]);
					parameters[39] = new ReportParameter("rpFirmwareVersion", sValue[39]);
					parameters[40] = new ReportParameter("rpPowerSupplyVoltage", sValue[40]);
					parameters[41] = new ReportParameter("rpStabilizationTime", sValue[41]);
					// 005 rpPr
					parameters[42] = new ReportParameter("rpCalibrationDate", sValue[42]);
					parameters[43] = new ReportParameter("rpSerialNumber", sValue[43]);
					parameters[44] = new ReportParameter("rpBurningTime", sValue[44]);
					parameters[45] = new ReportParameter("rpBurningTest", sValue[45]);
					parameters[46] = new ReportParameter("rpButtonSETTest", sValue[46]);
					parameters[47] = new ReportParameter("rpButtonESCTest", sValue[47]);
					parameters[48] = new ReportParameter("rpButtonAUPTest", sValue[48]);
					parameters[49] = new ReportParameter("rpButtonADWTest", sValue[49]);
					parameters[50] = new ReportParameter("rpRelay1NATest", sValue[50]);
					parameters[51] = new ReportParameter("rpRelay2NATest", sValue[51]);
					parameters[52] = new ReportParameter("rpRelay3NATest", sValue[52]);
					parameters[53] = new ReportParameter("rpRelay1NFTest", sValue[53]);
					parameters[54] = new ReportParameter("rpRelay2NFTest", sValue[54]);
					parameters[55] = new ReportParameter("rpRelay3NFTest", sValue[55]);
					// 006
					parameters[56] = new ReportParameter("rpSensor1CalibrationG000", sValue[56]);
					parameters[57] = new ReportParameter("rpSensor2CalibrationG000", sValue[57]);
					parameters[58] = new ReportParameter("rpSensor3CalibrationG000", sValue[58]);
					parameters[59] = new ReportParameter("rpSensor1CalibrationG200", sValue[59]);
					parameters[60] = new ReportParameter("rpSensor2CalibrationG200", sValue[60]);
					parameters[61] = new ReportParameter("rpSensor3CalibrationG200", sValue[61]);
					parameters[62] = new ReportParameter("rpSensor1CalibrationTest", sValue[62]);
					parameters[63] = new ReportParameter("rpSensor2CalibrationTest", sValue[63]);
					parameters[64] = new ReportParameter("rpSensor3CalibrationTest", sValue[64]);
					parameters[65] = new ReportParameter("rpSensor1GaugingG000", sValue[65]);
					parameters[66] = new ReportParameter("rpSensor2GaugingG000", sValue[66]);
					parameters[67] = new ReportParameter("rpSensor3GaugingG000", sValue[67]);
					parameters[68] = new ReportParameter("rpSensor1GaugingG070", sValue[68]);
					parameters[69] = new ReportParameter("rpSensor2GaugingG070", sValue[69]);
					parameters[70] = new ReportParameter("rpSensor3GaugingG070", sValue[70]);
					parameters[71] = new ReportParameter("rpSensor1GaugingG170", sValue[71]);
					parameters[72] = new ReportParameter("rpSensor2GaugingG170", sValue[72]);
					parameters[73] = new ReportParameter("rpSensor3GaugingG170", sValue[73]);
					parameters[74] = new ReportParameter("rpSensor1GaugingG200", sValue[74]);
					parameters[75] = new ReportParameter("rpSensor2GaugingG200", sValue[75]);
					parameters[76] = new ReportParameter("rpSensor3GaugingG200", sValue[76]);
					parameters[77] = new ReportParameter("rpSensor1GaugingTest", sValue[77]);
					parameters[78] = new ReportParameter("rpSensor2GaugingTest", sValue[78]);
					parameters[79] = new ReportParameter("rpSensor3GaugingTest", sValue[79]);
					parameters[80] = new ReportParameter("rpInspector", sValue[80]);
					parameters[81] = new ReportParameter("rpReferencia", sValue[81]);
					parameters[82] = new ReportParameter("rpAferido", sValue[82]);
					parameters[83] = new ReportParameter("rpLEDs", sValue[83]);
					parameters[84] = new ReportParameter("rpDisplay0", sValue[84]);
					parameters[85] = new ReportParameter("rpDisplay1", sValue[85]);
					parameters[86] = new ReportParameter("rpDisplay2", sValue[86]);
					parameters[87] = new ReportParameter("rpLEDsTest", sValue[87]);
					parameters[88] = new ReportParameter("rpDisplay0Test", sValue[88]);
					parameters[89] = new ReportParameter("rpDisplay1Test", sValue[89]);
					parameters[90] = new ReportParameter("rpDisplay2Test", sValue[90]);
					parameters[91] = new ReportParameter("rpLEDsDisplaysTitulo", sValue[91]);
				}
				//e*Lynx P4 - Parametrizador ATEX
				if (iEquipamento == FormMain.iEQUIPMENT_EP4 || iEquipamento == 14)
				{
					// EP4 layout uses 121 slots. It adds a fourth relay, a fourth sensor and a
					// current output section, so every index after the relay labels is shifted
					// compared with EP3.
					sValue = new string[121];
					parameters = new ReportParameter[121];
					// Switches to the EP4 report; the designer already set this resource, and it
					// is set again here explicitly.
					this.rvParametrizacao01.LocalReport.ReportEmbeddedResource = "appWelriRa.Reports.ProductionTestReportEP4_01.rdlc";
					// Working locals declared up front and filled further down.
					int iBurningMinutes = 0;
					TimeSpan tBurningTime = new TimeSpan();
					int iDays = 0, iHours = 0, iMinutes = 0;
					string sBurningTime = string.Empty;
					int sensor1Test000 = 0;
					int sensor1Test070 = 0;
					int sensor1Test170 = 0;
					int sensor1Test200 = 0;
					// 002 rsTitulo
					sValue[0] = ClassLanguages.RetornaMensagem("CertificadoCalibracao"); // rpTitulo
					// 004 rpProduct
					sValue[1] = ClassLanguages.RetornaMensagem("NomeProduto"); // rpProductName
					sValue[2] = ClassLanguages.RetornaMensagem("ModeloProduto"); // rpProductModel
					sValue[3] = ClassLanguages.RetornaMensagem("VersaoHardware"); // rpHardwareVersion
					sValue[4] = ClassLanguages.RetornaMensagem("VersaoFirmware"); // rpFirmwareVersion
					sValue[5] = ClassLanguages.RetornaMensagem("TensaoAlimentacao"); // rpPowerSupplyVoltage  
					sValue[6] = ClassLanguages.RetornaMensagem("TempoEstabilizacao"); // rpStabilizationTime
					// 005 rpPr
					sValue[7] = ClassLanguages.RetornaMensagem("DataCalibracao");
					sValue[8] = ClassLanguages.RetornaMensagem("NumeroSerie");
					sValue[9] = ClassLanguages.RetornaMensagem("BurningTitulo");
					sValue[10] = ClassLanguages.RetornaMensagem("BotaoSET");
					sValue[11] = ClassLanguages.RetornaMensagem("BotaoESC");
					sValue[12] = ClassLanguages.RetornaMensagem("BotaoAUP");
					sValue[13] = ClassLanguages.RetornaMensagem("BotaoADW");
					sValue[14] = ClassLanguages.RetornaMensagem("BotaoTitulo");
					sValue[15] = ClassLanguages.RetornaMensagem("ReleTitulo");
					sValue[16] = ClassLanguages.RetornaMensagem("Rele1NANF");
					sValue[17] = ClassLanguages.RetornaMensagem("Rele2NANF");
					sValue[18] = ClassLanguages.RetornaMensagem("Rele3NANF");
					// Extra relay label with no EP3 counterpart; it pushes every later label one
					// slot further on.
					sValue[19] = ClassLanguages.RetornaMensagem("Rele4NANF");
					sValue[20] = ClassLanguages.RetornaMensagem("ReleNATeste");
					sValue[21] = ClassLanguages.RetornaMensagem("ReleNFTeste");
					// Labels for the current output section, which only this layout has.
					sValue[22] = ClassLanguages.RetornaMensagem("SaidaCorrenteTitulo");
					sValue[23] = ClassLanguages.RetornaMensagem("SaidaCorrenteMA");
					sValue[24] = ClassLanguages.RetornaMensagem("SaidaCorrente00mA");
					sValue[25] = ClassLanguages.RetornaMensagem("SaidaCorrente04mA");
					sValue[26] = ClassLanguages.RetornaMensagem("SaidaCorrente10mA");
					sValue[27] = ClassLanguages.RetornaMensagem("SaidaCorrente20mA");
					sValue[28] = ClassLanguages.RetornaMensagem("SaidaCorrenteADmA");
					sValue[29] = ClassLanguages.RetornaMensagem("CalibracaoSensoresTitulo");
					sValue[30] = ClassLanguages.RetornaMensagem("Sensor1");
					sValue[31] = ClassLanguages.RetornaMensagem("Sensor2");
					sValue[32] = ClassLanguages.RetornaMensagem("Sensor3");
					sValue[33] = ClassLanguages.RetornaMensagem("Sensor4");
					sValue[34] = ClassLanguages.RetornaMensagem("_000Grau");
					sValue[35] = ClassLanguages.RetornaMensagem("_070Grau");
					sValue[36] = ClassLanguages.RetornaMensagem("_170Grau");
					sValue[37] = ClassLanguages.RetornaMensagem("_200Grau");
					sValue[38] = ClassLanguages.RetornaMensagem("AfericaoTitulo");
					sValue[39] = ClassLanguages.RetornaMensagem("Teste");
					sValue[40] = ClassLanguages.RetornaMensagem("Tempo");
					sValue[41] = ClassLanguages.RetornaMensagem("Afericao");
					sValue[42] = ClassLanguages.RetornaMensagem("SecoesTesteCalibracaoAfericao");
					// Same text timestamp as in EP3, parsed back at rpDataAtual.
					sValue[43] = System.DateTime.Now.ToString();
					sValue[44] = ClassLanguages.RetornaMensagem("InspecionadoPor");
					// 004
					sValue[45] = dt.Rows[0]["Equipamento"].ToString(); // rpProductName
					sValue[46] = dt.Rows[0]["CodigoProduto"].ToString(); // rpProductModel
					sValue[47] = dt.Rows[0]["VersaoHardware"].ToString(); // rpHardwareVersion
					sValue[48] = dt.Rows[0]["VersaoFirmware"].ToString(); // rpFirmwareVersion
					sValue[49] = "220V"; // rpPowerSupplyVoltage
					sValue[50] = "30 minutos"; // rpStabilizationTime
					// 005
					sValue[51] = dt.Rows[0]["DataCalibracao"].ToString(); // rpCalibrationDate
					sValue[52] = dt.Rows[0]["NumeroSerie"].ToString(); // rpSerialNumber
					// Same burn-in handling as the EP3 branch: Int16 minutes, split into
					// days/hours/minutes, with a pass threshold of 1440.
					iBurningMinutes = System.Convert.ToInt16(dt.Rows[0]["pr_burning_time"]);
					tBurningTime = new System.TimeSpan(0, 0, iBurningMinutes, 0);
					iDays = tBurningTime.Days;
					iHours = tBurningTime.Hours;
					iMinutes = tBurningTime.Minutes;
					sBurningTime = iDays.ToString("00") + "d " + iHours.ToString("00") + "h " + iMinutes.ToString("00") + "m";
					sValue[53] = sBurningTime; // rpBurningTime
					// Reads the column again rather than reusing iBurningMinutes; the result is
					// the same.
					sValue[54] = System.Convert.ToInt16(dt.Rows[0]["pr_burning_time"]) >= 1440 ? "Aprovado" : "Falha"; // rpBurningTest
					sValue[55] = System.Convert.ToInt16(dt.Rows[0]["pr_button1"]) == 1 ? "Aprovado" : "Falha";  // rpButtonSETTest
					sValue[56] = System.Convert.ToInt16(dt.Rows[0]["pr_button2"]) == 1 ? "Aprovado" : "Falha";  // rpButtonESCTest
					sValue[57] = System.Convert.ToInt16(dt.Rows[0]["pr_button3"]) == 1 ? "Aprovado" : "Falha";  // rpButtonAUPTest
					sValue[58] = System.Convert.ToInt16(dt.Rows[0]["pr_button4"]) == 1 ? "Aprovado" : "Falha"; // rpButtonADWTest
					sValue[59] = System.Convert.ToInt16(dt.Rows[0]["pr_relay1_na"]) == 1 ? "Aprovado" : "Falha"; // rpRelay1NATest
					sValue[60] = System.Convert.ToInt16(dt.Rows[0]["pr_relay2_na"]) == 1 ? "Aprovado" : "Falha"; // rpRelay2NATest
					sValue[61] = System.Convert.ToInt16(dt.Rows[0]["pr_relay3_na"]) == 1 ? "Aprovado" : "Falha"; // rpRelay3NATest
					// Fourth relay, normally-open contact; checked the same way as the others.
					sValue[62] = System.Convert.ToInt16(dt.Rows[0]["pr_relay4_na"]) == 1 ? "Aprovado" : "Falha"; // rpRelay4NATest
					sValue[63] = System.Convert.ToInt16(dt.Rows[0]["pr_relay1_nf"]) == 1 ? "Aprovado" : "Falha"; // rpRelay1NFTest
					sValue[64] = System.Convert.ToInt16(dt.Rows[0]["pr_relay2_nf"]) == 1 ? "Aprovado" : "Falha"; // rpRelay2NFTest
					sValue[65] = System.Convert.ToInt16(dt.Rows[0]["pr_relay3_nf"]) == 1 ? "Aprovado" : "Falha"; // rpRelay3NFTest
					sValue[66] = System.Convert.ToInt16(dt.Rows[0]["pr_relay4_nf"]) == 1 ? "Aprovado" : "Falha"; // rpRelay4NFTest
					// Current readings are stored in thousandths of a mA and divided as decimal by
					// 1000. Example: 4000 gives 4 mA, 20000 gives 20 mA and 12345 gives 12.345 mA,
					// written with the current culture's separator.
					sValue[67] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_output_00ma"])) / 1000).ToString() + "mA"; // rpCurrentOutput00mA
					sValue[68] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_output_04ma"])) / 1000).ToString() + "mA"; // rpCurrentOutput04mA
					sValue[69] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_output_10ma"])) / 1000).ToString() + "mA"; // rpCurrentOutput10mA
					sValue[70] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_output_20ma"])) / 1000).ToString() + "mA"; // rpCurrentOutput20mA
					sValue[71] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_output_adma"])) / 1000).ToString() + "mA"; // rpCurrentOutputADmA
					// The current output verdicts come from separate pr_current_* flags, not from
					// the measured values above. A reading and its verdict are independent
					// columns.
					sValue[72] = System.Convert.ToInt16(dt.Rows[0]["pr_current_00ma"]) == 1 ? "Aprovado" : "Falha"; // rpCurrentOutput00mATest
					sValue[73] = System.Convert.ToInt16(dt.Rows[0]["pr_current_04ma"]) == 1 ? "Aprovado" : "Falha"; // rpCurrentOutput04mATest
					sValue[74] = System.Convert.ToInt16(dt.Rows[0]["pr_current_10ma"]) == 1 ? "Aprovado" : "Falha"; // rpCurrentOutput10mATest
					sValue[75] = System.Convert.ToInt16(dt.Rows[0]["pr_current_20ma"]) == 1 ? "Aprovado" : "Falha"; // rpCurrentOutput20mATest
					sValue[76] = System.Convert.ToInt16(dt.Rows[0]["pr_current_adma"]) == 1 ? "Aprovado" : "Falha"; // rpCurrentOutputADmATest
					// 006
					sValue[77] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value000_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor1CalibrationG000
					sValue[78] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value000_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor2CalibrationG000
					sValue[79] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value000_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor3CalibrationG000
					sValue[80] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_value000_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor4CalibrationG000
					sValue[81] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value200_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor1CalibrationG200
					sValue[82] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value200_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor2CalibrationG200
					sValue[83] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value200_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor3CalibrationG200
					sValue[84] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_value200_calibration"]) - 1000) / 10).ToString() + "°C"; // rpSensor4CalibrationG200
					// Calibration verdict per sensor: both its 000 and 200 point flags must be 1.
					sValue[85] = (System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test000_calibration"]) == 1 && System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test200_calibration"]) == 1) ? "Aprovado" : "Falha"; // rpSensor1CalibrationTest
					sValue[86] = (System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test000_calibration"]) == 1 && System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test200_calibration"]) == 1) ? "Aprovado" : "Falha"; // rpSensor2CalibrationTest
					sValue[87] = (System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test000_calibration"]) == 1 && System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test200_calibration"]) == 1) ? "Aprovado" : "Falha"; // rpSensor3CalibrationTest
					sValue[88] = (System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_test000_calibration"]) == 1 && System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_test200_calibration"]) == 1) ? "Aprovado" : "Falha"; // rpSensor4CalibrationTest
					// Gauging readings at 0, 70, 170 and 200, grouped by point and then by sensor,
					// to match the parameter indices 89 to 104.
					sValue[89] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value000"]) - 1000) / 10).ToString() + "°C"; // rpSensor1GaugingG000
					sValue[90] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value000"]) - 1000) / 10).ToString() + "°C"; // rpSensor2GaugingG000
					sValue[91] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value000"]) - 1000) / 10).ToString() + "°C"; // rpSensor3GaugingG000
					sValue[92] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_value000"]) - 1000) / 10).ToString() + "°C"; // rpSensor4GaugingG000
					sValue[93] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value070"]) - 1000) / 10).ToString() + "°C"; // rpSensor1GaugingG070
					sValue[94] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value070"]) - 1000) / 10).ToString() + "°C"; // rpSensor2GaugingG070
					sValue[95] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value070"]) - 1000) / 10).ToString() + "°C"; // rpSensor3GaugingG070
					sValue[96] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_value070"]) - 1000) / 10).ToString() + "°C"; // rpSensor4GaugingG070
					sValue[97] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value170"]) - 1000) / 10).ToString() + "°C"; // rpSensor1GaugingG170
					sValue[98] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value170"]) - 1000) / 10).ToString() + "°C"; // rpSensor2GaugingG170
					sValue[99] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value170"]) - 1000) / 10).ToString() + "°C"; // rpSensor3GaugingG170
					sValue[100] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_value170"]) - 1000) / 10).ToString() + "°C"; // rpSensor4GaugingG170
					sValue[101] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_value200"]) - 1000) / 10).ToString() + "°C"; // rpSensor1GaugingG200
					sValue[102] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_value200"]) - 1000) / 10).ToString() + "°C"; // rpSensor2GaugingG200
					sValue[103] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_value200"]) - 1000) / 10).ToString() + "°C"; // rpSensor3GaugingG200
					sValue[104] = (System.Convert.ToDecimal(System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_value200"]) - 1000) / 10).ToString() + "°C"; // rpSensor4GaugingG200
					// The locals named for sensor 1 are reused for sensors 2 to 4. Each group
					// reloads all four before its verdict, so none carries over from the previous
					// sensor.
					sensor1Test000 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test000"]);
					sensor1Test070 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test070"]);
					sensor1Test170 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test170"]);
					sensor1Test200 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor1_test200"]);
					sValue[105] = (sensor1Test000 == 1 && sensor1Test070 == 1 && sensor1Test170 == 1 && sensor1Test200 == 1) ? "Aprovado" : "Falha"; // rpSensor1GaugingTest
					sensor1Test000 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test000"]);
					sensor1Test070 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test070"]);
					sensor1Test170 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test170"]);
					sensor1Test200 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor2_test200"]);
					sValue[106] = (sensor1Test000 == 1 && sensor1Test070 == 1 && sensor1Test170 == 1 && sensor1Test200 == 1) ? "Aprovado" : "Falha"; // rpSensor2GaugingTest
					sensor1Test000 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test000"]);
					sensor1Test070 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test070"]);
					sensor1Test170 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test170"]);
					sensor1Test200 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor3_test200"]);
					sValue[107] = (sensor1Test000 == 1 && sensor1Test070 == 1 && sensor1Test170 == 1 && sensor1Test200 == 1) ? "Aprovado" : "Falha"; // rpSensor3GaugingTest
					sensor1Test000 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_test000"]);
					sensor1Test070 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_test070"]);
					sensor1Test170 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_test170"]);
					sensor1Test200 = System.Convert.ToInt32(dt.Rows[0]["pr_sensor4_test200"]);
					sValue[108] = (sensor1Test000 == 1 && sensor1Test070 == 1 && sensor1Test170 == 1 && sensor1Test200 == 1) ? "Aprovado" : "Falha"; // rpSensor4GaugingTest
					// Inspector name taken from the first row, as in EP3.
					sValue[109] = dt.Rows[0]["NomeUsuario"].ToString(); // rpInspector
					sValue[110] = ClassLanguages.RetornaMensagem("Referencia"); // rpReferencia
					sValue[111] = ClassLanguages.RetornaMensagem("Aferido"); // rpAferido
					sValue[112] = ClassLanguages.RetornaMensagem("LEDs");
					sValue[113] = ClassLanguages.RetornaMensagem("Display0");
					sValue[114] = ClassLanguages.RetornaMensagem("Display1");
					sValue[115] = ClassLanguages.RetornaMensagem("Display2");
					sValue[116] = System.Convert.ToInt16(dt.Rows[0]["pr_leds_test"]) == 1 ? "Aprovado" : "Falha"; // rpLEDsTest
					sValue[117] = System.Convert.ToInt16(dt.Rows[0]["pr_display0_test"]) == 1 ? "Aprovado" : "Falha"; // rpDisplay0Test
					sValue[118] = System.Convert.ToInt16(dt.Rows[0]["pr_display1_test"]) == 1 ? "Aprovado" : "Falha"; // rpDisplay1Test
					sValue[119] = System.Convert.ToInt16(dt.Rows[0]["pr_display2_test"]) == 1 ? "Aprovado" : "Falha"; // rpDisplay2Test
					sValue[120] = ClassLanguages.RetornaMensagem("LEDsDisplays"); // rpLEDsDisplaysTitulo
					// Parameter names match the EP3 ones where the content is the same, so both
					// layouts share names such as rpTitulo and rpInspector even though the indices
					// differ.
					parameters[0] = new ReportParameter("rpTitulo", sValue[0]);
					parameters[1] = new ReportParameter("rpNomeProduto", sValue[1]);
					parameters[2] = new ReportParameter("rpModeloProduto", sValue[2]);
					parameters[3] = new ReportParameter("rpVersaoHardware", sValue[3]);
					parameters[4] = new ReportParameter("rpVersaoFirmware", sValue[4]);
					parameters[5] = new ReportParameter("rpTensaoAlimentacao", sValue[5]);
					parameters[6] = new ReportParameter("rpTempoEstabilizacao", sValue[6]);
					parameters[7] = new ReportParameter("rpDataCalibracao", sValue[7]);
					parameters[8] = new ReportParameter("rpNumeroSerie", sValue[8]);
					parameters[9] = new ReportParameter("rpBurningTitulo", sValue[9]);
					parameters[10] = new ReportParameter("rpBotaoSET", sValue[10]);
					parameters[11] = new ReportParameter("rpBotaoESC", sValue[11]);
					parameters[12] = new ReportParameter("rpBotaoAUP", sValue[12]);
					parameters[13] = new ReportParameter("rpBotaoADW", sValue[13]);
					parameters[14] = new ReportParameter("rpBotaoTitulo", sValue[14]);
					parameters[15] = new ReportParameter("rpReleTitulo", sValue[15]);
					parameters[16] = new ReportParameter("rpRele1NANF", sValue[16]);
					parameters[17] = new ReportParameter("rpRele2NANF", sValue[17]);
					parameters[18] = new ReportParameter("rpRele3NANF", sValue[18]);
					parameters[19] = new ReportParameter("rpRele4NANF", sValue[19]);
					parameters[20] = new ReportParameter("rpReleNATeste", sValue[20]);
					parameters[21] = new ReportParameter("rpReleNFTeste", sValue[21]);
					parameters[22] = new ReportParameter("rpSaidaCorrenteTitulo", sValue[22]);
					parameters[23] = new ReportParameter("rpSaidaCorrenteMA", sValue[23]);
					parameters[24] = new ReportParameter("rpSaidaCorrente00mA", sValue[24]);
					parameters[25] = new ReportParameter("rpSaidaCorrente04mA", sValue[25]);
					parameters[26] = new ReportParameter("rpSaidaCorrente10mA", sValue[26]);
					parameters[27] = new ReportParameter("rpSaidaCorrente20mA", sValue[27]);
					parameters[28] = new ReportParameter("rpSaidaCorrenteADmA", sValue[28]);
					parameters[29] = new ReportParameter("rpCalibracaoSensoresTitulo", sValue[29]);
					parameters[30] = new ReportParameter("rpSensor1", sValue[30]);
					parameters[31] = new ReportParameter("rpSensor2", sValue[31]);
					parameters[32] = new ReportParameter("rpSensor3", sValue[32]);
					parameters[33] = new ReportParameter("rpSensor4", sValue[33]);
					parameters[34] = new ReportParameter("rp000Grau", sValue[34]);
					parameters[35] = new ReportParameter("rp070Grau", sValue[35]);
					parameters[36] = new ReportParameter("rp170Grau", sValue[36]);
					parameters[37] = new ReportParameter("rp200Grau", sValue[37]);
					parameters[38] = new ReportParameter("rpAfericaoTitulo", sValue[38]);
					parameters[39] = new ReportParameter("rpTeste", sValue[39]);
					parameters[40] = new ReportParameter("rpTempo", sValue[40]);
					parameters[41] = new ReportParameter("rpAfericao", sValue[41]);
					parameters[42] = new ReportParameter("rpSecoesTesteCalibracaoAfericao", sValue[42]);
					// Prints only the short date from the timestamp captured above.
					parameters[43] = new ReportParameter("rpDataAtual", System.Convert.ToDateTime(sValue[43]).ToShortDateString());
					parameters[44] = new ReportParameter("rpInspecionadoPor", sValue[44]);
					parameters[45] = new ReportParameter("rpProductName", sValue[45]);
					parameters[46] = new ReportParameter("rpProductModel", sValue[46]);
					parameters[47] = new ReportParameter("rpHardwareVersion", sValue[47]);
					parameters[48] = new ReportParameter("rpFirmwareVersion", sValue[48]);
					parameters[49] = new ReportParameter("rpPowerSupplyVoltage", sValue[49]);
					parameters[50] = new ReportParameter("rpStabilizationTime", sValue[50]);
					parameters[51] = new ReportParameter("rpCalibrationDate", sValue[51]);
					parameters[52] = new ReportParameter("rpSerialNumber", sValue[52]);
					parameters[53] = new ReportParameter("rpBurningTime", sValue[53]);
					parameters[54] = new ReportParameter("rpBurningTest", sValue[54]);
					parameters[55] = new ReportParameter("rpButtonSETTest", sValue[55]);
					parameters[56] = new ReportParameter("rpButtonESCTest", sValue[56]);
					parameters[57] = new ReportParameter("rpButtonAUPTest", sValue[57]);
					parameters[58] = new ReportParameter("rpButtonADWTest", sValue[58]);
					parameters[59] = new ReportParameter("rpRelay1NATest", sValue[59]);
					parameters[60] = new ReportParameter("rpRelay2NATest", sValue[60]);
					parameters[61] = new ReportParameter("rpRelay3NATest", sValue[61]);
					parameters[62] = new ReportParameter("rpRelay4NATest", sValue[62]);
					parameters[63] = new ReportParameter("rpRelay1NFTest", sValue[63]);
					parameters[64] = new ReportParameter("rpRelay2NFTest", sValue[64]);
					parameters[65] = new ReportParameter("rpRelay3NFTest", sValue[65]);
					parameters[66] = new ReportParameter("rpRelay4NFTest", sValue[66]);
					// Current output readings, followed by their separate verdicts.
					parameters[67] = new ReportParameter("rpCurrentOutput00mA", sValue[67]);
					parameters[68] = new ReportParameter("rpCurrentOutput04mA", sValue[68]);
					parameters[69] = new ReportParameter("rpCurrentOutput10mA", sValue[69]);
					parameters[70] = new ReportParameter("rpCurrentOutput20mA", sValue[70]);
					parameters[71] = new ReportParameter("rpCurrentOutputADmA", sValue[71]);
					parameters[72] = new ReportParameter("rpCurrentOutput00mATest", sValue[72]);
					parameters[73] = new ReportParameter("rpCurrentOutput04mATest", sValue[73]);
					parameters[74] = new ReportParameter("rpCurrentOutput10mATest", sValue[74]);
					parameters[75] = new ReportParameter("rpCurrentOutput20mATest", sValue[75]);
					parameters[76] = new ReportParameter("rpCurrentOutputADmATest", sValue[76]);
					parameters[77] = new ReportParameter("rpSensor1CalibrationG000", sValue[77]);
					parameters[78] = new ReportParameter("rpSensor2CalibrationG000", sValue[78]);
					parameters[79] = new ReportParameter("rpSensor3CalibrationG000", sValue[79]);
					parameters[80] = new ReportParameter("rpSensor4CalibrationG000", sValue[80]);
					parameters[81] = new ReportParameter("rpSensor1CalibrationG200", sValue[81]);
					parameters[82] = new ReportParameter("rpSensor2CalibrationG200", sValue[82]);
					parameters[83] = new ReportParameter("rpSensor3CalibrationG200", sValue[83]);
					parameters[84] = new ReportParameter("rpSensor4CalibrationG200", sValue[84]);
					parameters[85] = new ReportParameter("rpSensor1CalibrationTest", sValue[85]);
					parameters[86] = new ReportParameter("rpSensor2CalibrationTest", sValue[86]);
					parameters[87] = new ReportParameter("rpSensor3CalibrationTest", sValue[87]);
					parameters[88] = new ReportParameter("rpSensor4CalibrationTest", sValue[88]);
					parameters[89] = new ReportParameter("rpSensor1GaugingG000", sValue[89]);
					parameters[90] = new ReportParameter("rpSensor2GaugingG000", sValue[90]);
					parameters[91] = new ReportParameter("rpSensor3GaugingG000", sValue[91]);
					parameters[92] = new ReportParameter("rpSensor4GaugingG000", sValue[92]);
					parameters[93] = new ReportParameter("rpSensor1GaugingG070", sValue[93]);
					parameters[94] = new ReportParameter("rpSensor2GaugingG070", sValue[94]);
					parameters[95] = new ReportParameter("rpSensor3GaugingG070", sValue[95]);
					parameters[96] = new ReportParameter("rpSensor4GaugingG070", sValue[96]);
					parameters[97] = new ReportParameter("rpSensor1GaugingG170", sValue[97]);
					parameters[98] = new ReportParameter("rpSensor2GaugingG170", sValue[98]);
					parameters[99] = new ReportParameter("rpSensor3GaugingG170", sValue[99]);
					parameters[100] = new ReportParameter("rpSensor4GaugingG170", sValue[100]);
					parameters[101] = new ReportParameter("rpSensor1GaugingG200", sValue[101]);
					parameters[102] = new ReportParameter("rpSensor2GaugingG200", sValue[102]);
					parameters[103] = new ReportParameter("rpSensor3GaugingG200", sValue[103]);
					parameters[104] = new ReportParameter("rpSensor4GaugingG200", sValue[104]);
					parameters[105] = new ReportParameter("rpSensor1GaugingTest", sValue[105]);
					parameters[106] = new ReportParameter("rpSensor2GaugingTest", sValue[106]);
					parameters[107] = new ReportParameter("rpSensor3GaugingTest", sValue[107]);
					parameters[108] = new ReportParameter("rpSensor4GaugingTest", sValue[108]);
					parameters[109] = new ReportParameter("rpInspector", sValue[109]);
					parameters[110] = new ReportParameter("rpReferencia", sValue[110]);
					parameters[111] = new ReportParameter("rpAferido", sValue[111]);
					parameters[112] = new ReportParameter("rpLEDs", sValue[112]);
					parameters[113] = new ReportParameter("rpDisplay0", sValue[113]);
					parameters[114] = new ReportParameter("rpDisplay1", sValue[114]);
					parameters[115] = new ReportParameter("rpDisplay2", sValue[115]);
					parameters[116] = new ReportParameter("rpLEDsTest", sValue[116]);
					parameters[117] = new ReportParameter("rpDisplay0Test", sValue[117]);
					parameters[118] = new ReportParameter("rpDisplay1Test", sValue[118]);
					parameters[119] = new ReportParameter("rpDisplay2Test", sValue[119]);
					parameters[120] = new ReportParameter("rpLEDsDisplaysTitulo", sValue[120]);
				}
				// Passes all parameters in one call after the layout has been chosen, so the
				// report already named by ReportEmbeddedResource receives them.
				this.rvParametrizacao01.LocalReport.SetParameters(parameters);
				// Print layout with page-width zoom shows the page as it will be printed, and the
				// window is maximized to fit it.
				this.rvParametrizacao01.SetDisplayMode(DisplayMode.PrintLayout);
				this.rvParametrizacao01.ZoomMode = ZoomMode.PageWidth;
				this.WindowState = FormWindowState.Maximized;
				// Puts the mouse cursor back to the default arrow before rendering.
				Cursor.Current = Cursors.Default;
				// Renders the report with the new parameters.
				this.rvParametrizacao01.RefreshReport();
				// Calls the export handler directly, with null in place of event args, as the last
				// step of loading. This works because the handler never reads e. At this point
				// iNumeroSerie and filename are already set.
				this.rvParametrizacao01_ReportExport(sender, null);
			}
			catch (System.Exception exc)
			{
				// Only exc.Message is displayed. The title is translated through mTranslate.
				string sMensagemErro = exc.ToString();
				MessageBox.Show("   " + exc.Message + "\n\n", mTranslate("Erro") + @"...", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			// Runs after a normal finish and after a caught exception, so a successful load
			// refreshes the viewer a second time. The empty-table return exits before reaching
			// this line.
			this.rvParametrizacao01.RefreshReport();
		}
		/// <summary>
		/// Raises the Closing event through the base class first, then disposes the viewer. The
		/// viewer is disposed here, not through components.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			rvParametrizacao01.Dispose();
		}
		/// <summary>
		/// Handles both the viewer's own export event and the direct call from Load. It can
		/// therefore run several times for one form, and each run repeats the checks and the
		/// upload.
		/// </summary>
		void rvParametrizacao01_ReportExport(object sender, Microsoft.Reporting.WinForms.ReportExportEventArgs e)
		{
			// Naming the report after the serial number makes that number the default file name
			// when the user exports from the viewer toolbar.
			rvParametrizacao01.LocalReport.DisplayName = iNumeroSerie.ToString();
			// Acts only when TipoTeste equals 20 and RelatorioGravado is false. These are values
			// from the row loaded into dt, which this handler never updates itself.
			if (System.Convert.ToInt16(dt.Rows[0]["TipoTeste"]) == 20 && !System.Convert.ToBoolean(dt.Rows[0]["RelatorioGravado"]))
			{
				// Starts each qualifying run as not saved, so a success from an earlier run cannot
				// trigger the update again.
				bReportSaved = false;
				string sMensagemErro = "     Quer gravar este relatório nas nuvens?";
				// Only when OrderPR is greater than 1 is the PDF rendered, written and uploaded.
				// Otherwise bReportSaved stays false and nothing is written.
				if (System.Convert.ToInt16(dt.Rows[0]["OrderPR"]) > 1)
				{
					Microsoft.Reporting.WinForms.Warning[] Warns;
					string[] streamids;
					string mimeType, encoding, extension;

					// Renders the full report to PDF in memory. Passing null device info keeps the
					// renderer's default settings.
					byte[] pdfBytes = rvParametrizacao01.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streamids, out Warns);

					// FileMode.Create replaces any earlier PDF for the same serial, and
					// FileShare.None keeps the file locked while it is written.
					using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
					{
						fs.Write(pdfBytes, 0, pdfBytes.Length);
						fs.Close();
					}

					// FTP account name, password and server path used for the upload.
					string Report_Adm_user = "upload@reports.example";
					string Report_Adm_password = "<FTP_PASSWORD>";
					string Report_ftp_path = "ftp://www.reports.example/upload";

					String fileName = Path.GetFileName(filename);
					Uri uri = new Uri(Report_ftp_path);
					try
					{
						// The remote path is rebuilt with the serial number as the file name, for
						// example 12345.pdf under the server root. It replaces the path assigned a
						// few lines above.
						Report_ftp_path = "ftp://reports.example/" + iNumeroSerie + ".pdf";
						uri = new Uri(Report_ftp_path);
						using (var client = new WebClient())
						{
							// WebClient sends the local file with the FTP upload (STOR) method,
							// using the credentials above. The flag is set only if UploadFile
							// returns without throwing.
							client.Credentials = new NetworkCredential(Report_Adm_user, Report_Adm_password);
							byte[] resultado = client.UploadFile(uri, WebRequestMethods.Ftp.UploadFile, filename);
							bReportSaved = true;
						}
					}
					catch (Exception ex)
					{
						// Upload errors are shown with a stop icon and go no further. The PDF
						// stays in the local upload folder, and bReportSaved remains false.
						sMensagemErro = "   Houve um erro na gravação.\n\n";
						sMensagemErro += "   " + ex.Message.ToString() + "\n\n";
						MessageBox.Show(sMensagemErro, mTranslate("Erro") + @"...", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
				// The production records are updated only after a confirmed upload.
				if (bReportSaved)
				{
					int iStatusPR = 1;
					// Passes the serial number, the OrderPR value and status 1. UpdateReportSaved
					// returns whether the update took place.
					Boolean bReports = cp.UpdateReportSaved(iNumeroSerie, System.Convert.ToInt16(dt.Rows[0]["OrderPR"]), iStatusPR);
					if (bReports)
					{
						sMensagemErro = "   A gravação foi um sucesso.\n\n";
					}
				}
			}
		}
		/// <summary>
		/// Public shortcut to ClassLanguages.RetornaMensagem, used here for the translated
		/// error-box titles.
		/// </summary>
		public string mTranslate(string sValue)
		{ return ClassLanguages.RetornaMensagem(sValue); }

		/// <summary>
		/// Created in InitializeComponent, whose ReportExport event calls the export handler. The
		/// designer starts it on the EP4 report, and Load switches the report resource as the
		/// equipment type requires.
		/// </summary>
		Microsoft.Reporting.WinForms.ReportViewer rvParametrizacao01;
		/// <summary>
		/// Disposes resources used by this form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Nothing in InitializeComponent assigns components, so it stays null and only the
			// base Dispose does any work.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(appWelriRa.FormProductionTestReport_01));
			this.rvParametrizacao01 = new Microsoft.Reporting.WinForms.ReportViewer();
			this.SuspendLayout();
			// 
			// rvParametrizacao01
			// 
			resources.ApplyResources(this.rvParametrizacao01, "rvParametrizacao01");
			this.rvParametrizacao01.LocalReport.ReportEmbeddedResource = "appWelriRa.Reports.ProductionTestReportEP4_01.rdlc";
			this.rvParametrizacao01.LocalReport.ReportPath = "";
			this.rvParametrizacao01.Name = "rvParametrizacao01";
			this.rvParametrizacao01.ServerReport.BearerToken = null;
			this.rvParametrizacao01.ReportExport += new Microsoft.Reporting.WinForms.ExportEventHandler(this.rvParametrizacao01_ReportExport);
			// 
			// FormProductionTestReport_01
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rvParametrizacao01);
			this.Name = "FormProductionTestReport_01";
			this.Load += new System.EventHandler(this.FormProductionTestReport_01_Load);
			this.ResumeLayout(false);
		}
	}
}
