/*
 * Reads the general settings into a reused DataSet table named "Config" by calling the
 * pGetConfiguration procedure, after choosing a remote or local connection string.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;

namespace appWelriRa.Architecture
{
    class ClassConfig
    {
        /// <summary>
        /// One DataSet serves every call, so callers share the same instance.
        /// </summary>
        private DataSet ds = new DataSet();
        ClassModule cm = new ClassModule();
        ClassConnection cc = new ClassConnection();

        /// <summary>
        /// Loads the Config row (the general settings that compareDates keeps in step with the registry).
        /// </summary>
        public DataSet ViewData()
        {
            try
            {
                // Clears the old rows so that a repeated Fill does not add to the last call's
                // rows.
                if (ds.Tables.Contains("Config"))
                    ds.Tables["Config"].Rows.Clear();

                string stringConnectionString = string.Empty;

                if (cc.VerifyIfTheConnectionRemote())
                    stringConnectionString = cm.IsRemoteConnection(true);
                else
                    stringConnectionString = cm.IsRemoteConnection(false);

                MySqlConnection cnn = new MySqlConnection(stringConnectionString);
                MySqlCommand cmd = new MySqlCommand("CALL pGetConfiguration()", cnn);
                MySqlDataAdapter adp = new MySqlDataAdapter(cmd);
                adp.Fill(ds, "Config");
            }
            catch (Exception exc)
            {
                string exstd = exc.ToString();
                // On any failure, the user is warned and ds is still returned, possibly empty.
                cm.WarnDatabaseFailure();
            }

            return ds;
        }
    }
}
