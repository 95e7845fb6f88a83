/*
 * Reads and changes logins in MySQL through stored procedures. Each method picks its connection
 * string from cm.IsRemoteConnection, passing it the result of cc.VerifyIfTheConnectionRemote().
 * The password is passed through cm.SHA1 before it reaches the database, in both the lookup and
 * the change.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Threading;

namespace appWelriRa.Architecture
{
    class ClassLogin
    {
        private DataSet ds = new DataSet();
        private ClassModule cm = new ClassModule();
        private ClassConnection cc = new ClassConnection();
        private ClassMain mn = new ClassMain();
        private int iIDAgent = 0;
        private string sDescription = "";
        public int IIDAgent
        {
            get { return iIDAgent; }
            set { iIDAgent = value; }
        }

        public string SDescription
        {
            get { return sDescription; }
            set { sDescription = value; }
        }

        /// <summary>
        /// Reuses one DataSet across calls, emptying the "Login" table first so rows from an
        /// earlier lookup do not pile up. On any exception it returns the DataSet with that table
        /// empty or missing.
        /// </summary>
        public DataSet ViewData(string sLogin, string sPwd)
        {
            try
            {
                foreach (DataTable dt in ds.Tables)
                {
                    if (dt.TableName == "Login")
                    {
                        ds.Tables["Login"].Rows.Clear();
                    }
                }
                Thread.Sleep(300);
                string sConnection = string.Empty;
                if (cc.VerifyIfTheConnectionRemote())
                    sConnection = cm.IsRemoteConnection(true);
                else
                    sConnection = cm.IsRemoteConnection(false);

                MySqlConnection objConnection = new MySqlConnection(sConnection);
                MySqlCommand objCommand;
                MySqlDataAdapter objData = default(MySqlDataAdapter);
                objCommand = new MySqlCommand("CALL pGetLogin(@sLogin, @sPwd);", objConnection);
                objCommand.Parameters.AddWithValue("@sLogin", sLogin);
                objCommand.Parameters.AddWithValue("@sPwd", cm.SHA1(sPwd));
                objData = new MySqlDataAdapter(objCommand);             
                // Fill opens and closes the connection on its own, so no explicit Open is needed.
                objData.Fill(ds, "Login");
            }
            catch (Exception ex)
            {
                string sMsgError = ex.ToString();
            }
            return ds;
        }
        /// <summary>
        /// Returns 1 whenever cc.Connect returns, and any exception from it reaches the caller.
        /// </summary>
        public int ChangePassword(int iIDUser, string sPwd)
        {
            string sConnection = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
                sConnection = cm.IsRemoteConnection(true);
            else
                sConnection = cm.IsRemoteConnection(false);
            int iResult = 0;
            MySqlConnection objConnection = new MySqlConnection(sConnection);
            MySqlCommand objCommand;
            objCommand = new MySqlCommand("CALL pUpdateChangePassword(" + iIDUser + ", '" + cm.SHA1(sPwd) + "');", objConnection);
            cc.Connect(objCommand, objConnection);
            iResult = 1;
            return iResult;
        }

    }
}
