/*
 * Copies the rows of one incoming table into the local MySQL database by calling one stored
 * procedure per row. SaveSyncUpdate reads two DataSets held by the class: dsSyncUpdate supplies
 * the rows, one named table per branch, and ds.Tables["tableSyncUpdate"] supplies the Active flag
 * and modification date, matched on the record id. Every branch takes the same path: read the
 * columns, reorder day-first date strings into year-first form by fixed character positions, look
 * up the sync row, build the CALL text, bind the text values as parameters, run it and close the
 * connection. Ids of related records are sent unchecked, so the order in which the caller passes
 * table numbers decides whether those records already exist.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Collections;

namespace appWelriRa.Architecture
{
    internal partial class ClassModule
    {
        /// <summary>
        /// Writes every row of one table in dsSyncUpdate to the local database through one stored
        /// procedure per row. iIDTable picks the table: 1–14, 16–24 and 26 each have a branch, and
        /// any other value does nothing. For most tables, the Active flag and ModifiedDate come
        /// from the first row in ds.Tables["tableSyncUpdate"] whose IDAgent matches the record's
        /// own id. Each row runs its own command and the connection is closed again after it, except
        /// for the address book, where it is closed after the whole table. If any row throws, the
        /// rows before it stay written and the rest are not written; the address book delete and
        /// inserts are instead undone together.
        /// </summary>
        private void SaveSyncUpdate(int iIDTable)
        {
            // This holds the SQL text of the current call and is overwritten for each row.
            string sSQLAux = "";

            // The connection is created once for the call and shared by every command below. It is
            // closed after each row, or after the whole address book, and not disposed here.
            MySqlConnection _connect = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=YOUR_PASSWORD;");

            //Table=1 - Systems -----------------------------
            if (iIDTable == 1)
            {
                // Each system row sends its id, description, the in-a-car flag, Active and the
                // modified date.
                for (int a = 0; a < dsSyncUpdate.Tables["Systems"].Rows.Count; a++)
                {
                    // The id read here has two uses: it is the first argument of the procedure and
                    // the key looked up in tableSyncUpdate. Convert.ToInt32 accepts a number or a
                    // numeric string such as "42". A DBNull in id_agent_ss throws
                    // InvalidCastException, which ends the whole call.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Systems"].Rows[a]["id_agent_ss"]);
                    // A DBNull cell turns into an empty string through ToString(), so a missing
                    // description is stored as empty text and not as a database NULL.
                    string sDescription = dsSyncUpdate.Tables["Systems"].Rows[a]["ss_description"].ToString();
                    // The in-a-car flag goes into the call as a number. If the column holds
                    // booleans, Convert.ToInt32 gives 1 for true and 0 for false, and that digit
                    // is written straight into the CALL text.
                    int iWithCar = Convert.ToInt32(dsSyncUpdate.Tables["Systems"].Rows[a]["ss_in_a_car"]);

                    // These defaults are sent when tableSyncUpdate has no row with this IDAgent.
                    // The record is then stored with Active 0 and the fixed date below.
                    int iActive = 0;
                    // The default is already in year-first form, so it is sent unchanged and never
                    // goes through the slicing below.
                    string sDtModified = "2000-12-30 00:00:00";

                    // This is a linear scan that stops at the first match, so if tableSyncUpdate
                    // holds duplicate IDAgent values, only the earliest one counts. The cost is
                    // rows × tableSyncUpdate rows for every table.
                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        // Convert.ToInt32 throws on a DBNull or non-numeric IDAgent, which aborts
                        // the rest of the loop.
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            // Active is converted the same way as the id. A boolean becomes 1 or
                            // 0, and a DBNull throws before this row is written.
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            // If ModifiedDate is a DateTime column, ToString() formats it with the
                            // current culture. The slicing that follows only picks out the right
                            // fields when that culture's default pattern is day/month/year with a
                            // 24-hour time.
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            // ModifiedDate must come in as "dd/MM/yyyy HH:mm:ss". Characters 6–9
                            // are the year, 3–4 the month, 0–1 the day and 11–18 the time, and
                            // they are put back together as "yyyy-MM-dd HH:mm:ss". For example,
                            // "25/03/2019 14:05:09" becomes "2019-03-25 14:05:09". A string
                            // shorter than 19 characters, including the empty string a DBNull
                            // gives, throws ArgumentOutOfRangeException and stops the whole sync
                            // for this table.
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            // Leaving the loop here keeps the values of the first matching row.
                            // Later rows with the same IDAgent are never converted, so a bad value
                            // in them cannot throw.
                            break;
                        }
                    }

                    // The ids and flags are put into the SQL text as integers. Only the text and
                    // date values go in as parameters, so their order and names must match the
                    // procedure's argument list.
                    sSQLAux = "CALL pUpdateSyncSystems(" + iIDAgent + ", @Description, " + iWithCar + ", " + iActive + ", @DtModified);";

                    // For a system with id 42, in-a-car 1 and Active 1, the text is "CALL
                    // pUpdateSyncSystems(42, @Description, 1, 1, @DtModified);". The two
                    // placeholders are filled by the parameters added next.
                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    // AddWithValue takes the parameter type from the .NET value, so both the
                    // description and the date are sent as strings. The date is already in the
                    // year-first form built above.
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    // The state is compared by its name. The connection is opened again for each
                    // row because it is closed at the end of every pass, and MySqlConnection
                    // pooling keeps this from opening a new socket every time.
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    // The affected-row count that ExecuteNonQuery returns is discarded, so nothing
                    // here shows whether the procedure changed any row.
                    myCommand.ExecuteNonQuery();
                    // Disposing the command releases only the command. The shared connection
                    // object stays usable for the next row.
                    myCommand.Dispose();
                    // This line runs only when the call above returned normally, and the next pass
                    // of the loop starts again from the Closed state.
                    _connect.Close();
                }
            }

            //Table=2 - Operators -----------------------------
            if (iIDTable == 2)
            {
                // An empty Operators table skips the loop, and no procedure is called. If
                // dsSyncUpdate has no table of that name, the indexer returns null and reading
                // Rows throws NullReferenceException.
                for (int a = 0; a < dsSyncUpdate.Tables["Operators"].Rows.Count; a++)
                {
                    // Projects rows have a column with this same name, id_agent_op, and pass its
                    // value to their own procedure as the operator id.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Operators"].Rows[a]["id_agent_op"]);
                    string sDescription = dsSyncUpdate.Tables["Operators"].Rows[a]["op_description"].ToString();

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    // The scan converts each IDAgent until it finds a match. A non-numeric IDAgent
                    // ahead of the match stops the sync, even though that sync row belongs to
                    // another record.
                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        // Both sides are integers after conversion, so an IDAgent stored as the
                        // string "7" still matches a record id of 7.
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            // A ModifiedDate of "07/01/2021 09:15:00" is cut into year "2021",
                            // month "01", day "07" and time "09:15:00", which gives "2021-01-07
                            // 09:15:00".
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For id 5 with Active 1, the text is "CALL pUpdateSyncOperators(5,
                    // @Description, 1, @DtModified);". The procedure receives four arguments in
                    // that order.
                    sSQLAux = "CALL pUpdateSyncOperators(" + iIDAgent + ", @Description, " + iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=3 - Projects -----------------------------
            if (iIDTable == 3)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["Projects"].Rows.Count; a++)
                {
                    // This is the project's own id. It is both the first procedure argument and
                    // the tableSyncUpdate key, and Trains rows pass a value from a column of the
                    // same name, id_agent_pj.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Projects"].Rows[a]["id_agent_pj"]);
                    // The operator id is passed as it is, so the operator should already be stored
                    // locally before its projects arrive.
                    int iIDOperator = Convert.ToInt32(dsSyncUpdate.Tables["Projects"].Rows[a]["id_agent_op"]);
                    string sDescription = dsSyncUpdate.Tables["Projects"].Rows[a]["pj_description"].ToString();
                    // The car count and the two warranty values are integers written into the SQL
                    // text. Convert.ToInt32 rounds a fractional value to the nearest integer and
                    // sends halves to the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
                    int iNumberCars = Convert.ToInt32(dsSyncUpdate.Tables["Projects"].Rows[a]["pj_number_cars"]);
                    int iWarrantyArrival = Convert.ToInt32(dsSyncUpdate.Tables["Projects"].Rows[a]["pj_warranty_arrival"]);
                    int iWarrantyAccept = Convert.ToInt32(dsSyncUpdate.Tables["Projects"].Rows[a]["pj_warranty_accept"]);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        // Sync rows are matched by IDAgent alone, with no table column in the
                        // comparison. If records from different tables share a number, they all
                        // read the same first sync row.
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // The call text is built in two pieces that are simply joined. For id 7,
                    // operator 3, 12 cars, warranty values 24 and 12 and Active 1, it reads "CALL
                    // pUpdateSyncProjects(7, 3, @Description, 12, 24, 12, 1, @DtModified);".
                    sSQLAux = "CALL pUpdateSyncProjects(" + iIDAgent + ", " + iIDOperator + ", @Description, " + iNumberCars + ", ";
                    sSQLAux += iWarrantyArrival + ", " + iWarrantyAccept + ", " + iActive + ", @DtModified);";

                    // Only @Description and @DtModified are bound here. The other six arguments
                    // are already literal digits in the text.
                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=4 - Locals -----------------------------
            if (iIDTable == 4)
            {
                // Locals use the same simple shape as Operators: id, description, Active and date,
                // with one call per row.
                for (int a = 0; a < dsSyncUpdate.Tables["Locals"].Rows.Count; a++)
                {
                    // Activities rows read a column with this same name, id_agent_lc, and pass it
                    // to their procedure as the local id.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Locals"].Rows[a]["id_agent_lc"]);
                    string sDescription = dsSyncUpdate.Tables["Locals"].Rows[a]["lc_description"].ToString();

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        // Each record rescans tableSyncUpdate from its first row. With 200 locals
                        // and 1,000 sync rows, that can reach 200,000 comparisons.
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For id 9 with no sync match, the text is "CALL pUpdateSyncLocals(9,
                    // @Description, 0, @DtModified);", and @DtModified holds the default date.
                    sSQLAux = "CALL pUpdateSyncLocals(" + iIDAgent + ", @Description, " + iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=5 - Trains -----------------------------
            if (iIDTable == 5)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["Trains"].Rows.Count; a++)
                {
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Trains"].Rows[a]["id_agent_tr"]);
                    // The project id is passed as it is, so projects should be synced before
                    // trains.
                    int iIDProject = Convert.ToInt32(dsSyncUpdate.Tables["Trains"].Rows[a]["id_agent_pj"]);
                    // The three train dates are read as strings and reordered before the sync
                    // lookup runs. A malformed date therefore throws even for a train that
                    // tableSyncUpdate never mentions.
                    string sAcceptDate = dsSyncUpdate.Tables["Trains"].Rows[a]["tr_accept_date"].ToString();
                    int iNumberCars = Convert.ToInt32(dsSyncUpdate.Tables["Trains"].Rows[a]["tr_number_cars"]);
                    string sDescription = dsSyncUpdate.Tables["Trains"].Rows[a]["tr_description"].ToString();
                    string sArrivalDate = dsSyncUpdate.Tables["Trains"].Rows[a]["tr_arrival_date"].ToString();
                    string sWarrantyDate = dsSyncUpdate.Tables["Trains"].Rows[a]["tr_warranty_date"].ToString();

                    // Accept, arrival and warranty dates must all be present and at least 19
                    // characters long. One empty value aborts the sync for every train row that
                    // follows.
                    sAcceptDate = sAcceptDate.Substring(6, 4) + "-" + sAcceptDate.Substring(3, 2) + "-" + sAcceptDate.Substring(0, 2) + " " + sAcceptDate.Substring(11, 8);
                    // An arrival date of "15/06/2019 10:00:00" becomes "2019-06-15 10:00:00". Each
                    // date is cut on its own, so one bad value is enough to stop the row.
                    sArrivalDate = sArrivalDate.Substring(6, 4) + "-" + sArrivalDate.Substring(3, 2) + "-" + sArrivalDate.Substring(0, 2) + " " + sArrivalDate.Substring(11, 8);
                    sWarrantyDate = sWarrantyDate.Substring(6, 4) + "-" + sWarrantyDate.Substring(3, 2) + "-" + sWarrantyDate.Substring(0, 2) + " " + sWarrantyDate.Substring(11, 8);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // The text mixes literals and placeholders: id, project id, @AcceptDate, car
                    // count and @Description, then @ArrivalDate, @WarrantyDate, Active and
                    // @DtModified in the second piece. That makes nine arguments in all.
                    sSQLAux = "CALL pUpdateSyncTrains(" + iIDAgent + ", " + iIDProject + ", @AcceptDate, " + iNumberCars + ", @Description, ";
                    sSQLAux += "@ArrivalDate, @WarrantyDate, " + iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    // Five parameters are bound for the five placeholders. They are matched by
                    // name, so the order of the Add calls does not have to follow the order in the
                    // text.
                    myCommand.Parameters.AddWithValue("@AcceptDate", sAcceptDate);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@ArrivalDate", sArrivalDate);
                    myCommand.Parameters.AddWithValue("@WarrantyDate", sWarrantyDate);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=6 - Cars -----------------------------
            if (iIDTable == 6)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["Cars"].Rows.Count; a++)
                {
                    // This is the car's own id. UnitsComponents rows pass a value from a column of
                    // the same name, id_agent_cr, as their car id.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Cars"].Rows[a]["id_agent_cr"]);
                    // The train id is passed as it is, so trains should be synced before cars.
                    int iIDTrain = Convert.ToInt32(dsSyncUpdate.Tables["Cars"].Rows[a]["id_agent_tr"]);
                    string sDescription = dsSyncUpdate.Tables["Cars"].Rows[a]["cr_description"].ToString();
                    // Order and lock are integers written into the text. A DBNull in either one
                    // throws before the sync lookup runs.
                    int iOrder = Convert.ToInt32(dsSyncUpdate.Tables["Cars"].Rows[a]["cr_order"]);
                    int iLock = Convert.ToInt32(dsSyncUpdate.Tables["Cars"].Rows[a]["cr_lock"]);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For car 11 on train 4 with order 2, lock 0 and Active 1, the text is "CALL
                    // pUpdateSyncCars(11, 4, @Description, 2, 0, 1, @DtModified);".
                    sSQLAux = "CALL pUpdateSyncCars(" + iIDAgent + ", " + iIDTrain + ", @Description, " + iOrder + ", " + iLock + ", ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=7 - UnitsComponents -----------------------------
            if (iIDTable == 7)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["UnitsComponents"].Rows.Count; a++)
                {
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["id_agent_uc"]);
                    // The car, system, status and software ids are all passed unchecked against
                    // the local tables.
                    int iIDCar = Convert.ToInt32(dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["id_agent_cr"]);
                    // The unit number is converted to an integer as well. A value stored as text
                    // that contains letters, such as "A1", throws FormatException.
                    int iIDUnitNumber = Convert.ToInt32(dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["id_unit_number"]);
                    int iIDSystem = Convert.ToInt32(dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["id_agent_si"]);
                    int iIDStatus = Convert.ToInt32(dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["id_agent_se"]);
                    // The serial number stays a string and goes through a parameter, so leading
                    // zeros and letters in it are kept as they are.
                    string sSerialNumber = dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["uc_serial_number"].ToString();
                    string sArrivalAcceptDate = dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["uc_arrival_accept_date"].ToString();
                    string sWarrantyDate = dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["uc_warranty_date"].ToString();
                    string sDescription = dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["uc_description"].ToString();
                    int iIDSoftware = Convert.ToInt32(dsSyncUpdate.Tables["UnitsComponents"].Rows[a]["id_agent_ss"]);

                    // The arrival/accept and warranty dates use the same slicing, which turns
                    // "dd/MM/yyyy HH:mm:ss" into "yyyy-MM-dd HH:mm:ss".
                    sArrivalAcceptDate = sArrivalAcceptDate.Substring(6, 4) + "-" + sArrivalAcceptDate.Substring(3, 2) + "-" + sArrivalAcceptDate.Substring(0, 2) +
                        " " + sArrivalAcceptDate.Substring(11, 8);
                    // A warranty date of "31/12/2022 23:59:59" becomes "2022-12-31 23:59:59". A
                    // value such as "31/12/2022" with no time is only 10 characters long and
                    // throws.
                    sWarrantyDate = sWarrantyDate.Substring(6, 4) + "-" + sWarrantyDate.Substring(3, 2) + "-" + sWarrantyDate.Substring(0, 2) +
                        " " + sWarrantyDate.Substring(11, 8);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // The number and order of the arguments must match pUpdateSyncUnitsComponents.
                    // The software id comes after the description.
                    sSQLAux = "CALL pUpdateSyncUnitsComponents(" + iIDAgent + ", " + iIDCar + ", " + iIDUnitNumber + ", " + iIDSystem + ", " + iIDStatus + ", ";
                    // Twelve arguments reach the procedure: five literal ids, four bound text
                    // values, the software id, Active and @DtModified.
                    sSQLAux += "@SerialNumber, @ArrivalAcceptDate, @WarrantyDate, @Description, " + iIDSoftware + ", ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    // The five names bound here match the five placeholders in the text. The
                    // integers are not bound because they are already part of it.
                    myCommand.Parameters.AddWithValue("@SerialNumber", sSerialNumber);
                    myCommand.Parameters.AddWithValue("@ArrivalAcceptDate", sArrivalAcceptDate);
                    myCommand.Parameters.AddWithValue("@WarrantyDate", sWarrantyDate);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=8 - Activities -----------------------------
            if (iIDTable == 8)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["Activities"].Rows.Count; a++)
                {
                    // The related local, substitute unit and status ids are sent as they are.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Activities"].Rows[a]["id_agent_ac"]);
                    int iIDLocal = Convert.ToInt32(dsSyncUpdate.Tables["Activities"].Rows[a]["id_agent_lc"]);
                    int iIDUCSubstitute = Convert.ToInt32(dsSyncUpdate.Tables["Activities"].Rows[a]["id_uc_substitute"]);
                    int iIDStatusActivity = Convert.ToInt32(dsSyncUpdate.Tables["Activities"].Rows[a]["id_agent_sa"]);
                    // The address book id is always sent as 0 for synced activities.
                    int iIDAddressBook = 0; 
                    // The date and the four time columns are all cut as full date-times. Even a
                    // time value must have a day-first date in front of it, such as "05/04/2021
                    // 08:00:00".
                    string sDate = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_date"].ToString();
                    string sArrivalTime = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_arrival_time"].ToString();
                    string sStartTime = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_start_time"].ToString();
                    string sFinishTime = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_finish_time"].ToString();
                    string sLunchTime = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_lunch_time"].ToString();
                    string sSummaryFault = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_summary_fault"].ToString();
                    // The column name is spelled "ac_faulire_cause" and has to match the incoming
                    // table exactly.
                    string sFailureCause = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_faulire_cause"].ToString();
                    string sServicePerformed = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_service_performed"].ToString();
                    // The number type and the outgoing equipment status are converted to integers.
                    // They later appear as literals between @ServicePerformed and @Customer.
                    int iNumberType = Convert.ToInt32(dsSyncUpdate.Tables["Activities"].Rows[a]["ac_number_type"]);
                    int iIDStatusEquip = Convert.ToInt32(dsSyncUpdate.Tables["Activities"].Rows[a]["id_agent_se_out"]);
                    string sCustomer = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_customer"].ToString();
                    // The customer and SAP code stay strings and are bound as parameters, so their
                    // characters never become part of the SQL text.
                    string sSAPCode = dsSyncUpdate.Tables["Activities"].Rows[a]["ac_sap_code"].ToString();

                    // Each of these five values must be in "dd/MM/yyyy HH:mm:ss" form and at least
                    // 19 characters long. A time-only or empty value throws before anything is
                    // written for this row.
                    sDate = sDate.Substring(6, 4) + "-" + sDate.Substring(3, 2) + "-" + sDate.Substring(0, 2) + " " + sDate.Substring(11, 8);
                    // For example, "05/04/2021 08:45:00" in ac_arrival_time becomes "2021-04-05
                    // 08:45:00".
                    sArrivalTime = sArrivalTime.Substring(6, 4) + "-" + sArrivalTime.Substring(3, 2) + "-" + sArrivalTime.Substring(0, 2) + " " + sArrivalTime.Substring(11, 8);
                    sStartTime = sStartTime.Substring(6, 4) + "-" + sStartTime.Substring(3, 2) + "-" + sStartTime.Substring(0, 2) + " " + sStartTime.Substring(11, 8);
                    sFinishTime = sFinishTime.Substring(6, 4) + "-" + sFinishTime.Substring(3, 2) + "-" + sFinishTime.Substring(0, 2) + " " + sFinishTime.Substring(11, 8);
                    sLunchTime = sLunchTime.Substring(6, 4) + "-" + sLunchTime.Substring(3, 2) + "-" + sLunchTime.Substring(0, 2) + " " + sLunchTime.Substring(11, 8);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // Builds the ids of the users linked to this activity, each followed by "|".
                    // Users 4 and 7 give "4|7|". An activity with no linked users sends an empty
                    // string.
                    string sUsers = "";
                    // The filter compares against an integer, so it is unaffected by quoting. It
                    // needs an ActivitiesXUsers table in dsSyncUpdate, or the lookup throws.
                    DataRow[] result = dsSyncUpdate.Tables["ActivitiesXUsers"].Select("id_agent_ac = " + iIDAgent);
                    // Select returns an empty array when no row has this activity's id. The loop
                    // then never runs and sUsers stays empty.
                    foreach (DataRow row in result)
                    {
                        // The user id is appended as text with no integer conversion. A DBNull id
                        // adds just "|", because its ToString() is empty.
                        sUsers += row["id_agent_us"].ToString() + "|";
                    }

                    // The argument order here is fixed by pUpdateSyncActivities, and the linked
                    // user list is the argument just before Active.
                    sSQLAux = "CALL pUpdateSyncActivities(" + iIDAgent + ", " + iIDLocal + ", " + iIDUCSubstitute + ", " + iIDStatusActivity + ", " + iIDAddressBook + ", ";
                    // The five date placeholders follow the five integer ids, in the same order
                    // the values were read: date, arrival, start, finish and lunch.
                    sSQLAux += "@Date, @ArrivalTime, @StartTime, @FinishTime, @LunchTime, ";
                    sSQLAux += "@SummaryFault, @FailureCause, @ServicePerformed, " + iNumberType + ", " + iIDStatusEquip + ", ";
                    // In total the procedure gets twenty arguments: five ids, five dates, three
                    // text fields, two integers, customer, SAP code, users, Active and
                    // @DtModified.
                    sSQLAux += "@Customer, @SAPCode, @Users, " + iActive + ", @DtModified);";

                    // Every placeholder in the text has a matching parameter among the twelve
                    // added below. The seven integers are literals and need none.
                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Date", sDate);
                    myCommand.Parameters.AddWithValue("@ArrivalTime", sArrivalTime);
                    myCommand.Parameters.AddWithValue("@StartTime", sStartTime);
                    myCommand.Parameters.AddWithValue("@FinishTime", sFinishTime);
                    myCommand.Parameters.AddWithValue("@LunchTime", sLunchTime);
                    myCommand.Parameters.AddWithValue("@SummaryFault", sSummaryFault);
                    myCommand.Parameters.AddWithValue("@FailureCause", sFailureCause);
                    myCommand.Parameters.AddWithValue("@ServicePerformed", sServicePerformed);
                    myCommand.Parameters.AddWithValue("@Customer", sCustomer);
                    myCommand.Parameters.AddWithValue("@SAPCode", sSAPCode);
                    myCommand.Parameters.AddWithValue("@Users", sUsers);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }                
            }

            //Table=9 - Users -----------------------------
            if (iIDTable == 9)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["Users"].Rows.Count; a++)
                {
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Users"].Rows[a]["id_agent_us"]);
                    // Full name, login and password are read as text and later bound as
                    // parameters. A DBNull in any of them is sent as an empty string.
                    string sFullName = dsSyncUpdate.Tables["Users"].Rows[a]["us_full_name"].ToString();
                    string sLogin = dsSyncUpdate.Tables["Users"].Rows[a]["us_login"].ToString();
                    string sPassword = dsSyncUpdate.Tables["Users"].Rows[a]["us_password"].ToString();
                    // Convert.ToInt32 throws on an empty or DBNull privilege value.
                    int iPrivilege = Convert.ToInt32(dsSyncUpdate.Tables["Users"].Rows[a]["us_privilege"]);
                    // The values in us_document_rg, us_document_cpf, us_agency_dispatch and
                    // us_gender stay strings, so any punctuation or leading zeros in them pass
                    // through unchanged.
                    string sDocumentRG = dsSyncUpdate.Tables["Users"].Rows[a]["us_document_rg"].ToString();
                    string sAgencyDispatch = dsSyncUpdate.Tables["Users"].Rows[a]["us_agency_dispatch"].ToString();
                    string sDateDispatch = dsSyncUpdate.Tables["Users"].Rows[a]["us_date_dispatch"].ToString();
                    string sDocumentCPF = dsSyncUpdate.Tables["Users"].Rows[a]["us_document_cpf"].ToString();
                    string sGender = dsSyncUpdate.Tables["Users"].Rows[a]["us_gender"].ToString();
                    string sDateBirth = dsSyncUpdate.Tables["Users"].Rows[a]["us_date_birth"].ToString();
                    string sDateRegistration = dsSyncUpdate.Tables["Users"].Rows[a]["us_date_registration"].ToString();

                    // These dates are reformatted the same way as ModifiedDate. An empty date for
                    // dispatch, birth or registration throws ArgumentOutOfRangeException.
                    sDateDispatch = sDateDispatch.Substring(6, 4) + "-" + sDateDispatch.Substring(3, 2) + "-" + sDateDispatch.Substring(0, 2) + " " + sDateDispatch.Substring(11, 8);
                    // A birth date of "02/08/1990 00:00:00" becomes "1990-08-02 00:00:00". A birth
                    // date stored without a time part is too short and throws.
                    sDateBirth = sDateBirth.Substring(6, 4) + "-" + sDateBirth.Substring(3, 2) + "-" + sDateBirth.Substring(0, 2) + " " + sDateBirth.Substring(11, 8);
                    sDateRegistration = sDateRegistration.Substring(6, 4) + "-" + sDateRegistration.Substring(3, 2) + "-" + sDateRegistration.Substring(0, 2) + " " + sDateRegistration.Substring(11, 8);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // The second argument is iIDTable, which is always 9 inside this branch.
                    sSQLAux = "CALL pUpdateSyncUsers(" + iIDAgent + ", " + iIDTable + ", " + iActive + ", @DtModified, ";
                    // Unlike most procedures here, Active and @DtModified come straight after the
                    // id and table number, and the user fields follow them. The privilege is a
                    // literal placed between @Password and @DocumentRG.
                    sSQLAux += "@FullName, @Login, @Password, " + iPrivilege + ", @DocumentRG, ";
                    sSQLAux += "@AgencyDispatch, @DateDispatch, @DocumentCPF, @Gender, @DateBirth, ";
                    sSQLAux += "@DateRegistration)";

                    // Eleven parameters are bound for the eleven placeholders. The id, table
                    // number, Active and privilege are already literals in the text.
                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    myCommand.Parameters.AddWithValue("@FullName", sFullName);
                    myCommand.Parameters.AddWithValue("@Login", sLogin);
                    myCommand.Parameters.AddWithValue("@Password", sPassword);
                    myCommand.Parameters.AddWithValue("@DocumentRG", sDocumentRG);
                    myCommand.Parameters.AddWithValue("@AgencyDispatch", sAgencyDispatch);
                    myCommand.Parameters.AddWithValue("@DateDispatch", sDateDispatch);
                    myCommand.Parameters.AddWithValue("@DocumentCPF", sDocumentCPF);
                    myCommand.Parameters.AddWithValue("@Gender", sGender);
                    myCommand.Parameters.AddWithValue("@DateBirth", sDateBirth);
                    myCommand.Parameters.AddWithValue("@DateRegistration", sDateRegistration);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=10 - Contacts -----------------------------
            if (iIDTable == 10)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["Contacts"].Rows.Count; a++)
                {
                    // This is the contact's own id. AddressesBook rows pass a value from a column
                    // of the same name, id_agent_ct, as their contact id.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Contacts"].Rows[a]["id_agent_ct"]);
                    string sFullName = dsSyncUpdate.Tables["Contacts"].Rows[a]["ct_full_name"].ToString();
                    string sCompany = dsSyncUpdate.Tables["Contacts"].Rows[a]["ct_company"].ToString();
                    string sDepartment = dsSyncUpdate.Tables["Contacts"].Rows[a]["ct_department"].ToString();
                    string sFunction = dsSyncUpdate.Tables["Contacts"].Rows[a]["ct_function"].ToString();
                    // The responsible flag is the last argument of the call and goes in as a
                    // literal. A boolean column gives 1 or 0.
                    int iResponsible = Convert.ToInt32(dsSyncUpdate.Tables["Contacts"].Rows[a]["ct_responsible"]);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // The second argument is iIDTable, which is always 10 in this branch.
                    sSQLAux = "CALL pUpdateSyncContacts(" + iIDAgent + ", " + iIDTable + ", " + iActive + ", @DtModified, ";
                    // For contact 20 with Active 1 and responsible 1, the full text is "CALL
                    // pUpdateSyncContacts(20, 10, 1, @DtModified, @FullName, @Company,
                    // @Department, @Function, 1);".
                    sSQLAux += "@FullName, @Company, @Department, @Function, " + iResponsible + ");";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    myCommand.Parameters.AddWithValue("@FullName", sFullName);
                    myCommand.Parameters.AddWithValue("@Company", sCompany);
                    myCommand.Parameters.AddWithValue("@Department", sDepartment);
                    myCommand.Parameters.AddWithValue("@Function", sFunction);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=11 - AddressesBook -----------------------------
            if (iIDTable == 11)
            {
                // Collects each distinct id_agent_ab once, keeping the order in which it first
                // appears. ArrayList.Contains compares the string values, so an id that repeats
                // across several rows is added only once.
                ArrayList arrayDel = new ArrayList();
                // This first pass only gathers ids. Nothing is written to the database until the
                // delete below.
                for (int a = 0; a < dsSyncUpdate.Tables["AddressesBook"].Rows.Count; a++)
                {
                    // The ids are compared as strings, so "12" and "012" count as two entries even
                    // though both later convert to 12.
                    if (!arrayDel.Contains(dsSyncUpdate.Tables["AddressesBook"].Rows[a]["id_agent_ab"].ToString()))
                    {
                        arrayDel.Add(dsSyncUpdate.Tables["AddressesBook"].Rows[a]["id_agent_ab"].ToString());
                    }
                }

                //Delete
                string IDsAgentDel = "";
                // The ids are joined into one string, each followed by "|". Ids 12, 15 and 12 give
                // "12|15|". When the table has no rows the string is empty, and the delete
                // procedure is still called with it.
                foreach (string IDAgentDel in arrayDel)
                {
                    IDsAgentDel += IDAgentDel + "|";
                }
                // The delete runs before any insert, so every address under the received ids is
                // removed first and then written again from the incoming rows. If the order is
                // reversed, the fresh rows are deleted as well.
                sSQLAux = "CALL pDeleteSyncAddressesBooks(@IDsAgent);";

                // The delete sends the whole id list as one string parameter instead of calling
                // the procedure once per id.
                MySqlCommand CommandDel = new MySqlCommand(sSQLAux, _connect);
                CommandDel.Parameters.AddWithValue("@IDsAgent", IDsAgentDel);
                // BeginTransaction needs an open connection, so this open check must come before
                // it.
                if (_connect.State.ToString() != "Open")
                    _connect.Open();
                // The delete and the inserts share one transaction, so a row that fails leaves the
                // stored addresses as they were.
                MySqlTransaction transAddresses = _connect.BeginTransaction();
                try
                {
                    // Setting Transaction here makes the delete part of transAddresses, which lets
                    // Rollback undo it.
                    CommandDel.Transaction = transAddresses;
                    CommandDel.ExecuteNonQuery();
                    // Disposing the delete command does not end the transaction. The transaction
                    // belongs to the connection and stays open for the inserts.
                    CommandDel.Dispose();

                    //Insert
                    for (int a = 0; a < dsSyncUpdate.Tables["AddressesBook"].Rows.Count; a++)
                    {
                        // This loop walks all rows, duplicates included, so an id that appears several
                        // times gets one insert per row after the single delete.
                        int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["AddressesBook"].Rows[a]["id_agent_ab"]);
                        // The address fields are read as text, so a house number such as "120A" or
                        // an empty complement passes through unchanged.
                        string sAddress = dsSyncUpdate.Tables["AddressesBook"].Rows[a]["ab_address"].ToString();
                        string sNumber = dsSyncUpdate.Tables["AddressesBook"].Rows[a]["ab_number"].ToString();
                        string sDistrict = dsSyncUpdate.Tables["AddressesBook"].Rows[a]["ab_district"].ToString();
                        string sComplement = dsSyncUpdate.Tables["AddressesBook"].Rows[a]["ab_complement"].ToString();
                        string sZip = dsSyncUpdate.Tables["AddressesBook"].Rows[a]["ab_zip"].ToString();
                        // The contact id is passed without checking that the contact exists locally.
                        int iIDContact = Convert.ToInt32(dsSyncUpdate.Tables["AddressesBook"].Rows[a]["id_agent_ct"]);

                        int iActive = 0;
                        string sDtModified = "2000-12-30 00:00:00";

                        // The lookup runs inside the try block, so a malformed ModifiedDate here
                        // rolls back the delete and every earlier insert along with it.
                        for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                        {
                            if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                            {
                                iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                                sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                                sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                                break;
                            }
                        }

                        // This uses the insert procedure rather than an update, which relies on the
                        // delete above having already cleared these ids.
                        sSQLAux = "CALL pInsertSyncAddressesBook(" + iIDAgent + ", @DtModified, ";
                        // For address id 12 of contact 3, the text reads "CALL
                        // pInsertSyncAddressesBook(12, @DtModified, @Address, @Number, @District,
                        // @Complement, @Zip, 3);".
                        sSQLAux += "@Address, @Number, @District, @Complement, @Zip, " + iIDContact + ");";

                        // Passing transAddresses to the constructor puts each insert in the same
                        // transaction as the delete.
                        MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect, transAddresses);
                        myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                        myCommand.Parameters.AddWithValue("@Address", sAddress);
                        myCommand.Parameters.AddWithValue("@Number", sNumber);
                        myCommand.Parameters.AddWithValue("@District", sDistrict);
                        myCommand.Parameters.AddWithValue("@Complement", sComplement);
                        myCommand.Parameters.AddWithValue("@Zip", sZip);
                        // The connection is not closed inside the transaction, so this check finds
                        // it open and does nothing.
                        if (_connect.State.ToString() != "Open")
                            _connect.Open();
                        myCommand.ExecuteNonQuery();
                        myCommand.Dispose();
                    }
                    // Commit makes the delete and all the inserts visible together. It runs only
                    // after the last row has succeeded.
                    transAddresses.Commit();
                }
                catch
                {
                    // Rollback undoes the delete and any inserts made so far. The bare throw then
                    // re-raises the original exception with its stack trace, so the caller still
                    // sees the failure.
                    transAddresses.Rollback();
                    throw;
                }
                finally
                {
                    // The finally block closes the connection on both success and failure, after
                    // Commit or Rollback has ended the transaction.
                    _connect.Close();
                }
            }

            //Table=12 - Telephones -----------------------------
            if (iIDTable == 12)
            {
                // Same delete-then-insert scheme as the address book, keyed on id_agent_ph.
                ArrayList arrayDel = new ArrayList();
                // Telephone ids are gathered as strings in the order they first appear, the same
                // way as for addresses.
                for (int a = 0; a < dsSyncUpdate.Tables["Telephones"].Rows.Count; a++)
                {
                    if (!arrayDel.Contains(dsSyncUpdate.Tables["Telephones"].Rows[a]["id_agent_ph"].ToString()))
                    {
                        arrayDel.Add(dsSyncUpdate.Tables["Telephones"].Rows[a]["id_agent_ph"].ToString());
                    }
                }

                //Delete
                string IDsAgentDel = "";
                // The ids are joined with "|" after each one, for example "3|8|". The result is
                // empty when there are no telephone rows.
                foreach (string IDAgentDel in arrayDel)
                {
                    IDsAgentDel += IDAgentDel + "|";
                }
                // Removes all telephones for the received ids before they are inserted again
                // below.
                sSQLAux = "CALL pDeleteSyncTelephones(@IDsAgent);";

                // This delete runs on its own and is committed when it returns, before any insert
                // starts.
                MySqlCommand CommandDel = new MySqlCommand(sSQLAux, _connect);
                CommandDel.Parameters.AddWithValue("@IDsAgent", IDsAgentDel);
                if (_connect.State.ToString() != "Open")
                    _connect.Open();
                CommandDel.ExecuteNonQuery();
                CommandDel.Dispose();
                // Closing here separates the delete from the inserts. If an insert below throws,
                // the telephones for the received ids that were not yet inserted stay removed.
                _connect.Close();

                //Insert
                for (int a = 0; a < dsSyncUpdate.Tables["Telephones"].Rows.Count; a++)
                {
                    // Unlike most tables, telephones do not look up tableSyncUpdate, so no Active
                    // flag or ModifiedDate is passed.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Telephones"].Rows[a]["id_agent_ph"]);
                    // ph_annotation is the only text field. It is read with ToString(), so a
                    // DBNull becomes an empty string.
                    string sAnnotation = dsSyncUpdate.Tables["Telephones"].Rows[a]["ph_annotation"].ToString();
                    // For telephone id 3 with type 2, the call reads "CALL
                    // pInsertSyncTelephones(3, @Annotation, 2);". A telephone id repeated on
                    // several rows gives one insert per row.
                    int iIDTpPhone = Convert.ToInt32(dsSyncUpdate.Tables["Telephones"].Rows[a]["id_tp_phone"]);

                    // The type id is put into the SQL text as an integer, and only the annotation
                    // is sent as a parameter.
                    sSQLAux = "CALL pInsertSyncTelephones(" + iIDAgent + ", @Annotation, " + iIDTpPhone + ");";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Annotation", sAnnotation);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    // Each insert is committed on its own and the connection is then closed, as in
                    // the update branches.
                    _connect.Close();
                }
            }

            //Table=13 - ElectronicAddresses -----------------------------
            if (iIDTable == 13)
            {
                // Same delete-then-insert scheme, keyed on id_agent_ea.
                ArrayList arrayDel = new ArrayList();
                // Ids are collected as strings in the order they first appear, so a repeated id
                // appears once in the delete list.
                for (int a = 0; a < dsSyncUpdate.Tables["ElectronicAddresses"].Rows.Count; a++)
                {
                    if (!arrayDel.Contains(dsSyncUpdate.Tables["ElectronicAddresses"].Rows[a]["id_agent_ea"].ToString()))
                    {
                        arrayDel.Add(dsSyncUpdate.Tables["ElectronicAddresses"].Rows[a]["id_agent_ea"].ToString());
                    }
                }

                //Delete
                string IDsAgentDel = "";
                // The ids are joined with "|" after each one. The result is empty when there are
                // no rows.
                foreach (string IDAgentDel in arrayDel)
                {
                    IDsAgentDel += IDAgentDel + "|";
                }
                // Removes all electronic addresses for the received ids before they are inserted
                // again.
                sSQLAux = "CALL pDeleteSyncElectronicAddresses(@IDsAgent);";

                MySqlCommand CommandDel = new MySqlCommand(sSQLAux, _connect);
                CommandDel.Parameters.AddWithValue("@IDsAgent", IDsAgentDel);
                if (_connect.State.ToString() != "Open")
                    _connect.Open();
                // This delete is committed before the inserts start, and no transaction ties the
                // two together.
                CommandDel.ExecuteNonQuery();
                CommandDel.Dispose();
                _connect.Close();

                //Insert
                for (int a = 0; a < dsSyncUpdate.Tables["ElectronicAddresses"].Rows.Count; a++)
                {
                    // There is no tableSyncUpdate lookup here either, so only the id, annotation
                    // and type are sent.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["ElectronicAddresses"].Rows[a]["id_agent_ea"]);
                    string sAnnotation = dsSyncUpdate.Tables["ElectronicAddresses"].Rows[a]["ea_annotation"].ToString();
                    // For electronic address id 8 of type 1, the call reads "CALL
                    // pInsertSyncElectronicAddresses(8, @Annotation, 1);".
                    int iIDTpElectronicAddress = Convert.ToInt32(dsSyncUpdate.Tables["ElectronicAddresses"].Rows[a]["id_tp_electronic_address"]);

                    sSQLAux = "CALL pInsertSyncElectronicAddresses(" + iIDAgent + ", @Annotation, " + iIDTpElectronicAddress + ");";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Annotation", sAnnotation);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    // A failing insert ends the loop after the delete has already taken effect, so
                    // the rows not yet inserted for these ids stay absent.
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=14 - StatusOfActivities -----------------------------
            if (iIDTable == 14)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["StatusOfActivities"].Rows.Count; a++)
                {
                    // The sa_relatory value is passed on as an integer flag.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["StatusOfActivities"].Rows[a]["id_agent_sa"]);
                    // Activities rows pass a value from a column of the same name, id_agent_sa, as
                    // their activity status. A DBNull description is sent as "" and not as NULL.
                    string sDescription = dsSyncUpdate.Tables["StatusOfActivities"].Rows[a]["sa_description"].ToString();
                    int iRelatory = Convert.ToInt32(dsSyncUpdate.Tables["StatusOfActivities"].Rows[a]["sa_relatory"]);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For status 2 with relatory flag 1 and Active 1, the text reads "CALL
                    // pUpdateSyncStatusOfActivities(2, @Description, 1, 1, @DtModified);".
                    sSQLAux = "CALL pUpdateSyncStatusOfActivities(" + iIDAgent + ", @Description, " + iRelatory + ", ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=16 - TypesTelephones -----------------------------
            if (iIDTable == 16)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["TypesTelephones"].Rows.Count; a++)
                {
                    // Type ids for telephones are read from id_agent_tp.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["TypesTelephones"].Rows[a]["id_agent_tp"]);
                    // A type row has only a description besides the sync fields, so its call takes
                    // four arguments.
                    string sDescription = dsSyncUpdate.Tables["TypesTelephones"].Rows[a]["tp_description"].ToString();

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For type 2 matched with Active 1, the text is "CALL
                    // pUpdateSyncTypesTelephones(2, @Description, 1, @DtModified);".
                    sSQLAux = "CALL pUpdateSyncTypesTelephones(" + iIDAgent + ", @Description, ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=17 - TypesElectronicAddresses -----------------------------
            if (iIDTable == 17)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["TypesElectronicAddresses"].Rows.Count; a++)
                {
                    // For this table, id_agent_ea is the type id. It is a different column set
                    // from ElectronicAddresses, which uses the same name.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["TypesElectronicAddresses"].Rows[a]["id_agent_ea"]);
                    // ea_description is read with ToString(), so a DBNull becomes an empty string.
                    string sDescription = dsSyncUpdate.Tables["TypesElectronicAddresses"].Rows[a]["ea_description"].ToString();

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For type 4 with no sync match, the text is "CALL
                    // pUpdateSyncTypesElectronicAddresses(4, @Description, 0, @DtModified);" with
                    // the default date.
                    sSQLAux = "CALL pUpdateSyncTypesElectronicAddresses(" + iIDAgent + ", @Description, ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=18 - CitiesStatesAndCountries -----------------------------
            if (iIDTable == 18)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["CitiesStatesAndCountries"].Rows.Count; a++)
                {
                    // For this table, id_agent_ct is the city record's id. It is separate from the
                    // Contacts table, which uses the same column name.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["CitiesStatesAndCountries"].Rows[a]["id_agent_ct"]);
                    // Name, state and country are three separate strings, each bound as its own
                    // parameter. An empty state is sent as "" while the other two keep their
                    // values.
                    string sName = dsSyncUpdate.Tables["CitiesStatesAndCountries"].Rows[a]["ct_name"].ToString();
                    string sState = dsSyncUpdate.Tables["CitiesStatesAndCountries"].Rows[a]["ct_state"].ToString();
                    string sCountry = dsSyncUpdate.Tables["CitiesStatesAndCountries"].Rows[a]["ct_country"].ToString();

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For record 30 with Active 1, the text is "CALL
                    // pUpdateSyncCitiesStatesAndCountries(30, @Name, @State, @Country, 1,
                    // @DtModified);".
                    sSQLAux = "CALL pUpdateSyncCitiesStatesAndCountries(" + iIDAgent + ", @Name, @State, @Country, ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Name", sName);
                    myCommand.Parameters.AddWithValue("@State", sState);
                    myCommand.Parameters.AddWithValue("@Country", sCountry);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=19 - Privileges -----------------------------
            if (iIDTable == 19)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["Privileges"].Rows.Count; a++)
                {
                    // Privileges are keyed by id_tp_privilege, and that value is also what gets
                    // matched against IDAgent in tableSyncUpdate.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["Privileges"].Rows[a]["id_tp_privilege"]);
                    string sDescription = dsSyncUpdate.Tables["Privileges"].Rows[a]["tp_description"].ToString();

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For privilege 1 with no sync match, the text is "CALL
                    // pUpdateSyncPrivileges(1, @Description, 0, @DtModified);", and the default
                    // date is bound.
                    sSQLAux = "CALL pUpdateSyncPrivileges(" + iIDAgent + ", @Description, ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=20 - SystemItems -----------------------------
            if (iIDTable == 20)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["SystemItems"].Rows.Count; a++)
                {
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["SystemItems"].Rows[a]["id_agent_si"]);
                    // id_agent_ss is read here as a system id. The Systems branch reads its own
                    // record id from a column with this same name.
                    int iIDAgentSystem = Convert.ToInt32(dsSyncUpdate.Tables["SystemItems"].Rows[a]["id_agent_ss"]);
                    // The parent item id is passed as it is, so item rows can point to other item
                    // rows.
                    int iIDFather = Convert.ToInt32(dsSyncUpdate.Tables["SystemItems"].Rows[a]["id_father"]);
                    string sDescription = dsSyncUpdate.Tables["SystemItems"].Rows[a]["si_description"].ToString();
                    // The with-serial-number flag becomes 1 or 0 when the column is boolean.
                    int iWithSN = Convert.ToInt32(dsSyncUpdate.Tables["SystemItems"].Rows[a]["si_with_sn"]);
                    string sSMACode = dsSyncUpdate.Tables["SystemItems"].Rows[a]["si_sma_code"].ToString();
                    // Convert.ToInt32 throws OverflowException above 2147483647, so a longer
                    // numeric code in si_ncm_code stops the loop.
                    int iNCM = Convert.ToInt32(dsSyncUpdate.Tables["SystemItems"].Rows[a]["si_ncm_code"]);
                    // The product and unit texts are strings bound by name, so a DBNull in either
                    // becomes an empty string.
                    string sProduct = dsSyncUpdate.Tables["SystemItems"].Rows[a]["si_ncm_product"].ToString();
                    string sUnit = dsSyncUpdate.Tables["SystemItems"].Rows[a]["si_ncm_unit"].ToString();

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // Item 50 of system 4 with parent 0, flag 1, code value 12345678 and Active 1
                    // gives "CALL pUpdateSyncSystemItems(50, 4, 0, @Description, 1, @SMACode,
                    // 12345678, @Product, @Unit, 1, @DtModified);".
                    sSQLAux = "CALL pUpdateSyncSystemItems(" + iIDAgent + ", " + iIDAgentSystem + ", " + iIDFather + ", @Description, " + iWithSN + ", ";
                    sSQLAux += "@SMACode, " + iNCM + ", @Product, @Unit, ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    // Only the four text values and the date are parameters. The ids, the flag and
                    // the code number are literals in the text.
                    myCommand.Parameters.AddWithValue("@SMACode", sSMACode);
                    myCommand.Parameters.AddWithValue("@Product", sProduct);
                    myCommand.Parameters.AddWithValue("@Unit", sUnit);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=21 - StatusOfEquipments --------------------------
            if (iIDTable == 21)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["StatusOfEquipments"].Rows.Count; a++)
                {
                    // UnitsComponents and UnusedUnits rows pass a value from a column of the same
                    // name, id_agent_se, as their status id.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["StatusOfEquipments"].Rows[a]["id_agent_se"]);
                    string sDescription = dsSyncUpdate.Tables["StatusOfEquipments"].Rows[a]["se_description"].ToString();
                    // The se_filter value is passed on as an integer.
                    int iFilter = Convert.ToInt32(dsSyncUpdate.Tables["StatusOfEquipments"].Rows[a]["se_filter"]);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For status 3 with filter 0 and Active 1, the text is "CALL
                    // pUpdateSyncStatusOfEquipments(3, @Description, 0, 1, @DtModified);".
                    sSQLAux = "CALL pUpdateSyncStatusOfEquipments(" + iIDAgent + ", @Description, " + iFilter + ", ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=22 - UnusedUnits --------------------------
            if (iIDTable == 22)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["UnusedUnits"].Rows.Count; a++)
                {
                    // The project, system and status ids are sent as they are, and uu_kit goes
                    // through as an integer.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["UnusedUnits"].Rows[a]["id_agent_uu"]);
                    int iIDProject = Convert.ToInt32(dsSyncUpdate.Tables["UnusedUnits"].Rows[a]["id_agent_pj"]);
                    int iIDSystem = Convert.ToInt32(dsSyncUpdate.Tables["UnusedUnits"].Rows[a]["id_agent_si"]);
                    int iIDStatus = Convert.ToInt32(dsSyncUpdate.Tables["UnusedUnits"].Rows[a]["id_agent_se"]);
                    // The serial number stays text and is bound as a parameter, so its exact
                    // characters are kept.
                    string sSerialNumber = dsSyncUpdate.Tables["UnusedUnits"].Rows[a]["uu_serial_number"].ToString();
                    string sArrivalAcceptDate = dsSyncUpdate.Tables["UnusedUnits"].Rows[a]["uu_arrival_accept_date"].ToString();
                    string sWarrantyDate = dsSyncUpdate.Tables["UnusedUnits"].Rows[a]["uu_warranty_date"].ToString();
                    // uu_kit is converted like the ids, so a boolean column gives 1 or 0.
                    int iKitComponent = Convert.ToInt32(dsSyncUpdate.Tables["UnusedUnits"].Rows[a]["uu_kit"]);
                                        
                    // Both dates are reformatted from "dd/MM/yyyy HH:mm:ss", and an empty value
                    // throws.
                    sArrivalAcceptDate = sArrivalAcceptDate.Substring(6, 4) + "-" + sArrivalAcceptDate.Substring(3, 2) + "-" + sArrivalAcceptDate.Substring(0, 2) + " " + sArrivalAcceptDate.Substring(11, 8);
                    sWarrantyDate = sWarrantyDate.Substring(6, 4) + "-" + sWarrantyDate.Substring(3, 2) + "-" + sWarrantyDate.Substring(0, 2) + " " + sWarrantyDate.Substring(11, 8);
                    
                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // Ten arguments are sent: four ids, the serial number, two dates, the kit
                    // value, Active and @DtModified.
                    sSQLAux = "CALL pUpdateSyncUnusedUnits(" + iIDAgent + ", " + iIDProject + ", " + iIDSystem + ", " + iIDStatus + ", @SerialNumber, ";
                    sSQLAux += "@ArrivalAcceptDate, @WarrantyDate, " + iKitComponent + ", ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    // Four parameters are bound, one for each placeholder in the text.
                    myCommand.Parameters.AddWithValue("@SerialNumber", sSerialNumber);
                    myCommand.Parameters.AddWithValue("@ArrivalAcceptDate", sArrivalAcceptDate);
                    myCommand.Parameters.AddWithValue("@WarrantyDate", sWarrantyDate);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=23 - SoftwareVersion -----------------
            if (iIDTable == 23)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["SoftwareVersion"].Rows.Count; a++)
                {
                    // The software version id is read from id_agent_sv and is matched against
                    // tableSyncUpdate like the other tables.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["SoftwareVersion"].Rows[a]["id_agent_sv"]);
                    // The description is read with ToString(), so a DBNull becomes an empty
                    // string.
                    string sDescription = dsSyncUpdate.Tables["SoftwareVersion"].Rows[a]["sv_description"].ToString();
                    string sArrivalDate = dsSyncUpdate.Tables["SoftwareVersion"].Rows[a]["sv_arrival_date"].ToString();

                    // The arrival date must be "dd/MM/yyyy HH:mm:ss". For example, "09/11/2018
                    // 00:00:00" becomes "2018-11-09 00:00:00".
                    sArrivalDate = sArrivalDate.Substring(6, 4) + "-" + sArrivalDate.Substring(3, 2) + "-" + sArrivalDate.Substring(0, 2) + " " + sArrivalDate.Substring(11, 8);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // For version 6 with an active sync row, the text is "CALL
                    // pUpdateSyncSoftwareVersions(6, @Description, @ArrivalDate, 1,
                    // @DtModified);".
                    sSQLAux = "CALL pUpdateSyncSoftwareVersions(" + iIDAgent + ", @Description, @ArrivalDate, ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    myCommand.Parameters.AddWithValue("@Description", sDescription);
                    myCommand.Parameters.AddWithValue("@ArrivalDate", sArrivalDate);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=24 - HistoryEquipments -----------------
            if (iIDTable == 24)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["HistoryEquipments"].Rows.Count; a++)
                {
                    // The document number goes through Convert.ToInt32, so a non-numeric document
                    // number throws.
                    int iIDAgent = Convert.ToInt32(dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["id_agent_he"]);
                    string sDate = dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["he_date"].ToString();
                    int iDocumentNumber = Convert.ToInt32(dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["he_document_number"]);
                    // The substitute and replaced unit ids and both status ids are converted to
                    // integers and sent without any check against local tables.
                    int iIDUCSubstitute = Convert.ToInt32(dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["id_uc_substitute"]);
                    string sSerialNumberIN = dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["he_serial_number_in"].ToString();
                    // The IN arrival date comes from he_arrival_date_in, while the OUT arrival
                    // date comes from he_arrival_accept_date_out. The column names differ and must
                    // be spelled exactly as shown.
                    string sArrivalAcceptDateIN = dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["he_arrival_date_in"].ToString();
                    string sWarrantyDateIN = dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["he_warranty_date_in"].ToString();
                    int iIDStatusIN = Convert.ToInt32(dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["id_agent_se_in"]);
                    int iIDUCReplaced = Convert.ToInt32(dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["id_uc_replaced"]);
                    string sSerialNumberOUT = dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["he_serial_number_out"].ToString();
                    string sArrivalAcceptDateOUT = dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["he_arrival_accept_date_out"].ToString();
                    string sWarrantyDateOUT = dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["he_warranty_date_out"].ToString();
                    int iIDStatusOUT = Convert.ToInt32(dsSyncUpdate.Tables["HistoryEquipments"].Rows[a]["id_agent_se_out"]);

                    // Five dates are reformatted here, and every one must be at least 19
                    // characters long. A missing OUT date on a record with no replaced unit throws
                    // all the same.
                    sDate = sDate.Substring(6, 4) + "-" + sDate.Substring(3, 2) + "-" + sDate.Substring(0, 2) + " " + sDate.Substring(11, 8);
                    // For example, "10/10/2020 12:00:00" in he_arrival_date_in becomes "2020-10-10
                    // 12:00:00".
                    sArrivalAcceptDateIN = sArrivalAcceptDateIN.Substring(6, 4) + "-" + sArrivalAcceptDateIN.Substring(3, 2) + "-" + sArrivalAcceptDateIN.Substring(0, 2) +
                        " " + sArrivalAcceptDateIN.Substring(11, 8);
                    sWarrantyDateIN = sWarrantyDateIN.Substring(6, 4) + "-" + sWarrantyDateIN.Substring(3, 2) + "-" + sWarrantyDateIN.Substring(0, 2) +
                        " " + sWarrantyDateIN.Substring(11, 8);
                    sArrivalAcceptDateOUT = sArrivalAcceptDateOUT.Substring(6, 4) + "-" + sArrivalAcceptDateOUT.Substring(3, 2) + "-" + sArrivalAcceptDateOUT.Substring(0, 2) +
                        " " + sArrivalAcceptDateOUT.Substring(11, 8);
                    sWarrantyDateOUT = sWarrantyDateOUT.Substring(6, 4) + "-" + sWarrantyDateOUT.Substring(3, 2) + "-" + sWarrantyDateOUT.Substring(0, 2) +
                        " " + sWarrantyDateOUT.Substring(11, 8);

                    int iActive = 0;
                    string sDtModified = "2000-12-30 00:00:00";

                    for (int x = 0; x < ds.Tables["tableSyncUpdate"].Rows.Count; x++)
                    {
                        if (iIDAgent == Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["IDAgent"]))
                        {
                            iActive = Convert.ToInt32(ds.Tables["tableSyncUpdate"].Rows[x]["Active"]);
                            sDtModified = ds.Tables["tableSyncUpdate"].Rows[x]["ModifiedDate"].ToString();
                            sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);
                            break;
                        }
                    }

                    // The argument order has to follow the procedure exactly: substitute data
                    // first (IN), then the replaced unit (OUT), then Active and the modified date.
                    sSQLAux = "CALL pUpdateSyncHistoryEquipments(" + iIDAgent + ", @Date, " + iDocumentNumber + ", " + iIDUCSubstitute + ", @SerialNumberIN, ";
                    // Fifteen arguments are sent in all: eight bound parameters and seven literal
                    // integers.
                    sSQLAux += "@ArrivalAcceptDateIN, @WarrantyDateIN, " + iIDStatusIN + ", " + iIDUCReplaced + ", @SerialNumberOUT, ";
                    sSQLAux += "@ArrivalAcceptDateOUT, @WarrantyDateOUT, " + iIDStatusOUT + ", ";
                    sSQLAux += iActive + ", @DtModified);";

                    MySqlCommand myCommand = new MySqlCommand(sSQLAux, _connect);
                    // The IN and OUT parameter names differ only by their suffix. Swapping an IN
                    // and an OUT value still binds without error and writes the value into the
                    // other field.
                    myCommand.Parameters.AddWithValue("@Date", sDate);
                    myCommand.Parameters.AddWithValue("@SerialNumberIN", sSerialNumberIN);
                    myCommand.Parameters.AddWithValue("@ArrivalAcceptDateIN", sArrivalAcceptDateIN);
                    myCommand.Parameters.AddWithValue("@WarrantyDateIN", sWarrantyDateIN);
                    myCommand.Parameters.AddWithValue("@SerialNumberOUT", sSerialNumberOUT);
                    myCommand.Parameters.AddWithValue("@ArrivalAcceptDateOUT", sArrivalAcceptDateOUT);
                    myCommand.Parameters.AddWithValue("@WarrantyDateOUT", sWarrantyDateOUT);
                    myCommand.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    _connect.Close();
                }
            }

            //Table=26 - CarsXSystems -----------------
            if (iIDTable == 26)
            {
                for (int a = 0; a < dsSyncUpdate.Tables["CarsXSystems"].Rows.Count; a++)
                {
                    // This table has no id column of its own. The car id is read from the IDAgent
                    // column, and no tableSyncUpdate lookup is made.
                    int iIDCar = Convert.ToInt32(dsSyncUpdate.Tables["CarsXSystems"].Rows[a]["IDAgent"]);
                    // IDSystem, WithCar, LockCS and IDSoftware are converted to integers, so a
                    // boolean WithCar or LockCS becomes 1 or 0.
                    int iIDSystem = Convert.ToInt32(dsSyncUpdate.Tables["CarsXSystems"].Rows[a]["IDSystem"]);
                    int iIDWithCar = Convert.ToInt32(dsSyncUpdate.Tables["CarsXSystems"].Rows[a]["WithCar"]);
                    int iIDLock = Convert.ToInt32(dsSyncUpdate.Tables["CarsXSystems"].Rows[a]["LockCS"]);
                    int iIDSoftware = Convert.ToInt32(dsSyncUpdate.Tables["CarsXSystems"].Rows[a]["IDSoftware"]);
                    // UpdateDate must also be a full day-first date-time of at least 19
                    // characters.
                    string sUpdateDate = dsSyncUpdate.Tables["CarsXSystems"].Rows[a]["UpdateDate"].ToString();
                    // ModifiedDate comes from the row itself here, so the default date used by the
                    // other tables is never applied. An empty value throws.
                    string sDtModified = dsSyncUpdate.Tables["CarsXSystems"].Rows[a]["ModifiedDate"].ToString();

                    // For example, an UpdateDate of "03/03/2021 17:20:05" becomes "2021-03-03
                    // 17:20:05".
                    sUpdateDate = sUpdateDate.Substring(6, 4) + "-" + sUpdateDate.Substring(3, 2) + "-" + sUpdateDate.Substring(0, 2) + " " + sUpdateDate.Substring(11, 8);
                    // Both dates must be "dd/MM/yyyy HH:mm:ss". For example, "01/02/2020 08:30:00"
                    // becomes "2020-02-01 08:30:00".
                    sDtModified = sDtModified.Substring(6, 4) + "-" + sDtModified.Substring(3, 2) + "-" + sDtModified.Substring(0, 2) + " " + sDtModified.Substring(11, 8);

                    // The flags and ids are put into the SQL text as integers. Only the two dates
                    // are parameters.
                    sSQLAux = "CALL pUpdateSyncCarsXSystems(" + iIDCar + ", " + iIDSystem + ", " + iIDWithCar + ", " + iIDLock + ", " + iIDSoftware + ", ";
                    // There are seven arguments in all: five integers, then the update date and
                    // the modified date.
                    sSQLAux += "@UpdateDate, @DtModified);";

                    // The command uses the shared connection like every other branch, and only its
                    // variable name differs.
                    MySqlCommand Command = new MySqlCommand(sSQLAux, _connect);
                    Command.Parameters.AddWithValue("@UpdateDate", sUpdateDate);
                    Command.Parameters.AddWithValue("@DtModified", sDtModified);
                    if (_connect.State.ToString() != "Open")
                        _connect.Open();
                    Command.ExecuteNonQuery();
                    Command.Dispose();
                    // Every branch leaves the connection closed when it finishes normally, so a
                    // later call starts from the Closed state.
                    _connect.Close();
                }
            }
        }
    }
}
