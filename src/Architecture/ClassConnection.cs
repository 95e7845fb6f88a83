/*
 * Wraps MySQL access around one shared connection that is created with the instance and handed out
 * by MyCnn. A query method fills a new DataSet, and three overloads run a non-query command and
 * then close a connection. Two probes call pGetConnection to test reachability, and the remote
 * probe's result decides whether cm.IsRemoteConnection is called with true or false. Only the
 * overload that reports through bAnswer catches MySQL errors; it appends them to a text log and
 * then prints the whole log to the console.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace appWelriRa.Architecture
{
    class ClassConnection
    {

        /// <summary>
        /// Every call returns the same field instance, so an Open or Close made through one method
        /// changes the state the other methods see.
        /// </summary>
        public MySqlConnection MyCnn()
        {
            return myConnection;
        }


        public DataSet Connect(string sSqlStr, string sTable)
        {
            MyCnn().Open();

            DataSet ds = new DataSet();
            MySqlCommand command = new MySqlCommand(sSqlStr, MyCnn());
            MySqlDataAdapter adapter = new MySqlDataAdapter(command);
            // Fill puts the query's rows under the name sTable in a DataSet made for this call, so
            // each call returns its own independent set.
            adapter.Fill(ds, sTable);

            return ds;
        }

        public void Connect(MySql.Data.MySqlClient.MySqlCommand cmd)
        {
            // The state is compared by its enum name, so any state other than Open, such as Closed
            // or Broken, leads to an Open call.
            if (MyCnn().State.ToString() != "Open")
            { MyCnn().Open(); }

            cmd.ExecuteNonQuery();
            // The command is disposed after it runs and cannot be reused, and an exception from
            // ExecuteNonQuery skips both Dispose and Close.
            cmd.Dispose();

            MyCnn().Close();
        }
        public void Disconnect()
        {
            MyCnn().Close();
        }

        public void Connect(MySql.Data.MySqlClient.MySqlCommand cmd, MySql.Data.MySqlClient.MySqlConnection myConn)
        {
            if (myConn.State.ToString() != "Open")
                myConn.Open();


            cmd.ExecuteNonQuery();
            cmd.Dispose();

            myConn.Close();
        }

        /// <summary>
        /// bAnswer is reset to false first and set to true only after the close succeeds. A
        /// MySqlException is caught and logged, while other exception types still reach the caller.
        /// </summary>
        public void Connect(MySql.Data.MySqlClient.MySqlCommand cmd, MySql.Data.MySqlClient.MySqlConnection myConn, ref bool bAnswer)
        {
            bAnswer = false;

            try
            {
                if (myConn.State.ToString() != "Open")
                    myConn.Open();


                cmd.ExecuteNonQuery();
                cmd.Dispose();

                myConn.Close();
                bAnswer = true;
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                // The new entry is appended first, so the console output that follows includes it
                // along with every earlier entry in the file.
                ErrorLogging(ex);
                ReadError();
            }
        }


        ///Criar arquivo para salvar logs de erros..
        public static void ErrorLogging(Exception ex)
        {
            string strPath = @"C:\AppVendor\e-GigaErrorLogging.txt";

            // File.Create returns an open stream, and disposing it at once frees the file for
            // AppendText.
            if (!File.Exists(strPath))
            {
                File.Create(strPath).Dispose();
            }

            using (StreamWriter sw = File.AppendText(strPath))
            {
                sw.WriteLine("========== ========== ========== ========== ========== ========== Error Logging");
                sw.WriteLine("Start .........: " + System.DateTime.Now);
                sw.WriteLine("Error Message .: " + ex.Message);
                sw.WriteLine("Stack Trace ...: " + ex.StackTrace);
                sw.WriteLine("========== ========== ========== ========== ========== ========== End");
                sw.WriteLine("");
            }
        }

        public static void ReadError()
        {
            string strPath = @"C:\AppVendor\e-GigaErrorLogging.txt";
            //read the error log
            using (StreamReader sr = new StreamReader(strPath))
            {
                String line;
                // ReadLine returns null at end of file, which ends the loop.
                while ((line = sr.ReadLine()) != null)
                {
                    Console.WriteLine(line);
                }
            }
        }

        //checar o status da conexão
        public bool VerifyIfTheConnection()
        {

            // The empty catch below keeps this false on any failure, whether a bad connection
            // string, an unreachable server or a failed procedure call.
            bool bConnected = false;

            try
            {
                string stringConnectionString = string.Empty;
                // The remote probe runs first, so one check can open two connections: the probe's
                // own and the one built from the chosen string.
                if (VerifyIfTheConnectionRemote())
                    stringConnectionString = cm.IsRemoteConnection(true);
                else
                    stringConnectionString = cm.IsRemoteConnection(false);


                using (MySqlConnection myConn = new MySqlConnection(stringConnectionString))
                using (MySqlCommand cmd = new MySqlCommand("CALL pGetConnection()", myConn))
                {
                    myConn.Open();

                    using (MySqlDataReader dtrd = cmd.ExecuteReader())
                    {
                        // A result set with at least one column counts as connected, and its rows
                        // are never read.
                        if (dtrd.FieldCount > 0)
                            bConnected = true;
                    }

                }
            }
            catch
            {

            }


            return bConnected;
        }

        public bool VerifyIfTheConnectionRemote()
        {

            bool bConnected = false;

            try
            {
                using (MySqlConnection myConn = new MySqlConnection(System.Configuration.ConfigurationManager.AppSettings["RemoteProbeConnection"]))
                using (MySqlCommand cmd = new MySqlCommand("CALL pGetConnection()", myConn))
                {
                    myConn.Open();

                    using (MySqlDataReader dtrd = cmd.ExecuteReader())
                    {
                        if (dtrd.FieldCount > 0)
                            bConnected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                // The text is captured but not used, so callers see only false.
                string exstd = ex.ToString();
            }


            return bConnected;
        }

        ClassModule cm = new ClassModule();


        MySqlConnection myConnection = new MySqlConnection();

    }

}
