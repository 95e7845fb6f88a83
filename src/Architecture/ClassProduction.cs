/*
 * Reads production records from a MySQL database into one shared DataSet, and writes new
 * production records, report flags and deletions through stored procedures. Every method first
 * picks a connection string by passing the boolean from cc.VerifyIfTheConnectionRemote to
 * cm.IsRemoteConnection. It then builds a MySqlConnection and hands it either to a
 * MySqlDataAdapter or, together with a command, to cc.Connect. Each query method clears and
 * refills its own named table inside the same DataSet and returns that DataSet, so tables from
 * different queries sit side by side. The save methods take their values from the public
 * properties and, for the EP3 and EP4 variants, from the first row of DTChecklist, which the
 * caller must assign and fill beforehand.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace appWelriRa.Architecture
{
    /// <summary>
    /// One instance carries both the record about to be saved (the properties below) and the
    /// DataSet that every query method returns. Because that DataSet is reused, a caller that keeps
    /// a returned reference will see its tables cleared and refilled by later calls on the same
    /// instance. Two callers sharing one instance also share each other's results.
    /// </summary>
    class ClassProduction
    {
        private ClassLanguages cl = new ClassLanguages();
        /// <summary>
        /// Each query method owns one table name in this DataSet: Production, ProductionEP3,
        /// ProductionEP4, ProductionEP3Last, ProductionEP4Last or SpecificProduct. A table is
        /// created by the first successful Fill under its name. After that only its rows are
        /// cleared and refilled, so the table object and its columns last as long as this instance.
        /// </summary>
        private DataSet ds = new DataSet();
        private ClassModule cm = new ClassModule();
        private ClassConnection cc = new ClassConnection();
        private ClassMain mn = new ClassMain();

        /*
         * Me atribuir o ID
         */
        private int iIDAgent = 0;

        /*
         * Número de série
         */
        private int iSerialNumber;

        /*
         * Identificação da ordem de manufatura
         */
        private int iOrder;

        /*
         * Data da calibração
         */
        private DateTime dCalibrationDate;

        /*
         * Data de nascimento
         */
        private DateTime dBirthDate;

        /*
         * Versão de hardware
         */
        private decimal dVersionHardware = 0.00M;

        /*
         * Versão de firmware
         */
        private decimal dVersionFirmware = 0.00M;

        /*
         * Situação do registro
         */
        private bool bActive = false;

        /*
         * Tipo de equipamento ativo
         */
        private int iIDTpEquipment = 0;

        /*
         * Tipo de equipamento que deverá ser gravado
         */
        private int iIDTpEquipmentDB = 0;

        /*
         * Tipo de produto
         */
        private int iIDTpProduct = 0;

        /*
         * Usuário que está fazendo a operação
         */
        private int iIDUser = 0;

        /*
         * Teste realizado
         */
        private int iIDTest = 0;

        /*
         * Codigo do produto
         */
        private string sProductCode;

        /*
         * Relatório gravado
         */
        private int iReportSaved;

        /*
         * Checklist
         */
        private DataTable dtChecklist;

        /// <summary>
        /// The properties are plain pass-throughs with no checks, so whatever is assigned goes to
        /// the database unchanged. IIdAgent is read only by RemoveRecord, and an agent id that was
        /// never set sends 0 to pDeleteForAllTables.
        /// </summary>
        public int IIdAgent { get => iIDAgent; set => iIDAgent = value; }
        /// <summary>
        /// ISerialNumber becomes the iSerialNumber parameter in SaveNew, SaveNewWithEP3 and
        /// SaveNewWithEP4. The query and update methods take the serial number as an argument
        /// instead.
        /// </summary>
        public int ISerialNumber { get => iSerialNumber; set => iSerialNumber = value; }
        public int IOrder { get => iOrder; set => iOrder = value; }
        /// <summary>
        /// DCalibrationDate is sent from this property by all three save methods, unlike the birth
        /// date, which the EP3 and EP4 saves take from the checklist.
        /// </summary>
        public DateTime DCalibrationDate { get => dCalibrationDate; set => dCalibrationDate = value; }
        /// <summary>
        /// DBirthDate is sent only by SaveNew. The EP3 and EP4 saves read the birth date from the
        /// checklist column DataNascimento and ignore this property.
        /// </summary>
        public DateTime DBirthDate { get => dBirthDate; set => dBirthDate = value; }
        /// <summary>
        /// Both version numbers start at 0.00 and are sent as Decimal parameters by all three save
        /// methods, so a save that never sets them stores zero.
        /// </summary>
        public decimal DVersionHardware { get => dVersionHardware; set => dVersionHardware = value; }
        public decimal DVersionFirmware { get => dVersionFirmware; set => dVersionFirmware = value; }
        public bool BActive { get => bActive; set => bActive = value; }
        /// <summary>
        /// SaveNew sends IIDTpEquipment as the equipment type, whereas SaveNewWithEP3 and
        /// SaveNewWithEP4 send IIDTpEquipmentDB. Set the one that matches the save you call,
        /// because that save does not read the other.
        /// </summary>
        public int IIDTpEquipment { get => iIDTpEquipment; set => iIDTpEquipment = value; }
        public int IIDTpEquipmentDB { get => iIDTpEquipmentDB; set => iIDTpEquipmentDB = value; }
        /// <summary>
        /// Product type, user and test ids are sent by all three saves. SaveNew declares them
        /// Int32, while the EP3 and EP4 saves declare the same ids Int16.
        /// </summary>
        public int IIDTpProduct { get => iIDTpProduct; set => iIDTpProduct = value; }
        public int IIDUser { get => iIDUser; set => iIDUser = value; }
        public int IIDTest { get => iIDTest; set => iIDTest = value; }
        /// <summary>
        /// SProductCode and IReportSaved feed only SaveNew. The EP3 and EP4 saves read the product
        /// code and report flag from the checklist columns CodigoProduto and RelatorioGravado.
        /// SProductCode is null until it is assigned.
        /// </summary>
        public string SProductCode { get => sProductCode; set => sProductCode = value; }
        public int IReportSaved { get => iReportSaved; set => iReportSaved = value; }
        /// <summary>
        /// The caller's DataTable is held by reference, not copied, so the EP3 and EP4 saves read
        /// whatever row 0 holds at the moment they run. It must have at least one row and every
        /// column those methods name; otherwise the indexer throws, and with no try block there the
        /// exception reaches the caller.
        /// </summary>
        public DataTable DTChecklist { get => dtChecklist; set => dtChecklist = value; }

        /// <summary>
        /// Fills the Production table with one of four procedure results, chosen by iFilter.
        /// iTestType is used only as the single argument for filters 3 and 4. Any failure is
        /// caught, shown to the user as a warning, and the DataSet is still returned. Callers
        /// therefore get fresh rows, an empty table, or no Production table at all if no Fill has
        /// ever succeeded.
        /// </summary>
        public DataSet ViewData(int iFilter, int iTestType)
        {
            try
            {
                /*
                 * Remove os itens do dataset
                 */
                foreach (DataTable dt in ds.Tables)
                {
                    // Only the rows are cleared, so the table and its columns stay. Clearing rows
                    // does not change the ds.Tables collection, so enumerating it here is allowed.
                    if (dt.TableName == "Production")
                    { ds.Tables["Production"].Rows.Clear(); }
                }

                string myConnectionString = string.Empty;
                // The boolean from this call goes straight to cm.IsRemoteConnection, which yields
                // the connection string for this one call. The same two-branch choice is repeated
                // in every method of the class.
                if (cc.VerifyIfTheConnectionRemote())
                {
                    myConnectionString = cm.IsRemoteConnection(true);
                }
                else
                {
                    myConnectionString = cm.IsRemoteConnection(false);
                }
                // The connection is not opened here; Fill opens a closed connection itself and
                // closes it again when it is done.
                MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

                // This placeholder command has no text and no connection, and it is replaced only
                // when iFilter is 1 to 4. Any other value leaves it in place, so the Fill below
                // fails and the warning in the catch block is shown.
                MySqlCommand ms = new MySqlCommand();

                if (iFilter == 1) { ms = new MySqlCommand("CALL pGetProduction()", mySqlConn); }
                // Filters 1 and 2 call their procedures with no argument, so iTestType has no
                // effect for them.
                if (iFilter == 2) { ms = new MySqlCommand("CALL pGetProductionSlim()", mySqlConn); }
                // iTestType is an int, so the concatenated text holds only digits. For example,
                // iFilter 3 with iTestType 5 gives "CALL pGetProductionOneStatus(5)", and iFilter
                // 4 with 1234 gives "CALL pGetProductionSerialNumber(1234)".
                if (iFilter == 3) { ms = new MySqlCommand("CALL pGetProductionOneStatus(" + iTestType.ToString() + ")", mySqlConn); }
                if (iFilter == 4) { ms = new MySqlCommand("CALL pGetProductionSerialNumber(" + iTestType.ToString() + ")", mySqlConn); }

                // The adapter runs the command text as a plain CALL statement. The first
                // successful Fill creates Production with the columns of the first result set, and
                // later calls fill rows into that same table.
                MySqlDataAdapter da = new MySqlDataAdapter(ms);

                //Abre a tabela
                da.Fill(ds, "Production");
            }
            catch (Exception ex)
            {
                // The message text is a fixed literal and only the window title passes through
                // mTR, so the exception details are not shown. Control then falls through to the
                // return.
                string tcMessage = "   Houve uma falha na comunicação com o banco de dados,...\n\n";
                tcMessage += "   Tente de novo!";
                MessageBox.Show(tcMessage, mTR("Erro") + "...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // This is the shared instance, not a new DataSet, so it also holds the tables left by
            // the other query methods.
            return ds;
        }

        /// <summary>
        /// Gets the translation of sStr through cm.mTranslate and returns it unchanged. In the code
        /// shown, its only use is the warning title in ViewData.
        /// </summary>
        private string mTR(string sStr)
        {
            return (cm.mTranslate(sStr));
        }

        /// <summary>
        /// Follows the same clear-then-fill pattern as ViewData, for the ProductionEP3 table and
        /// pGetProductionEP3, with the serial number and order number as arguments. There is no try
        /// block, so a connection or query failure throws to the caller after the table's rows have
        /// already been cleared.
        /// </summary>
        public DataSet ViewData_ProductionEP3(int iSN, int iOr)
        {
            /*
             * Remove os itens do dataset
             */
            foreach (DataTable dt in ds.Tables)
            {
                if (dt.TableName == "ProductionEP3")
                { ds.Tables["ProductionEP3"].Rows.Clear(); }
            }

            string myConnectionString = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
            {
                myConnectionString = cm.IsRemoteConnection(true);
            }
            else
            {
                myConnectionString = cm.IsRemoteConnection(false);
            }
            MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

            // Both ints are written into the CALL text in that order; for example, iSN 1234 and
            // iOr 2 give "CALL pGetProductionEP3(1234, 2)".
            MySqlCommand ms = new MySqlCommand("CALL pGetProductionEP3(" + iSN.ToString() + ", " + iOr.ToString() + ")", mySqlConn);
            MySqlDataAdapter da = new MySqlDataAdapter(ms);

            //Abre a tabela
            da.Fill(ds, "ProductionEP3");
            return ds;
        }

        /// <summary>
        /// Works like ViewData_ProductionEP3 but against pGetProductionEP4 and the ProductionEP4
        /// table, inside a try block. On failure nothing is shown to the user and the DataSet is
        /// still returned. If no Fill for this table has ever succeeded, ds.Tables["ProductionEP4"]
        /// is then null, so callers should check that the table exists before reading rows.
        /// </summary>
        public DataSet ViewData_ProductionEP4(int iSN, int iOr)
        {
            try
            {
                /*
                 * Remove os itens do dataset
                 */
                foreach (DataTable dt in ds.Tables)
                {
                    if (dt.TableName == "ProductionEP4")
                    { ds.Tables["ProductionEP4"].Rows.Clear(); }
                }

                string myConnectionString = string.Empty;
                if (cc.VerifyIfTheConnectionRemote())
                {
                    myConnectionString = cm.IsRemoteConnection(true);
                }
                else
                {
                    myConnectionString = cm.IsRemoteConnection(false);
                }
                MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

                // For example, iSN 1234 and iOr 2 give "CALL pGetProductionEP4(1234, 2)".
                MySqlCommand ms = new MySqlCommand("CALL pGetProductionEP4(" + iSN.ToString() + ", " + iOr.ToString() + ")", mySqlConn);
                MySqlDataAdapter da = new MySqlDataAdapter(ms);

                //Abre a tabela
                da.Fill(ds, "ProductionEP4");
            }
            catch (Exception ex)
            {
                // The exception is turned into text inside this block only and nothing leaves the
                // method, so the caller cannot tell a failed query from a query that returned no
                // rows.
                string stError = ex.ToString();
            }
            return ds;
        }

        /// <summary>
        /// Fills ProductionEP3Last from pGetProductionEP3Last, called with the serial number alone;
        /// unlike ViewData_ProductionEP3, no order number is passed. There is no try block, so a
        /// failure reaches the caller after the old rows are gone.
        /// </summary>
        public DataSet ViewData_ProductionEP3Last(int iSN)
        {
            /*
             * Remove os itens do dataset
             */
            foreach (DataTable dt in ds.Tables)
            {
                // The rows are cleared before the query runs, so a failing Fill leaves this table
                // empty rather than still holding the previous result.
                if (dt.TableName == "ProductionEP3Last")
                { ds.Tables["ProductionEP3Last"].Rows.Clear(); }
            }

            string myConnectionString = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
            {
                myConnectionString = cm.IsRemoteConnection(true);
            }
            else
            {
                myConnectionString = cm.IsRemoteConnection(false);
            }
            MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

            // For iSN 1234 the command text is "CALL pGetProductionEP3Last(1234)".
            MySqlCommand ms = new MySqlCommand("CALL pGetProductionEP3Last(" + iSN.ToString() + ")", mySqlConn);
            MySqlDataAdapter da = new MySqlDataAdapter(ms);

            //Abre a tabela
            da.Fill(ds, "ProductionEP3Last");
            return ds;
        }

        /// <summary>
        /// The EP4 counterpart of ViewData_ProductionEP3Last, filling ProductionEP4Last from
        /// pGetProductionEP4Last. It also has no try block, so exceptions propagate to the caller.
        /// </summary>
        public DataSet ViewData_ProductionEP4Last(int iSN)
        {
            /*
             * Remove os itens do dataset
             */
            foreach (DataTable dt in ds.Tables)
            {
                if (dt.TableName == "ProductionEP4Last")
                { ds.Tables["ProductionEP4Last"].Rows.Clear(); }
            }

            string myConnectionString = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
            {
                myConnectionString = cm.IsRemoteConnection(true);
            }
            else
            {
                myConnectionString = cm.IsRemoteConnection(false);
            }
            MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

            // For iSN 1234 the command text is "CALL pGetProductionEP4Last(1234)".
            MySqlCommand ms = new MySqlCommand("CALL pGetProductionEP4Last(" + iSN.ToString() + ")", mySqlConn);
            MySqlDataAdapter da = new MySqlDataAdapter(ms);

            //Abre a tabela
            da.Fill(ds, "ProductionEP4Last");
            return ds;
        }

        /// <summary>
        /// Fills SpecificProduct from pGetSpecificProduct for one serial number. Any exception ends
        /// in the empty catch, so on failure the caller receives the DataSet with SpecificProduct
        /// emptied, or without that table if it was never filled.
        /// </summary>
        public DataSet ViewData_SpecificProduct(int iSN)
        {
            try
            {
                /*
                 * Remove os itens do dataset
                 */
                foreach (DataTable dt in ds.Tables)
                {
                    if (dt.TableName == "SpecificProduct")
                    { ds.Tables["SpecificProduct"].Rows.Clear(); }
                }

                string myConnectionString = string.Empty;
                if (cc.VerifyIfTheConnectionRemote())
                {
                    myConnectionString = cm.IsRemoteConnection(true);
                }
                else
                {
                    myConnectionString = cm.IsRemoteConnection(false);
                }
                MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

                // For iSN 1234 the command text is "CALL pGetSpecificProduct(1234)".
                MySqlCommand ms = new MySqlCommand("CALL pGetSpecificProduct(" + iSN.ToString() + ")", mySqlConn);
                MySqlDataAdapter da = new MySqlDataAdapter(ms);

                //Abre a tabela
                da.Fill(ds, "SpecificProduct");
            }
            catch (Exception ex)
            {
            }

            return ds;
        }

        /// <summary>
        /// Inserts a production record through pInsertProduction, using only the class properties
        /// and no checklist. The result is true whenever cc.Connect returns without throwing.
        /// Unlike UpdateReportSaved and the EP3 and EP4 saves, no flag is passed for cc.Connect to
        /// set, so false is never returned, and an exception from that call reaches the caller.
        /// </summary>
        public bool SaveNew()
        {
            bool bFlagReturn = false;
            string myConnectionString = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
            {
                myConnectionString = cm.IsRemoteConnection(true);
            }
            else
            {
                myConnectionString = cm.IsRemoteConnection(false);
            }
            MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

            MySqlCommand mySqlCmd = new MySqlCommand("pInsertProduction", mySqlConn);
            // With CommandType.StoredProcedure, the command text is just the procedure name and
            // the values travel as named parameters, unlike the CALL text built in the query
            // methods.
            mySqlCmd.CommandType = CommandType.StoredProcedure;

            // Each parameter name must match a parameter of pInsertProduction.
            MySqlParameter p1 = new MySqlParameter("iSerialNumber", MySqlDbType.Int32);
            MySqlParameter p2 = new MySqlParameter("dCalibrationDate", MySqlDbType.DateTime);
            MySqlParameter p3 = new MySqlParameter("dBirthDate", MySqlDbType.DateTime);
            MySqlParameter p4 = new MySqlParameter("dVersionHardware", MySqlDbType.Decimal);
            MySqlParameter p5 = new MySqlParameter("dVersionFirmware", MySqlDbType.Decimal);
            MySqlParameter p6 = new MySqlParameter("iIDTpEquipment", MySqlDbType.Int32);
            MySqlParameter p7 = new MySqlParameter("iIDTpProduct", MySqlDbType.Int32);
            MySqlParameter p8 = new MySqlParameter("iIDUser", MySqlDbType.Int32);
            MySqlParameter p9 = new MySqlParameter("iIDTest", MySqlDbType.Int32);
            MySqlParameter p10 = new MySqlParameter("sProductCode", MySqlDbType.VarChar);
            MySqlParameter p11 = new MySqlParameter("iReportSaved", MySqlDbType.Int16);

            // Parameters.Add returns the parameter it adds, so setting Value on that result fills
            // in the value in the same statement.
            mySqlCmd.Parameters.Add(p1).Value = ISerialNumber;
            mySqlCmd.Parameters.Add(p2).Value = DCalibrationDate;
            mySqlCmd.Parameters.Add(p3).Value = DBirthDate;
            mySqlCmd.Parameters.Add(p4).Value = DVersionHardware;
            mySqlCmd.Parameters.Add(p5).Value = DVersionFirmware;
            mySqlCmd.Parameters.Add(p6).Value = IIDTpEquipment;
            mySqlCmd.Parameters.Add(p7).Value = IIDTpProduct;
            mySqlCmd.Parameters.Add(p8).Value = IIDUser;
            mySqlCmd.Parameters.Add(p9).Value = IIDTest;
            mySqlCmd.Parameters.Add(p10).Value = SProductCode;
            mySqlCmd.Parameters.Add(p11).Value = IReportSaved;

            // The command and its connection are handed to cc.Connect; this method does not open
            // the connection itself.
            cc.Connect(mySqlCmd, mySqlConn);

            bFlagReturn = true;
            return bFlagReturn;
        }

        /// <summary>
        /// Sets the report flag of the record identified by serial number and order through
        /// pUpdateReportSaved. The result is whatever cc.Connect leaves in bFlagReturn, which
        /// starts as false, so false is returned unless that call sets it.
        /// </summary>
        public bool UpdateReportSaved(int iSN, int iOD, int iValue)
        {
            bool bFlagReturn = false;
            string myConnectionString = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
            {
                myConnectionString = cm.IsRemoteConnection(true);
            }
            else
            {
                myConnectionString = cm.IsRemoteConnection(false);
            }
            MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

            MySqlCommand mySqlCmd = new MySqlCommand("pUpdateReportSaved", mySqlConn);
            mySqlCmd.CommandType = CommandType.StoredProcedure;

            MySqlParameter p1 = new MySqlParameter("iSerialNumber", MySqlDbType.Int32);
            // The order is declared Int16 and the value MySqlDbType.Byte, although both arguments
            // are int, so callers are expected to keep them within those narrower types.
            MySqlParameter p2 = new MySqlParameter("iOrder", MySqlDbType.Int16);
            MySqlParameter p3 = new MySqlParameter("iValue", MySqlDbType.Byte);

            mySqlCmd.Parameters.Add(p1).Value = iSN;
            mySqlCmd.Parameters.Add(p2).Value = iOD;
            mySqlCmd.Parameters.Add(p3).Value = iValue;
            // bFlagReturn is passed by ref so that cc.Connect can write the outcome into it before
            // it is returned.
            cc.Connect(mySqlCmd, mySqlConn, ref bFlagReturn);

            return bFlagReturn;
        }

        /// <summary>
        /// Sends IIdAgent to pDeleteForAllTables. The agent id must be set before the call, because
        /// the field starts at 0. Nothing is returned, so the caller has no result to check.
        /// </summary>
        public void RemoveRecord()
        {
            string myConnectionString = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
            {
                myConnectionString = cm.IsRemoteConnection(true);
            }
            else
            {
                myConnectionString = cm.IsRemoteConnection(false);
            }
            MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

            //Definindo matriz de parametros...
            MySqlCommand mySqlCmd = new MySqlCommand("pDeleteForAllTables", mySqlConn);
            mySqlCmd.CommandType = CommandType.StoredProcedure;

            //Matriz para informar o agente
            MySqlParameter p1 = new MySqlParameter("iIDAgent", MySqlDbType.Int32);

            mySqlCmd.Parameters.Add(p1).Value = IIdAgent;

            /*
             * Realiza a conexão com o banco de dados
             */
            cc.Connect(mySqlCmd, mySqlConn);
        }

        /// <summary>
        /// Inserts a record plus the EP3 checklist results through pInsertProductionEP3, with 67
        /// named parameters. Serial number, calibration date, versions, equipment type, product
        /// type, user and test come from the properties. The birth date and every other value come
        /// from row 0 of dtChecklist, so DTChecklist must be assigned first, with at least one row
        /// and all the named columns. The result is the flag cc.Connect sets by ref, or false if it
        /// never sets it.
        /// </summary>
        public bool SaveNewWithEP3()
        {
            string myConnectionString = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
            {
                myConnectionString = cm.IsRemoteConnection(true);
            }
            else
            {
                myConnectionString = cm.IsRemoteConnection(false);
            }
            MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

            MySqlCommand mySqlCmd = new MySqlCommand("pInsertProductionEP3", mySqlConn);
            mySqlCmd.CommandType = CommandType.StoredProcedure;

            // The parameters follow the order of the values below: header fields, burning time,
            // four buttons, and three relays as NA and NF. Then come calibration flags and values
            // for three sensors at 000 and 200, and test flags and values at 000, 070, 170 and
            // 200. LED and display results, product code, report flag and adjusted-values flag
            // close the list.
            MySqlParameter p1 = new MySqlParameter("iSerialNumber", MySqlDbType.Int32);
            MySqlParameter p2 = new MySqlParameter("dCalibrationDate", MySqlDbType.DateTime);
            MySqlParameter p3 = new MySqlParameter("dBirthDate", MySqlDbType.DateTime);
            MySqlParameter p4 = new MySqlParameter("dVersionHardware", MySqlDbType.Decimal);
            MySqlParameter p5 = new MySqlParameter("dVersionFirmware", MySqlDbType.Decimal);
            MySqlParameter p6 = new MySqlParameter("iIDTpEquipment", MySqlDbType.Int16);
            MySqlParameter p7 = new MySqlParameter("iIDTpProduct", MySqlDbType.Int16);
            MySqlParameter p8 = new MySqlParameter("iIDUser", MySqlDbType.Int16);
            MySqlParameter p9 = new MySqlParameter("iIDTest", MySqlDbType.Int16);
            MySqlParameter p10 = new MySqlParameter("iBurningTime", MySqlDbType.Int16);
            MySqlParameter p11 = new MySqlParameter("iButton1", MySqlDbType.Int16);
            MySqlParameter p12 = new MySqlParameter("iButton2", MySqlDbType.Int16);
            MySqlParameter p13 = new MySqlParameter("iButton3", MySqlDbType.Int16);
            MySqlParameter p14 = new MySqlParameter("iButton4", MySqlDbType.Int16);
            MySqlParameter p15 = new MySqlParameter("iRelay1NA", MySqlDbType.Int16);
            MySqlParameter p16 = new MySqlParameter("iRelay2NA", MySqlDbType.Int16);
            MySqlParameter p17 = new MySqlParameter("iRelay3NA", MySqlDbType.Int16);
            MySqlParameter p18 = new MySqlParameter("iRelay1NF", MySqlDbType.Int16);
            MySqlParameter p19 = new MySqlParameter("iRelay2NF", MySqlDbType.Int16);
            MySqlParameter p20 = new MySqlParameter("iRelay3NF", MySqlDbType.Int16);
            MySqlParameter p21 = new MySqlParameter("iSensor1Test000Calibration", MySqlDbType.Int16);
            MySqlParameter p22 = new MySqlParameter("iSensor2Test000Calibration", MySqlDbType.Int16);
            MySqlParameter p23 = new MySqlParameter("iSensor3Test000Calibration", MySqlDbType.Int16);
            MySqlParameter p24 = new MySqlParameter("iSensor1Test200Calibration", MySqlDbType.Int16);
            MySqlParameter p25 = new MySqlParameter("iSensor2Test200Calibration", MySqlDbType.Int16);
            MySqlParameter p26 = new MySqlParameter("iSensor3Test200Calibration", MySqlDbType.Int16);
            // Although these names carry a d prefix, the sensor value parameters are declared
            // Int32, not Decimal.
            MySqlParameter p27 = new MySqlParameter("dSensor1Value000Calibration", MySqlDbType.Int32);
            MySqlParameter p28 = new MySqlParameter("dSensor2Value000Calibration", MySqlDbType.Int32);
            MySqlParameter p29 = new MySqlParameter("dSensor3Value000Calibration", MySqlDbType.Int32);
            MySqlParameter p30 = new MySqlParameter("dSensor1Value200Calibration", MySqlDbType.Int32);
            MySqlParameter p31 = new MySqlParameter("dSensor2Value200Calibration", MySqlDbType.Int32);
            MySqlParameter p32 = new MySqlParameter("dSensor3Value200Calibration", MySqlDbType.Int32);
            MySqlParameter p33 = new MySqlParameter("iSensor1Test000", MySqlDbType.Int16);
            MySqlParameter p34 = new MySqlParameter("iSensor2Test000", MySqlDbType.Int16);
            MySqlParameter p35 = new MySqlParameter("iSensor3Test000", MySqlDbType.Int16);
            MySqlParameter p36 = new MySqlParameter("iSensor1Test070", MySqlDbType.Int16);
            MySqlParameter p37 = new MySqlParameter("iSensor2Test070", MySqlDbType.Int16);
            MySqlParameter p38 = new MySqlParameter("iSensor3Test070", MySqlDbType.Int16);
            MySqlParameter p39 = new MySqlParameter("iSensor1Test170", MySqlDbType.Int16);
            MySqlParameter p40 = new MySqlParameter("iSensor2Test170", MySqlDbType.Int16);
            MySqlParameter p41 = new MySqlParameter("iSensor3Test170", MySqlDbType.Int16);
            MySqlParameter p42 = new MySqlParameter("iSensor1Test200", MySqlDbType.Int16);
            MySqlParameter p43 = new MySqlParameter("iSensor2Test200", MySqlDbType.Int16);
            MySqlParameter p44 = new MySqlParameter("iSensor3Test200", MySqlDbType.Int16);
            MySqlParameter p45 = new MySqlParameter("dSensor1Value000", MySqlDbType.Int32);
            MySqlParameter p46 = new MySqlParameter("dSensor2Value000", MySqlDbType.Int32);
            MySqlParameter p47 = new MySqlParameter("dSensor3Value000", MySqlDbType.Int32);
            MySqlParameter p48 = new MySqlParameter("dSensor1Value070", MySqlDbType.Int32);
            MySqlParameter p49 = new MySqlParameter("dSensor2Value070", MySqlDbType.Int32);
            MySqlParameter p50 = new MySqlParameter("dSensor3Value070", MySqlDbType.Int32);
            MySqlParameter p51 = new MySqlParameter("dSensor1Value170", MySqlDbType.Int32);
            MySqlParameter p52 = new MySqlParameter("dSensor2Value170", MySqlDbType.Int32);
            MySqlParameter p53 = new MySqlParameter("dSensor3Value170", MySqlDbType.Int32);
            MySqlParameter p54 = new MySqlParameter("dSensor1Value200", MySqlDbType.Int32);
            MySqlParameter p55 = new MySqlParameter("dSensor2Value200", MySqlDbType.Int32);
            MySqlParameter p56 = new MySqlParameter("dSensor3Value200", MySqlDbType.Int32);
            MySqlParameter p57 = new MySqlParameter("iLEDsTest", MySqlDbType.Int16);
            MySqlParameter p58 = new MySqlParameter("iDisplay0Test", MySqlDbType.Int16);
            MySqlParameter p59 = new MySqlParameter("iDisplay1Test", MySqlDbType.Int16);
            MySqlParameter p60 = new MySqlParameter("iDisplay2Test", MySqlDbType.Int16);
            // The LED and display results are sent as VarChar text, while their test flags above
            // are Int16.
            MySqlParameter p61 = new MySqlParameter("sLEDsValue", MySqlDbType.VarChar);
            MySqlParameter p62 = new MySqlParameter("sDisplay0Value", MySqlDbType.VarChar);
            MySqlParameter p63 = new MySqlParameter("sDisplay1Value", MySqlDbType.VarChar);
            MySqlParameter p64 = new MySqlParameter("sDisplay2Value", MySqlDbType.VarChar);
            MySqlParameter p65 = new MySqlParameter("sProductCode", MySqlDbType.VarChar);
            MySqlParameter p66 = new MySqlParameter("iReportSaved", MySqlDbType.Int16);
            MySqlParameter p67 = new MySqlParameter("iAdjustedValues", MySqlDbType.Int16);

            mySqlCmd.Parameters.Add(p1).Value = ISerialNumber;
            mySqlCmd.Parameters.Add(p2).Value = DCalibrationDate;
            // The birth date comes from the checklist column DataNascimento, not from DBirthDate.
            // A DBNull in that column is passed through as the parameter value.
            mySqlCmd.Parameters.Add(p3).Value = dtChecklist.Rows[0]["DataNascimento"];
            mySqlCmd.Parameters.Add(p4).Value = DVersionHardware;
            mySqlCmd.Parameters.Add(p5).Value = DVersionFirmware;
            // This save stores IIDTpEquipmentDB as the equipment type, not IIDTpEquipment.
            mySqlCmd.Parameters.Add(p6).Value = IIDTpEquipmentDB;
            mySqlCmd.Parameters.Add(p7).Value = IIDTpProduct;
            mySqlCmd.Parameters.Add(p8).Value = IIDUser;
            mySqlCmd.Parameters.Add(p9).Value = IIDTest;
            // Every checklist read uses row 0 only. An empty table or a missing column name throws
            // here, before anything reaches the database.
            mySqlCmd.Parameters.Add(p10).Value = dtChecklist.Rows[0]["pr_burning_time"];
            mySqlCmd.Parameters.Add(p11).Value = dtChecklist.Rows[0]["pr_button1"];
            mySqlCmd.Parameters.Add(p12).Value = dtChecklist.Rows[0]["pr_button2"];
            mySqlCmd.Parameters.Add(p13).Value = dtChecklist.Rows[0]["pr_button3"];
            mySqlCmd.Parameters.Add(p14).Value = dtChecklist.Rows[0]["pr_button4"];
            mySqlCmd.Parameters.Add(p15).Value = dtChecklist.Rows[0]["pr_relay1_na"];
            mySqlCmd.Parameters.Add(p16).Value = dtChecklist.Rows[0]["pr_relay2_na"];
            mySqlCmd.Parameters.Add(p17).Value = dtChecklist.Rows[0]["pr_relay3_na"];
            mySqlCmd.Parameters.Add(p18).Value = dtChecklist.Rows[0]["pr_relay1_nf"];
            mySqlCmd.Parameters.Add(p19).Value = dtChecklist.Rows[0]["pr_relay2_nf"];
            mySqlCmd.Parameters.Add(p20).Value = dtChecklist.Rows[0]["pr_relay3_nf"];
            mySqlCmd.Parameters.Add(p21).Value = dtChecklist.Rows[0]["pr_sensor1_test000_calibration"];
            mySqlCmd.Parameters.Add(p22).Value = dtChecklist.Rows[0]["pr_sensor2_test000_calibration"];
            mySqlCmd.Parameters.Add(p23).Value = dtChecklist.Rows[0]["pr_sensor3_test000_calibration"];
            mySqlCmd.Parameters.Add(p24).Value = dtChecklist.Rows[0]["pr_sensor1_test200_calibration"];
            mySqlCmd.Parameters.Add(p25).Value = dtChecklist.Rows[0]["pr_sensor2_test200_calibration"];
            mySqlCmd.Parameters.Add(p26).Value = dtChecklist.Rows[0]["pr_sensor3_test200_calibration"];
            mySqlCmd.Parameters.Add(p27).Value = dtChecklist.Rows[0]["pr_sensor1_value000_calibration"];
            mySqlCmd.Parameters.Add(p28).Value = dtChecklist.Rows[0]["pr_sensor2_value000_calibration"];
            mySqlCmd.Parameters.Add(p29).Value = dtChecklist.Rows[0]["pr_sensor3_value000_calibration"];
            mySqlCmd.Parameters.Add(p30).Value = dtChecklist.Rows[0]["pr_sensor1_value200_calibration"];
            mySqlCmd.Parameters.Add(p31).Value = dtChecklist.Rows[0]["pr_sensor2_value200_calibration"];
            mySqlCmd.Parameters.Add(p32).Value = dtChecklist.Rows[0]["pr_sensor3_value200_calibration"];
            mySqlCmd.Parameters.Add(p33).Value = dtChecklist.Rows[0]["pr_sensor1_test000"];
            mySqlCmd.Parameters.Add(p34).Value = dtChecklist.Rows[0]["pr_sensor2_test000"];
            mySqlCmd.Parameters.Add(p35).Value = dtChecklist.Rows[0]["pr_sensor3_test000"];
            mySqlCmd.Parameters.Add(p36).Value = dtChecklist.Rows[0]["pr_sensor1_test070"];
            mySqlCmd.Parameters.Add(p37).Value = dtChecklist.Rows[0]["pr_sensor2_test070"];
            mySqlCmd.Parameters.Add(p38).Value = dtChecklist.Rows[0]["pr_sensor3_test070"];
            mySqlCmd.Parameters.Add(p39).Value = dtChecklist.Rows[0]["pr_sensor1_test170"];
            mySqlCmd.Parameters.Add(p40).Value = dtChecklist.Rows[0]["pr_sensor2_test170"];
            mySqlCmd.Parameters.Add(p41).Value = dtChecklist.Rows[0]["pr_sensor3_test170"];
            mySqlCmd.Parameters.Add(p42).Value = dtChecklist.Rows[0]["pr_sensor1_test200"];
            mySqlCmd.Parameters.Add(p43).Value = dtChecklist.Rows[0]["pr_sensor2_test200"];
            mySqlCmd.Parameters.Add(p44).Value = dtChecklist.Rows[0]["pr_sensor3_test200"];
            mySqlCmd.Parameters.Add(p45).Value = dtChecklist.Rows[0]["pr_sensor1_value000"];
            mySqlCmd.Parameters.Add(p46).Value = dtChecklist.Rows[0]["pr_sensor2_value000"];
            mySqlCmd.Parameters.Add(p47).Value = dtChecklist.Rows[0]["pr_sensor3_value000"];
            mySqlCmd.Parameters.Add(p48).Value = dtChecklist.Rows[0]["pr_sensor1_value070"];
            mySqlCmd.Parameters.Add(p49).Value = dtChecklist.Rows[0]["pr_sensor2_value070"];
            mySqlCmd.Parameters.Add(p50).Value = dtChecklist.Rows[0]["pr_sensor3_value070"];
            mySqlCmd.Parameters.Add(p51).Value = dtChecklist.Rows[0]["pr_sensor1_value170"];
            mySqlCmd.Parameters.Add(p52).Value = dtChecklist.Rows[0]["pr_sensor2_value170"];
            mySqlCmd.Parameters.Add(p53).Value = dtChecklist.Rows[0]["pr_sensor3_value170"];
            mySqlCmd.Parameters.Add(p54).Value = dtChecklist.Rows[0]["pr_sensor1_value200"];
            mySqlCmd.Parameters.Add(p55).Value = dtChecklist.Rows[0]["pr_sensor2_value200"];
            mySqlCmd.Parameters.Add(p56).Value = dtChecklist.Rows[0]["pr_sensor3_value200"];
            mySqlCmd.Parameters.Add(p57).Value = dtChecklist.Rows[0]["pr_leds_test"];
            mySqlCmd.Parameters.Add(p58).Value = dtChecklist.Rows[0]["pr_display0_test"];
            mySqlCmd.Parameters.Add(p59).Value = dtChecklist.Rows[0]["pr_display1_test"];
            mySqlCmd.Parameters.Add(p60).Value = dtChecklist.Rows[0]["pr_display2_test"];
            mySqlCmd.Parameters.Add(p61).Value = dtChecklist.Rows[0]["pr_leds_value"];
            mySqlCmd.Parameters.Add(p62).Value = dtChecklist.Rows[0]["pr_display0_value"];
            mySqlCmd.Parameters.Add(p63).Value = dtChecklist.Rows[0]["pr_display1_value"];
            mySqlCmd.Parameters.Add(p64).Value = dtChecklist.Rows[0]["pr_display2_value"];
            // The product code, report flag and adjusted-values flag are taken from the checklist
            // columns CodigoProduto, RelatorioGravado and AdjustedValues, so SProductCode and
            // IReportSaved are not read here.
            mySqlCmd.Parameters.Add(p65).Value = dtChecklist.Rows[0]["CodigoProduto"];
            mySqlCmd.Parameters.Add(p66).Value = dtChecklist.Rows[0]["RelatorioGravado"];
            mySqlCmd.Parameters.Add(p67).Value = dtChecklist.Rows[0]["AdjustedValues"];

            // The flag starts as false and keeps that value unless cc.Connect sets it.
            bool FlagReturn = false;
            cc.Connect(mySqlCmd, mySqlConn, ref FlagReturn);
            return FlagReturn;
        }

        /// <summary>
        /// The EP4 counterpart of SaveNewWithEP3, with 91 parameters for pInsertProductionEP4. It
        /// adds a fourth relay and a fourth sensor in every sensor group, plus current flags and
        /// output readings at 00, 04, 10 and 20 mA and an AD reading. The same preconditions on
        /// DTChecklist apply, with the extra columns also required, and the result is again the
        /// flag set by cc.Connect.
        /// </summary>
        public bool SaveNewWithEP4()
        {
            string myConnectionString = string.Empty;
            if (cc.VerifyIfTheConnectionRemote())
            {
                myConnectionString = cm.IsRemoteConnection(true);
            }
            else
            {
                myConnectionString = cm.IsRemoteConnection(false);
            }
            MySqlConnection mySqlConn = new MySqlConnection(myConnectionString);

            MySqlCommand mySqlCmd = new MySqlCommand("pInsertProductionEP4", mySqlConn);
            mySqlCmd.CommandType = CommandType.StoredProcedure;

            MySqlParameter p1 = new MySqlParameter("iSerialNumber", MySqlDbType.Int32);
            MySqlParameter p2 = new MySqlParameter("dCalibrationDate", MySqlDbType.DateTime);
            MySqlParameter p3 = new MySqlParameter("dBirthDate", MySqlDbType.DateTime);
            MySqlParameter p4 = new MySqlParameter("dVersionHardware", MySqlDbType.Decimal);
            MySqlParameter p5 = new MySqlParameter("dVersionFirmware", MySqlDbType.Decimal);
            MySqlParameter p6 = new MySqlParameter("iIDTpEquipment", MySqlDbType.Int16);
            MySqlParameter p7 = new MySqlParameter("iIDTpProduct", MySqlDbType.Int16);
            MySqlParameter p8 = new MySqlParameter("iIDUser", MySqlDbType.Int16);
            MySqlParameter p9 = new MySqlParameter("iIDTest", MySqlDbType.Int16);
            MySqlParameter p10 = new MySqlParameter("iBurningTime", MySqlDbType.Int16);
            MySqlParameter p11 = new MySqlParameter("iButton1", MySqlDbType.Int16);
            MySqlParameter p12 = new MySqlParameter("iButton2", MySqlDbType.Int16);
            MySqlParameter p13 = new MySqlParameter("iButton3", MySqlDbType.Int16);
            MySqlParameter p14 = new MySqlParameter("iButton4", MySqlDbType.Int16);
            MySqlParameter p15 = new MySqlParameter("iRelay1NA", MySqlDbType.Int16);
            MySqlParameter p16 = new MySqlParameter("iRelay2NA", MySqlDbType.Int16);
            MySqlParameter p17 = new MySqlParameter("iRelay3NA", MySqlDbType.Int16);
            MySqlParameter p18 = new MySqlParameter("iRelay4NA", MySqlDbType.Int16);
            MySqlParameter p19 = new MySqlParameter("iRelay1NF", MySqlDbType.Int16);
            MySqlParameter p20 = new MySqlParameter("iRelay2NF", MySqlDbType.Int16);
            MySqlParameter p21 = new MySqlParameter("iRelay3NF", MySqlDbType.Int16);
            MySqlParameter p22 = new MySqlParameter("iRelay4NF", MySqlDbType.Int16);
            // Five current test flags (Int16) are followed by five output values (Int32), paired
            // by their 00, 04, 10, 20 and AD suffixes.
            MySqlParameter p23 = new MySqlParameter("iCurrent00mA", MySqlDbType.Int16);
            MySqlParameter p24 = new MySqlParameter("iCurrent04mA", MySqlDbType.Int16);
            MySqlParameter p25 = new MySqlParameter("iCurrent10mA", MySqlDbType.Int16);
            MySqlParameter p26 = new MySqlParameter("iCurrent20mA", MySqlDbType.Int16);
            MySqlParameter p27 = new MySqlParameter("iCurrentADmA", MySqlDbType.Int16);
            MySqlParameter p28 = new MySqlParameter("dOutput00mA", MySqlDbType.Int32);
            MySqlParameter p29 = new MySqlParameter("dOutput04mA", MySqlDbType.Int32);
            MySqlParameter p30 = new MySqlParameter("dOutput10mA", MySqlDbType.Int32);
            MySqlParameter p31 = new MySqlParameter("dOutput20mA", MySqlDbType.Int32);
            MySqlParameter p32 = new MySqlParameter("dOutputADmA", MySqlDbType.Int32);
            MySqlParameter p33 = new MySqlParameter("iSensor1Test000Calibration", MySqlDbType.Int16);
            MySqlParameter p34 = new MySqlParameter("iSensor2Test000Calibration", MySqlDbType.Int16);
            MySqlParameter p35 = new MySqlParameter("iSensor3Test000Calibration", MySqlDbType.Int16);
            MySqlParameter p36 = new MySqlParameter("iSensor4Test000Calibration", MySqlDbType.Int16);
            MySqlParameter p37 = new MySqlParameter("iSensor1Test200Calibration", MySqlDbType.Int16);
            MySqlParameter p38 = new MySqlParameter("iSensor2Test200Calibration", MySqlDbType.Int16);
            MySqlParameter p39 = new MySqlParameter("iSensor3Test200Calibration", MySqlDbType.Int16);
            MySqlParameter p40 = new MySqlParameter("iSensor4Test200Calibration", MySqlDbType.Int16);
            MySqlParameter p41 = new MySqlParameter("dSensor1Value000Calibration", MySqlDbType.Int32);
            MySqlParameter p42 = new MySqlParameter("dSensor2Value000Calibration", MySqlDbType.Int32);
            MySqlParameter p43 = new MySqlParameter("dSensor3Value000Calibration", MySqlDbType.Int32);
            MySqlParameter p44 = new MySqlParameter("dSensor4Value000Calibration", MySqlDbType.Int32);
            MySqlParameter p45 = new MySqlParameter("dSensor1Value200Calibration", MySqlDbType.Int32);
            MySqlParameter p46 = new MySqlParameter("dSensor2Value200Calibration", MySqlDbType.Int32);
            MySqlParameter p47 = new MySqlParameter("dSensor3Value200Calibration", MySqlDbType.Int32);
            MySqlParameter p48 = new MySqlParameter("dSensor4Value200Calibration", MySqlDbType.Int32);
            MySqlParameter p49 = new MySqlParameter("iSensor1Test000", MySqlDbType.Int16);
            MySqlParameter p50 = new MySqlParameter("iSensor2Test000", MySqlDbType.Int16);
            MySqlParameter p51 = new MySqlParameter("iSensor3Test000", MySqlDbType.Int16);
            MySqlParameter p52 = new MySqlParameter("iSensor4Test000", MySqlDbType.Int16);
            MySqlParameter p53 = new MySqlParameter("iSensor1Test070", MySqlDbType.Int16);
            MySqlParameter p54 = new MySqlParameter("iSensor2Test070", MySqlDbType.Int16);
            MySqlParameter p55 = new MySqlParameter("iSensor3Test070", MySqlDbType.Int16);
            MySqlParameter p56 = new MySqlParameter("iSensor4Test070", MySqlDbType.Int16);
            MySqlParameter p57 = new MySqlParameter("iSensor1Test170", MySqlDbType.Int16);
            MySqlParameter p58 = new MySqlParameter("iSensor2Test170", MySqlDbType.Int16);
            MySqlParameter p59 = new MySqlParameter("iSensor3Test170", MySqlDbType.Int16);
            MySqlParameter p60 = new MySqlParameter("iSensor4Test170", MySqlDbType.Int16);
            MySqlParameter p61 = new MySqlParameter("iSensor1Test200", MySqlDbType.Int16);
            MySqlParameter p62 = new MySqlParameter("iSensor2Test200", MySqlDbType.Int16);
            MySqlParameter p63 = new MySqlParameter("iSensor3Test200", MySqlDbType.Int16);
            MySqlParameter p64 = new MySqlParameter("iSensor4Test200", MySqlDbType.Int16);
            MySqlParameter p65 = new MySqlParameter("dSensor1Value000", MySqlDbType.Int32);
            MySqlParameter p66 = new MySqlParameter("dSensor2Value000", MySqlDbType.Int32);
            MySqlParameter p67 = new MySqlParameter("dSensor3Value000", MySqlDbType.Int32);
            MySqlParameter p68 = new MySqlParameter("dSensor4Value000", MySqlDbType.Int32);
            MySqlParameter p69 = new MySqlParameter("dSensor1Value070", MySqlDbType.Int32);
            MySqlParameter p70 = new MySqlParameter("dSensor2Value070", MySqlDbType.Int32);
            MySqlParameter p71 = new MySqlParameter("dSensor3Value070", MySqlDbType.Int32);
            MySqlParameter p72 = new MySqlParameter("dSensor4Value070", MySqlDbType.Int32);
            MySqlParameter p73 = new MySqlParameter("dSensor1Value170", MySqlDbType.Int32);
            MySqlParameter p74 = new MySqlParameter("dSensor2Value170", MySqlDbType.Int32);
            MySqlParameter p75 = new MySqlParameter("dSensor3Value170", MySqlDbType.Int32);
            MySqlParameter p76 = new MySqlParameter("dSensor4Value170", MySqlDbType.Int32);
            MySqlParameter p77 = new MySqlParameter("dSensor1Value200", MySqlDbType.Int32);
            MySqlParameter p78 = new MySqlParameter("dSensor2Value200", MySqlDbType.Int32);
            MySqlParameter p79 = new MySqlParameter("dSensor3Value200", MySqlDbType.Int32);
            MySqlParameter p80 = new MySqlParameter("dSensor4Value200", MySqlDbType.Int32);
            MySqlParameter p81 = new MySqlParameter("iLEDsTest", MySqlDbType.Int16);
            MySqlParameter p82 = new MySqlParameter("iDisplay0Test", MySqlDbType.Int16);
            MySqlParameter p83 = new MySqlParameter("iDisplay1Test", MySqlDbType.Int16);
            MySqlParameter p84 = new MySqlParameter("iDisplay2Test", MySqlDbType.Int16);
            MySqlParameter p85 = new MySqlParameter("sLEDsValue", MySqlDbType.VarChar);
            MySqlParameter p86 = new MySqlParameter("sDisplay0Value", MySqlDbType.VarChar);
            MySqlParameter p87 = new MySqlParameter("sDisplay1Value", MySqlDbType.VarChar);
            MySqlParameter p88 = new MySqlParameter("sDisplay2Value", MySqlDbType.VarChar);
            MySqlParameter p89 = new MySqlParameter("sProductCode", MySqlDbType.VarChar);
            MySqlParameter p90 = new MySqlParameter("iReportSaved", MySqlDbType.Int16);
            MySqlParameter p91 = new MySqlParameter("iAdjustedValues", MySqlDbType.Int16);

            mySqlCmd.Parameters.Add(p1).Value = ISerialNumber;
            mySqlCmd.Parameters.Add(p2).Value = DCalibrationDate;
            mySqlCmd.Parameters.Add(p3).Value = dtChecklist.Rows[0]["DataNascimento"];
            mySqlCmd.Parameters.Add(p4).Value = DVersionHardware;
            mySqlCmd.Parameters.Add(p5).Value = DVersionFirmware;
            // As in the EP3 save, the stored equipment type is IIDTpEquipmentDB and the birth date
            // comes from DataNascimento.
            mySqlCmd.Parameters.Add(p6).Value = IIDTpEquipmentDB;
            mySqlCmd.Parameters.Add(p7).Value = IIDTpProduct;
            mySqlCmd.Parameters.Add(p8).Value = IIDUser;
            mySqlCmd.Parameters.Add(p9).Value = IIDTest;
            // All further values come from row 0 of dtChecklist; a row missing any of these
            // columns throws before the command is sent.
            mySqlCmd.Parameters.Add(p10).Value = dtChecklist.Rows[0]["pr_burning_time"];
            mySqlCmd.Parameters.Add(p11).Value = dtChecklist.Rows[0]["pr_button1"];
            mySqlCmd.Parameters.Add(p12).Value = dtChecklist.Rows[0]["pr_button2"];
            mySqlCmd.Parameters.Add(p13).Value = dtChecklist.Rows[0]["pr_button3"];
            mySqlCmd.Parameters.Add(p14).Value = dtChecklist.Rows[0]["pr_button4"];
            mySqlCmd.Parameters.Add(p15).Value = dtChecklist.Rows[0]["pr_relay1_na"];
            mySqlCmd.Parameters.Add(p16).Value = dtChecklist.Rows[0]["pr_relay2_na"];
            mySqlCmd.Parameters.Add(p17).Value = dtChecklist.Rows[0]["pr_relay3_na"];
            mySqlCmd.Parameters.Add(p18).Value = dtChecklist.Rows[0]["pr_relay4_na"];
            mySqlCmd.Parameters.Add(p19).Value = dtChecklist.Rows[0]["pr_relay1_nf"];
            mySqlCmd.Parameters.Add(p20).Value = dtChecklist.Rows[0]["pr_relay2_nf"];
            mySqlCmd.Parameters.Add(p21).Value = dtChecklist.Rows[0]["pr_relay3_nf"];
            mySqlCmd.Parameters.Add(p22).Value = dtChecklist.Rows[0]["pr_relay4_nf"];
            // These ten values read the pr_current_* and pr_output_* columns, which exist only in
            // the EP4 checklist, so an EP3 checklist passed here fails at this point.
            mySqlCmd.Parameters.Add(p23).Value = dtChecklist.Rows[0]["pr_current_00ma"];
            mySqlCmd.Parameters.Add(p24).Value = dtChecklist.Rows[0]["pr_current_04ma"];
            mySqlCmd.Parameters.Add(p25).Value = dtChecklist.Rows[0]["pr_current_10ma"];
            mySqlCmd.Parameters.Add(p26).Value = dtChecklist.Rows[0]["pr_current_20ma"];
            mySqlCmd.Parameters.Add(p27).Value = dtChecklist.Rows[0]["pr_current_adma"];
            mySqlCmd.Parameters.Add(p28).Value = dtChecklist.Rows[0]["pr_output_00ma"];
            mySqlCmd.Parameters.Add(p29).Value = dtChecklist.Rows[0]["pr_output_04ma"];
            mySqlCmd.Parameters.Add(p30).Value = dtChecklist.Rows[0]["pr_output_10ma"];
            mySqlCmd.Parameters.Add(p31).Value = dtChecklist.Rows[0]["pr_output_20ma"];
            mySqlCmd.Parameters.Add(p32).Value = dtChecklist.Rows[0]["pr_output_adma"];
            mySqlCmd.Parameters.Add(p33).Value = dtChecklist.Rows[0]["pr_sensor1_test000_calibration"];
            mySqlCmd.Parameters.Add(p34).Value = dtChecklist.Rows[0]["pr_sensor2_test000_calibration"];
            mySqlCmd.Parameters.Add(p35).Value = dtChecklist.Rows[0]["pr_sensor3_test000_calibration"];
            mySqlCmd.Parameters.Add(p36).Value = dtChecklist.Rows[0]["pr_sensor4_test000_calibration"];
            mySqlCmd.Parameters.Add(p37).Value = dtChecklist.Rows[0]["pr_sensor1_test200_calibration"];
            mySqlCmd.Parameters.Add(p38).Value = dtChecklist.Rows[0]["pr_sensor2_test200_calibration"];
            mySqlCmd.Parameters.Add(p39).Value = dtChecklist.Rows[0]["pr_sensor3_test200_calibration"];
            mySqlCmd.Parameters.Add(p40).Value = dtChecklist.Rows[0]["pr_sensor4_test200_calibration"];
            mySqlCmd.Parameters.Add(p41).Value = dtChecklist.Rows[0]["pr_sensor1_value000_calibration"];
            mySqlCmd.Parameters.Add(p42).Value = dtChecklist.Rows[0]["pr_sensor2_value000_calibration"];
            mySqlCmd.Parameters.Add(p43).Value = dtChecklist.Rows[0]["pr_sensor3_value000_calibration"];
            mySqlCmd.Parameters.Add(p44).Value = dtChecklist.Rows[0]["pr_sensor4_value000_calibration"];
            mySqlCmd.Parameters.Add(p45).Value = dtChecklist.Rows[0]["pr_sensor1_value200_calibration"];
            mySqlCmd.Parameters.Add(p46).Value = dtChecklist.Rows[0]["pr_sensor2_value200_calibration"];
            mySqlCmd.Parameters.Add(p47).Value = dtChecklist.Rows[0]["pr_sensor3_value200_calibration"];
            mySqlCmd.Parameters.Add(p48).Value = dtChecklist.Rows[0]["pr_sensor4_value200_calibration"];
            mySqlCmd.Parameters.Add(p49).Value = dtChecklist.Rows[0]["pr_sensor1_test000"];
            mySqlCmd.Parameters.Add(p50).Value = dtChecklist.Rows[0]["pr_sensor2_test000"];
            mySqlCmd.Parameters.Add(p51).Value = dtChecklist.Rows[0]["pr_sensor3_test000"];
            mySqlCmd.Parameters.Add(p52).Value = dtChecklist.Rows[0]["pr_sensor4_test000"];
            mySqlCmd.Parameters.Add(p53).Value = dtChecklist.Rows[0]["pr_sensor1_test070"];
            mySqlCmd.Parameters.Add(p54).Value = dtChecklist.Rows[0]["pr_sensor2_test070"];
            mySqlCmd.Parameters.Add(p55).Value = dtChecklist.Rows[0]["pr_sensor3_test070"];
            mySqlCmd.Parameters.Add(p56).Value = dtChecklist.Rows[0]["pr_sensor4_test070"];
            mySqlCmd.Parameters.Add(p57).Value = dtChecklist.Rows[0]["pr_sensor1_test170"];
            mySqlCmd.Parameters.Add(p58).Value = dtChecklist.Rows[0]["pr_sensor2_test170"];
            mySqlCmd.Parameters.Add(p59).Value = dtChecklist.Rows[0]["pr_sensor3_test170"];
            mySqlCmd.Parameters.Add(p60).Value = dtChecklist.Rows[0]["pr_sensor4_test170"];
            mySqlCmd.Parameters.Add(p61).Value = dtChecklist.Rows[0]["pr_sensor1_test200"];
            mySqlCmd.Parameters.Add(p62).Value = dtChecklist.Rows[0]["pr_sensor2_test200"];
            mySqlCmd.Parameters.Add(p63).Value = dtChecklist.Rows[0]["pr_sensor3_test200"];
            mySqlCmd.Parameters.Add(p64).Value = dtChecklist.Rows[0]["pr_sensor4_test200"];
            mySqlCmd.Parameters.Add(p65).Value = dtChecklist.Rows[0]["pr_sensor1_value000"];
            mySqlCmd.Parameters.Add(p66).Value = dtChecklist.Rows[0]["pr_sensor2_value000"];
            mySqlCmd.Parameters.Add(p67).Value = dtChecklist.Rows[0]["pr_sensor3_value000"];
            mySqlCmd.Parameters.Add(p68).Value = dtChecklist.Rows[0]["pr_sensor4_value000"];
            mySqlCmd.Parameters.Add(p69).Value = dtChecklist.Rows[0]["pr_sensor1_value070"];
            mySqlCmd.Parameters.Add(p70).Value = dtChecklist.Rows[0]["pr_sensor2_value070"];
            mySqlCmd.Parameters.Add(p71).Value = dtChecklist.Rows[0]["pr_sensor3_value070"];
            mySqlCmd.Parameters.Add(p72).Value = dtChecklist.Rows[0]["pr_sensor4_value070"];
            mySqlCmd.Parameters.Add(p73).Value = dtChecklist.Rows[0]["pr_sensor1_value170"];
            mySqlCmd.Parameters.Add(p74).Value = dtChecklist.Rows[0]["pr_sensor2_value170"];
            mySqlCmd.Parameters.Add(p75).Value = dtChecklist.Rows[0]["pr_sensor3_value170"];
            mySqlCmd.Parameters.Add(p76).Value = dtChecklist.Rows[0]["pr_sensor4_value170"];
            mySqlCmd.Parameters.Add(p77).Value = dtChecklist.Rows[0]["pr_sensor1_value200"];
            mySqlCmd.Parameters.Add(p78).Value = dtChecklist.Rows[0]["pr_sensor2_value200"];
            mySqlCmd.Parameters.Add(p79).Value = dtChecklist.Rows[0]["pr_sensor3_value200"];
            mySqlCmd.Parameters.Add(p80).Value = dtChecklist.Rows[0]["pr_sensor4_value200"];
            mySqlCmd.Parameters.Add(p81).Value = dtChecklist.Rows[0]["pr_leds_test"];
            mySqlCmd.Parameters.Add(p82).Value = dtChecklist.Rows[0]["pr_display0_test"];
            mySqlCmd.Parameters.Add(p83).Value = dtChecklist.Rows[0]["pr_display1_test"];
            mySqlCmd.Parameters.Add(p84).Value = dtChecklist.Rows[0]["pr_display2_test"];
            mySqlCmd.Parameters.Add(p85).Value = dtChecklist.Rows[0]["pr_leds_value"];
            mySqlCmd.Parameters.Add(p86).Value = dtChecklist.Rows[0]["pr_display0_value"];
            mySqlCmd.Parameters.Add(p87).Value = dtChecklist.Rows[0]["pr_display1_value"];
            mySqlCmd.Parameters.Add(p88).Value = dtChecklist.Rows[0]["pr_display2_value"];
            // As in the EP3 save, product code, report flag and adjusted-values flag come from the
            // checklist, not from SProductCode or IReportSaved.
            mySqlCmd.Parameters.Add(p89).Value = dtChecklist.Rows[0]["CodigoProduto"];
            mySqlCmd.Parameters.Add(p90).Value = dtChecklist.Rows[0]["RelatorioGravado"];
            mySqlCmd.Parameters.Add(p91).Value = dtChecklist.Rows[0]["AdjustedValues"];

            bool FlagReturn = false;
            // cc.Connect receives the flag by ref, and its final value becomes the method's
            // result.
            cc.Connect(mySqlCmd, mySqlConn, ref FlagReturn);
            return FlagReturn;
        }
    }
}
