/*
 * Reads the rows of pGetTests into a Tests table that is kept in the instance's DataSet and reused
 * across calls. A remote probe picks which connection string ClassModule supplies, and any failure
 * leads to a warning instead of an exception.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace appWelriRa.Architecture
{
    class ClassTests
    {
        private DataSet ds = new DataSet();
        ClassModule cm = new ClassModule();
        ClassConnection cc = new ClassConnection();

        ClassMain mn = new ClassMain();



        /// <summary>
        /// Função para visualizar os dados da tabela Ensaio.
        /// </summary>
        public DataSet ViewData()
        {
            try
            {
                foreach (DataTable dtt in ds.Tables)
                {
                    if (dtt.TableName == "Tests")
                    {
                        // Clearing the rows first means a second call returns only the current
                        // rows and not a doubled list.
                        ds.Tables["Tests"].Rows.Clear();
                    }
                }

                string stringConnectionString = string.Empty;

                if (cc.VerifyIfTheConnectionRemote())
                    stringConnectionString = cm.IsRemoteConnection(true);
                else
                    stringConnectionString = cm.IsRemoteConnection(false);


                MySqlConnection cnn = new MySqlConnection(stringConnectionString);

                MySqlCommand cmd = new MySqlCommand("CALL pGetTests()", cnn);

                MySqlDataAdapter adp = new MySqlDataAdapter(cmd);
                // If the table does not exist yet, Fill creates it here, which is why the clear
                // above has to check the name first.
                adp.Fill(ds, "Tests");

            }
            catch (Exception exc)
            {
                // The user is warned as ClassProduction.ViewData warns; the caller gets the
                // DataSet with Tests possibly empty.
                string exstd = exc.ToString();
                cm.WarnDatabaseFailure();
            }

            return ds;

        }

    }
}
