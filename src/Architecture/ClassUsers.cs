/*
 * Holds one user record in properties and moves it to and from MySQL through stored procedures.
 * pGetUsers fills a shared DataSet, pInsertUsers and pUpdateUsers write the current property
 * values, and pDeleteForAllTables removes a user by id. ViewData must run before DoTheBindings,
 * which copies the first row into the properties. Each method builds its own connection from a
 * string chosen by cc.VerifyIfTheConnectionRemote and cm.IsRemoteConnection, and database errors
 * are rethrown.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using MySql.Data.MySqlClient;


namespace appWelriRa.Architecture
{
    class ClassUsers
    {
        /// <summary>
        /// Lives as long as the object; ViewData refills its "Users" table instead of creating a
        /// new DataSet, so callers holding the returned reference see later refreshes.
        /// </summary>
        DataSet ds = new DataSet();

        ClassModule cm = new ClassModule();
        ClassConnection cc = new ClassConnection();

        int iIDAgent = 0;
        string sFullName = "";
        bool bActive = false;
        string sLogin = "";
        string sPassword = "";
        int iPrivilege = 0;
        string sDocumentRG = "";
        string sAgencyDispatch = "";
        /// <summary>
        /// Date fields start at construction time, so an unset DDateRegistration is saved as the
        /// moment this object was created.
        /// </summary>
        DateTime dDateDispatch = DateTime.Now;
        string sDocumentCPF = "";
        string sGender = "";
        DateTime dDateBirth = DateTime.Now;
        DateTime dDateRegistration = DateTime.Now;

        #region Propriedades

        public int IIdAgent
        {
            get { return iIDAgent; }
            set { iIDAgent = value; }
        }

        public string SFullName
        {
            get { return sFullName; }
            set { sFullName = value; }
        }

        public bool BActive
        {
            get { return bActive; }
            set { bActive = value; }
        }

        public string SLogin
        {
            get { return sLogin; }
            set { sLogin = value; }
        }

        public string SPassword
        {
            get { return sPassword; }
            set { sPassword = value; }
        }

        public int IPrivilege
        {
            get { return iPrivilege; }
            set { iPrivilege = value; }
        }

        public string SDocumentRG
        {
            get { return sDocumentRG; }
            set { sDocumentRG = value; }
        }

        public string SAgencyDispatch
        {
            get { return sAgencyDispatch; }
            set { sAgencyDispatch = value; }
        }

        public DateTime DDateDispatch
        {
            get { return dDateDispatch; }
            set { dDateDispatch = value; }
        }

        public string SDocumentCPF
        {
            get { return sDocumentCPF; }
            set { sDocumentCPF = value; }
        }

        public string SGender
        {
            get { return sGender; }
            set { sGender = value; }
        }

        public DateTime DDateBirth
        {
            get { return dDateBirth; }
            set { dDateBirth = value; }
        }

        public DateTime DDateRegistration
        {
            get { return dDateRegistration; }
            set { dDateRegistration = value; }
        }

        #endregion

        #region Public Functions
        public DataSet ViewData(Boolean bShowActive)
        {
            try
            {
                // Clears earlier rows so Fill does not add onto a previous result; on the first
                // call there is no "Users" table and nothing is cleared.
                foreach (DataTable table in ds.Tables)
                {
                    if (table.TableName == "Users")
                    {
                        ds.Tables["Users"].Rows.Clear();
                    }
                }

                int Value = 0;
                // Only the integers 1 and 0 are ever placed into the CALL text.
                if (bShowActive)
                    Value = 1;

                string sConnection = string.Empty;
                if (cc.VerifyIfTheConnectionRemote())
                    sConnection = cm.IsRemoteConnection(true);
                else
                    sConnection = cm.IsRemoteConnection(false);

                MySqlConnection cnn = new MySqlConnection(sConnection);
                MySqlCommand cmd = new MySqlCommand(@"CALL pGetUsers(" + Value + ");", cnn);
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                // Fill opens the connection itself when it is closed and closes it again
                // afterwards, so no explicit Open is needed here.
                da.Fill(ds, "Users");        
            }
            catch (Exception ex)
            {
                string msg = ex.ToString();
                // The bare throw keeps the original stack trace; msg is only a local string.
                throw;
            }

            return ds;
        }
        /// <summary>
        /// Reads only row 0 of "Users", so with no prior ViewData or an empty result it throws.
        /// Column names must match exactly, spaces included. DDateDispatch, DDateBirth and the
        /// document fields are not set here and keep their previous values.
        /// </summary>
        public void DoTheBindings()
        {
            IIdAgent = Convert.ToInt32(ds.Tables["Users"].Rows[0]["IDAgent"].ToString());
            // Convert.ToBoolean throws InvalidCastException on DBNull, so the Active column must
            // not be null.
            BActive = Convert.ToBoolean(ds.Tables["Users"].Rows[0]["Active"]);
            SFullName = ds.Tables["Users"].Rows[0]["Full Name"].ToString();
            SLogin = ds.Tables["Users"].Rows[0]["Login"].ToString();
            // SPassword receives the value exactly as pGetUsers returns it; ChangeRecord would
            // then send cm.SHA1 of that value unless SPassword is cleared or replaced first.
            SPassword = ds.Tables["Users"].Rows[0]["Password"].ToString();
            IPrivilege = Convert.ToInt32(ds.Tables["Users"].Rows[0]["Code Privilege Front-End"].ToString());
            SGender = ds.Tables["Users"].Rows[0]["Gender"].ToString();
            DDateRegistration = Convert.ToDateTime(ds.Tables["Users"].Rows[0]["Register Date"].ToString());
        }
        /// <summary>
        /// Inserts a new user from the current properties; BActive and the document fields are not
        /// sent to pInsertUsers.
        /// </summary>
        public void SaveNew()
        {
            try
            {
                string sConnection = string.Empty;
                if (cc.VerifyIfTheConnectionRemote())
                    sConnection = cm.IsRemoteConnection(true);
                else
                    sConnection = cm.IsRemoteConnection(false);

                MySqlConnection sqlConn = new MySqlConnection(sConnection);
                MySqlCommand sqlCmd = new MySqlCommand("pInsertUsers", sqlConn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                MySqlParameter param1 = new MySqlParameter("sFullName", MySqlDbType.VarChar);
                MySqlParameter param2 = new MySqlParameter("cLogin", MySqlDbType.VarChar);
                MySqlParameter param3 = new MySqlParameter("cPassword", MySqlDbType.VarChar);
                MySqlParameter param4 = new MySqlParameter("iPrivilege", MySqlDbType.Int32);
                MySqlParameter param5 = new MySqlParameter("cGender", MySqlDbType.VarChar);
                MySqlParameter param6 = new MySqlParameter("dDateRegistration", MySqlDbType.DateTime);
                
                sqlCmd.Parameters.Add(param1).Value = SFullName;
                sqlCmd.Parameters.Add(param2).Value = SLogin;
               
                // The procedure receives cm.SHA1 of the password, never the plain text.
                sqlCmd.Parameters.Add(param3).Value = cm.SHA1(SPassword.ToString());

                sqlCmd.Parameters.Add(param4).Value = IPrivilege;
                sqlCmd.Parameters.Add(param5).Value = SGender;
                sqlCmd.Parameters.Add(param6).Value = DDateRegistration;

                // cc.Connect receives both the command and its connection; nothing in this method
                // opens or closes the connection.
                cc.Connect(sqlCmd, sqlConn);
          }
            catch(Exception ex)
            {
                string msg = ex.ToString();
                throw;
            }
        }
        public void ChangeRecord()
        {
            try
            {
                string sConnection = string.Empty;
                if (cc.VerifyIfTheConnectionRemote())
                    sConnection = cm.IsRemoteConnection(true);
                else
                    sConnection = cm.IsRemoteConnection(false);

                MySqlConnection sqlConn = new MySqlConnection(sConnection);
                MySqlCommand sqlCmd = new MySqlCommand("pUpdateUsers", sqlConn);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                
                MySqlParameter param1 = new MySqlParameter("iIDAgent", MySqlDbType.Int32);
                MySqlParameter param2 = new MySqlParameter("sFullName", MySqlDbType.VarChar);
                MySqlParameter param3 = new MySqlParameter("cLogin", MySqlDbType.VarChar);
                MySqlParameter param4 = new MySqlParameter("cPassword", MySqlDbType.VarChar);
                MySqlParameter param5 = new MySqlParameter("iPrivilege", MySqlDbType.Int32);
                MySqlParameter param6 = new MySqlParameter("bActive", MySqlDbType.Bit);

                sqlCmd.Parameters.Add(param1).Value = IIdAgent;
                sqlCmd.Parameters.Add(param2).Value = SFullName;
                sqlCmd.Parameters.Add(param3).Value = SLogin;

                string sPassCode = string.Empty;
                // An empty SPassword is passed on as an empty string without going through
                // cm.SHA1.
                if (SPassword.ToString() != string.Empty)
                    sPassCode = cm.SHA1(SPassword.ToString());
                
                sqlCmd.Parameters.Add(param4).Value = sPassCode;
                sqlCmd.Parameters.Add(param5).Value = IPrivilege;
                // Sent as a Bit parameter, with true and false becoming 1 and 0.
                sqlCmd.Parameters.Add(param6).Value = BActive;
                
                cc.Connect(sqlCmd, sqlConn);
            }
            catch(Exception ex)
            {
                string msg = ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// Deletes by IIdAgent alone, so that property must hold the intended id, for example one
        /// set by DoTheBindings, before this is called.
        /// </summary>
        public void RemoveRecord()
        {
            try
            {
                string sConnection = string.Empty;
                if (cc.VerifyIfTheConnectionRemote())
                    sConnection = cm.IsRemoteConnection(true);
                else
                    sConnection = cm.IsRemoteConnection(false);

                MySqlConnection sqlConn = new MySqlConnection(sConnection);
               
                //  Deleta Operator
                MySqlCommand sqlCmd = new MySqlCommand("pDeleteForAllTables", sqlConn);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                MySqlParameter param1 = new MySqlParameter("iIDAgent", MySqlDbType.Int32);
                // The id is the only parameter; an IIdAgent of 0, its default, is still sent.
                sqlCmd.Parameters.Add(param1).Value = IIdAgent;
                cc.Connect(sqlCmd, sqlConn);
          }
            catch (Exception ex)
            {
                string msg = ex.ToString();
                throw;
            }
        }



        #endregion
    }
}
