/*
 * Pulls agent and car-system rows from a remote MySQL server, whose connection string comes from
 * readRegistry("Host"), and from the sma database on localhost into the shared DataSet ds. It
 * compares the two sides by key and modified timestamp and records which agents need an insert or
 * an update in tableSyncInsert or tableSyncUpdate. Those rows are grouped by their IDTable value
 * into agent-id lists that go to PopulateTheTables. Address-book, telephone and electronic-address
 * rows are fetched into dsSyncInsert or dsSyncUpdate, and changed car-system rows are copied there
 * as a CarsXSystems table. The collected table ids are then sorted and passed to SaveSyncInsert,
 * and after that to SaveSyncUpdate, so every insert runs before any update. A progress form stays
 * open across the stages, and when new agents were found pSetAutoIncrementAgents is called on the
 * local database.
 */
using appWelriRa;
using appWelriRa.Architecture;
using appWelriRa.Presentation;
using MySql.Data.MySqlClient;
using Renci.SshNet;
using Renci.SshNet.Sftp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace appWelriRa.Architecture
{
    internal partial class ClassModule
    {

        #region SYNC

        /// <summary>
        /// Takes no arguments and returns nothing; it works only through class-level state (ds,
        /// dsSyncInsert, dsSyncUpdate, the dcKeys arrays, frmProgressHere), which it dereferences
        /// without checks, so that state must exist before the call.
        /// </summary>
        public void DoSynchronize()
        {
            // The progress form is created and shown before any database work, so the user sees it
            // while the remote and local queries run.
            FormProgressBar frmProgressBar = new FormProgressBar();
            frmProgressBar.Show();
            // The form is also stored in frmProgressHere, a field of this class, so other members
            // can reach the same instance while this method runs.
            frmProgressHere = frmProgressBar;
            // Progress advances in fixed steps through the method: 1 here, then 10 after the agent
            // comparison, 30 after the car-system comparison, 60 after the insert pass and 100 at
            // the end.
            frmProgressBar.SetProgress(1, "Initial process ...");

            // Set to true only when a remote agent has no matching local row. Near the end it
            // decides whether pSetAutoIncrementAgents is run on the local database.
            bool IsIncreaseAgents = false;
            // Only MySqlException is handled below. Any other exception, such as an
            // InvalidCastException from a Convert call on a DBNull value, leaves this method
            // without closing the progress form.
            try
            {
                //Clear tables and create relationship for new data
                foreach (DataTable dt in ds.Tables)
                {
                    // On the first call these tables are not yet in ds, so each is cleared only
                    // when its name turns up in the loop. Clearing matters because a Fill into a
                    // table that still holds rows from an earlier call would add to that old data
                    // instead of starting fresh.
                    if (dt.TableName == "AgentsRemote")
                        ds.Tables["AgentsRemote"].Rows.Clear();
                    if (dt.TableName == "AgentsLocal")
                        ds.Tables["AgentsLocal"].Rows.Clear();
                    if (dt.TableName == "CarsXSystemsRemote")
                        ds.Tables["CarsXSystemsRemote"].Rows.Clear();
                    if (dt.TableName == "CarsXSystemsLocal")
                        ds.Tables["CarsXSystemsLocal"].Rows.Clear();
                }

                //Remote *********
                MySqlConnection conexao = new MySqlConnection(readRegistry("Host"));
                // No Open call is made for Fill: the adapter opens a closed connection itself and
                // closes it again when done. The first Fill creates the AgentsRemote table in ds.
                MySqlCommand command = new MySqlCommand("CALL pGetAgentsAll();", conexao);
                MySqlDataAdapter adapter = new MySqlDataAdapter(command);
                adapter.Fill(ds, "AgentsRemote");
                // The key is set after Fill, once the IDAgent column exists. The array slots are
                // filled first and then assigned as the table's key.
                dcKeysAgRemote[0] = ds.Tables["AgentsRemote"].Columns["IDAgent"];
                ds.Tables["AgentsRemote"].PrimaryKey = dcKeysAgRemote;
                
                command = new MySqlCommand("CALL pGetCarsXSystemsAll();", conexao);
                adapter = new MySqlDataAdapter(command);
                adapter.Fill(ds, "CarsXSystemsRemote");
                // The composite key is (IDAgent, IDSystem), in that order. Its order must match
                // the two-value key array built inside the car-system loop below.
                dcKeysCSRemote[0] = ds.Tables["CarsXSystemsRemote"].Columns["IDAgent"];
                dcKeysCSRemote[1] = ds.Tables["CarsXSystemsRemote"].Columns["IDSystem"];
                ds.Tables["CarsXSystemsRemote"].PrimaryKey = dcKeysCSRemote;
                //End Remote ---------

                //Local ***********
                conexao = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");
                // The same two procedures run against the local database, so AgentsLocal and
                // CarsXSystemsLocal end up with the same columns as the remote tables.
                command = new MySqlCommand("CALL pGetAgentsAll();", conexao);
                adapter = new MySqlDataAdapter(command);
                adapter.Fill(ds, "AgentsLocal");
                // Rows.Find(IDAgentRemote) in the agent loop searches this key. Without a primary
                // key, Find throws MissingPrimaryKeyException.
                dcKeysAgLocal[0] = ds.Tables["AgentsLocal"].Columns["IDAgent"];
                ds.Tables["AgentsLocal"].PrimaryKey = dcKeysAgLocal;

                command = new MySqlCommand("CALL pGetCarsXSystemsAll();", conexao);
                adapter = new MySqlDataAdapter(command);
                adapter.Fill(ds, "CarsXSystemsLocal");
                // This composite key is what Rows.Find(key) on CarsXSystemsLocal relies on.
                // Example: a remote row with IDAgent 7 and IDSystem 3 is looked up as {7, 3}.
                dcKeysCSLocal[0] = ds.Tables["CarsXSystemsLocal"].Columns["IDAgent"];
                dcKeysCSLocal[1] = ds.Tables["CarsXSystemsLocal"].Columns["IDSystem"];
                ds.Tables["CarsXSystemsLocal"].PrimaryKey = dcKeysCSLocal;
                //End Local ------
                
                //Clear tables
                foreach (DataTable dt in ds.Tables)
                {
                    // These two tables are not created in this method; they appear in ds through
                    // the merges in the agent loop. Their rows from an earlier call are removed
                    // here, so only this run's changes are counted and grouped.
                    if (dt.TableName == "tableSyncUpdate")
                        ds.Tables["tableSyncUpdate"].Rows.Clear();
                    if (dt.TableName == "tableSyncInsert")
                        ds.Tables["tableSyncInsert"].Rows.Clear();
                }

                //Creates new column for marking the procedure 
                //0->None, 2->Update, 1->Insert and 4->Priority
                if(ds.Tables["AgentsRemote"].Columns.Count == 4)
                {
                    // The column is added only while the table still has its four fetched columns.
                    // After the first add it has five, so later calls skip this step; adding a
                    // second column named gear would throw DuplicateNameException.
                    ds.Tables["AgentsRemote"].Columns.Add("gear", System.Type.GetType("System.Int32"));
                }

                //Default value for all rows is "0"
                foreach (DataRow r in ds.Tables["AgentsRemote"].Rows)
                {
                    // Rows just filled have no gear value (DBNull). Convert.ToInt32 on DBNull
                    // throws, so the counting loop that reads gear needs every row set to 0 first.
                    r["gear"] = 0;
                }

                //Agents Remote and Local        
                int countRemote = ds.Tables["AgentsRemote"].Rows.Count;
                int countLocal = ds.Tables["AgentsLocal"].Rows.Count;
                int lastIDAgLocal = countLocal > 0 ? Convert.ToInt32(ds.Tables["AgentsLocal"].Rows[countLocal - 1]["IDAgent"]) : 0;
                // Each remote agent ends in one of three states: no local row, so gear becomes 1
                // and it is queued for insert; a newer remote timestamp, so gear becomes 2 or 4
                // and it is queued for update; or anything else, so gear stays 0 and nothing is
                // queued.
                for (int i = 0; i < countRemote; i++)
                {
                    int IDAgentRemote = Convert.ToInt32(ds.Tables["AgentsRemote"].Rows[i]["IDAgent"]);
                    DateTime ModifiedRemote = Convert.ToDateTime(ds.Tables["AgentsRemote"].Rows[i]["Modified"]);
                    bool ActiveRemote = Convert.ToBoolean(ds.Tables["AgentsRemote"].Rows[i]["Active"]);

                    // Find uses the single-column IDAgent key on AgentsLocal and returns null when
                    // the agent is not in the local database.
                    DataRow row = ds.Tables["AgentsLocal"].Rows.Find(IDAgentRemote);
                    if (row != null)
                    {
                        DateTime ModifiedLocal = Convert.ToDateTime(row["Modified"]);                     
                        // The comparison is strict, so equal timestamps mean no change, and a
                        // local row newer than the remote one is also left alone.
                        if (ModifiedRemote > ModifiedLocal)
                        {
                            //Update all target tables
                            ds.Merge(SynchronizeWithUpdate());
                            // The row is added by position, so the order of agent id, IDTPAgent,
                            // active flag and modified time must match the columns of
                            // tableSyncUpdate. The grouping code later reads IDAgent and IDTable
                            // from these rows. ds.Tables["tableSyncUpdate"] would be null here if
                            // ds held no table of that name after the merge above.
                            ds.Tables["tableSyncUpdate"].Rows.Add(new Object[] { IDAgentRemote, 
                                                            Convert.ToInt32(ds.Tables["AgentsRemote"].Rows[i]["IDTPAgent"]), ActiveRemote, ModifiedRemote }); 

                            int TPAgentRemote = Convert.ToInt32(ds.Tables["AgentsRemote"].Rows[i]["IDTPAgent"]);
                            int TPAgentLocal = Convert.ToInt32(row["IDTPAgent"]);
                            // The gear value shows whether the agent's IDTPAgent changed. Example:
                            // local IDTPAgent 3 and remote IDTPAgent 3 give gear 2; local 3 and
                            // remote 5 give gear 4.
                            if (TPAgentRemote == TPAgentLocal)
                            {
                                ds.Tables["AgentsRemote"].Rows[i]["gear"] = 2;
                            }
                            else
                            {
                                ds.Tables["AgentsRemote"].Rows[i]["gear"] = 4;
                            }
                        }
                    }
                    else
                    {
                        //Insert all target tables
                        ds.Merge(SynchronizeWithInsert());
                        // The same positional layout as the update row is used here, so the column
                        // order of tableSyncInsert must match it.
                        ds.Tables["tableSyncInsert"].Rows.Add(new Object[] { IDAgentRemote, 
                                                            Convert.ToInt32(ds.Tables["AgentsRemote"].Rows[i]["IDTPAgent"]), ActiveRemote, ModifiedRemote });
                        ds.Tables["AgentsRemote"].Rows[i]["gear"] = 1;
                        // One new agent is enough to trigger the auto-increment call after both
                        // save passes.
                        IsIncreaseAgents = true;
                    }
                }
                //End of Agents

                frmProgressBar.SetProgress(10, "\nCaptured data to be processed!");

                //Synchrnism Agents *************
                bool IsUpdate = false; //flag for process "update"
                bool IsInsert = false; //flag for process "insert"
                int countUpdateSync = 0; //count rows sync update
                int countInsertSync = 0;  //count rows sync insert
                int countGearSync = 0;    //count rows of all sync
                //control flow
                foreach (DataTable dt in ds.Tables)
                {
                    // The flags become true as soon as the table exists, even if it has no rows.
                    // The row count is checked again in each pass before grouping, and the
                    // car-system comparison below can also set these flags.
                    if (dt.TableName == "tableSyncUpdate")
                    {
                        IsUpdate = true;
                        countUpdateSync = ds.Tables["tableSyncUpdate"].Rows.Count;
                    }
                    if (dt.TableName == "tableSyncInsert")
                    {
                        IsInsert = true;
                        countInsertSync = ds.Tables["tableSyncInsert"].Rows.Count;
                    }
                }
                //count rows all sync
                for (int i = 0; i < countRemote; i++)
                    if (Convert.ToInt32(ds.Tables["AgentsRemote"].Rows[i]["gear"]) != 0)
                        countGearSync++;
                
                //rows subtraction for counting agents without modifications
                int countNothingSync = countGearSync - (countUpdateSync + countInsertSync);

                //Remote ******
                conexao = new MySqlConnection(readRegistry("Host"));

                //Synchronize System, Operator and User(AddressesBook, Telephones, ElectronicAddresses) first (FK)
                bool IsAddressesBookTelephonesOrElectronicAddresses_I = false;
                // Address data is fetched first so that the Insert region can test the row counts
                // of the fetched tables before it builds the save order.
                if (IsInsert)
                {
                    // Only queued agents whose IDTable is 9 or 10 need address-book, telephone and
                    // electronic-address rows.
                    DataRow[] rowsSyncTables = ds.Tables["tableSyncInsert"].Select("IDTable = 9 OR IDTable = 10");
                    if (rowsSyncTables.Length != 0)
                    {
                        IsAddressesBookTelephonesOrElectronicAddresses_I = true;
                        // The agent ids are joined into one pipe-separated string with a trailing
                        // separator. Example: agents 5 and 8 give "5|8|", which is passed as the
                        // single @IDAgents parameter of each procedure.
                        string rowsIDAgents = "";                        
                        foreach (DataRow item in rowsSyncTables)
                        {
                            rowsIDAgents += item["IDAgent"].ToString() + "|";
                        }
                        // The three fills create the AddressesBook, Telephones and
                        // ElectronicAddresses tables in dsSyncInsert. The Insert region reads
                        // those tables by name only when
                        // IsAddressesBookTelephonesOrElectronicAddresses_I is true, because they
                        // exist only after this block has run.
                        command = new MySqlCommand("CALL pGetSyncAddressesBook(@IDAgents);", conexao);
                        command.Parameters.AddWithValue("@IDAgents", rowsIDAgents);
                        adapter = new MySqlDataAdapter(command);
                        adapter.Fill(dsSyncInsert, "AddressesBook");

                        command = new MySqlCommand("CALL pGetSyncTelephones(@IDAgents);", conexao);
                        command.Parameters.AddWithValue("@IDAgents", rowsIDAgents);
                        adapter = new MySqlDataAdapter(command);
                        adapter.Fill(dsSyncInsert, "Telephones");

                        command = new MySqlCommand("CALL pGetSyncElectronicAddresses(@IDAgents);", conexao);
                        command.Parameters.AddWithValue("@IDAgents", rowsIDAgents);
                        adapter = new MySqlDataAdapter(command);
                        adapter.Fill(dsSyncInsert, "ElectronicAddresses");                        
                    }
                }

                // Mirrors the insert block above, but uses tableSyncUpdate and fills dsSyncUpdate.
                // The Update region reads those tables only when this flag is true.
                bool IsAddressesBookTelephonesOrElectronicAddresses_U = false;
                if (IsUpdate)
                {
                    // The same IDTable 9 or 10 filter is applied to the agents queued for update.
                    DataRow[] rowsSyncTables = ds.Tables["tableSyncUpdate"].Select("IDTable = 9 OR IDTable = 10");
                    if (rowsSyncTables.Length != 0)
                    {
                        IsAddressesBookTelephonesOrElectronicAddresses_U = true;
                        string rowsIDAgents = "";
                        foreach (DataRow item in rowsSyncTables)
                        {
                            rowsIDAgents += item["IDAgent"].ToString() + "|";
                        }
                        // The same three procedures and the same pipe-separated id string are
                        // used, with the results going to dsSyncUpdate instead of dsSyncInsert.
                        command = new MySqlCommand("CALL pGetSyncAddressesBook(@IDAgents);", conexao);
                        command.Parameters.AddWithValue("@IDAgents", rowsIDAgents);
                        adapter = new MySqlDataAdapter(command);
                        adapter.Fill(dsSyncUpdate, "AddressesBook");

                        command = new MySqlCommand("CALL pGetSyncTelephones(@IDAgents);", conexao);
                        command.Parameters.AddWithValue("@IDAgents", rowsIDAgents);
                        adapter = new MySqlDataAdapter(command);
                        adapter.Fill(dsSyncUpdate, "Telephones");

                        command = new MySqlCommand("CALL pGetSyncElectronicAddresses(@IDAgents);", conexao);
                        command.Parameters.AddWithValue("@IDAgents", rowsIDAgents);
                        adapter = new MySqlDataAdapter(command);
                        adapter.Fill(dsSyncUpdate, "ElectronicAddresses");
                    }
                }
                //End System, Operator and User

                #region CarsXSystems
                //CarsXSystems Remote and Local
                int countCSRemote = ds.Tables["CarsXSystemsRemote"].Rows.Count;
                int countCSLocal = ds.Tables["CarsXSystemsLocal"].Rows.Count;
                // Clone copies the columns and primary key of CarsXSystemsRemote but no rows,
                // giving two empty tables that keep the name CarsXSystemsRemote.
                DataTable dtInsert = ds.Tables["CarsXSystemsRemote"].Clone();
                DataTable dtUpdate = ds.Tables["CarsXSystemsRemote"].Clone();
                //Search each registration in Local based on Remote
                for (int i = 0; i < countCSRemote; i++)
                {
                    // The key array must follow the (IDAgent, IDSystem) order of dcKeysCSLocal, or
                    // Find compares the values against the wrong columns.
                    object[] key = new object[2];
                    key[0] = Convert.ToInt32(ds.Tables["CarsXSystemsRemote"].Rows[i]["IDAgent"]);
                    key[1] = Convert.ToInt32(ds.Tables["CarsXSystemsRemote"].Rows[i]["IDSystem"]);

                    DataRow row = ds.Tables["CarsXSystemsLocal"].Rows.Find(key);
                    if (row != null)
                    {
                        // Car-system rows use a ModifiedDate column, while agents use Modified. A
                        // remote row is copied for update only when its date is strictly later
                        // than the local one.
                        DateTime dtRemote = Convert.ToDateTime(ds.Tables["CarsXSystemsRemote"].Rows[i]["ModifiedDate"]);
                        DateTime dtLocal = Convert.ToDateTime(row["ModifiedDate"]);
                        if (dtRemote > dtLocal)
                        {
                            // Setting IsUpdate here lets the Update region run even when no agent
                            // changed and only car-system rows differ.
                            IsUpdate = true;
                            dtUpdate.ImportRow(ds.Tables["CarsXSystemsRemote"].Rows[i]);
                        }
                    }
                    else
                    {
                        IsInsert = true;
                        // ImportRow copies the row's values into dtInsert and leaves the source
                        // row in CarsXSystemsRemote.
                        dtInsert.ImportRow(ds.Tables["CarsXSystemsRemote"].Rows[i]);
                    }
                }
                //End CarsXSystems Remote and Local

                frmProgressBar.SetProgress(30, "\nSynchrnism data ...");
                #endregion

                #region Insert
                if (IsInsert)
                {
                    // Collects the numeric table ids to save in this pass. 26 stands for the
                    // CarsXSystems table and 11 to 13 for the three address tables, and the
                    // grouping loop below adds the ids read from tableSyncInsert.
                    List<int> listSyncTable = new List<int>();
                    if (dtInsert.Rows.Count > 0)
                    {
                        // A copy is added, not dtInsert itself. The copy keeps the name
                        // CarsXSystemsRemote, so it is renamed right after being added and is then
                        // found in dsSyncInsert as CarsXSystems.
                        dsSyncInsert.Tables.Add(dtInsert.Copy());
                        dsSyncInsert.Tables["CarsXSystemsRemote"].TableName = "CarsXSystems";
                        listSyncTable.Add(26);
                    }
                    if (IsAddressesBookTelephonesOrElectronicAddresses_I)
                    {
                        // An id is listed only when its fetched table has rows. Example: if
                        // Telephones came back empty, 12 is left out and SaveSyncInsert(12) is not
                        // called.
                        if (dsSyncInsert.Tables["AddressesBook"].Rows.Count > 0)
                            listSyncTable.Add(11);
                        if (dsSyncInsert.Tables["Telephones"].Rows.Count > 0)
                            listSyncTable.Add(12);
                        if (dsSyncInsert.Tables["ElectronicAddresses"].Rows.Count > 0)
                            listSyncTable.Add(13);
                    }
                    // The loop only finds tableSyncInsert, and the break after the
                    // PopulateTheTables calls ends it once that table has been handled.
                    foreach (DataTable dt in ds.Tables)
                    {
                        if (dt.TableName == "tableSyncInsert")
                        {
                            if (ds.Tables["tableSyncInsert"].Rows.Count > 0)
                            {
                                // There is one agent-id list per IDTable value. None exist for 11,
                                // 12, 13 or 26, because those tables are filled by the procedure
                                // calls and the car-system comparison above.
                                List<int> IDList_1 = new List<int>();
                                List<int> IDList_2 = new List<int>();
                                List<int> IDList_3 = new List<int>();
                                List<int> IDList_4 = new List<int>();
                                List<int> IDList_5 = new List<int>();
                                List<int> IDList_6 = new List<int>();
                                List<int> IDList_7 = new List<int>();
                                List<int> IDList_8 = new List<int>();
                                List<int> IDList_9 = new List<int>();
                                List<int> IDList_10 = new List<int>();
                                List<int> IDList_14 = new List<int>();
                                List<int> IDList_15 = new List<int>();
                                List<int> IDList_16 = new List<int>();
                                List<int> IDList_17 = new List<int>();
                                List<int> IDList_18 = new List<int>();
                                List<int> IDList_19 = new List<int>();
                                List<int> IDList_20 = new List<int>();
                                List<int> IDList_21 = new List<int>();
                                List<int> IDList_22 = new List<int>();
                                List<int> IDList_23 = new List<int>();
                                List<int> IDList_24 = new List<int>();
                                for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                                {
                                    switch (Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDTable"]))
                                    {
                                        case 1:
                                            IDList_1.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            // List.Find returns 0, the default int, when nothing
                                            // matches, so comparing the result with the id is a
                                            // membership test. Example: with listSyncTable = [26,
                                            // 11], Find(item == 1) gives 0, so 1 is added; the
                                            // next IDTable 1 row finds 1 and adds nothing.
                                            if (!(listSyncTable.Find(item => item == 1) == 1))
                                                listSyncTable.Add(1);
                                            break;
                                        case 2:
                                            IDList_2.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 2) == 2))
                                                listSyncTable.Add(2);
                                            break;
                                        case 3:
                                            IDList_3.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 3) == 3))
                                                listSyncTable.Add(3);
                                            break;
                                        case 4:
                                            IDList_4.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 4) == 4))
                                                listSyncTable.Add(4);
                                            break;
                                        case 5:
                                            IDList_5.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 5) == 5))
                                                listSyncTable.Add(5);
                                            break;
                                        case 6:
                                            IDList_6.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 6) == 6))
                                                listSyncTable.Add(6);
                                            break;
                                        case 7:
                                            IDList_7.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 7) == 7))
                                                listSyncTable.Add(7);
                                            break;
                                        case 8:
                                            IDList_8.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 8) == 8))
                                                listSyncTable.Add(8);
                                            break;
                                        case 9:
                                            IDList_9.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 9) == 9))
                                                listSyncTable.Add(9);
                                            break;
                                        case 10:
                                            IDList_10.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 10) == 10))
                                                listSyncTable.Add(10);
                                            break;
                                        // Cases 11 to 13 and 26 only skip the row. An IDTable
                                        // value outside 1 to 26 matches no case and is ignored as
                                        // well.
                                        case 11:
                                            break;
                                        case 12:
                                            break;
                                        case 13:
                                            break;
                                        case 14:
                                            IDList_14.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 14) == 14))
                                                listSyncTable.Add(14);
                                            break;
                                        // IDTable 15 and 16 fill the same list, and only id 16 is
                                        // recorded, so the TypesTelephones call below receives the
                                        // agents of both values.
                                        case 15:
                                        case 16:
                                            IDList_15.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 16) == 16))
                                                listSyncTable.Add(16);
                                            break;
                                        // From here on each list's number is one below its
                                        // IDTable: 17 goes to IDList_16, and so on up to 25 going
                                        // to IDList_24. The calls below pair each list with the
                                        // same table id.
                                        case 17:
                                            IDList_16.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 17) == 17))
                                                listSyncTable.Add(17);
                                            break;
                                        case 18:
                                            IDList_17.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 18) == 18))
                                                listSyncTable.Add(18);
                                            break;
                                        case 19:
                                            IDList_18.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 19) == 19))
                                                listSyncTable.Add(19);
                                            break;
                                        case 20:
                                            IDList_19.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 20) == 20))
                                                listSyncTable.Add(20);
                                            break;
                                        case 21:
                                            IDList_20.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 21) == 21))
                                                listSyncTable.Add(21);
                                            break;
                                        case 22:
                                            IDList_21.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 22) == 22))
                                                listSyncTable.Add(22);
                                            break;
                                        case 23:
                                            IDList_22.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 23) == 23))
                                                listSyncTable.Add(23);
                                            break;
                                        case 24:
                                            IDList_23.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 24) == 24))
                                                listSyncTable.Add(24);
                                            break;
                                        case 25:
                                            IDList_24.Add(Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 25) == 25))
                                                listSyncTable.Add(25);
                                            break;
                                        case 26:
                                            break;
                                    }
                                }

                                // Each table id present in listSyncTable gets one
                                // PopulateTheTables call, made in this fixed order with the table
                                // name, the agent ids and 0. The last argument is 1 here and 2 in
                                // the Update region, the same codes the gear column uses for
                                // insert and update.
                                if (listSyncTable.IndexOf(1) != -1)
                                    PopulateTheTables("Systems", IDList_1, 0, 1);
                                if (listSyncTable.IndexOf(2) != -1)
                                    PopulateTheTables("Operators", IDList_2, 0, 1);
                                if (listSyncTable.IndexOf(3) != -1)
                                    PopulateTheTables("Projects", IDList_3, 0, 1);
                                if (listSyncTable.IndexOf(4) != -1)
                                    PopulateTheTables("Locals", IDList_4, 0, 1);
                                if (listSyncTable.IndexOf(5) != -1)
                                    PopulateTheTables("Trains", IDList_5, 0, 1);
                                if (listSyncTable.IndexOf(6) != -1)
                                    PopulateTheTables("Cars", IDList_6, 0, 1);
                                if (listSyncTable.IndexOf(7) != -1)
                                    PopulateTheTables("UnitsComponents", IDList_7, 0, 1);
                                if (listSyncTable.IndexOf(8) != -1)
                                    PopulateTheTables("Activities", IDList_8, 0, 1);
                                if (listSyncTable.IndexOf(9) != -1)
                                    PopulateTheTables("Users", IDList_9, 0, 1);
                                if (listSyncTable.IndexOf(10) != -1)
                                    PopulateTheTables("Contacts", IDList_10, 0, 1);
                                if (listSyncTable.IndexOf(14) != -1)
                                    PopulateTheTables("StatusOfActivities", IDList_14, 0, 1);
                                // The presence check is for id 16, but the list passed is
                                // IDList_15, which holds the agents of IDTable 15 and 16.
                                if (listSyncTable.IndexOf(16) != -1)
                                    PopulateTheTables("TypesTelephones", IDList_15, 0, 1);
                                if (listSyncTable.IndexOf(17) != -1)
                                    PopulateTheTables("TypesElectronicAddresses", IDList_16, 0, 1);
                                if (listSyncTable.IndexOf(18) != -1)
                                    PopulateTheTables("CitiesStatesAndCountries", IDList_17, 0, 1);
                                if (listSyncTable.IndexOf(19) != -1)
                                    PopulateTheTables("Privileges", IDList_18, 0, 1);
                                if (listSyncTable.IndexOf(20) != -1)
                                    PopulateTheTables("SystemItems", IDList_19, 0, 1);
                                if (listSyncTable.IndexOf(21) != -1)
                                    PopulateTheTables("StatusOfEquipments", IDList_20, 0, 1);
                                if (listSyncTable.IndexOf(22) != -1)
                                    PopulateTheTables("UnusedUnits", IDList_21, 0, 1);
                                if (listSyncTable.IndexOf(23) != -1)
                                    PopulateTheTables("SoftwareVersion", IDList_22, 0, 1);
                                if (listSyncTable.IndexOf(24) != -1)
                                    PopulateTheTables("HistoryEquipments", IDList_23, 0, 1);
                                if (listSyncTable.IndexOf(25) != -1)
                                    PopulateTheTables("ActivitiesXUsers", IDList_24, 0, 1);

                                // Stops the foreach over ds.Tables once tableSyncInsert has been
                                // grouped and populated.
                                break;
                            }
                        }
                    }
                    // The ascending sort sets the save order no matter when each id was added.
                    // Example: [26, 11, 13, 1, 9] becomes 1, 9, 11, 13, 26, so Systems and Users
                    // come before the address tables and CarsXSystems is saved last.
                    listSyncTable.Sort();//Sort after (Order)
                    foreach (int tableID in listSyncTable)
                    {
                        // SaveSyncInsert is called once for each distinct table id, in the sorted
                        // order.
                        SaveSyncInsert(tableID);
                    }
                }
                #endregion

                frmProgressBar.SetProgress(60, "\nSynchrnism data ...");

                #region Update
                // Mirrors the Insert region with dsSyncUpdate, tableSyncUpdate, a last argument of
                // 2 and SaveSyncUpdate. It runs only after every insert id has been saved.
                if (IsUpdate)
                {
                    // A new list is used, so the ids saved in the insert pass are not repeated
                    // here.
                    List<int> listSyncTable = new List<int>();
                    if (dtUpdate.Rows.Count > 0)
                    {
                        // The copy is added under CarsXSystemsRemote and renamed at once, just as
                        // in the Insert region, so dsSyncUpdate holds it as CarsXSystems.
                        dsSyncUpdate.Tables.Add(dtUpdate.Copy());
                        dsSyncUpdate.Tables["CarsXSystemsRemote"].TableName = "CarsXSystems";
                        listSyncTable.Add(26);
                    }
                    // The three address tables in dsSyncUpdate exist only if the update address
                    // fetch above ran, so this flag guards every lookup by name.
                    if (IsAddressesBookTelephonesOrElectronicAddresses_U)
                    {
                        if (dsSyncUpdate.Tables["AddressesBook"].Rows.Count > 0)
                            listSyncTable.Add(11);
                        if (dsSyncUpdate.Tables["Telephones"].Rows.Count > 0)
                            listSyncTable.Add(12);
                        if (dsSyncUpdate.Tables["ElectronicAddresses"].Rows.Count > 0)
                            listSyncTable.Add(13);
                    }
                    // The loop handles only tableSyncUpdate, and the break after the calls ends
                    // it.
                    foreach (DataTable dt in ds.Tables)
                    {
                        if (dt.TableName == "tableSyncUpdate")
                        {
                            if (ds.Tables["tableSyncUpdate"].Rows.Count > 0)
                            {
                                List<int> IDList_1 = new List<int>();
                                List<int> IDList_2 = new List<int>();
                                List<int> IDList_3 = new List<int>();
                                List<int> IDList_4 = new List<int>();
                                List<int> IDList_5 = new List<int>();
                                List<int> IDList_6 = new List<int>();
                                List<int> IDList_7 = new List<int>();
                                List<int> IDList_8 = new List<int>();
                                List<int> IDList_9 = new List<int>();
                                List<int> IDList_10 = new List<int>();
                                List<int> IDList_14 = new List<int>();
                                List<int> IDList_15 = new List<int>();
                                List<int> IDList_16 = new List<int>();
                                List<int> IDList_17 = new List<int>();
                                List<int> IDList_18 = new List<int>();
                                List<int> IDList_19 = new List<int>();
                                List<int> IDList_20 = new List<int>();
                                List<int> IDList_21 = new List<int>();
                                List<int> IDList_22 = new List<int>();
                                List<int> IDList_23 = new List<int>();
                                List<int> IDList_24 = new List<int>();
                                for (int i = 0; i < ds.Tables["tableSyncUpdate"].Rows.Count; i++)
                                {
                                    // The case layout must stay the same as in the Insert region.
                                    // Cases 11 to 13 and 26 are skipped, 15 and 16 share one list,
                                    // and 17 to 25 use lists numbered one below.
                                    switch (Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDTable"]))
                                    {
                                        case 1:
                                            IDList_1.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 1) == 1))
                                                listSyncTable.Add(1);
                                            break;
                                        case 2:
                                            IDList_2.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 2) == 2))
                                                listSyncTable.Add(2);
                                            break;
                                        case 3:
                                            IDList_3.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 3) == 3))
                                                listSyncTable.Add(3);
                                            break;
                                        case 4:
                                            IDList_4.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 4) == 4))
                                                listSyncTable.Add(4);
                                            break;
                                        case 5:
                                            IDList_5.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 5) == 5))
                                                listSyncTable.Add(5);
                                            break;
                                        case 6:
                                            IDList_6.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 6) == 6))
                                                listSyncTable.Add(6);
                                            break;
                                        case 7:
                                            IDList_7.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 7) == 7))
                                                listSyncTable.Add(7);
                                            break;
                                        case 8:
                                            IDList_8.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 8) == 8))
                                                listSyncTable.Add(8);
                                            break;
                                        case 9:
                                            IDList_9.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 9) == 9))
                                                listSyncTable.Add(9);
                                            break;
                                        case 10:
                                            IDList_10.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 10) == 10))
                                                listSyncTable.Add(10);
                                            break;
                                        case 11:
                                            break;
                                        case 12:
                                            break;
                                        case 13:
                                            break;
                                        case 14:
                                            IDList_14.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 14) == 14))
                                                listSyncTable.Add(14);
                                            break;
                                        // The same merge applies: IDTable 15 and 16 both go to
                                        // IDList_15 and are saved only under id 16.
                                        case 15:
                                        case 16:
                                            IDList_15.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 16) == 16))
                                                listSyncTable.Add(16);
                                            break;
                                        case 17:
                                            IDList_16.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 17) == 17))
                                                listSyncTable.Add(17);
                                            break;
                                        case 18:
                                            IDList_17.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 18) == 18))
                                                listSyncTable.Add(18);
                                            break;
                                        case 19:
                                            IDList_18.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 19) == 19))
                                                listSyncTable.Add(19);
                                            break;
                                        case 20:
                                            IDList_19.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 20) == 20))
                                                listSyncTable.Add(20);
                                            break;
                                        case 21:
                                            IDList_20.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 21) == 21))
                                                listSyncTable.Add(21);
                                            break;
                                        case 22:
                                            IDList_21.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 22) == 22))
                                                listSyncTable.Add(22);
                                            break;
                                        case 23:
                                            IDList_22.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 23) == 23))
                                                listSyncTable.Add(23);
                                            break;
                                        case 24:
                                            IDList_23.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 24) == 24))
                                                listSyncTable.Add(24);
                                            break;
                                        case 25:
                                            IDList_24.Add(Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[i]["IDAgent"]));
                                            if (!(listSyncTable.Find(item => item == 25) == 25))
                                                listSyncTable.Add(25);
                                            break;
                                        case 26:
                                            break;
                                    }
                                }

                                // The same fixed call order as in the Insert region, now with 2 as
                                // the last argument.
                                if (listSyncTable.IndexOf(1) != -1)
                                    PopulateTheTables("Systems", IDList_1, 0, 2);
                                if (listSyncTable.IndexOf(2) != -1)
                                    PopulateTheTables("Operators", IDList_2, 0, 2);
                                if (listSyncTable.IndexOf(3) != -1)
                                    PopulateTheTables("Projects", IDList_3, 0, 2);
                                if (listSyncTable.IndexOf(4) != -1)
                                    PopulateTheTables("Locals", IDList_4, 0, 2);
                                if (listSyncTable.IndexOf(5) != -1)
                                    PopulateTheTables("Trains", IDList_5, 0, 2);
                                if (listSyncTable.IndexOf(6) != -1)
                                    PopulateTheTables("Cars", IDList_6, 0, 2);
                                if (listSyncTable.IndexOf(7) != -1)
                                    PopulateTheTables("UnitsComponents", IDList_7, 0, 2);
                                if (listSyncTable.IndexOf(8) != -1)
                                    PopulateTheTables("Activities", IDList_8, 0, 2);
                                if (listSyncTable.IndexOf(9) != -1)
                                    PopulateTheTables("Users", IDList_9, 0, 2);
                                if (listSyncTable.IndexOf(10) != -1)
                                    PopulateTheTables("Contacts", IDList_10, 0, 2);
                                if (listSyncTable.IndexOf(14) != -1)
                                    PopulateTheTables("StatusOfActivities", IDList_14, 0, 2);
                                if (listSyncTable.IndexOf(16) != -1)
                                    PopulateTheTables("TypesTelephones", IDList_15, 0, 2);
                                if (listSyncTable.IndexOf(17) != -1)
                                    PopulateTheTables("TypesElectronicAddresses", IDList_16, 0, 2);
                                if (listSyncTable.IndexOf(18) != -1)
                                    PopulateTheTables("CitiesStatesAndCountries", IDList_17, 0, 2);
                                if (listSyncTable.IndexOf(19) != -1)
                                    PopulateTheTables("Privileges", IDList_18, 0, 2);
                                if (listSyncTable.IndexOf(20) != -1)
                                    PopulateTheTables("SystemItems", IDList_19, 0, 2);
                                if (listSyncTable.IndexOf(21) != -1)
                                    PopulateTheTables("StatusOfEquipments", IDList_20, 0, 2);
                                if (listSyncTable.IndexOf(22) != -1)
                                    PopulateTheTables("UnusedUnits", IDList_21, 0, 2);
                                if (listSyncTable.IndexOf(23) != -1)
                                    PopulateTheTables("SoftwareVersion", IDList_22, 0, 2);
                                if (listSyncTable.IndexOf(24) != -1)
                                    PopulateTheTables("HistoryEquipments", IDList_23, 0, 2);
                                if (listSyncTable.IndexOf(25) != -1)
                                    PopulateTheTables("ActivitiesXUsers", IDList_24, 0, 2);

                                // Leaves the table loop once tableSyncUpdate has been handled.
                                break;
                            }
                        }
                    }
                    // Ascending order again: lower table ids are saved first and CarsXSystems (26)
                    // last.
                    listSyncTable.Sort();//Sort after (Order)
                    foreach (int tableID in listSyncTable)
                    {
                        // SaveSyncUpdate is called once for each distinct table id.
                        SaveSyncUpdate(tableID);
                    }
                }
                #endregion

                //Increase... If there is a new increase in Remote, then will replicated in Local (Overwritten)
                if (IsIncreaseAgents)
                {
                    conexao = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");

                    // Runs only when at least one remote agent had no local row, and only after
                    // both save passes have finished.
                    command = new MySqlCommand("CALL pSetAutoIncrementAgents();", conexao);
                    // ExecuteNonQuery needs an open connection. A newly created connection is
                    // closed, so in practice this check always opens it.
                    if (conexao.State.ToString() != "Open")
                            conexao.Open();
                    command.ExecuteNonQuery();
                    command.Dispose();
                    conexao.Close();
                }

                // Called after both save passes and the auto-increment step, and before success is
                // reported.
                ClearSyncProcess();
                frmProgressBar.SetProgress(100, "\nSynchrnism data ended.");
                // The success sound plays before the modal message box appears.
                spSuccess.Play();

                string msg = "   The Synchronization was successful!   ";
                // MessageBox.Show blocks until the user closes it, so the progress form stays
                // visible behind the message until then.
                MessageBox.Show(msg, "Occurrence of success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                frmProgressBar.Close();
            }
            catch (MySqlException ex)
            {
                // The exception text is shown as is. The progress form is closed before the modal
                // error box opens, so it does not stay on screen behind it.
                string cannot_connect = ex.Message;
                frmProgressBar.Close();
                MessageBox.Show(cannot_connect, "Synchronization failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
