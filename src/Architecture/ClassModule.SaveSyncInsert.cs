/*
 * Sends the rows of one in-memory table, chosen by iIDTable, to a MySQL database by calling one
 * stored procedure per row. SaveSyncInsert reads the source rows from the shared DataSet
 * dsSyncInsert. For most tables it then looks up the same id in the shared
 * ds.Tables["tableSyncInsert"] to fetch an Active flag and a ModifiedDate, which are passed as
 * extra arguments. Date text from both data sets is rearranged from day/month/year order to
 * year-month-day before it is placed into the CALL text. Both data sets must be filled before the
 * call, and every statement runs on one connection object that is opened and closed around each
 * row.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace appWelriRa.Architecture
{
    partial class ClassModule
    {
        /// <summary>
        /// Picks the source table by comparing iIDTable with members of SaveTablesForSync. The same
        /// number is also passed to most procedures as an argument, so the database side learns
        /// which table the row came from. A value that matches none of the tested members runs
        /// nothing, and the method returns without doing any work. Exceptions from conversion,
        /// string slicing or the database are not caught here and reach the caller; rows sent
        /// before the failure have already been executed.
        /// </summary>
        private void SaveSyncInsert(int iIDTable)
        {
            // Holds only the text of the current CALL statement. Each row overwrites it, so
            // nothing carries over from one row to the next.
            string sSQL = "";
            // One connection object serves every statement in the method. Each row's step opens it
            // if it is not open and closes it after the command, so the object never stays open
            // between rows.
            MySqlConnection oConexaoMySQL = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=PASSWORD_PLACEHOLDER;");

            /* Agents|Systems */
            if (iIDTable == (int)SaveTablesForSync.Systems)
            {
                // Walks the Systems rows in index order, and an empty table sends nothing. If
                // dsSyncInsert has no table with this name, the indexer returns null and reading
                // Rows throws before the loop starts. The same holds for every block below.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Systems"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_ss = Convert.ToInt32(dsSyncInsert.Tables["Systems"].Rows[iRow]["id_agent_ss"]);
                    // ToString on a DBNull cell gives an empty string, so a missing description is
                    // sent as the empty literal '' rather than failing.
                    string ss_description = dsSyncInsert.Tables["Systems"].Rows[iRow]["ss_description"].ToString();
                    // Convert.ToInt32 throws on DBNull, so every integer column read this way must
                    // hold a value in each row, or the whole method stops at that row.
                    int ss_in_a_car = Convert.ToInt32(dsSyncInsert.Tables["Systems"].Rows[iRow]["ss_in_a_car"]);
                    // These two defaults are what the procedure receives when no row of
                    // tableSyncInsert carries this id: Active 0 and the fixed date text on the
                    // next line. That text is already in the year-month-day form that the
                    // rearranged dates take.
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    // Linear scan of tableSyncInsert for the first row whose IDAgent equals this
                    // row's id. With n source rows and m lookup rows, the block does up to n times
                    // m comparisons. The match uses the id alone: lookup rows are not filtered by
                    // table, so whatever tableSyncInsert holds at call time is searched.
                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // Each visited lookup row is converted, so a DBNull IDAgent throws even in
                        // a row that would not have matched.
                        if (id_agent_ss == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            // The Active value of the first matching row becomes iField. The break
                            // two lines below stops at that row, so later rows with the same id
                            // are ignored.
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            // Rearranges "dd/MM/yyyy HH:mm:ss" text into "yyyy-MM-dd HH:mm:ss" by
                            // position: year from index 6, month from 3, day from 0, time from 11.
                            // For example, "25/03/2021 14:05:09" becomes "2021-03-25 14:05:09".
                            // Text shorter than 19 characters throws ArgumentOutOfRangeException,
                            // and text in another order is sent with its parts swapped.
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Arguments are positional, so their order must match pInsertSyncSystems: id,
                    // description, ss_in_a_car, table number, Active flag, modified date. Text
                    // values go inside single quotes after MySqlHelper.EscapeString escapes quote
                    // and backslash characters, so a description such as Door's panel stays one
                    // literal. Integers are appended without quotes.
                    sSQL = "CALL pInsertSyncSystems(" + id_agent_ss + ", '" + MySqlHelper.EscapeString(ss_description) + "', " + ss_in_a_car + ", " + iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    // State.ToString() yields the ConnectionState name, so Open is called whenever
                    // the state is anything but Open, which includes the first row.
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    // ExecuteNonQuery runs the CALL, and the affected-row count it returns is
                    // discarded. A database error throws here and ends the method, leaving the
                    // remaining rows unsent.
                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    // Closing after every row means the next iteration reopens the connection, so
                    // each row costs one open, one command and one close.
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Operators */
            if (iIDTable == (int)SaveTablesForSync.Operators)
            {
                // Same per-row pattern as the Systems block, over the Operators table keyed by
                // id_agent_op.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Operators"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_op = Convert.ToInt32(dsSyncInsert.Tables["Operators"].Rows[iRow]["id_agent_op"]);
                    string op_description = dsSyncInsert.Tables["Operators"].Rows[iRow]["op_description"].ToString();
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // As in every looked-up block, the first tableSyncInsert row with a
                        // matching IDAgent supplies both Active and ModifiedDate.
                        if (id_agent_op == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            // Same positional rearrangement to year-month-day; a ModifiedDate
                            // shorter than 19 characters throws here.
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Argument order for pInsertSyncOperators is id, description, table number,
                    // Active flag, modified date. Unlike Systems, there is no numeric field
                    // between the description and the table number.
                    sSQL = "CALL pInsertSyncOperators(" + id_agent_op + ", '" + MySqlHelper.EscapeString(op_description) + "', " + iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    // Closed after each Operators row, like every other block.
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Projects */
            if (iIDTable == (int)SaveTablesForSync.Projects)
            {
                // Projects rows carry two ids: id_agent_pj, which keys the lookup, and
                // id_agent_op, which is only passed through as an argument.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Projects"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_pj = Convert.ToInt32(dsSyncInsert.Tables["Projects"].Rows[iRow]["id_agent_pj"]);
                    // Passed as the second argument and not used in the lookup.
                    int id_agent_op = Convert.ToInt32(dsSyncInsert.Tables["Projects"].Rows[iRow]["id_agent_op"]);
                    string pj_description = dsSyncInsert.Tables["Projects"].Rows[iRow]["pj_description"].ToString();
                    int pj_number_cars = Convert.ToInt32(dsSyncInsert.Tables["Projects"].Rows[iRow]["pj_number_cars"]);
                    // These two integer columns go to the procedure unchanged; a DBNull in either
                    // throws.
                    int pj_warranty_arrival = Convert.ToInt32(dsSyncInsert.Tables["Projects"].Rows[iRow]["pj_warranty_arrival"]);
                    int pj_warranty_accept = Convert.ToInt32(dsSyncInsert.Tables["Projects"].Rows[iRow]["pj_warranty_accept"]);
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // Matching uses id_agent_pj; the id_agent_op value plays no part in
                        // finding Active and ModifiedDate.
                        if (id_agent_pj == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            // Same rearrangement: "01/07/2019 08:30:00" becomes "2019-07-01
                            // 08:30:00".
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // The statement is built in two pieces. Together they give the order
                    // id_agent_pj, id_agent_op, description, pj_number_cars, pj_warranty_arrival,
                    // pj_warranty_accept, then table number, Active and date.
                    sSQL = "CALL pInsertSyncProjects(" + id_agent_pj + ", " + id_agent_op + ", '" + MySqlHelper.EscapeString(pj_description) + "', " + pj_number_cars + ", ";
                    // Appended to the first piece; the trailing three arguments match those of the
                    // other looked-up blocks.
                    sSQL += pj_warranty_arrival + ", " + pj_warranty_accept + ", " + iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Locals */
            if (iIDTable == (int)SaveTablesForSync.Locals)
            {
                // Locals follows the Operators shape: an id, one description and the three
                // trailing sync values.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Locals"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_lc = Convert.ToInt32(dsSyncInsert.Tables["Locals"].Rows[iRow]["id_agent_lc"]);
                    string lc_description = dsSyncInsert.Tables["Locals"].Rows[iRow]["lc_description"].ToString();
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_lc.
                        if (id_agent_lc == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            // Same rearrangement of ModifiedDate into year-month-day form.
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order for pInsertSyncLocals: id, description, table number, Active flag,
                    // modified date.
                    sSQL = "CALL pInsertSyncLocals(" + id_agent_lc + ", '" + MySqlHelper.EscapeString(lc_description) + "', " + iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Trains */
            if (iIDTable == (int)SaveTablesForSync.Trains)
            {
                // Trains rows bring three date columns of their own. Each is rearranged before the
                // lookup and sent as a quoted literal.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Trains"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_tr = Convert.ToInt32(dsSyncInsert.Tables["Trains"].Rows[iRow]["id_agent_tr"]);
                    int id_agent_pj = Convert.ToInt32(dsSyncInsert.Tables["Trains"].Rows[iRow]["id_agent_pj"]);
                    // Kept as text so it can be sliced; if the cell holds a DateTime, ToString
                    // gives its text in the current culture's format.
                    string tr_accept_date = dsSyncInsert.Tables["Trains"].Rows[iRow]["tr_accept_date"].ToString();
                    int tr_number_cars = Convert.ToInt32(dsSyncInsert.Tables["Trains"].Rows[iRow]["tr_number_cars"]);
                    string tr_description = dsSyncInsert.Tables["Trains"].Rows[iRow]["tr_description"].ToString();
                    string tr_arrival_date = dsSyncInsert.Tables["Trains"].Rows[iRow]["tr_arrival_date"].ToString();
                    string tr_warranty_date = dsSyncInsert.Tables["Trains"].Rows[iRow]["tr_warranty_date"].ToString();

                    // All three dates are sliced by the same positions. A DBNull cell turns into
                    // "" through ToString, and Substring(6, 4) then throws, so every Trains row
                    // needs all three dates filled.
                    tr_accept_date = tr_accept_date.Substring(6,4) + "-" + tr_accept_date.Substring(3, 2) + "-" + tr_accept_date.Substring(0, 2) + " " + tr_accept_date.Substring(11, 8);
                    tr_arrival_date = tr_arrival_date.Substring(6, 4) + "-" + tr_arrival_date.Substring(3, 2) + "-" + tr_arrival_date.Substring(0, 2) + " " + tr_arrival_date.Substring(11, 8);
                    tr_warranty_date = tr_warranty_date.Substring(6, 4) + "-" + tr_warranty_date.Substring(3, 2) + "-" + tr_warranty_date.Substring(0, 2) + " " + tr_warranty_date.Substring(11, 8);

                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_tr; id_agent_pj is only passed through.
                        if (id_agent_tr == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            // Example: a ModifiedDate of "09/11/2022 17:45:00" is sent as
                            // "2022-11-09 17:45:00".
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order for pInsertSyncTrains: id_agent_tr, id_agent_pj, accept date,
                    // tr_number_cars, description, then continued on the next line.
                    sSQL = "CALL pInsertSyncTrains(" + id_agent_tr + ", " + id_agent_pj + ", '" + MySqlHelper.EscapeString(tr_accept_date) + "', " + tr_number_cars + ", '" + MySqlHelper.EscapeString(tr_description) + "', '";
                    // Continues with arrival date and warranty date, then the table number, Active
                    // flag and modified date. Each date is escaped and quoted like any other text
                    // value.
                    sSQL += MySqlHelper.EscapeString(tr_arrival_date) + "', '" + MySqlHelper.EscapeString(tr_warranty_date) + "', " + iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Cars */
            if (iIDTable == (int)SaveTablesForSync.Cars)
            {
                // Cars rows pass their own id, a second id, a description and two integer fields.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Cars"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_cr = Convert.ToInt32(dsSyncInsert.Tables["Cars"].Rows[iRow]["id_agent_cr"]);
                    int id_agent_tr = Convert.ToInt32(dsSyncInsert.Tables["Cars"].Rows[iRow]["id_agent_tr"]);
                    string cr_description = dsSyncInsert.Tables["Cars"].Rows[iRow]["cr_description"].ToString();
                    int cr_order = Convert.ToInt32(dsSyncInsert.Tables["Cars"].Rows[iRow]["cr_order"]);
                    // cr_lock is read as an integer and sent as a bare number.
                    int cr_lock = Convert.ToInt32(dsSyncInsert.Tables["Cars"].Rows[iRow]["cr_lock"]);
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_cr; id_agent_tr is only passed through.
                        if (id_agent_cr == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            // Same year-month-day rearrangement as in the other blocks.
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order for pInsertSyncCars: id_agent_cr, id_agent_tr, description, cr_order,
                    // cr_lock, followed on the next line by the three trailing sync values.
                    sSQL = "CALL pInsertSyncCars(" + id_agent_cr + ", " + id_agent_tr + ", '" + MySqlHelper.EscapeString(cr_description) + "', " + cr_order + ", " + cr_lock + ", ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Units Components */
            if (iIDTable == (int)SaveTablesForSync.UnitsComponents)
            {
                // UnitsComponents has the widest integer set of the simpler blocks. Every one of
                // its six integer columns must be non-null, or Convert.ToInt32 throws for that
                // row.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["UnitsComponents"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_uc = Convert.ToInt32(dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["id_agent_uc"]);
                    int id_agent_cr = Convert.ToInt32(dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["id_agent_cr"]);
                    int id_unit_number = Convert.ToInt32(dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["id_unit_number"]);
                    int id_agent_si = Convert.ToInt32(dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["id_agent_si"]);
                    int id_agent_se = Convert.ToInt32(dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["id_agent_se"]);
                    // The serial number is kept as text and quoted, so leading zeros or letters
                    // pass through unchanged.
                    string uc_serial_number = dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["uc_serial_number"].ToString();
                    string uc_arrival_accept_date = dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["uc_arrival_accept_date"].ToString();
                    string uc_warranty_date = dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["uc_warranty_date"].ToString();
                    string uc_description = dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["uc_description"].ToString();
                    int id_agent_ss = Convert.ToInt32(dsSyncInsert.Tables["UnitsComponents"].Rows[iRow]["id_agent_ss"]);

                    // Both dates need at least 19 characters in day/month/year order, or the
                    // slicing throws or swaps parts.
                    uc_arrival_accept_date = uc_arrival_accept_date.Substring(6, 4) + "-" + uc_arrival_accept_date.Substring(3, 2) + "-" + uc_arrival_accept_date.Substring(0, 2) + " " + uc_arrival_accept_date.Substring(11, 8);
                    uc_warranty_date = uc_warranty_date.Substring(6, 4) + "-" + uc_warranty_date.Substring(3, 2) + "-" + uc_warranty_date.Substring(0, 2) + " " + uc_warranty_date.Substring(11, 8);

                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_uc.
                        if (id_agent_uc == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // The statement is assembled over four lines. Positional order: id_agent_uc,
                    // id_agent_cr, id_unit_number, id_agent_si, id_agent_se, serial number,
                    // arrival/accept date, warranty date, description, id_agent_ss, then table
                    // number, Active and date.
                    sSQL = "CALL pInsertSyncUnitsComponents(";
                    sSQL += id_agent_uc + ", " + id_agent_cr + ", " + id_unit_number + ", " + id_agent_si + ", " + id_agent_se + ", '";
                    // Four quoted text values in a row; each passes through EscapeString before
                    // quoting.
                    sSQL += MySqlHelper.EscapeString(uc_serial_number) + "', '" + MySqlHelper.EscapeString(uc_arrival_accept_date) + "', '" + MySqlHelper.EscapeString(uc_warranty_date) + "', '" + MySqlHelper.EscapeString(uc_description) + "', " + id_agent_ss + ", ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Activities */
            if (iIDTable == (int)SaveTablesForSync.Activities)
            {
                // Activities is the largest block. It reads ids, a number, five dates, several
                // text fields and a related-user list before building one CALL.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Activities"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_ac = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_agent_ac"]);
                    int id_agent_pj = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_agent_pj"]);
                    int id_agent_tr = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_agent_tr"]);
                    int id_agent_cr = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_agent_cr"]);
                    int id_agent_lc = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_agent_lc"]);
                    int id_agent_si = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_agent_si"]);
                    int id_uc_replaced = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_uc_replaced"]);
                    int id_uc_substitute = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_uc_substitute"]);
                    int id_agent_sa = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_agent_sa"]);
                    int ac_number = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_number"]);
                    // Not read from the row: every Activities call sends 0 in this position.
                    int ac_number_out = 0;
                    // The five time columns that follow are read as text and rearranged below.
                    // Each needs the full 19-character date-and-time form, even though most are
                    // named as times.
                    string ac_date = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_date"].ToString();
                    string ac_arrival_time = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_arrival_time"].ToString();
                    string ac_start_time = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_start_time"].ToString();
                    string ac_finish_time = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_finish_time"].ToString();
                    string ac_lunch_time = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_lunch_time"].ToString();
                    string ac_summary_fault = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_summary_fault"].ToString();
                    string ac_faulire_cause = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_faulire_cause"].ToString();
                    string ac_service_performed = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_service_performed"].ToString();
                    // Integer column; DBNull throws here.
                    int ac_number_type = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_number_type"]);
                    int id_agent_se_out = Convert.ToInt32(dsSyncInsert.Tables["Activities"].Rows[iRow]["id_agent_se_out"]);
                    string ac_customer = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_customer"].ToString();
                    string ac_sap_code = dsSyncInsert.Tables["Activities"].Rows[iRow]["ac_sap_code"].ToString();
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    // The five rearrangements run before the lookup, so a malformed date fails the
                    // row before any database work for it.
                    ac_date = ac_date.Substring(6, 4) + "-" + ac_date.Substring(3, 2) + "-" + ac_date.Substring(0, 2) + " " + ac_date.Substring(11, 8);
                    ac_arrival_time = ac_arrival_time.Substring(6, 4) + "-" + ac_arrival_time.Substring(3, 2) + "-" + ac_arrival_time.Substring(0, 2) + " " + ac_arrival_time.Substring(11, 8);
                    ac_start_time = ac_start_time.Substring(6, 4) + "-" + ac_start_time.Substring(3, 2) + "-" + ac_start_time.Substring(0, 2) + " " + ac_start_time.Substring(11, 8);
                    ac_finish_time = ac_finish_time.Substring(6, 4) + "-" + ac_finish_time.Substring(3, 2) + "-" + ac_finish_time.Substring(0, 2) + " " + ac_finish_time.Substring(11, 8);
                    ac_lunch_time = ac_lunch_time.Substring(6, 4) + "-" + ac_lunch_time.Substring(3, 2) + "-" + ac_lunch_time.Substring(0, 2) + " " + ac_lunch_time.Substring(11, 8);

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_ac.
                        if (id_agent_ac == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    /* Guardando registros relacionados do que foi inserido Users webapp */
                    string sActivitiesXUsers = "";
                    // DataTable.Select with the filter "id_agent_ac = N" collects the
                    // ActivitiesXUsers rows linked to this activity. The table must exist in
                    // dsSyncInsert and hold an id_agent_us column.
                    DataRow[] rowsAXU = dsSyncInsert.Tables["ActivitiesXUsers"].Select("id_agent_ac = " + id_agent_ac);
                    foreach (DataRow rowAXU in rowsAXU)
                    {
                        // Each linked user id is followed by a bar. For users 4 and 9 the list
                        // becomes "4|9|". With no linked rows it stays "", and the procedure
                        // receives an empty literal.
                        sActivitiesXUsers += rowAXU["id_agent_us"].ToString() + "|";
                    }

                    // Order starts with id_agent_ac, id_agent_pj, id_agent_tr, id_agent_cr,
                    // id_agent_lc. The following lines add the remaining ids and numbers, then the
                    // five dates, the text fields, and the user list.
                    sSQL = "CALL pInsertSyncActivities(" + id_agent_ac + ", " + id_agent_pj + ", " + id_agent_tr + ", " + id_agent_cr + ", " + id_agent_lc + ", ";
                    sSQL += id_agent_si + ", " + id_uc_replaced + ", " + id_uc_substitute + ", " + id_agent_sa + ", " + ac_number + ", ";
                    // ac_number_out (always 0) precedes the five dates, which are quoted in the
                    // order date, arrival, start, finish, lunch.
                    sSQL += ac_number_out + ", '" + MySqlHelper.EscapeString(ac_date) + "', '" + MySqlHelper.EscapeString(ac_arrival_time) + "', '" + MySqlHelper.EscapeString(ac_start_time) + "', '" + MySqlHelper.EscapeString(ac_finish_time) + "', '";
                    sSQL += MySqlHelper.EscapeString(ac_lunch_time) + "', '" + MySqlHelper.EscapeString(ac_summary_fault) + "', '" + MySqlHelper.EscapeString(ac_faulire_cause) + "', '" + MySqlHelper.EscapeString(ac_service_performed) + "', " + ac_number_type + ", ";
                    // The bar-separated user list goes as one quoted literal just before the
                    // trailing table number, Active flag and date.
                    sSQL += id_agent_se_out + ", '" + MySqlHelper.EscapeString(ac_customer) + "', '" + MySqlHelper.EscapeString(ac_sap_code) + "', '" + MySqlHelper.EscapeString(sActivitiesXUsers) + "', ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Users */
            if (iIDTable == (int)SaveTablesForSync.Users)
            {
                // Users rows carry personal fields, three of them dates that are rearranged before
                // the lookup.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Users"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_us = Convert.ToInt32(dsSyncInsert.Tables["Users"].Rows[iRow]["id_agent_us"]);
                    string us_full_name = dsSyncInsert.Tables["Users"].Rows[iRow]["us_full_name"].ToString();
                    string us_login = dsSyncInsert.Tables["Users"].Rows[iRow]["us_login"].ToString();
                    // Read as text and sent as a quoted literal like the other string fields.
                    string us_password = dsSyncInsert.Tables["Users"].Rows[iRow]["us_password"].ToString();
                    int us_privilege = Convert.ToInt32(dsSyncInsert.Tables["Users"].Rows[iRow]["us_privilege"]);
                    string us_document_rg = dsSyncInsert.Tables["Users"].Rows[iRow]["us_document_rg"].ToString();
                    string us_agency_dispatch = dsSyncInsert.Tables["Users"].Rows[iRow]["us_agency_dispatch"].ToString();
                    string us_date_dispatch = dsSyncInsert.Tables["Users"].Rows[iRow]["us_date_dispatch"].ToString();
                    string us_document_cpf = dsSyncInsert.Tables["Users"].Rows[iRow]["us_document_cpf"].ToString();
                    string us_gender = dsSyncInsert.Tables["Users"].Rows[iRow]["us_gender"].ToString();
                    string us_date_birth = dsSyncInsert.Tables["Users"].Rows[iRow]["us_date_birth"].ToString();
                    string us_date_registration = dsSyncInsert.Tables["Users"].Rows[iRow]["us_date_registration"].ToString();

                    // All three user dates need the 19-character day/month/year form; a DBNull
                    // cell throws at this slicing.
                    us_date_dispatch = us_date_dispatch.Substring(6, 4) + "-" + us_date_dispatch.Substring(3, 2) + "-" + us_date_dispatch.Substring(0, 2) + " " + us_date_dispatch.Substring(11, 8);
                    us_date_birth = us_date_birth.Substring(6, 4) + "-" + us_date_birth.Substring(3, 2) + "-" + us_date_birth.Substring(0, 2) + " " + us_date_birth.Substring(11, 8);
                    us_date_registration = us_date_registration.Substring(6, 4) + "-" + us_date_registration.Substring(3, 2) + "-" + us_date_registration.Substring(0, 2) + " " + us_date_registration.Substring(11, 8);

                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_us.
                        if (id_agent_us == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Unlike most blocks, pInsertSyncUsers gets the table number, Active flag and
                    // modified date right after the id, before the personal fields.
                    sSQL = "CALL pInsertSyncUsers(" + id_agent_us + ", " + iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "', '";
                    // Personal fields follow in the order full name, login, password, privilege
                    // (bare integer), RG document, then continued on the next lines.
                    sSQL += MySqlHelper.EscapeString(us_full_name) + "', '" + MySqlHelper.EscapeString(us_login) + "', '" + MySqlHelper.EscapeString(us_password) + "', " + us_privilege + ", '" + MySqlHelper.EscapeString(us_document_rg) + "', '";
                    sSQL += MySqlHelper.EscapeString(us_agency_dispatch) + "', '" + MySqlHelper.EscapeString(us_date_dispatch) + "', '" + MySqlHelper.EscapeString(us_document_cpf) + "', '" + MySqlHelper.EscapeString(us_gender) + "', '" + MySqlHelper.EscapeString(us_date_birth) + "', '";
                    // Closes the argument list with the registration date; the statement is
                    // complete after this line.
                    sSQL += MySqlHelper.EscapeString(us_date_registration) + "')";
                    
                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Contacts */
            if (iIDTable == (int)SaveTablesForSync.Contacts)
            {
                // Contacts rows send an id, four text fields and one integer flag.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Contacts"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_ct = Convert.ToInt32(dsSyncInsert.Tables["Contacts"].Rows[iRow]["id_agent_ct"]);
                    string ct_full_name = dsSyncInsert.Tables["Contacts"].Rows[iRow]["ct_full_name"].ToString();
                    string ct_company = dsSyncInsert.Tables["Contacts"].Rows[iRow]["ct_company"].ToString();
                    string ct_department = dsSyncInsert.Tables["Contacts"].Rows[iRow]["ct_department"].ToString();
                    string ct_function = dsSyncInsert.Tables["Contacts"].Rows[iRow]["ct_function"].ToString();
                    int ct_responsible = Convert.ToInt32(dsSyncInsert.Tables["Contacts"].Rows[iRow]["ct_responsible"]);
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_ct of the Contacts table.
                        if (id_agent_ct == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // As with Users, the three sync values come right after the id. Name, company,
                    // department, function and ct_responsible follow.
                    sSQL = "CALL pInsertSyncContacts(" + id_agent_ct + ", " + iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "', '";
                    sSQL += MySqlHelper.EscapeString(ct_full_name) + "', '" + MySqlHelper.EscapeString(ct_company) + "', '" + MySqlHelper.EscapeString(ct_department) + "', '" + MySqlHelper.EscapeString(ct_function) + "', " + ct_responsible + ");";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Addresses Book */
            if (iIDTable == (int)SaveTablesForSync.AddressesBook)
            {
                // AddressesBook rows carry address text and a contact id.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["AddressesBook"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_ab = Convert.ToInt32(dsSyncInsert.Tables["AddressesBook"].Rows[iRow]["id_agent_ab"]);
                    string ab_address = dsSyncInsert.Tables["AddressesBook"].Rows[iRow]["ab_address"].ToString();
                    string ab_number = dsSyncInsert.Tables["AddressesBook"].Rows[iRow]["ab_number"].ToString();
                    string ab_district = dsSyncInsert.Tables["AddressesBook"].Rows[iRow]["ab_district"].ToString();
                    string ab_complement = dsSyncInsert.Tables["AddressesBook"].Rows[iRow]["ab_complement"].ToString();
                    string ab_zip = dsSyncInsert.Tables["AddressesBook"].Rows[iRow]["ab_zip"].ToString();
                    int id_agent_ct = Convert.ToInt32(dsSyncInsert.Tables["AddressesBook"].Rows[iRow]["id_agent_ct"]);
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup still sets iField, but only dtField reaches the procedure in
                        // this block.
                        if (id_agent_ab == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order for pInsertSyncAddressesBook: id, modified date, address, number,
                    // district, complement, zip, id_agent_ct. Neither the table number nor the
                    // Active flag is passed here.
                    sSQL = "CALL pInsertSyncAddressesBook(" + id_agent_ab + ", '" + MySqlHelper.EscapeString(dtField) + "', '";
                    // ab_number and ab_zip are read as text and quoted, so any formatting in them
                    // is kept as stored.
                    sSQL += MySqlHelper.EscapeString(ab_address) + "', '" + MySqlHelper.EscapeString(ab_number) + "', '" + MySqlHelper.EscapeString(ab_district) + "', '" + MySqlHelper.EscapeString(ab_complement) + "', '" + MySqlHelper.EscapeString(ab_zip) + "', " + id_agent_ct + ");";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Telephones */
            if (iIDTable == (int)SaveTablesForSync.Telephones)
            {
                // Telephones skips the tableSyncInsert lookup entirely; each row sends only its
                // own three values.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Telephones"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_ph = Convert.ToInt32(dsSyncInsert.Tables["Telephones"].Rows[iRow]["id_agent_ph"]);
                    string ph_annotation = dsSyncInsert.Tables["Telephones"].Rows[iRow]["ph_annotation"].ToString();
                    int id_tp_phone = Convert.ToInt32(dsSyncInsert.Tables["Telephones"].Rows[iRow]["id_tp_phone"]);

                    // Order: id, annotation, phone type id. No table number, Active flag or date
                    // is passed.
                    sSQL = "CALL pInsertSyncTelephones(" + id_agent_ph + ", '" + MySqlHelper.EscapeString(ph_annotation) + "', " + id_tp_phone + ");";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Electronic Addresses */
            if (iIDTable == (int)SaveTablesForSync.ElectronicAddresses)
            {
                // Same reduced shape as Telephones: no lookup and three arguments per row.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["ElectronicAddresses"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_ea = Convert.ToInt32(dsSyncInsert.Tables["ElectronicAddresses"].Rows[iRow]["id_agent_ea"]);
                    string ea_annotation = dsSyncInsert.Tables["ElectronicAddresses"].Rows[iRow]["ea_annotation"].ToString();
                    int id_tp_electronic_address = Convert.ToInt32(dsSyncInsert.Tables["ElectronicAddresses"].Rows[iRow]["id_tp_electronic_address"]);
                    
                    // Order: id, annotation, electronic-address type id.
                    sSQL = "CALL pInsertSyncElectronicAddresses(" + id_agent_ea + ", '" + MySqlHelper.EscapeString(ea_annotation) + "', " + id_tp_electronic_address + ");";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Status Of Activities */
            if (iIDTable == (int)SaveTablesForSync.StatusOfActivities)
            {
                // StatusOfActivities rows send an id, a description and the integer sa_relatory.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["StatusOfActivities"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_sa = Convert.ToInt32(dsSyncInsert.Tables["StatusOfActivities"].Rows[iRow]["id_agent_sa"]);
                    string sa_description = dsSyncInsert.Tables["StatusOfActivities"].Rows[iRow]["sa_description"].ToString();
                    int sa_relatory = Convert.ToInt32(dsSyncInsert.Tables["StatusOfActivities"].Rows[iRow]["sa_relatory"]);
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_sa.
                        if (id_agent_sa == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id, description, sa_relatory, then on the next line the table number,
                    // Active flag and modified date.
                    sSQL = "CALL pInsertSyncStatusOfActivities(" + id_agent_sa + ", '" + MySqlHelper.EscapeString(sa_description) + "', " + sa_relatory + ", ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Configurations */
            if (iIDTable == (int)SaveTablesForSync.Configurations)
            {
            }

            /* Agents|Types Telephones */
            if (iIDTable == (int)SaveTablesForSync.TypesTelephones)
            {
                // TypesTelephones rows carry only an id and a description besides the sync values.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["TypesTelephones"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_tp = Convert.ToInt32(dsSyncInsert.Tables["TypesTelephones"].Rows[iRow]["id_agent_tp"]);
                    string tp_description = dsSyncInsert.Tables["TypesTelephones"].Rows[iRow]["tp_description"].ToString();
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_tp.
                        if (id_agent_tp == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id, description, table number, Active flag, modified date.
                    sSQL = "CALL pInsertSyncTypesTelephones(" + id_agent_tp + ", '" + MySqlHelper.EscapeString(tp_description) + "', ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Types Electronic Addresses */
            if (iIDTable == (int)SaveTablesForSync.TypesElectronicAddresses)
            {
                // The same variable name as in the ElectronicAddresses block, but here it is read
                // from TypesElectronicAddresses and keys this block's lookup.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["TypesElectronicAddresses"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_ea = Convert.ToInt32(dsSyncInsert.Tables["TypesElectronicAddresses"].Rows[iRow]["id_agent_ea"]);
                    string ea_description = dsSyncInsert.Tables["TypesElectronicAddresses"].Rows[iRow]["ea_description"].ToString();
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // Matching compares this table's id_agent_ea against IDAgent.
                        if (id_agent_ea == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id, description, table number, Active flag, modified date.
                    sSQL = "CALL pInsertSyncTypesElectronicAddresses(" + id_agent_ea + ", '" + MySqlHelper.EscapeString(ea_description) + "', ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Cities States And Countries */
            if (iIDTable == (int)SaveTablesForSync.CitiesStatesAndCountries)
            {
                // CitiesStatesAndCountries rows carry three text columns for name, state and
                // country.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["CitiesStatesAndCountries"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_ct = Convert.ToInt32(dsSyncInsert.Tables["CitiesStatesAndCountries"].Rows[iRow]["id_agent_ct"]);
                    string ct_name = dsSyncInsert.Tables["CitiesStatesAndCountries"].Rows[iRow]["ct_name"].ToString();
                    string ct_state = dsSyncInsert.Tables["CitiesStatesAndCountries"].Rows[iRow]["ct_state"].ToString();
                    string ct_country = dsSyncInsert.Tables["CitiesStatesAndCountries"].Rows[iRow]["ct_country"].ToString();
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is this table's id_agent_ct.
                        if (id_agent_ct == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id, name, state, country, then the three trailing sync values.
                    sSQL = "CALL pInsertSyncCitiesStatesAndCountries(" + id_agent_ct + ", '" + MySqlHelper.EscapeString(ct_name) + "', '" + MySqlHelper.EscapeString(ct_state) + "', '" + MySqlHelper.EscapeString(ct_country) + "', ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Privileges */
            if (iIDTable == (int)SaveTablesForSync.Privileges)
            {
                // Privileges rows are keyed by id_tp_privilege rather than an id_agent_ column.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["Privileges"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_tp_privilege = Convert.ToInt32(dsSyncInsert.Tables["Privileges"].Rows[iRow]["id_tp_privilege"]);
                    string tp_description = dsSyncInsert.Tables["Privileges"].Rows[iRow]["tp_description"].ToString();
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // id_tp_privilege is compared with the IDAgent column of tableSyncInsert,
                        // like the ids of the other blocks.
                        if (id_tp_privilege == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id_tp_privilege, description, table number, Active flag, modified
                    // date.
                    sSQL = "CALL pInsertSyncPrivileges(" + id_tp_privilege + ", '" + MySqlHelper.EscapeString(tp_description) + "', ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|System Items */
            if (iIDTable == (int)SaveTablesForSync.SystemItems)
            {
                // SystemItems rows mix integers and text. Each integer column read below must be
                // non-null and fit in an Int32, or Convert.ToInt32 throws.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["SystemItems"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_si = Convert.ToInt32(dsSyncInsert.Tables["SystemItems"].Rows[iRow]["id_agent_si"]);
                    int id_agent_ss = Convert.ToInt32(dsSyncInsert.Tables["SystemItems"].Rows[iRow]["id_agent_ss"]);
                    // id_father is sent as a bare integer in third position.
                    int id_father = Convert.ToInt32(dsSyncInsert.Tables["SystemItems"].Rows[iRow]["id_father"]);
                    string si_description = dsSyncInsert.Tables["SystemItems"].Rows[iRow]["si_description"].ToString();
                    int si_with_sn = Convert.ToInt32(dsSyncInsert.Tables["SystemItems"].Rows[iRow]["si_with_sn"]);
                    string si_sma_code = dsSyncInsert.Tables["SystemItems"].Rows[iRow]["si_sma_code"].ToString();
                    // si_ncm_code is converted to Int32; a stored value beyond the Int32 range
                    // throws OverflowException.
                    int si_ncm_code = Convert.ToInt32(dsSyncInsert.Tables["SystemItems"].Rows[iRow]["si_ncm_code"]);
                    string si_ncm_product = dsSyncInsert.Tables["SystemItems"].Rows[iRow]["si_ncm_product"].ToString();
                    string si_ncm_unit = dsSyncInsert.Tables["SystemItems"].Rows[iRow]["si_ncm_unit"].ToString();
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_si.
                        if (id_agent_si == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id_agent_si, id_agent_ss, id_father, description, si_with_sn, then
                    // si_sma_code, si_ncm_code, si_ncm_product, si_ncm_unit and the three sync
                    // values.
                    sSQL = "CALL pInsertSyncSystemItems(" + id_agent_si + ", " + id_agent_ss + ", " + id_father + ", '" + MySqlHelper.EscapeString(si_description) + "', " + si_with_sn + ", '";
                    sSQL += MySqlHelper.EscapeString(si_sma_code) + "', " + si_ncm_code + ", '" + MySqlHelper.EscapeString(si_ncm_product) + "', '" + MySqlHelper.EscapeString(si_ncm_unit) + "', ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Status Of Equipments */
            if (iIDTable == (int)SaveTablesForSync.StatusOfEquipments)
            {
                // StatusOfEquipments rows send an id, a description and the integer se_filter.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["StatusOfEquipments"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_se = Convert.ToInt32(dsSyncInsert.Tables["StatusOfEquipments"].Rows[iRow]["id_agent_se"]);
                    string se_description = dsSyncInsert.Tables["StatusOfEquipments"].Rows[iRow]["se_description"].ToString();
                    int se_filter = Convert.ToInt32(dsSyncInsert.Tables["StatusOfEquipments"].Rows[iRow]["se_filter"]);
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_se.
                        if (id_agent_se == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id, description, se_filter, then the table number, Active flag and
                    // modified date.
                    sSQL = "CALL pInsertSyncStatusOfEquipments(" + id_agent_se + ", '" + MySqlHelper.EscapeString(se_description) + "', " + se_filter + ", ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Unused Units */
            if (iIDTable == (int)SaveTablesForSync.UnusedUnits)
            {
                // UnusedUnits rows carry four ids, a serial number, two dates and the integer
                // uu_kit.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["UnusedUnits"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_uu = Convert.ToInt32(dsSyncInsert.Tables["UnusedUnits"].Rows[iRow]["id_agent_uu"]);
                    int id_agent_pj = Convert.ToInt32(dsSyncInsert.Tables["UnusedUnits"].Rows[iRow]["id_agent_pj"]);
                    int id_agent_si = Convert.ToInt32(dsSyncInsert.Tables["UnusedUnits"].Rows[iRow]["id_agent_si"]);
                    int id_agent_se = Convert.ToInt32(dsSyncInsert.Tables["UnusedUnits"].Rows[iRow]["id_agent_se"]);
                    string uu_serial_number = dsSyncInsert.Tables["UnusedUnits"].Rows[iRow]["uu_serial_number"].ToString();
                    string uu_arrival_accept_date = dsSyncInsert.Tables["UnusedUnits"].Rows[iRow]["uu_arrival_accept_date"].ToString();
                    string uu_warranty_date = dsSyncInsert.Tables["UnusedUnits"].Rows[iRow]["uu_warranty_date"].ToString();
                    int uu_kit = Convert.ToInt32(dsSyncInsert.Tables["UnusedUnits"].Rows[iRow]["uu_kit"]);

                    // Both dates are rearranged before the lookup; each must be at least 19
                    // characters long.
                    uu_arrival_accept_date = uu_arrival_accept_date.Substring(6, 4) + "-" + uu_arrival_accept_date.Substring(3, 2) + "-" + uu_arrival_accept_date.Substring(0, 2) + " " + uu_arrival_accept_date.Substring(11, 8);
                    uu_warranty_date = uu_warranty_date.Substring(6, 4) + "-" + uu_warranty_date.Substring(3, 2) + "-" + uu_warranty_date.Substring(0, 2) + " " + uu_warranty_date.Substring(11, 8);

                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_uu.
                        if (id_agent_uu == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id_agent_uu, id_agent_pj, id_agent_si, id_agent_se, serial number,
                    // arrival/accept date, warranty date, uu_kit, then the three sync values.
                    sSQL = "CALL pInsertSyncUnusedUnits(" + id_agent_uu + ", " + id_agent_pj + ", " + id_agent_si + ", " + id_agent_se + ", '" + MySqlHelper.EscapeString(uu_serial_number) + "', '";
                    sSQL += MySqlHelper.EscapeString(uu_arrival_accept_date) + "', '" + MySqlHelper.EscapeString(uu_warranty_date) + "', " + uu_kit + ", ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Software Version */
            if (iIDTable == (int)SaveTablesForSync.SoftwareVersion)
            {
                // SoftwareVersion rows send an id, a description and one date, plus the sync
                // values.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["SoftwareVersion"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_sv = Convert.ToInt32(dsSyncInsert.Tables["SoftwareVersion"].Rows[iRow]["id_agent_sv"]);
                    string sv_description = dsSyncInsert.Tables["SoftwareVersion"].Rows[iRow]["sv_description"].ToString();
                    string sv_arrival_date = dsSyncInsert.Tables["SoftwareVersion"].Rows[iRow]["sv_arrival_date"].ToString();
                    // The arrival date is rearranged as soon as it is read; for example,
                    // "15/02/2020 00:00:00" becomes "2020-02-15 00:00:00".
                    sv_arrival_date = sv_arrival_date.Substring(6, 4) + "-" + sv_arrival_date.Substring(3, 2) + "-" + sv_arrival_date.Substring(0, 2) + " " + sv_arrival_date.Substring(11, 8);
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_sv.
                        if (id_agent_sv == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Calls pInsertSyncSoftwareVersions with id, description, arrival date, table
                    // number, Active flag and modified date.
                    sSQL = "CALL pInsertSyncSoftwareVersions(" + id_agent_sv + ", '" + MySqlHelper.EscapeString(sv_description) + "', '" + MySqlHelper.EscapeString(sv_arrival_date) + "', ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|History Equipments */
            if (iIDTable == (int)SaveTablesForSync.HistoryEquipments)
            {
                // HistoryEquipments rows describe an incoming and an outgoing unit, each with a
                // serial number, dates and a status id.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["HistoryEquipments"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int id_agent_he = Convert.ToInt32(dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["id_agent_he"]);
                    string he_date = dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["he_date"].ToString();
                    // he_document_number is converted to Int32, so it must be numeric and non-null
                    // in every row.
                    int he_document_number = Convert.ToInt32(dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["he_document_number"]);
                    int id_uc_substitute = Convert.ToInt32(dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["id_uc_substitute"]);
                    string he_serial_number_in = dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["he_serial_number_in"].ToString();
                    string he_arrival_date_in = dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["he_arrival_date_in"].ToString();
                    string he_warranty_date_in = dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["he_warranty_date_in"].ToString();
                    int id_agent_se_in = Convert.ToInt32(dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["id_agent_se_in"]);
                    int id_uc_replaced = Convert.ToInt32(dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["id_uc_replaced"]);
                    string he_serial_number_out = dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["he_serial_number_out"].ToString();
                    string he_arrival_accept_date_out = dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["he_arrival_accept_date_out"].ToString();
                    string he_warranty_date_out = dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["he_warranty_date_out"].ToString();
                    int id_agent_se_out = Convert.ToInt32(dsSyncInsert.Tables["HistoryEquipments"].Rows[iRow]["id_agent_se_out"]);

                    // Five dates are rearranged here; any of them with fewer than 19 characters
                    // stops the method.
                    he_date = he_date.Substring(6, 4) + "-" + he_date.Substring(3, 2) + "-" + he_date.Substring(0, 2) + " " + he_date.Substring(11, 8);
                    he_arrival_date_in = he_arrival_date_in.Substring(6, 4) + "-" + he_arrival_date_in.Substring(3, 2) + "-" + he_arrival_date_in.Substring(0, 2) + " " + he_arrival_date_in.Substring(11, 8);
                    he_warranty_date_in = he_warranty_date_in.Substring(6, 4) + "-" + he_warranty_date_in.Substring(3, 2) + "-" + he_warranty_date_in.Substring(0, 2) + " " + he_warranty_date_in.Substring(11, 8);
                    he_arrival_accept_date_out = he_arrival_accept_date_out.Substring(6, 4) + "-" + he_arrival_accept_date_out.Substring(3, 2) + "-" + he_arrival_accept_date_out.Substring(0, 2) + " " + he_arrival_accept_date_out.Substring(11, 8);
                    he_warranty_date_out = he_warranty_date_out.Substring(6, 4) + "-" + he_warranty_date_out.Substring(3, 2) + "-" + he_warranty_date_out.Substring(0, 2) + " " + he_warranty_date_out.Substring(11, 8);
                    int iField = 0;
                    string dtField = "2000-12-30 00:00:00";

                    for (int i = 0; i < ds.Tables["tableSyncInsert"].Rows.Count; i++)
                    {
                        // The lookup key is id_agent_he.
                        if (id_agent_he == Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["IDAgent"]))
                        {
                            iField = Convert.ToInt32(ds.Tables["tableSyncInsert"].Rows[i]["Active"]);
                            dtField = ds.Tables["tableSyncInsert"].Rows[i]["ModifiedDate"].ToString();
                            dtField = dtField.Substring(6, 4) + "-" + dtField.Substring(3, 2) + "-" + dtField.Substring(0, 2) + " " + dtField.Substring(11, 8);
                            break;
                        }
                    }

                    // Order: id, he_date, document number, id_uc_substitute, incoming serial
                    // number, then the incoming dates and status, the outgoing id and serial
                    // number, the outgoing dates and status, and finally the three sync values.
                    sSQL = "CALL pInsertSyncHistoryEquipments(" + id_agent_he + ", '" + MySqlHelper.EscapeString(he_date) + "', " + he_document_number + ", " + id_uc_substitute + ", '" + MySqlHelper.EscapeString(he_serial_number_in) + "', '";
                    sSQL += MySqlHelper.EscapeString(he_arrival_date_in) + "', '" + MySqlHelper.EscapeString(he_warranty_date_in) + "', " + id_agent_se_in + ", " + id_uc_replaced + ", '" + MySqlHelper.EscapeString(he_serial_number_out) + "', '";
                    // The outgoing arrival/accept date and warranty date are quoted, and
                    // id_agent_se_out follows them as a bare integer.
                    sSQL += MySqlHelper.EscapeString(he_arrival_accept_date_out) + "', '" + MySqlHelper.EscapeString(he_warranty_date_out) + "', " + id_agent_se_out + ", ";
                    sSQL += iIDTable + ", " + iField + ", '" + MySqlHelper.EscapeString(dtField) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    oConexaoMySQL.Close();
                }
            }

            /* Agents|Cars x Systems */
            if (iIDTable == (int)SaveTablesForSync.CarsXSystems)
            {
                // CarsXSystems skips the tableSyncInsert lookup. Its two dates come from the row
                // itself, and no table number or Active flag is sent.
                for (int iRow = 0; iRow < dsSyncInsert.Tables["CarsXSystems"].Rows.Count; iRow++)
                {
                    /* Inicializando */
                    int IDAgent = Convert.ToInt32(dsSyncInsert.Tables["CarsXSystems"].Rows[iRow]["IDAgent"]);
                    int IDSystem = Convert.ToInt32(dsSyncInsert.Tables["CarsXSystems"].Rows[iRow]["IDSystem"]);
                    // WithCar and LockCS are read as integers and sent as bare numbers.
                    int WithCar = Convert.ToInt32(dsSyncInsert.Tables["CarsXSystems"].Rows[iRow]["WithCar"]);
                    int LockCS = Convert.ToInt32(dsSyncInsert.Tables["CarsXSystems"].Rows[iRow]["LockCS"]);
                    int IDSoftware = Convert.ToInt32(dsSyncInsert.Tables["CarsXSystems"].Rows[iRow]["IDSoftware"]);
                    string UpdateDate = dsSyncInsert.Tables["CarsXSystems"].Rows[iRow]["UpdateDate"].ToString();
                    // UpdateDate is rearranged by the same positions: "03/08/2021 10:00:00"
                    // becomes "2021-08-03 10:00:00".
                    UpdateDate = UpdateDate.Substring(6, 4) + "-" + UpdateDate.Substring(3, 2) + "-" + UpdateDate.Substring(0, 2) + " " + UpdateDate.Substring(11, 8);
                    string ModifiedDate = dsSyncInsert.Tables["CarsXSystems"].Rows[iRow]["ModifiedDate"].ToString();
                    // The row's own ModifiedDate takes the place that the looked-up date fills in
                    // other blocks.
                    ModifiedDate = ModifiedDate.Substring(6, 4) + "-" + ModifiedDate.Substring(3, 2) + "-" + ModifiedDate.Substring(0, 2) + " " + ModifiedDate.Substring(11, 8);
                    
                    // Order: IDAgent, IDSystem, WithCar, LockCS, IDSoftware, then the quoted
                    // UpdateDate and ModifiedDate on the next line.
                    sSQL = "CALL pInsertSyncCarsXSystems(" + IDAgent + ", " + IDSystem + ", " + WithCar + ", " + LockCS + ", " + IDSoftware + ", '";
                    sSQL += MySqlHelper.EscapeString(UpdateDate) + "', '" + MySqlHelper.EscapeString(ModifiedDate) + "');";

                    MySqlCommand cmmPush = new MySqlCommand(sSQL, oConexaoMySQL);
                    if (oConexaoMySQL.State.ToString() != "Open") oConexaoMySQL.Open();

                    cmmPush.ExecuteNonQuery();
                    cmmPush.Dispose();
                    // Last block. After its loop the method returns with the connection closed,
                    // unless the table had no rows, in which case it was never opened.
                    oConexaoMySQL.Close();
                }
            }
        }
    }
}
