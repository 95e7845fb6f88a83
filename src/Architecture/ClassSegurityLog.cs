/*
 * Writes one audit row through the pInsertSegurityLog stored procedure, stamped with the local
 * clock, for a given login, action, user id and station. The connection string comes from
 * cm.IsRemoteConnection, which is told whether cc reports a remote connection. Any failure is
 * caught and dropped, so logging never raises an exception to its caller.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace appWelriRa.Architecture
{
    class ClassSegurityLog
    {
        DataSet ds = new DataSet();

        ClassModule cm = new ClassModule();
        ClassConnection cc = new ClassConnection();

        public void DoSegurityLog(string sLogin, string sAction, int iIDUser, string sStation)
        {
            try 
            { 
                string sConnection = string.Empty;
                if (cc.VerifyIfTheConnectionRemote())
                    sConnection = cm.IsRemoteConnection(true);
                else
                    sConnection = cm.IsRemoteConnection(false);

                MySqlConnection sqlConn = new MySqlConnection(sConnection);
                MySqlCommand sqlCmd = new MySqlCommand("pInsertSegurityLog", sqlConn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                MySqlParameter param1 = new MySqlParameter("dDateTime", MySqlDbType.DateTime);
                // The user id goes out as a 16-bit parameter, so only ids within the Int16 range
                // fit it.
                MySqlParameter param2 = new MySqlParameter("iIDUser", MySqlDbType.Int16);
                MySqlParameter param3 = new MySqlParameter("sStation", MySqlDbType.VarChar);
                MySqlParameter param4 = new MySqlParameter("sLogin", MySqlDbType.VarChar);
                MySqlParameter param5 = new MySqlParameter("sAction", MySqlDbType.VarChar);
 
                // DateTime.Now is the client machine's local time, not the database server's.
                sqlCmd.Parameters.Add(param1).Value = DateTime.Now;
                sqlCmd.Parameters.Add(param2).Value = iIDUser;
                // sStation and sLogin must not be null; ToString on null throws here, the error is
                // swallowed below, and no row is written.
                sqlCmd.Parameters.Add(param3).Value = sStation.ToString();
                sqlCmd.Parameters.Add(param4).Value = sLogin.ToString();
                sqlCmd.Parameters.Add(param5).Value = sAction;

                if (sqlConn.State.ToString() != "Open")
                    sqlConn.Open();
                sqlCmd.ExecuteNonQuery();
                sqlCmd.Dispose();
                sqlConn.Close();
            }
            catch(Exception ex)
            {
                string msg = ex.ToString();
            }
        }
    }
}
