using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace appWelriRa.Architecture
{
    class ClassPrivilege
    {
        /// <summary>
        /// Kept between calls, so every ViewData returns this same DataSet instance.
        /// </summary>
        private DataSet ds = new DataSet();
        ClassModule cm = new ClassModule();
        ClassConnection cc = new ClassConnection();

        ClassMain mn = new ClassMain();



        /// <summary>
        /// Função para visualizar os dados da tabela de privilégios.
        /// </summary>
        public DataSet ViewData()
        {
            try
            {
                // Fill appends to an existing Privilege table, so its rows are cleared first to
                // avoid duplicates on repeated calls.
                foreach (DataTable dtt in ds.Tables)
                {
                    if (dtt.TableName == "Privilege")
                    {
                        ds.Tables["Privilege"].Rows.Clear();
                    }
                }

                string stringConnectionString = string.Empty;

                if (cc.VerifyIfTheConnectionRemote())
                    stringConnectionString = cm.IsRemoteConnection(true);
                else
                    stringConnectionString = cm.IsRemoteConnection(false);


                MySqlConnection cnn = new MySqlConnection(stringConnectionString);

                MySqlCommand cmd = new MySqlCommand("CALL pGetPrivilege()", cnn);

                MySqlDataAdapter adp = new MySqlDataAdapter(cmd);
                // Fill opens and closes the connection itself when it is closed.
                adp.Fill(ds, "Privilege");

            }
            catch (Exception exc)
            {
                // On failure the user is warned as ClassProduction.ViewData warns, and the DataSet
                // is returned as it stands, with Privilege empty or absent.
                string exstd = exc.ToString();
                cm.WarnDatabaseFailure();
            }

            return ds;

        }

    }
}
