/*
 * Keeps one set of test settings in step between a remote MySQL "Config" row and values kept in
 * the registry, letting the newer "Update Date" win. compareDates fills the shared ds DataSet's
 * "Config" table from the stored procedure pGetConfiguration, retrying up to four times. It then
 * compares the row's date with the "UpdateDate" registry value. If the remote row is newer, each
 * column is written into its registry key. If the local date is newer, the registry values are
 * written back into the row and UpdateRecord is called. VerifyIfTheConnectionRemote probes a fixed
 * server, and its result chooses which connection string compareDates uses.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Data;



namespace appWelriRa.Architecture
{
    partial class ClassModule
    {
        /*------------------------------------------------------------------------------------------------------*/
        public void compareDates()
        {

            // Counts failed load attempts. A successful pass breaks out with i below 4, and four
            // failures leave i at exactly 4, which is how the code after the loop tells success
            // from failure.
            int i = 0;

            // Allows at most four attempts. Any exception in the body counts as one failure and
            // starts the next attempt. Example: if the first two attempts throw and the third
            // succeeds, i ends at 2 and the settings are compared.
            while (i < 4)
            {
                // The bare catch below treats any exception the same way, whether it comes from
                // the probe, the connection string lookup or Fill: it only counts the failure. No
                // error detail is kept or shown.
                try
                {

                    // Clears any rows left in "Config" from an earlier call before filling again.
                    // Fill adds rows to the table, so without this a stale row could stay at
                    // Rows[0], which is the only row the rest of the method reads.
                    foreach (DataTable dt in ds.Tables)
                    {
                        if (dt.TableName == "Config")
                        {
                            ds.Tables["Config"].Rows.Clear();
                        }
                    }

                    // Waits 300 ms before every attempt, including the first. Four failed attempts
                    // therefore spend at least 1.2 seconds sleeping, plus the time each failed
                    // connection takes, while the calling thread is blocked.
                    Thread.Sleep(300);

                    string strConn = string.Empty;

                    // The probe is repeated on every attempt, so a retry can switch between the
                    // two connection strings if the remote server becomes reachable or unreachable
                    // between attempts. The string that is used is whatever IsRemoteConnection
                    // returns for true or false.
                    if (VerifyIfTheConnectionRemote()) strConn = IsRemoteConnection(true);
                    else strConn = IsRemoteConnection(false);

                    // The connection is never opened here. DataAdapter.Fill opens a closed
                    // connection itself for the duration of the fill and closes it again
                    // afterwards.
                    MySql.Data.MySqlClient.MySqlConnection Conn = new MySql.Data.MySqlClient.MySqlConnection(strConn);
                    MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("CALL pGetConfiguration()", Conn);
                    MySql.Data.MySqlClient.MySqlDataAdapter adapt = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd);
                    // Loads the procedure's result into the table named "Config" in ds, creating
                    // the table if it does not exist yet. The code below assumes the result has at
                    // least one row and the exact column names it indexes. Otherwise Rows[0] or a
                    // column lookup throws, and that exception is outside the retry loop's catch.
                    adapt.Fill(ds, "Config");

                }
                catch
                {
                    i++;
                    continue;
                }
                break;

            }


            // This test is true only when all four attempts threw. In that case the warning in
            // Portuguese asks the user to check the remote database connection, and no comparison
            // or sync happens.
            if (i >= 4)
            {
                sMsg = "Por favor, ...\nVerifique a conexão com o banco de dados Remoto.\n\nObrigado.";
                MessageBox.Show(sMsg, "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The saved date must be a string that Convert.ToDateTime can parse in the current
                // culture. It is compared with the row's "Update Date" in both tests below. When
                // the two dates are equal, neither branch runs and nothing is copied either way.
                string sDateSaved = (string)(readRegistry("UpdateDate"));

                /****************************************************************************************************/
                // Seleciona o Registro mais atualizado, que nesse caso deve ser o Registro Remoto para atualizar o Local.
                if (Convert.ToDateTime(ds.Tables["Config"].Rows[0]["Update Date"]) > Convert.ToDateTime(sDateSaved))
                {

                    /*------------------------------------------------------------------------------------------------------*/
                    // Atualiza a data da última edição
                    saveRegistry("UpdateDate", ds.Tables["Config"].Rows[0]["Update Date"].ToString());
   
                    /*------------------------------------------------------------------------------------------------------*/
                    // Tempo Minimo de Queima
                    saveRegistry("LimitMinimumBurning", ds.Tables["Config"].Rows[0]["Burning Time"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Unidade de Tempo de Queima
                    saveRegistry("UnityMinimumBurning", ds.Tables["Config"].Rows[0]["Burning Unity"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo de Tempo entre os Testes - Botões
                    saveRegistry("TestLimitOnTheButton", ds.Tables["Config"].Rows[0]["LT - Buttons"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // RetornarAvançarAlavanca             
                    saveRegistry("ReturnTheLeverAdvance", ds.Tables["Config"].Rows[0]["Return Lever"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // ModeAgrupadoNaoAgrupado           
                    saveRegistry("ModeAgroupNoAgroup", ds.Tables["Config"].Rows[0]["Agroups Buttons"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo de Tempo entre os Testes - Relés
                    saveRegistry("TestLimitOnTheRelay", ds.Tables["Config"].Rows[0]["LT - Relay"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo de Tempo entre os Testes - Saída de Corrente
                    saveRegistry("TestLimitOnTheCO", ds.Tables["Config"].Rows[0]["LT - Current Output"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Valor Padrão da Saída de Corrente - 00
                    saveRegistry("LimitGigValue00mA", ds.Tables["Config"].Rows[0]["00mA"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Valor Padrão da Saída de Corrente - 04
                    saveRegistry("LimitGigValue04mA", ds.Tables["Config"].Rows[0]["04mA"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Valor Padrão da Saída de Corrente - 10
                    saveRegistry("LimitGigValue10mA", ds.Tables["Config"].Rows[0]["10mA"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Valor Padrão da Saída de Corrente - 20
                    saveRegistry("LimitGigValue20mA", ds.Tables["Config"].Rows[0]["20mA"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Valor Padrão da Saída de Corrente - AD
                    saveRegistry("LimitGigValueADmA", ds.Tables["Config"].Rows[0]["ADmA"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo da variação mínima - 00
                    saveRegistry("LimitValueVariation00mA", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["00mA Variation"]) / 1000).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo da variação mínima - 04
                    saveRegistry("LimitValueVariation04mA", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["04mA Variation"]) / 1000).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo da variação mínima - 10
                    saveRegistry("LimitValueVariation10mA", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["10mA Variation"]) / 1000).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo da variação mínima - 20
                    saveRegistry("LimitValueVariation20mA", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["20mA Variation"]) / 1000).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo da variação mínima - AD
                    saveRegistry("LimitValueVariationADmA", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["ADmA Variation"]) / 1000).ToString());


                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo de Tempo entre os Testes - Calibração dos Sensores
                    saveRegistry("TestLimitOnTheSensorsCalibrationGauging", ds.Tables["Config"].Rows[0]["LT - Sensors Calibration"].ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000001 T000 S1
                    saveRegistry("ReferenceTemperatureS1_T000", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T000_S1"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000002 T000 S2
                    saveRegistry("ReferenceTemperatureS2_T000", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T000_S2"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000003 T000 S3
                    saveRegistry("ReferenceTemperatureS3_T000", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T000_S3"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000004 T000 S4
                    saveRegistry("ReferenceTemperatureS4_T000", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T000_S4"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000001 T070 S1
                    saveRegistry("ReferenceTemperatureS1_T070", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T070_S1"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000002 T070 S2
                    saveRegistry("ReferenceTemperatureS2_T070", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T070_S2"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000003 T070 S3
                    saveRegistry("ReferenceTemperatureS3_T070", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T070_S3"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000004 T070 S4
                    saveRegistry("ReferenceTemperatureS4_T070", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T070_S4"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000001 T170 S1
                    saveRegistry("ReferenceTemperatureS1_T170", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T170_S1"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000002 T170 S2
                    saveRegistry("ReferenceTemperatureS2_T170", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T170_S2"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000003 T170 S3
                    saveRegistry("ReferenceTemperatureS3_T170", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T170_S3"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000004 T170 S4
                    saveRegistry("ReferenceTemperatureS4_T170", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T170_S4"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000001 T200 S1
                    saveRegistry("ReferenceTemperatureS1_T200", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T200_S1"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000002 T200 S2
                    saveRegistry("ReferenceTemperatureS2_T200", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T200_S2"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000003 T200 S3
                    saveRegistry("ReferenceTemperatureS3_T200", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T200_S3"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Temperatura de Referência - FIXED0000000004 T200 S4
                    saveRegistry("ReferenceTemperatureS4_T200", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["T200_S4"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Intervalo da variação mínima - FIXED0000000005. Variação do Valor de Temperatura
                    saveRegistry("LimitValueTemperatureVariation", (Convert.ToDecimal((int)ds.Tables["Config"].Rows[0]["Temperature Variation"]) / 10).ToString());

                    /*------------------------------------------------------------------------------------------------------*/
                    // Define a Temperatura Referência do Arquivo
                    saveRegistry("ReferenceValueForTemperature1", Convert.ToInt16((int)ds.Tables["Config"].Rows[0]["Temperature1"]).ToString());
                    // Same Int16 conversion for the second to fourth reference temperature. A
                    // column value such as 40000 would throw here, after the earlier registry
                    // writes in this branch have already happened.
                    saveRegistry("ReferenceValueForTemperature2", Convert.ToInt16((int)ds.Tables["Config"].Rows[0]["Temperature2"]).ToString());
                    saveRegistry("ReferenceValueForTemperature3", Convert.ToInt16((int)ds.Tables["Config"].Rows[0]["Temperature3"]).ToString());
                    saveRegistry("ReferenceValueForTemperature4", Convert.ToInt16((int)ds.Tables["Config"].Rows[0]["Temperature4"]).ToString());

                    // This column is passed to Convert.ToInt16 without the (int) cast, so any
                    // convertible numeric type works here. Its value must still fit in a 16-bit
                    // integer.
                    saveRegistry("AdjustedValuesReport", Convert.ToInt16(ds.Tables["Config"].Rows[0]["AdjustedValues"]).ToString());

                }

                /****************************************************************************************************/
                // Seleciona o Registro mais atualizado, que nesse caso deve ser o Registro Local para atualizar o Remoto.
                if (Convert.ToDateTime(ds.Tables["Config"].Rows[0]["Update Date"]) < Convert.ToDateTime(sDateSaved))
                {
                    // Copies the local date into the row first, so that after the row is stored
                    // the remote date equals the local one. A later call then finds the two dates
                    // equal and syncs nothing.
                    ds.Tables["Config"].Rows[0]["Update Date"] = Convert.ToDateTime(sDateSaved);
                    // Each registry value read from here on must parse as a whole number with
                    // Convert.ToInt32. A missing or non-numeric value throws, and because this
                    // branch has no try, the exception leaves compareDates with the row only
                    // partly updated.
                    ds.Tables["Config"].Rows[0]["Burning Time"] = Convert.ToInt32(readRegistry("LimitMinimumBurning"));
                    ds.Tables["Config"].Rows[0]["Burning Unity"] = Convert.ToInt32(readRegistry("UnityMinimumBurning"));
                    ds.Tables["Config"].Rows[0]["LT - Buttons"] = Convert.ToInt32(readRegistry("TestLimitOnTheButton"));
                    ds.Tables["Config"].Rows[0]["Return Lever"] = Convert.ToInt32(readRegistry("ReturnTheLeverAdvance"));
                    ds.Tables["Config"].Rows[0]["Agroups Buttons"] = Convert.ToInt32(readRegistry("ModeAgroupNoAgroup"));
                    ds.Tables["Config"].Rows[0]["LT - Relay"] = Convert.ToInt32(readRegistry("TestLimitOnTheRelay"));
                    ds.Tables["Config"].Rows[0]["LT - Current Output"] = Convert.ToInt32(readRegistry("TestLimitOnTheCO"));
                    ds.Tables["Config"].Rows[0]["00mA"] = Convert.ToInt32(readRegistry("LimitGigValue00mA"));
                    ds.Tables["Config"].Rows[0]["04mA"] = Convert.ToInt32(readRegistry("LimitGigValue04mA"));
                    ds.Tables["Config"].Rows[0]["10mA"] = Convert.ToInt32(readRegistry("LimitGigValue10mA"));
                    ds.Tables["Config"].Rows[0]["20mA"] = Convert.ToInt32(readRegistry("LimitGigValue20mA"));
                    ds.Tables["Config"].Rows[0]["ADmA"] = Convert.ToInt32(readRegistry("LimitGigValueADmA"));
                    // Reverses the thousandths scaling. Convert.ToInt32 on a decimal rounds to the
                    // nearest integer, and exact halves go to the even neighbour. Example: a saved
                    // 0.2505 gives 250.5, which becomes 250.
                    ds.Tables["Config"].Rows[0]["00mA Variation"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("LimitValueVariation00mA")) * 1000);
                    ds.Tables["Config"].Rows[0]["04mA Variation"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("LimitValueVariation04mA")) * 1000);
                    ds.Tables["Config"].Rows[0]["10mA Variation"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("LimitValueVariation10mA")) * 1000);
                    ds.Tables["Config"].Rows[0]["20mA Variation"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("LimitValueVariation20mA")) * 1000);
                    ds.Tables["Config"].Rows[0]["ADmA Variation"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("LimitValueVariationADmA")) * 1000);
                    ds.Tables["Config"].Rows[0]["LT - Sensors Calibration"] = Convert.ToInt32(readRegistry("TestLimitOnTheSensorsCalibrationGauging"));
                    // Reverses the tenths scaling for the reference temperatures. Example: 70.5 *
                    // 10 gives 705. A value with more than one decimal, such as 70.56, gives
                    // 705.6, which rounds to 706.
                    ds.Tables["Config"].Rows[0]["T000_S1"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS1_T000")) * 10);
                    ds.Tables["Config"].Rows[0]["T000_S2"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS2_T000")) * 10);
                    ds.Tables["Config"].Rows[0]["T000_S3"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS3_T000")) * 10);
                    ds.Tables["Config"].Rows[0]["T000_S4"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS4_T000")) * 10);
                    ds.Tables["Config"].Rows[0]["T070_S1"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS1_T070")) * 10);
                    ds.Tables["Config"].Rows[0]["T070_S2"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS2_T070")) * 10);
                    ds.Tables["Config"].Rows[0]["T070_S3"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS3_T070")) * 10);
                    ds.Tables["Config"].Rows[0]["T070_S4"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS4_T070")) * 10);
                    ds.Tables["Config"].Rows[0]["T170_S1"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS1_T170")) * 10);
                    ds.Tables["Config"].Rows[0]["T170_S2"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS2_T170")) * 10);
                    ds.Tables["Config"].Rows[0]["T170_S3"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS3_T170")) * 10);
                    ds.Tables["Config"].Rows[0]["T170_S4"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS4_T170")) * 10);
                    // These four assignments write the same registry values to the T000 columns
                    // that were already set a few lines above, so the row's final content is the
                    // same as after the first assignments.
                    ds.Tables["Config"].Rows[0]["T000_S1"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS1_T000")) * 10);
                    ds.Tables["Config"].Rows[0]["T000_S2"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS2_T000")) * 10);
                    ds.Tables["Config"].Rows[0]["T000_S3"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS3_T000")) * 10);
                    ds.Tables["Config"].Rows[0]["T000_S4"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS4_T000")) * 10);
                    // Fills the T200 group last. After these lines every temperature column this
                    // branch touches has been taken from its ReferenceTemperatureSn_Tnnn registry
                    // key, scaled by 10.
                    ds.Tables["Config"].Rows[0]["T200_S1"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS1_T200")) * 10);
                    ds.Tables["Config"].Rows[0]["T200_S2"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS2_T200")) * 10);
                    ds.Tables["Config"].Rows[0]["T200_S3"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS3_T200")) * 10);
                    ds.Tables["Config"].Rows[0]["T200_S4"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("ReferenceTemperatureS4_T200")) * 10);
                    // Temperature Variation uses the same tenths scale as the reference
                    // temperatures, matching the division by 10 in the remote-to-local branch.
                    // Example: 1.5 becomes 15.
                    ds.Tables["Config"].Rows[0]["Temperature Variation"] = Convert.ToInt32(Convert.ToDecimal(readRegistry("LimitValueTemperatureVariation")) * 10);
                    // Temperature1..4 and AdjustedValues are stored back as Int16 values, matching
                    // the unscaled Int16 conversion used when they were saved to the registry.
                    ds.Tables["Config"].Rows[0]["Temperature1"] = Convert.ToInt16(readRegistry("ReferenceValueForTemperature1"));
                    ds.Tables["Config"].Rows[0]["Temperature2"] = Convert.ToInt16(readRegistry("ReferenceValueForTemperature2"));
                    ds.Tables["Config"].Rows[0]["Temperature3"] = Convert.ToInt16(readRegistry("ReferenceValueForTemperature3"));
                    ds.Tables["Config"].Rows[0]["Temperature4"] = Convert.ToInt16(readRegistry("ReferenceValueForTemperature4"));
                    ds.Tables["Config"].Rows[0]["AdjustedValues"] = Convert.ToInt16(readRegistry("AdjustedValuesReport"));

                    // Called only after every column in Rows[0] has been overwritten from the
                    // registry, so whatever UpdateRecord does with the Config row sees the
                    // complete local set, including the copied date.
                    UpdateRecord();
                }

            }

        }


        /*------------------------------------------------------------------------------------------------------*/
        public bool VerifyIfTheConnectionRemote()
        {
            // Starts as false and becomes true only after the procedure has returned a result with
            // columns. Any failure on the way leaves it false.
            bool bReturn = false;

            // Opening the connection, running the procedure and reading all take place inside this
            // try. A timeout, refused connection or missing procedure ends up in the catch and
            // makes the method return false instead of throwing.
            try
            {

                // Probes one fixed server rather than using IsRemoteConnection. The using blocks
                // close and dispose the connection, command and reader on every path, including
                // when an exception is thrown.
                using (MySqlConnection Conn = new MySqlConnection("server=db.remote-host.example; database=app_db; uid=app_user; password=<DB_PASSWORD>;"))
                {
                    // The probe calls the stored procedure pGetConnection on that server. Its
                    // result is only inspected for columns; no row values are read.
                    using (MySqlCommand Cmd = new MySqlCommand("CALL pGetConnection()", Conn))
                    {
                        // The connection must be open before ExecuteReader. Unlike the DataAdapter
                        // in compareDates, a command does not open the connection for you.
                        Conn.Open();
                        using (MySqlDataReader rdr = Cmd.ExecuteReader())
                        {
                            // FieldCount counts columns, not rows, so a procedure returning an
                            // empty result set with at least one column still counts as success. A
                            // procedure that returns no result set gives 0 and leaves the method
                            // returning false.
                            if (rdr.FieldCount > 0) bReturn = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception text is put into a local that nothing else reads. The caller only
                // sees false, with no detail about why the probe failed.
                string error = ex.ToString();
            }


            // compareDates calls this once per load attempt, so up to four times when the remote
            // server cannot be reached.
            return bReturn;
        }

    }

}
