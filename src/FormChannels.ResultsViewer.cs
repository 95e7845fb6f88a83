/*
 * Loads row 0 of dtChecklistOfAll into the results screen. Each pass/fail flag becomes an Aprovado
 * or Falha label, burn-in minutes become a day, hour and minute text, output currents are scaled
 * to three decimals, and sensor values become degrees. Along the way it fills the shared slots of
 * iResultFinalLD, iVectorPass and dicControlSen, which MyTimer_Tick also reads and writes. Every
 * label change goes through a synchronous Invoke, so the method blocks until each change is done.
 * The first value that fails to convert ends the method, leaving earlier labels updated and later
 * ones untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        /// <summary>
        /// Fills every result label from the first row of dtChecklistOfAll. That table needs at
        /// least one row, and every column read here must hold a non-null value convertible to a
        /// number, or Convert throws before the remaining labels are updated. Each label is updated
        /// through Invoke, so the labels' handles must already exist.
        /// </summary>
        private void ViewerUpdateTestEdit()
        {
            // Five integer holders are reused for the whole method. For example, iValueS1 first
            // carries burn-in minutes, then the 0 mA output, then each sensor 1 value, while
            // iValueAD is used only for the AD output. Each lambda reads its holder when Invoke
            // runs it, which happens within the same statement.
            int iValueS1 = 0;
            int iValueS2 = 0;
            int iValueS3 = 0;
            int iValueS4 = 0;
            int iValueAD = 0;

            // On a DBNull cell Convert.ToInt16 throws InvalidCastException, and on a number
            // outside -32768 to 32767 it throws OverflowException. The value stays in
            // iResultFinalLD[0], the same slot the timer's LED section writes back into
            // pr_leds_test.
            iResultFinalLD[0] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_leds_test"]);
            // Only the value 1 counts as approved. Any other number, including 0 and 2, shows
            // Falha in red.
            lblTestLEDs.Invoke(new Action(() => lblTestLEDs.ForeColor = (iResultFinalLD[0] == 1) ? Color.Lime : Color.Red));
            lblTestLEDs.Invoke(new Action(() => lblTestLEDs.Text = (iResultFinalLD[0] == 1) ? "Aprovado" : "Falha"));

            // Slots 1 to 3 of iResultFinalLD must keep the same layout the timer's LED summary
            // uses, since both read and write these slots.
            iResultFinalLD[1] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_display0_test"]);
            lblTestLED_D0.Invoke(new Action(() => lblTestLED_D0.ForeColor = (iResultFinalLD[1] == 1) ? Color.Lime : Color.Red));
            lblTestLED_D0.Invoke(new Action(() => lblTestLED_D0.Text = (iResultFinalLD[1] == 1) ? "Aprovado" : "Falha"));

            iResultFinalLD[2] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_display1_test"]);
            lblTestLED_D1.Invoke(new Action(() => lblTestLED_D1.ForeColor = (iResultFinalLD[2] == 1) ? Color.Lime : Color.Red));
            lblTestLED_D1.Invoke(new Action(() => lblTestLED_D1.Text = (iResultFinalLD[2] == 1) ? "Aprovado" : "Falha"));

            iResultFinalLD[3] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_display2_test"]);
            lblTestLED_D2.Invoke(new Action(() => lblTestLED_D2.ForeColor = (iResultFinalLD[3] == 1) ? Color.Lime : Color.Red));
            lblTestLED_D2.Invoke(new Action(() => lblTestLED_D2.Text = (iResultFinalLD[3] == 1) ? "Aprovado" : "Falha"));

            // Burn-in is read with Convert.ToInt32, so unlike the flags it may exceed 32767. For
            // example, 50000 minutes shows "34d / 17h / 20m".
            iValueS1 = Convert.ToInt32(dtChecklistOfAll.Rows[0]["pr_burning_time"]);
            // The time is split into days, hours and minutes. For example, 1500 minutes shows "01d
            // / 01h / 00m". Beyond 99 days the day field simply grows past two digits.
            TimeSpan span = TimeSpan.FromMinutes(iValueS1);

            int iMM = 0;
            int iHH = 0;
            int iDD = 0;

            // Hours stays in 0 to 23 and Minutes in 0 to 59 because the larger parts carry into
            // Days. A negative stored value gives negative parts, and the "00" format then shows a
            // leading minus sign, such as "-05".
            iMM = span.Minutes;
            iHH = span.Hours;
            iDD = span.Days;

            // The text shows the breakdown, while the pass check below uses the raw minute count.
            // So 1439 minutes shows "00d / 23h / 59m" and still fails.
            lblTimeTBR.Invoke(new Action(() => lblTimeTBR.Text = iDD.ToString("00") + "d / " + iHH.ToString("00") + "h / " + iMM.ToString("00") + "m"));
            // 1440 minutes is 24 hours. Only a burn-in of at least a full day is approved.
            lblTestTBR.Invoke(new Action(() => lblTestTBR.ForeColor = (iValueS1 >= 1440) ? Color.Lime : Color.Red));
            lblTestTBR.Invoke(new Action(() => lblTestTBR.Text = (iValueS1 >= 1440) ? "Aprovado" : "Falha"));

            // Buttons fill the odd slots of iVectorPass from the top: button 1 goes to slot 7,
            // button 2 to 5, button 3 to 3 and button 4 to 1. The timer's button summary reads
            // exactly these four slots.
            iVectorPass[7] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_button1"]);
            lblTestBTN_SET.Invoke(new Action(() => lblTestBTN_SET.ForeColor = (iVectorPass[7] == 1) ? Color.Lime : Color.Red));
            lblTestBTN_SET.Invoke(new Action(() => lblTestBTN_SET.Text = (iVectorPass[7] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[5] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_button2"]);
            lblTestBTN_ESC.Invoke(new Action(() => lblTestBTN_ESC.ForeColor = (iVectorPass[5] == 1) ? Color.Lime : Color.Red));
            lblTestBTN_ESC.Invoke(new Action(() => lblTestBTN_ESC.Text = (iVectorPass[5] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[3] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_button3"]);
            lblTestBTN_AUP.Invoke(new Action(() => lblTestBTN_AUP.ForeColor = (iVectorPass[3] == 1) ? Color.Lime : Color.Red));
            lblTestBTN_AUP.Invoke(new Action(() => lblTestBTN_AUP.Text = (iVectorPass[3] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[1] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_button4"]);
            lblTestBTN_ADW.Invoke(new Action(() => lblTestBTN_ADW.ForeColor = (iVectorPass[1] == 1) ? Color.Lime : Color.Red));
            lblTestBTN_ADW.Invoke(new Action(() => lblTestBTN_ADW.Text = (iVectorPass[1] == 1) ? "Aprovado" : "Falha"));

            // From here the same iVectorPass slots that held the button results are overwritten
            // with relay results. After this method, slots 7, 5, 3 and 1 hold relay NA values, not
            // button values.
            iVectorPass[7] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_relay1_na"]);
            lblTestRLY1_NA.Invoke(new Action(() => lblTestRLY1_NA.ForeColor = (iVectorPass[7] == 1) ? Color.Lime : Color.Red));
            lblTestRLY1_NA.Invoke(new Action(() => lblTestRLY1_NA.Text = (iVectorPass[7] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[5] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_relay2_na"]);
            lblTestRLY2_NA.Invoke(new Action(() => lblTestRLY2_NA.ForeColor = (iVectorPass[5] == 1) ? Color.Lime : Color.Red));
            lblTestRLY2_NA.Invoke(new Action(() => lblTestRLY2_NA.Text = (iVectorPass[5] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[3] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_relay3_na"]);
            lblTestRLY3_NA.Invoke(new Action(() => lblTestRLY3_NA.ForeColor = (iVectorPass[3] == 1) ? Color.Lime : Color.Red));
            lblTestRLY3_NA.Invoke(new Action(() => lblTestRLY3_NA.Text = (iVectorPass[3] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[1] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_relay4_na"]);
            lblTestRLY4_NA.Invoke(new Action(() => lblTestRLY4_NA.ForeColor = (iVectorPass[1] == 1) ? Color.Lime : Color.Red));
            lblTestRLY4_NA.Invoke(new Action(() => lblTestRLY4_NA.Text = (iVectorPass[1] == 1) ? "Aprovado" : "Falha"));

            // The NF relays fill the even slots 6, 4, 2 and 0 in descending order, so NA and NF
            // together cover slots 0 to 7.
            iVectorPass[6] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_relay1_nf"]);
            lblTestRLY1_NF.Invoke(new Action(() => lblTestRLY1_NF.ForeColor = (iVectorPass[6] == 1) ? Color.Lime : Color.Red));
            lblTestRLY1_NF.Invoke(new Action(() => lblTestRLY1_NF.Text = (iVectorPass[6] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[4] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_relay2_nf"]);
            lblTestRLY2_NF.Invoke(new Action(() => lblTestRLY2_NF.ForeColor = (iVectorPass[4] == 1) ? Color.Lime : Color.Red));
            lblTestRLY2_NF.Invoke(new Action(() => lblTestRLY2_NF.Text = (iVectorPass[4] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[2] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_relay3_nf"]);
            lblTestRLY3_NF.Invoke(new Action(() => lblTestRLY3_NF.ForeColor = (iVectorPass[2] == 1) ? Color.Lime : Color.Red));
            lblTestRLY3_NF.Invoke(new Action(() => lblTestRLY3_NF.Text = (iVectorPass[2] == 1) ? "Aprovado" : "Falha"));

            iVectorPass[0] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_relay4_nf"]);
            lblTestRLY4_NF.Invoke(new Action(() => lblTestRLY4_NF.ForeColor = (iVectorPass[0] == 1) ? Color.Lime : Color.Red));
            lblTestRLY4_NF.Invoke(new Action(() => lblTestRLY4_NF.Text = (iVectorPass[0] == 1) ? "Aprovado" : "Falha"));

            // Output values are read as Int32, so numbers above 32767 are accepted; 25000 shows
            // "25.000". Each holder keeps its output value only until the sensor groups below
            // overwrite it.
            iValueS1 = Convert.ToInt32(dtChecklistOfAll.Rows[0]["pr_output_00ma"]);
            // The stored integer is divided by 1000 and shown with exactly three decimals. For
            // example, 4012 shows "4.012" and 0 shows "0.000".
            lblValueCOP00.Invoke(new Action(() => lblValueCOP00.Text = (Convert.ToDecimal(iValueS1) / 1000).ToString("F3")));

            iValueS2 = Convert.ToInt32(dtChecklistOfAll.Rows[0]["pr_output_04ma"]);
            // F3 uses the current culture's decimal separator, so under a comma-decimal culture
            // 4012 shows "4,012".
            lblValueCOP04.Invoke(new Action(() => lblValueCOP04.Text = (Convert.ToDecimal(iValueS2) / 1000).ToString("F3")));

            iValueS3 = Convert.ToInt32(dtChecklistOfAll.Rows[0]["pr_output_10ma"]);
            lblValueCOP10.Invoke(new Action(() => lblValueCOP10.Text = (Convert.ToDecimal(iValueS3) / 1000).ToString("F3")));

            iValueS4 = Convert.ToInt32(dtChecklistOfAll.Rows[0]["pr_output_20ma"]);
            lblValueCOP20.Invoke(new Action(() => lblValueCOP20.Text = (Convert.ToDecimal(iValueS4) / 1000).ToString("F3")));

            // iValueAD is the only holder used for the AD output alone, and nothing later in the
            // method overwrites it.
            iValueAD = Convert.ToInt32(dtChecklistOfAll.Rows[0]["pr_output_adma"]);
            lblValueCOPAD.Invoke(new Action(() => lblValueCOPAD.Text = (Convert.ToDecimal(iValueAD) / 1000).ToString("F3")));

            // These labels copy the Text just written above. That copy is correct only because
            // Invoke is synchronous, so the earlier assignments have finished before these run.
            lblStatus00mA.Invoke(new Action(() => lblStatus00mA.Text = lblValueCOP00.Text));
            lblStatus04mA.Invoke(new Action(() => lblStatus04mA.Text = lblValueCOP04.Text));
            lblStatus10mA.Invoke(new Action(() => lblStatus10mA.Text = lblValueCOP10.Text));
            lblStatus20mA.Invoke(new Action(() => lblStatus20mA.Text = lblValueCOP20.Text));
            lblStatusADmA.Invoke(new Action(() => lblStatusADmA.Text = lblValueCOPAD.Text));

            // The keys name the five current-output points. They must match the keys read below,
            // or the lookup throws KeyNotFoundException.
            var dicTestsCO = new Dictionary<string, int>
            {
                { "00", Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_current_00ma"]) },
                { "04", Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_current_04ma"]) },
                { "10", Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_current_10ma"]) },
                { "20", Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_current_20ma"]) },
                { "AD", Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_current_adma"]) }
            };

            // Colours for all five points are set first and all texts afterwards. Only the value 1
            // gives Lime; a 2 or any other number gives Red.
            if (dicTestsCO["00"] == 1) lblTestCOP00.Invoke(new Action(() => lblTestCOP00.ForeColor = Color.Lime)); else lblTestCOP00.Invoke(new Action(() => lblTestCOP00.ForeColor = Color.Red));
            if (dicTestsCO["04"] == 1) lblTestCOP04.Invoke(new Action(() => lblTestCOP04.ForeColor = Color.Lime)); else lblTestCOP04.Invoke(new Action(() => lblTestCOP04.ForeColor = Color.Red));
            if (dicTestsCO["10"] == 1) lblTestCOP10.Invoke(new Action(() => lblTestCOP10.ForeColor = Color.Lime)); else lblTestCOP10.Invoke(new Action(() => lblTestCOP10.ForeColor = Color.Red));
            if (dicTestsCO["20"] == 1) lblTestCOP20.Invoke(new Action(() => lblTestCOP20.ForeColor = Color.Lime)); else lblTestCOP20.Invoke(new Action(() => lblTestCOP20.ForeColor = Color.Red));
            if (dicTestsCO["AD"] == 1) lblTestCOPAD.Invoke(new Action(() => lblTestCOPAD.ForeColor = Color.Lime)); else lblTestCOPAD.Invoke(new Action(() => lblTestCOPAD.ForeColor = Color.Red));

            // dicTestsCO is local and is never changed after it is built, so each lambda reads the
            // values loaded above.
            lblTestCOP00.Invoke(new Action(() => lblTestCOP00.Text = (dicTestsCO["00"] == 1) ? "Aprovado" : "Falha"));
            lblTestCOP04.Invoke(new Action(() => lblTestCOP04.Text = (dicTestsCO["04"] == 1) ? "Aprovado" : "Falha"));
            lblTestCOP10.Invoke(new Action(() => lblTestCOP10.Text = (dicTestsCO["10"] == 1) ? "Aprovado" : "Falha"));
            lblTestCOP20.Invoke(new Action(() => lblTestCOP20.Text = (dicTestsCO["20"] == 1) ? "Aprovado" : "Falha"));
            lblTestCOPAD.Invoke(new Action(() => lblTestCOPAD.Text = (dicTestsCO["AD"] == 1) ? "Aprovado" : "Falha"));

            iValueS1 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_value000_calibration"]);
            // Stored calibration values are tenths of a degree offset by 1000. For example, 1250
            // shows "25°C" and 800 shows "-20°C". Convert.ToInt16 throws for values above 32767.
            lblTest000S1.Invoke(new Action(() => lblTest000S1.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));

            // Sensors 2 to 4 use the same offset of 1000 and the same tenths scale. The decimal
            // text has no fixed format, so 1000 shows "0°C" and 1005 shows "0.5°C", with the
            // current culture's separator.
            iValueS2 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_value000_calibration"]);
            lblTest000S2.Invoke(new Action(() => lblTest000S2.Text = (Convert.ToDecimal(iValueS2 - 1000) / 10).ToString() + "°C"));

            iValueS3 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_value000_calibration"]);
            lblTest000S3.Invoke(new Action(() => lblTest000S3.Text = (Convert.ToDecimal(iValueS3 - 1000) / 10).ToString() + "°C"));

            iValueS4 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_value000_calibration"]);
            lblTest000S4.Invoke(new Action(() => lblTest000S4.Text = (Convert.ToDecimal(iValueS4 - 1000) / 10).ToString() + "°C"));

            // iValueS1 to iValueS4 are reused for each group. Each lambda reads the variable when
            // Invoke runs it. Because Invoke blocks until the label is updated, the label gets the
            // value assigned just before, not a later one.
            iValueS1 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_value200_calibration"]);
            lblTest200S1.Invoke(new Action(() => lblTest200S1.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));

            iValueS2 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_value200_calibration"]);
            lblTest200S2.Invoke(new Action(() => lblTest200S2.Text = (Convert.ToDecimal(iValueS2 - 1000) / 10).ToString() + "°C"));

            iValueS3 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_value200_calibration"]);
            lblTest200S3.Invoke(new Action(() => lblTest200S3.Text = (Convert.ToDecimal(iValueS3 - 1000) / 10).ToString() + "°C"));

            iValueS4 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_value200_calibration"]);
            lblTest200S4.Invoke(new Action(() => lblTest200S4.Text = (Convert.ToDecimal(iValueS4 - 1000) / 10).ToString() + "°C"));

            // Indexes 0 to 3 hold the 000 flags for sensors 1 to 4, and 4 to 7 hold the 200 flags.
            // The loop below pairs index i with i + 4.
            dicControlSen[0] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_test000_calibration"]);
            dicControlSen[1] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_test000_calibration"]);
            dicControlSen[2] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_test000_calibration"]);
            dicControlSen[3] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_test000_calibration"]);

            // All eight of these slots are also searched by the timer's calibration end step,
            // which looks for the value 2 among them to decide on a retry.
            dicControlSen[4] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_test200_calibration"]);
            dicControlSen[5] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_test200_calibration"]);
            dicControlSen[6] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_test200_calibration"]);
            dicControlSen[7] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_test200_calibration"]);

            // iPassSC is local, with one entry per sensor. It only sets the four calibration
            // labels below and is not kept after the method returns.
            var iPassSC = new int[4];
            for (var i = 0; i < 4; i++)
            {
                // A sensor's calibration passes only when its 000 flag is non-zero and its 200
                // flag is neither 0 nor 2. For example, flags 1 and 1 give 1 (Aprovado), 0 and 1 give 2, and
                // 1 and 2 give 2. The 200 flag equal to 0 also gives 2.
                iPassSC[i] = (Convert.ToInt16(dicControlSen[i]) == 0 || Convert.ToInt16(dicControlSen[i + 4]) == 0 || Convert.ToInt16(dicControlSen[i + 4]) == 2) ? 2 : 1;
            }

            // As with the output currents, colours are set for all four sensors before any text is
            // written.
            if (iPassSC[0] == 1) lblTestS1.Invoke(new Action(() => lblTestS1.ForeColor = Color.Lime)); else lblTestS1.Invoke(new Action(() => lblTestS1.ForeColor = Color.Red));
            if (iPassSC[1] == 1) lblTestS2.Invoke(new Action(() => lblTestS2.ForeColor = Color.Lime)); else lblTestS2.Invoke(new Action(() => lblTestS2.ForeColor = Color.Red));
            if (iPassSC[2] == 1) lblTestS3.Invoke(new Action(() => lblTestS3.ForeColor = Color.Lime)); else lblTestS3.Invoke(new Action(() => lblTestS3.ForeColor = Color.Red));
            if (iPassSC[3] == 1) lblTestS4.Invoke(new Action(() => lblTestS4.ForeColor = Color.Lime)); else lblTestS4.Invoke(new Action(() => lblTestS4.ForeColor = Color.Red));

            lblTestS1.Invoke(new Action(() => lblTestS1.Text = (iPassSC[0] == 1) ? "Aprovado" : "Falha"));
            lblTestS2.Invoke(new Action(() => lblTestS2.Text = (iPassSC[1] == 1) ? "Aprovado" : "Falha"));
            lblTestS3.Invoke(new Action(() => lblTestS3.Text = (iPassSC[2] == 1) ? "Aprovado" : "Falha"));
            lblTestS4.Invoke(new Action(() => lblTestS4.Text = (iPassSC[3] == 1) ? "Aprovado" : "Falha"));

            // Rows are the four temperature points in order 000, 070, 170 and 200. Columns are
            // sensors S1 to S4. Each cell holds that sensor's test flag at that point.
            DataTable dtSensVSTest = new DataTable();
            // The columns are typed Int16, so each cell holds a short that the pass loop below
            // reads back with Convert.ToInt16 without loss.
            dtSensVSTest.Columns.Add("S1", typeof(Int16));
            dtSensVSTest.Columns.Add("S2", typeof(Int16));
            dtSensVSTest.Columns.Add("S3", typeof(Int16));
            dtSensVSTest.Columns.Add("S4", typeof(Int16));
            dtSensVSTest.TableName = "SensorsVSTestsTable";
            // The four rows are created with zeros first so the cells can be assigned by index
            // below. A row left unassigned would count as a failure.
            for (var i = 0; i < 4; i++) dtSensVSTest.Rows.Add(0, 0, 0, 0);

            // Only sensor 1 has the extra per-point labels lblGaugingS1_xxx and lblS1Txxx; sensors
            // 2 to 4 get one label per point.
            iValueS1 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_value000"]);
            lblGaugingS1_000.Invoke(new Action(() => lblGaugingS1_000.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            // Sensor 1's reading at each point is shown in three separate labels. All three must
            // be updated together to stay consistent.
            lblS1T000.Invoke(new Action(() => lblS1T000.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            lblGauging000S1.Invoke(new Action(() => lblGauging000S1.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            // Readings use the same offset of 1000 and tenths scale as the calibration values, so
            // 1700 shows "70°C" and 900 shows "-10°C".
            iValueS2 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_value000"]);
            lblGauging000S2.Invoke(new Action(() => lblGauging000S2.Text = (Convert.ToDecimal(iValueS2 - 1000) / 10).ToString() + "°C"));
            iValueS3 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_value000"]);
            lblGauging000S3.Invoke(new Action(() => lblGauging000S3.Text = (Convert.ToDecimal(iValueS3 - 1000) / 10).ToString() + "°C"));
            iValueS4 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_value000"]);
            lblGauging000S4.Invoke(new Action(() => lblGauging000S4.Text = (Convert.ToDecimal(iValueS4 - 1000) / 10).ToString() + "°C"));
            // Row 0 of dtSensVSTest is the 000 point. Its flags come from the pr_sensorN_test000
            // columns, which are separate from the calibration flags held in dicControlSen.
            dtSensVSTest.Rows[0]["S1"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_test000"]);
            dtSensVSTest.Rows[0]["S2"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_test000"]);
            dtSensVSTest.Rows[0]["S3"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_test000"]);
            dtSensVSTest.Rows[0]["S4"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_test000"]);

            // The 070 group repeats the 000 pattern: sensor 1 fills three labels, sensors 2 to 4
            // fill one each, and the flags go into row 1.
            iValueS1 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_value070"]);
            lblGaugingS1_070.Invoke(new Action(() => lblGaugingS1_070.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            lblS1T070.Invoke(new Action(() => lblS1T070.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            lblGauging070S1.Invoke(new Action(() => lblGauging070S1.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            iValueS2 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_value070"]);
            lblGauging070S2.Invoke(new Action(() => lblGauging070S2.Text = (Convert.ToDecimal(iValueS2 - 1000) / 10).ToString() + "°C"));
            iValueS3 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_value070"]);
            lblGauging070S3.Invoke(new Action(() => lblGauging070S3.Text = (Convert.ToDecimal(iValueS3 - 1000) / 10).ToString() + "°C"));
            iValueS4 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_value070"]);
            lblGauging070S4.Invoke(new Action(() => lblGauging070S4.Text = (Convert.ToDecimal(iValueS4 - 1000) / 10).ToString() + "°C"));
            // Row 1 holds the 070 flags; rows 2 and 3 below take the 170 and 200 flags in the same
            // column order.
            dtSensVSTest.Rows[1]["S1"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_test070"]);
            dtSensVSTest.Rows[1]["S2"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_test070"]);
            dtSensVSTest.Rows[1]["S3"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_test070"]);
            dtSensVSTest.Rows[1]["S4"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_test070"]);

            iValueS1 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_value170"]);
            lblGaugingS1_170.Invoke(new Action(() => lblGaugingS1_170.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            lblS1T170.Invoke(new Action(() => lblS1T170.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            lblGauging170S1.Invoke(new Action(() => lblGauging170S1.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            iValueS2 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_value170"]);
            lblGauging170S2.Invoke(new Action(() => lblGauging170S2.Text = (Convert.ToDecimal(iValueS2 - 1000) / 10).ToString() + "°C"));
            iValueS3 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_value170"]);
            lblGauging170S3.Invoke(new Action(() => lblGauging170S3.Text = (Convert.ToDecimal(iValueS3 - 1000) / 10).ToString() + "°C"));
            iValueS4 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_value170"]);
            lblGauging170S4.Invoke(new Action(() => lblGauging170S4.Text = (Convert.ToDecimal(iValueS4 - 1000) / 10).ToString() + "°C"));
            dtSensVSTest.Rows[2]["S1"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_test170"]);
            dtSensVSTest.Rows[2]["S2"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_test170"]);
            dtSensVSTest.Rows[2]["S3"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_test170"]);
            dtSensVSTest.Rows[2]["S4"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_test170"]);

            iValueS1 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_value200"]);
            lblGaugingS1_200.Invoke(new Action(() => lblGaugingS1_200.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            lblS1T200.Invoke(new Action(() => lblS1T200.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            lblGauging200S1.Invoke(new Action(() => lblGauging200S1.Text = (Convert.ToDecimal(iValueS1 - 1000) / 10).ToString() + "°C"));
            iValueS2 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_value200"]);
            lblGauging200S2.Invoke(new Action(() => lblGauging200S2.Text = (Convert.ToDecimal(iValueS2 - 1000) / 10).ToString() + "°C"));
            iValueS3 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_value200"]);
            lblGauging200S3.Invoke(new Action(() => lblGauging200S3.Text = (Convert.ToDecimal(iValueS3 - 1000) / 10).ToString() + "°C"));
            iValueS4 = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_value200"]);
            lblGauging200S4.Invoke(new Action(() => lblGauging200S4.Text = (Convert.ToDecimal(iValueS4 - 1000) / 10).ToString() + "°C"));
            dtSensVSTest.Rows[3]["S1"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor1_test200"]);
            dtSensVSTest.Rows[3]["S2"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor2_test200"]);
            dtSensVSTest.Rows[3]["S3"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor3_test200"]);
            dtSensVSTest.Rows[3]["S4"] = Convert.ToInt16(dtChecklistOfAll.Rows[0]["pr_sensor4_test200"]);

            // This iPassSG is declared locally, one entry per sensor column, and only drives the
            // four gauging labels below.
            var iPassSG = new int[4];
            // The loop walks columns on the outside and rows on the inside, so each sensor is
            // judged on its own four points. For example, a column of 1, 1, 1, 1 passes every row
            // and ends with 1.
            for (var column = 0; column < 4; column++)
            {
                for (var rrow = 0; rrow < 4; rrow++)
                {
                    // A sensor column passes only if all four temperature rows hold a value other
                    // than 0 or 2. Each row overwrites the result, so the last row checked decides
                    // it.
                    iPassSG[column] = (Convert.ToInt16(dtSensVSTest.Rows[rrow].ItemArray[column]) == 0 || Convert.ToInt16(dtSensVSTest.Rows[rrow].ItemArray[column]) == 2) ? 2 : 1;
                    // Stopping at the first 0 or 2 keeps the failing result from being overwritten
                    // by a later passing row. For example, column values 1, 0, 1, 1 stop at the
                    // second row with 2 (Falha).
                    if (Convert.ToInt16(dtSensVSTest.Rows[rrow].ItemArray[column]) == 0 || Convert.ToInt16(dtSensVSTest.Rows[rrow].ItemArray[column]) == 2) break;
                }
            }

            // Lime is used only for a column result of 1. The loop above produces only 1 or 2, so
            // every other column is red.
            if (iPassSG[0] == 1) lblGaugingS1.Invoke(new Action(() => lblGaugingS1.ForeColor = Color.Lime)); else lblGaugingS1.Invoke(new Action(() => lblGaugingS1.ForeColor = Color.Red));
            if (iPassSG[1] == 1) lblGaugingS2.Invoke(new Action(() => lblGaugingS2.ForeColor = Color.Lime)); else lblGaugingS2.Invoke(new Action(() => lblGaugingS2.ForeColor = Color.Red));
            if (iPassSG[2] == 1) lblGaugingS3.Invoke(new Action(() => lblGaugingS3.ForeColor = Color.Lime)); else lblGaugingS3.Invoke(new Action(() => lblGaugingS3.ForeColor = Color.Red));
            if (iPassSG[3] == 1) lblGaugingS4.Invoke(new Action(() => lblGaugingS4.ForeColor = Color.Lime)); else lblGaugingS4.Invoke(new Action(() => lblGaugingS4.ForeColor = Color.Red));

            // The texts follow the same results as the colours above, so Aprovado always appears
            // in Lime and Falha in Red.
            lblGaugingS1.Invoke(new Action(() => lblGaugingS1.Text = (iPassSG[0] == 1) ? "Aprovado" : "Falha"));
            lblGaugingS2.Invoke(new Action(() => lblGaugingS2.Text = (iPassSG[1] == 1) ? "Aprovado" : "Falha"));
            lblGaugingS3.Invoke(new Action(() => lblGaugingS3.Text = (iPassSG[2] == 1) ? "Aprovado" : "Falha"));
            lblGaugingS4.Invoke(new Action(() => lblGaugingS4.Text = (iPassSG[3] == 1) ? "Aprovado" : "Falha"));
        }
    }
}
