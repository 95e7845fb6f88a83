/*
 * Fetches synchronization data from a MySQL database into DataSets held by ClassModule.
 * PopulateTheTables turns a friendly entity name into a database table and key column, and packs
 * the requested IDs into a pipe-terminated string. It then clears the matching table in ds, calls
 * a stored procedure, and fills the result into dsSyncInsert or dsSyncUpdate according to an
 * instruction code. DoHitDetail does the same for rows with IDTable 6 in a given table of ds,
 * calling a second procedure and filling back into ds. SynchronizeWithUpdate and
 * SynchronizeWithInsert build the empty four-column tables, and DoHitDetail tests their names to
 * pick where its result goes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace appWelriRa.Architecture
{
    internal partial class ClassModule
    {
        #region Module Hits
        /// <summary>
        /// Gathers the IDAgent of each row in the named table whose IDTable is 6. If any exist, it
        /// loads matching data through pGetMassDataForSynchronizationD1 into ds. Returns 0 when no
        /// row matches and 26 when the procedure was run, so callers can tell the two cases apart
        /// only by this value. The table must already be in ds under sNameTable, because Select is
        /// called on it directly and a missing name yields null.
        /// </summary>
        private int DoHitDetail(string sNameTable)
        {
            // Accumulates the IDs as a pipe-terminated list. It stays empty only on the early
            // return below.
            string vID = "";
            // Select takes a DataTable filter expression, so "IDTable = 6" compares the column as
            // a number. A table without an IDTable column makes Select throw.
            DataRow[] rows = ds.Tables[sNameTable].Select("IDTable = 6");
            if (rows.Length == 0)
                return 0;
            else
            {
                // Each ID is followed by '|', including the last one: IDAgent values 4 and 9 give
                // "4|9|". A DBNull IDAgent turns into an empty string here, which adds a bare "|".
                foreach (DataRow row in rows)
                    vID = vID + row["IDAgent"].ToString() + '|';

                // A new connection is built on each call from the "Host" value read through
                // readRegistry. It is left closed here because DataAdapter.Fill opens a closed
                // connection itself and closes it again when done.
                MySqlConnection SQLConnection = new MySqlConnection(readRegistry("Host")); // Connection SQL
                MySqlCommand myCommand = new MySqlCommand("CALL pGetMassDataForSynchronizationD1(@vID);",
                    SQLConnection);
                // The whole ID list travels as one string parameter, so its length grows with the
                // number of rows while the parameter count stays at one.
                myCommand.Parameters.AddWithValue("@vID", vID);
                MySqlDataAdapter myAdapter = new MySqlDataAdapter(myCommand);
                // The result lands in ds itself, in a table named "dsSyncUpdate" when the source
                // was tableSyncUpdate and "dsSyncInsert" for any other name. These are table names
                // inside ds, not the DataSet fields of the same names that PopulateTheTables
                // fills. Fill appends to an existing table of that name rather than replacing it.
                myAdapter.Fill(ds, sNameTable == "tableSyncUpdate" ? "dsSyncUpdate" : "dsSyncInsert");

                return 26;
            }
        }
        #endregion
        #region Synchronize with Update
        /// <summary>
        /// Builds an empty table with the columns IDAgent, IDTable, Active and ModifiedDate, named
        /// tableSyncUpdate. That exact name is what DoHitDetail checks to route its result to the
        /// "dsSyncUpdate" table. A fresh instance is returned on every call, so rows added to one
        /// are not seen by another.
        /// </summary>
        private DataTable SynchronizeWithUpdate()
        {
            DataTable sSynchronizeWithUpdate = new DataTable();
            // Type.GetType with these fully qualified system names resolves to int, bool and
            // DateTime. IDTable must stay numeric for the "IDTable = 6" filter in DoHitDetail to
            // compare numbers.
            sSynchronizeWithUpdate.Columns.Add("IDAgent", Type.GetType("System.Int32"));
            sSynchronizeWithUpdate.Columns.Add("IDTable", Type.GetType("System.Int32"));
            sSynchronizeWithUpdate.Columns.Add("Active", Type.GetType("System.Boolean"));
            sSynchronizeWithUpdate.Columns.Add("ModifiedDate", Type.GetType("System.DateTime"));
            sSynchronizeWithUpdate.TableName = "tableSyncUpdate";

            return sSynchronizeWithUpdate;
        }
        #endregion
        #region Synchronize with Insert
        /// <summary>
        /// Same four-column schema as SynchronizeWithUpdate, but named tableSyncInsert. DoHitDetail
        /// sends any table not named tableSyncUpdate, this one included, to the "dsSyncInsert"
        /// table of ds.
        /// </summary>
        private DataTable SynchronizeWithInsert()
        {
            DataTable tableSyncInsert = new DataTable();
            tableSyncInsert.Columns.Add("IDAgent", Type.GetType("System.Int32"));
            tableSyncInsert.Columns.Add("IDTable", Type.GetType("System.Int32"));
            tableSyncInsert.Columns.Add("Active", Type.GetType("System.Boolean"));
            tableSyncInsert.Columns.Add("ModifiedDate", Type.GetType("System.DateTime"));
            // If this name were set to tableSyncUpdate, DoHitDetail would route this table's data
            // into the "dsSyncUpdate" table instead.
            tableSyncInsert.TableName = "tableSyncInsert";

            return tableSyncInsert;
        }
        #endregion
        #region PopulateTheTables
        /// <summary>
        /// Loads rows for one entity type from the database. sNameTable is a friendly name such as
        /// "Cars" and iValuesField1 holds the agent IDs to fetch. iValuesField2 is used only for
        /// CarsXSystems. iInstruction 1 fills dsSyncInsert, 2 fills dsSyncUpdate, and any other
        /// value fetches nothing. The ds table carrying the friendly name is cleared first, and
        /// Activities also triggers a second pass for ActivitiesXUsers.
        /// </summary>
        public void PopulateTheTables(string sNameTable, List<int> iValuesField1, int iValuesField2, int iInstruction)
        {
            // All four strings are sent to the procedure. Any not set by a mapping below go as
            // empty strings.
            string sIDAgent = "";
            string sValuesField2 = "";
            string idAgentName = "";
            string sNameField2 = "";

            // Each block replaces the friendly name with the database table name and sets its key
            // column. The blocks run in sequence against the already-replaced name, but no
            // database name equals a later friendly name, so at most one block applies. An unknown
            // name passes through unchanged with an empty key column; it matches no case below and
            // leads to no clearing and no fill.
            if (sNameTable == "Systems")
            {
                sNameTable = "gbl_systems";
                idAgentName = "id_agent_ss";
            }

            if (sNameTable == "Operators")
            {
                sNameTable = "gbl_operators";
                idAgentName = "id_agent_op";
            }

            if (sNameTable == "Projects")
            {
                sNameTable = "gbl_projects";
                idAgentName = "id_agent_pj";
            }

            if (sNameTable == "Locals")
            {
                sNameTable = "gbl_locals";
                idAgentName = "id_agent_lc";
            }


            if (sNameTable == "Trains")
            {
                sNameTable = "gbl_trains";
                idAgentName = "id_agent_tr";
            }

            if (sNameTable == "Cars")
            {
                sNameTable = "gbl_cars";
                idAgentName = "id_agent_cr";
            }

            if (sNameTable == "UnitsComponents")
            {
                sNameTable = "gbl_units_components";
                idAgentName = "id_agent_uc";
            }

            if (sNameTable == "Activities")
            {
                sNameTable = "gbl_activities";
                idAgentName = "id_agent_ac";
            }

            if (sNameTable == "Users")
            {
                sNameTable = "gbl_users";
                idAgentName = "id_agent_us";
            }

            if (sNameTable == "Contacts")
            {
                sNameTable = "gbl_contacts";
                idAgentName = "id_agent_ct";
            }

            if (sNameTable == "AddressesBook")
            {
                sNameTable = "gbl_addresses_book";
                idAgentName = "id_agent_ab";
            }

            if (sNameTable == "Telephones")
            {
                sNameTable = "gbl_phones";
                idAgentName = "id_agent_ph";
            }

            if (sNameTable == "ElectronicAddresses")
            {
                sNameTable = "gbl_electronic_addresses";
                idAgentName = "id_agent_ea";
            }

            if (sNameTable == "StatusOfActivities")
            {
                sNameTable = "tbl_status_activities";
                idAgentName = "id_agent_sa";
            }

            if (sNameTable == "NCM")
            {
                sNameTable = "tbl_ncm";
                idAgentName = "id_agent_ncm";
            }

            if (sNameTable == "TypesTelephones")
            {
                sNameTable = "tbl_tp_phones";
                idAgentName = "id_agent_tp";
            }

            // Shares the key column id_agent_ea with ElectronicAddresses, so only the table name
            // tells the two apart.
            if (sNameTable == "TypesElectronicAddresses")
            {
                sNameTable = "tbl_tp_electronic_addresses";
                idAgentName = "id_agent_ea";
            }

            // Uses id_agent_ct, the same key column name as Contacts.
            if (sNameTable == "CitiesStatesAndCountries")
            {
                sNameTable = "tbl_cities";
                idAgentName = "id_agent_ct";
            }

            // This is the one mapping whose key column does not start with id_agent_.
            if (sNameTable == "Privileges")
            {
                sNameTable = "tbl_tp_privileges";
                idAgentName = "id_tp_privilege";
            }

            if (sNameTable == "SystemItems")
            {
                sNameTable = "gbl_system_items";
                idAgentName = "id_agent_si";
            }

            if (sNameTable == "StatusOfEquipments")
            {
                sNameTable = "tbl_status_equipments";
                idAgentName = "id_agent_se";
            }

            if (sNameTable == "UnusedUnits")
            {
                sNameTable = "gbl_unused_units";
                idAgentName = "id_agent_uu";
            }

            if (sNameTable == "SoftwareVersion")
            {
                sNameTable = "gbl_software_version";
                idAgentName = "id_agent_sv";
            }

            if (sNameTable == "HistoryEquipments")
            {
                sNameTable = "gbl_history_equipments";
                idAgentName = "id_agent_he";
            }

            if (sNameTable == "ActivitiesXUsers")
            {
                sNameTable = "gbl_activities_users";
                idAgentName = "id_agent_ac";
            }

            // The only entity with a second filter column: id_agent_ss receives iValuesField2 as
            // text, so 12 becomes "12". For every other entity iValuesField2 is ignored and both
            // second-field strings stay empty.
            if (sNameTable == "CarsXSystems")
            {
                sNameTable = "gbl_cars_systems";
                idAgentName = "id_agent_cr";
                sNameField2 = "id_agent_ss";
                sValuesField2 = iValuesField2.ToString();
            }


            // Joins the IDs with a trailing '|': [3, 7] gives "3|7|" and an empty list gives "".
            // Duplicates are kept as repeated entries.
            foreach (int vID in iValuesField1)
                sIDAgent = sIDAgent + vID + '|';

            // Empties the rows of the ds table that carries the friendly name, mapping the
            // database name back. The loop over ds.Tables only checks that such a table exists,
            // because indexing a missing name returns null and Clear would then throw. Clear keeps
            // the columns. The fill below writes into dsSyncInsert or dsSyncUpdate, whose tables
            // are not cleared here. Rows already there remain, and Fill adds to them or, where a
            // primary key matches, refreshes them.
            switch (sNameTable)
            {
                // Every case repeats the same pattern with its own friendly name. A new entity
                // needs a case here, a mapping block above, and a case in both fill switches
                // below.
                case "gbl_systems":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Systems")
                            ds.Tables["Systems"].Rows.Clear();
                    break;

                case "gbl_operators":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Operators")
                            ds.Tables["Operators"].Rows.Clear();
                    break;

                case "gbl_projects":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Projects")
                            ds.Tables["Projects"].Rows.Clear();
                    break;

                case "gbl_locals":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Locals")
                            ds.Tables["Locals"].Rows.Clear();
                    break;

                case "gbl_trains":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Trains")
                            ds.Tables["Trains"].Rows.Clear();
                    break;

                case "gbl_cars":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Cars")
                            ds.Tables["Cars"].Rows.Clear();
                    break;

                case "gbl_units_components":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "UnitsComponents")
                            ds.Tables["UnitsComponents"].Rows.Clear();
                    break;

                case "gbl_activities":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Activities")
                            ds.Tables["Activities"].Rows.Clear();
                    break;

                case "gbl_users":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Users")
                            ds.Tables["Users"].Rows.Clear();
                    break;

                case "gbl_contacts":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Contacts")
                            ds.Tables["Contacts"].Rows.Clear();
                    break;

                case "gbl_addresses_book":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "AddressesBook")
                            ds.Tables["AddressesBook"].Rows.Clear();
                    break;

                case "gbl_phones":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Telephones")
                            ds.Tables["Telephones"].Rows.Clear();
                    break;

                case "gbl_electronic_addresses":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "ElectronicAddresses")
                            ds.Tables["ElectronicAddresses"].Rows.Clear();
                    break;

                case "tbl_status_activities":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "StatusOfActivities")
                            ds.Tables["StatusOfActivities"].Rows.Clear();
                    break;

                case "tbl_ncm":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "NCM")
                            ds.Tables["NCM"].Rows.Clear();
                    break;

                case "tbl_tp_phones":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "TypesTelephones")
                            ds.Tables["TypesTelephones"].Rows.Clear();
                    break;

                case "tbl_tp_electronic_addresses":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "TypesElectronicAddresses")
                            ds.Tables["TypesElectronicAddresses"].Rows.Clear();
                    break;

                case "tbl_cities":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "CitiesStatesAndCountries")
                            ds.Tables["CitiesStatesAndCountries"].Rows.Clear();
                    break;

                case "tbl_tp_privileges":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "Privileges")
                            ds.Tables["Privileges"].Rows.Clear();
                    break;

                case "gbl_system_items":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "SystemItems")
                            ds.Tables["SystemItems"].Rows.Clear();
                    break;

                case "tbl_status_equipments":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "StatusOfEquipments")
                            ds.Tables["StatusOfEquipments"].Rows.Clear();
                    break;

                case "gbl_unused_units":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "UnusedUnits")
                            ds.Tables["UnusedUnits"].Rows.Clear();
                    break;

                case "gbl_software_version":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "SoftwareVersion")
                            ds.Tables["SoftwareVersion"].Rows.Clear();
                    break;

                case "gbl_history_equipments":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "HistoryEquipments")
                            ds.Tables["HistoryEquipments"].Rows.Clear();
                    break;

                case "gbl_activities_users":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "ActivitiesXUsers")
                            ds.Tables["ActivitiesXUsers"].Rows.Clear();
                    break;

                case "gbl_cars_systems":
                    foreach (DataTable ss in ds.Tables)
                        if (ss.TableName == "CarsXSystems")
                            ds.Tables["CarsXSystems"].Rows.Clear();
                    break;
            }

            // Builds the call to pGetMassDataForSynchronization with all five values passed as
            // parameters rather than spliced into the SQL text. The connection is again created
            // per call from readRegistry("Host") and opened only by Fill.
            MySqlConnection SQLConnection = new MySqlConnection(readRegistry("Host"));
            MySqlCommand myCommand = new MySqlCommand(
                "CALL pGetMassDataForSynchronization(@sNameTable, @idAgentName, @sIDAgent, @sNameField2, @sValuesField2);",
                SQLConnection);
            myCommand.Parameters.AddWithValue("@sNameTable", sNameTable);
            myCommand.Parameters.AddWithValue("@idAgentName", idAgentName);
            myCommand.Parameters.AddWithValue("@sIDAgent", sIDAgent);
            myCommand.Parameters.AddWithValue("@sNameField2", sNameField2);
            myCommand.Parameters.AddWithValue("@sValuesField2", sValuesField2);
            // The adapter is built even when iInstruction matches neither branch below. In that
            // case no database round trip happens, because nothing calls Fill.
            MySqlDataAdapter myAdapter = new MySqlDataAdapter(myCommand);
            // Instruction 1 writes into dsSyncInsert under the friendly name, so its table names
            // line up with the ones cleared in ds above.
            if (iInstruction == 1)
            {
                // Maps each database name back to its friendly name. This switch must stay the
                // exact inverse of the mapping blocks at the top, or results land in a differently
                // named table.
                switch (sNameTable)
                {
                    case "gbl_systems":
                        myAdapter.Fill(dsSyncInsert, "Systems");
                        break;
                    case "gbl_operators":
                        myAdapter.Fill(dsSyncInsert, "Operators");
                        break;
                    case "gbl_projects":
                        myAdapter.Fill(dsSyncInsert, "Projects");
                        break;
                    case "gbl_locals":
                        myAdapter.Fill(dsSyncInsert, "Locals");
                        break;
                    case "gbl_trains":
                        myAdapter.Fill(dsSyncInsert, "Trains");
                        break;
                    case "gbl_cars":
                        myAdapter.Fill(dsSyncInsert, "Cars");
                        break;
                    case "gbl_units_components":
                        myAdapter.Fill(dsSyncInsert, "UnitsComponents");
                        break;
                    case "gbl_activities":
                        myAdapter.Fill(dsSyncInsert, "Activities");
                        break;
                    case "gbl_users":
                        myAdapter.Fill(dsSyncInsert, "Users");
                        break;
                    case "gbl_contacts":
                        myAdapter.Fill(dsSyncInsert, "Contacts");
                        break;
                    case "gbl_addresses_book":
                        myAdapter.Fill(dsSyncInsert, "AddressesBook");
                        break;
                    case "gbl_phones":
                        myAdapter.Fill(dsSyncInsert, "Telephones");
                        break;
                    case "gbl_electronic_addresses":
                        myAdapter.Fill(dsSyncInsert, "ElectronicAddresses");
                        break;
                    case "tbl_status_activities":
                        myAdapter.Fill(dsSyncInsert, "StatusOfActivities");
                        break;
                    case "tbl_ncm":
                        myAdapter.Fill(dsSyncInsert, "NCM");
                        break;
                    case "tbl_tp_phones":
                        myAdapter.Fill(dsSyncInsert, "TypesTelephones");
                        break;
                    case "tbl_tp_electronic_addresses":
                        myAdapter.Fill(dsSyncInsert, "TypesElectronicAddresses");
                        break;
                    case "tbl_cities":
                        myAdapter.Fill(dsSyncInsert, "CitiesStatesAndCountries");
                        break;
                    case "tbl_tp_privileges":
                        myAdapter.Fill(dsSyncInsert, "Privileges");
                        break;
                    case "gbl_system_items":
                        myAdapter.Fill(dsSyncInsert, "SystemItems");
                        break;
                    case "tbl_status_equipments":
                        myAdapter.Fill(dsSyncInsert, "StatusOfEquipments");
                        break;
                    case "gbl_unused_units":
                        myAdapter.Fill(dsSyncInsert, "UnusedUnits");
                        break;
                    case "gbl_software_version":
                        myAdapter.Fill(dsSyncInsert, "SoftwareVersion");
                        break;
                    case "gbl_history_equipments":
                        myAdapter.Fill(dsSyncInsert, "HistoryEquipments");
                        break;
                    case "gbl_activities_users":
                        myAdapter.Fill(dsSyncInsert, "ActivitiesXUsers");
                        break;
                    case "gbl_cars_systems":
                        myAdapter.Fill(dsSyncInsert, "CarsXSystems");
                        break;
                }
            }

            // Instruction 2 mirrors the branch above but fills dsSyncUpdate. The two checks are
            // separate ifs, but 1 and 2 cannot both hold, so at most one fill runs per call.
            if (iInstruction == 2)
            {
                switch (sNameTable)
                {
                    case "gbl_systems":
                        myAdapter.Fill(dsSyncUpdate, "Systems");
                        break;
                    case "gbl_operators":
                        myAdapter.Fill(dsSyncUpdate, "Operators");
                        break;
                    case "gbl_projects":
                        myAdapter.Fill(dsSyncUpdate, "Projects");
                        break;
                    case "gbl_locals":
                        myAdapter.Fill(dsSyncUpdate, "Locals");
                        break;
                    case "gbl_trains":
                        myAdapter.Fill(dsSyncUpdate, "Trains");
                        break;
                    case "gbl_cars":
                        myAdapter.Fill(dsSyncUpdate, "Cars");
                        break;
                    case "gbl_units_components":
                        myAdapter.Fill(dsSyncUpdate, "UnitsComponents");
                        break;
                    case "gbl_activities":
                        myAdapter.Fill(dsSyncUpdate, "Activities");
                        break;
                    case "gbl_users":
                        myAdapter.Fill(dsSyncUpdate, "Users");
                        break;
                    case "gbl_contacts":
                        myAdapter.Fill(dsSyncUpdate, "Contacts");
                        break;
                    case "gbl_addresses_book":
                        myAdapter.Fill(dsSyncUpdate, "AddressesBook");
                        break;
                    case "gbl_phones":
                        myAdapter.Fill(dsSyncUpdate, "Telephones");
                        break;
                    case "gbl_electronic_addresses":
                        myAdapter.Fill(dsSyncUpdate, "ElectronicAddresses");
                        break;
                    case "tbl_status_activities":
                        myAdapter.Fill(dsSyncUpdate, "StatusOfActivities");
                        break;
                    case "tbl_ncm":
                        myAdapter.Fill(dsSyncUpdate, "NCM");
                        break;
                    case "tbl_tp_phones":
                        myAdapter.Fill(dsSyncUpdate, "TypesTelephones");
                        break;
                    case "tbl_tp_electronic_addresses":
                        myAdapter.Fill(dsSyncUpdate, "TypesElectronicAddresses");
                        break;
                    case "tbl_cities":
                        myAdapter.Fill(dsSyncUpdate, "CitiesStatesAndCountries");
                        break;
                    case "tbl_tp_privileges":
                        myAdapter.Fill(dsSyncUpdate, "Privileges");
                        break;
                    case "gbl_system_items":
                        myAdapter.Fill(dsSyncUpdate, "SystemItems");
                        break;
                    case "tbl_status_equipments":
                        myAdapter.Fill(dsSyncUpdate, "StatusOfEquipments");
                        break;
                    case "gbl_unused_units":
                        myAdapter.Fill(dsSyncUpdate, "UnusedUnits");
                        break;
                    case "gbl_software_version":
                        myAdapter.Fill(dsSyncUpdate, "SoftwareVersion");
                        break;
                    case "gbl_history_equipments":
                        myAdapter.Fill(dsSyncUpdate, "HistoryEquipments");
                        break;
                    case "gbl_activities_users":
                        myAdapter.Fill(dsSyncUpdate, "ActivitiesXUsers");
                        break;
                    case "gbl_cars_systems":
                        myAdapter.Fill(dsSyncUpdate, "CarsXSystems");
                        break;
                }
            }

            // Activities are always followed by their user links. A call with "Activities" and IDs
            // [3, 7] triggers a second call with "ActivitiesXUsers", the same IDs and the same
            // instruction, and 0 for the second field, which that entity ignores.
            if (sNameTable == "gbl_activities")
            {
                // The nested call maps to gbl_activities_users, which fails the check above, so
                // the recursion goes only one level deep. It clears ActivitiesXUsers in ds and
                // fills the same target DataSet as the outer call.
                PopulateTheTables("ActivitiesXUsers", iValuesField1, 0, iInstruction);
            }
        }
        #endregion
    }
}
