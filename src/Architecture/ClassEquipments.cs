/*
 * Loads the rows returned by pGetEquipments into a DataSet held on the instance. Each ViewData
 * call clears and refills the same Equipments table, using a connection string chosen by first
 * probing the remote server through ClassConnection.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace appWelriRa.Architecture
{
    class ClassEquipments
    {
        private DataSet ds = new DataSet();
        ClassModule cm = new ClassModule();
        ClassConnection cc = new ClassConnection();

        ClassMain mn = new ClassMain();



        /// <summary>
        /// Função para visualizar os dados da tabela Equipamentos.
        /// </summary>
        public DataSet ViewData()
        {
            try
            {
                foreach (DataTable dtt in ds.Tables)
                {
                    if (dtt.TableName == "Equipments")
                    {
                        // Without this clear, Fill would add the new rows after the old ones on
                        // every repeated call.
                        ds.Tables["Equipments"].Rows.Clear();
                    }
                }

                string stringConnectionString = string.Empty;

                if (cc.VerifyIfTheConnectionRemote())
                    stringConnectionString = cm.IsRemoteConnection(true);
                else
                    stringConnectionString = cm.IsRemoteConnection(false);

                MySqlConnection cnn = new MySqlConnection(stringConnectionString);

                MySqlCommand cmd = new MySqlCommand("CALL pGetEquipments()", cnn);

                MySqlDataAdapter adp = new MySqlDataAdapter(cmd);
                // The adapter opens the closed connection for the fill and closes it again
                // afterwards, so no explicit Open or Close is needed.
                adp.Fill(ds, "Equipments");

            }
            catch (Exception exc)
            {
                // The user is warned as ClassProduction.ViewData warns, and the DataSet goes back
                // with Equipments empty or missing.
                string exstd = exc.ToString();
                cm.WarnDatabaseFailure();
            }

            return ds;

        }

    }
}
