/*
 * Pushes locally recorded activity changes to the database named by the registry value Host, then
 * tidies up the local sma database. DoUpdatingServer first adds two things to each row of the
 * Activities table: a system id, and an insert-or-update instruction taken from the UpdateServer
 * queue. It then numbers new activities from per-project, per-system counters, inserts or updates
 * them through stored procedures, and rewrites their user links. Ids returned by the insert
 * procedure are written into UpdateServer so the local unmark step can pass them on. Only after
 * every server write does the method unmark the queue, back up and drop inserted local activities,
 * reset auto-increment values and clear the UpdateServer registry flag.
 */
using System.Windows.Forms;
using System;
using System.Windows;
using System.Data;
using MySql.Data.MySqlClient;
using appWelriRa.Architecture;
using System.Media;

namespace appWelriRa.Architecture
{
    partial class ClassModule
    {
		/// <summary>
		/// Later steps read Activities, UpdateServer and ActivitiesXUsers from the DataSets
		/// returned by ViewItemsSystem and ViewCounterActivities, so those must contain these
		/// tables. In UpdateServer, IDTable 8 marks an Activities entry and IDTable 25 marks
		/// ActivitiesXUsers entries, each matched by IDAgent. Instruction 1 sends a row down the
		/// insert path and 2 down the update path. Server writes run outside the try block, so a
		/// failure there skips the local cleanup and the registry flag is not reset.
		/// </summary>
		public void DoUpdatingServer(DataSet ds) {
			// Keying Activities by its local id lets Rows.Find look up an activity directly from
			// an UpdateServer IDAgent further down.
			dcKeysAC[0] = ds.Tables["Activities"].Columns["id_agent_ac"];
			ds.Tables["Activities"].PrimaryKey = dcKeysAC;
			// ds is replaced here, and from now on every table is read from the DataSet this call
			// returns.
			ds = ViewItemsSystem();
			// Keying items by IDAgent lets each activity's id_agent_si be resolved with a single
			// Rows.Find.
			dcKeysSI[0] = ds.Tables["ItemsSystemAllData"].Columns["IDAgent"];
			ds.Tables["ItemsSystemAllData"].PrimaryKey = dcKeysSI;
			ds.Tables["Activities"].Columns.Add("IDSystem", Type.GetType("System.Int32"));
			// Copies the matching item's second column into IDSystem. An activity whose item is
			// not found keeps IDSystem as DBNull.
			for (int i = 0; i < ds.Tables["Activities"].Rows.Count; i++) {
                var idAgentSI = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_si"]);
                DataRow findTr = ds.Tables["ItemsSystemAllData"].Rows.Find(idAgentSI);
                if (findTr != null) ds.Tables["Activities"].Rows[i]["IDSystem"] = findTr[1];
            }
            int countUpdateServer = ds.Tables["UpdateServer"].Rows.Count;
			// Replaced again: the counter table and the queue tables used below all come from this
			// DataSet.
			ds = ViewCounterActivities();
			// Composite key of IDProject then IDSystem, matched below against each activity's
			// id_agent_pj and IDSystem in that same order.
			dcKeysAA[0] = ds.Tables["CounterActivitiesAllData"].Columns["IDProject"];
			dcKeysAA[1] = ds.Tables["CounterActivitiesAllData"].Columns["IDSystem"];
			ds.Tables["CounterActivitiesAllData"].PrimaryKey = dcKeysAA;
			// Working columns: IDActivityNew receives the id returned by the insert procedure,
			// IDNumberNew the per-counter sequence number, and Instruction the queued action.
			ds.Tables["Activities"].Columns.Add("IDActivityNew", Type.GetType("System.Int32"));
			ds.Tables["Activities"].Columns.Add("IDNumberNew", Type.GetType("System.Int32"));
			ds.Tables["Activities"].Columns.Add("Instruction", Type.GetType("System.Int32"));
			ds.Tables["ActivitiesXUsers"].Columns.Add("Instruction", Type.GetType("System.Int32"));
			// Tags each queued entry onto its target row. IDTable 8 sets Instruction on the one
			// activity whose key equals IDAgent. IDTable 25 sets it on every link row with that
			// id_agent_ac. Other tables and other instruction values are ignored.
			for (int i = 0; i < ds.Tables["UpdateServer"].Rows.Count; i++) {
				var idAgent = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["IDAgent"]);
				var instruction = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["Instruction"]);
				var idTable = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["IDTable"]);
				if (idTable == 8) {
					if (instruction == 1) {
						// Find relies on the primary key set from dcKeysAC, so the Activities
						// table reached here must carry that key.
						DataRow drAC = ds.Tables["Activities"].Rows.Find(idAgent);
						if (drAC != null) drAC["Instruction"] = 1;
					}
					if (instruction == 2) {
						DataRow drAC = ds.Tables["Activities"].Rows.Find(idAgent);
						if (drAC != null) drAC["Instruction"] = 2;
					}
				}
				if (idTable == 25) {
					for (int j = 0; j < ds.Tables["ActivitiesXUsers"].Rows.Count; j++) {
						if (Convert.ToInt32(ds.Tables["ActivitiesXUsers"].Rows[j]["id_agent_ac"]) == idAgent) {
							if (instruction == 1) ds.Tables["ActivitiesXUsers"].Rows[j]["Instruction"] = 1;
							if (instruction == 2) ds.Tables["ActivitiesXUsers"].Rows[j]["Instruction"] = 2;
						}
					}
				}
			}
			// Numbers the activities to be inserted. Column 2 of the counter row holds the last
			// number used and is advanced in memory once per activity. For example, a counter at
			// 41 gives two new activities of the same project and system the numbers 42 and 43.
			// Update rows are skipped and take no number, and an activity with no matching counter
			// keeps IDNumberNew as DBNull.
			for (int i = 0; i < ds.Tables["Activities"].Rows.Count; i++) {
				if (Convert.ToInt32(ds.Tables["Activities"].Rows[i]["Instruction"]) == 2) continue;
				var keyFields = new object[] {
					Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_pj"]),
					Convert.ToInt32(ds.Tables["Activities"].Rows[i]["IDSystem"])
				};
				// Find with an object array matches the composite key in key-column order: project
				// first, then system.
				DataRow dr = ds.Tables["CounterActivitiesAllData"].Rows.Find(keyFields);
				if (dr != null) {
					dr[2] = Convert.ToInt32(dr[2]) + 1;
					ds.Tables["Activities"].Rows[i]["IDNumberNew"] = dr[2];
				}
			}
			// Insert path: each activity not marked 2 gets its own connection and one call to
			// pInsertActivities, with every field converted from the local row.
			for (int i = 0; i < ds.Tables["Activities"].Rows.Count; i++) {
				if (Convert.ToInt32(ds.Tables["Activities"].Rows[i]["Instruction"]) == 2) continue;
				MySqlConnection conn = new MySqlConnection(readRegistry("Host"));
				MySqlCommand cmdInsert = new MySqlCommand("pInsertActivities", conn);
				cmdInsert.CommandType = CommandType.StoredProcedure;
				// iIDActivity and iIDSystem are declared as outputs filled by the procedure. Only
				// iIDActivity is read back after execution.
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDActivity", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDActivity"].Direction = ParameterDirection.Output;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDSystem", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDSystem"].Direction = ParameterDirection.Output;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDProject", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDProject"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_pj"].ToString());
				cmdInsert.Parameters["?iIDProject"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDTrain", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDTrain"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_tr"].ToString());
				cmdInsert.Parameters["?iIDTrain"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDCar", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDCar"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_cr"].ToString());
				cmdInsert.Parameters["?iIDCar"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDLocal", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDLocal"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_lc"].ToString());
				cmdInsert.Parameters["?iIDLocal"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDSystemItem", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDSystemItem"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_si"].ToString());
				cmdInsert.Parameters["?iIDSystemItem"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDReplaced", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDReplaced"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_uc_replaced"].ToString());
				cmdInsert.Parameters["?iIDReplaced"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDSubstitute", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDSubstitute"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_uc_substitute"].ToString());
				cmdInsert.Parameters["?iIDSubstitute"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDStatus", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDStatus"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_sa"].ToString());
				cmdInsert.Parameters["?iIDStatus"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iNumber", MySqlDbType.Int32));
				// IDNumberNew is filled by the numbering loop above, so that loop must run before
				// this one.
				cmdInsert.Parameters["?iNumber"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["IDNumberNew"].ToString());
				cmdInsert.Parameters["?iNumber"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?bRelatory", MySqlDbType.Bit));
				cmdInsert.Parameters["?bRelatory"].Value = Convert.ToBoolean(ds.Tables["Activities"].Rows[i]["ac_relatory"]);
				cmdInsert.Parameters["?bRelatory"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?dDate", MySqlDbType.DateTime));
				cmdInsert.Parameters["?dDate"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_date"].ToString());
				cmdInsert.Parameters["?dDate"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?dArrivalTime", MySqlDbType.DateTime));
				cmdInsert.Parameters["?dArrivalTime"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_arrival_time"].ToString());
				cmdInsert.Parameters["?dArrivalTime"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?dStartTime", MySqlDbType.DateTime));
				cmdInsert.Parameters["?dStartTime"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_start_time"].ToString());
				cmdInsert.Parameters["?dStartTime"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?dFinishTime", MySqlDbType.DateTime));
				cmdInsert.Parameters["?dFinishTime"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_finish_time"].ToString());
				cmdInsert.Parameters["?dFinishTime"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?dLunchTime", MySqlDbType.DateTime));
				cmdInsert.Parameters["?dLunchTime"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_lunch_time"].ToString());
				cmdInsert.Parameters["?dLunchTime"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?sSummaryFault", MySqlDbType.VarChar));
				cmdInsert.Parameters["?sSummaryFault"].Value = ds.Tables["Activities"].Rows[i]["ac_summary_fault"].ToString();
				cmdInsert.Parameters["?sSummaryFault"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?sFaulireCause", MySqlDbType.VarChar));
				cmdInsert.Parameters["?sFaulireCause"].Value = ds.Tables["Activities"].Rows[i]["ac_faulire_cause"].ToString();
				cmdInsert.Parameters["?sFaulireCause"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?sServicePerformed", MySqlDbType.VarChar));
				cmdInsert.Parameters["?sServicePerformed"].Value = ds.Tables["Activities"].Rows[i]["ac_service_performed"].ToString();
				cmdInsert.Parameters["?sServicePerformed"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iNumberType", MySqlDbType.Int32));
				cmdInsert.Parameters["?iNumberType"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["ac_number_type"].ToString());
				cmdInsert.Parameters["?iNumberType"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?iIDStatusEquipmentOUT", MySqlDbType.Int32));
				cmdInsert.Parameters["?iIDStatusEquipmentOUT"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_se_out"].ToString());
				cmdInsert.Parameters["?iIDStatusEquipmentOUT"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?sCustomer", MySqlDbType.VarChar));
				cmdInsert.Parameters["?sCustomer"].Value = ds.Tables["Activities"].Rows[i]["ac_customer"].ToString();
				cmdInsert.Parameters["?sCustomer"].Direction = ParameterDirection.Input;
				cmdInsert.Parameters.Add(new MySqlParameter("?sSAPCode", MySqlDbType.VarChar));
				cmdInsert.Parameters["?sSAPCode"].Value = ds.Tables["Activities"].Rows[i]["ac_sap_code"].ToString();
				cmdInsert.Parameters["?sSAPCode"].Direction = ParameterDirection.Input;
				// The connection is opened only for this call and closed right after. Output
				// parameter values stay on the command after Close, which is why they are read
				// afterwards.
				if (conn.State.ToString() != "Open") conn.Open();
				cmdInsert.ExecuteNonQuery();
				cmdInsert.Dispose();
				conn.Close();
				// The new server id is recorded twice: on the activity row, and on the
				// UpdateServer insert entry for this activity so the unmark step can pass it as
				// iIDAgentNew.
				int iIDActivity = (int)cmdInsert.Parameters["?iIDActivity"].Value;
				ds.Tables["Activities"].Rows[i]["IDActivityNew"] = iIDActivity;
				// The break stops at the first entry that matches, so only that entry receives the
				// new id.
				for (int j = 0; j < ds.Tables["UpdateServer"].Rows.Count; j++) {
					var idAgent = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[j]["IDAgent"]);
					var idTable = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[j]["IDTable"]);
					var instruction = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[j]["Instruction"]);
					if (Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_ac"]) == idAgent && idTable == 8 && instruction == 1) {
						ds.Tables["UpdateServer"].Rows[j]["IDAgentNew"] = iIDActivity;
						break;
					}
				}
				// Links every local user row for this activity to the new server id. The same
				// connection, closed above, is reopened for each call.
				for (int j = 0; j < ds.Tables["ActivitiesXUsers"].Rows.Count; j++) {
					if (Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_ac"]) ==  Convert.ToInt32(ds.Tables["ActivitiesXUsers"].Rows[j]["id_agent_ac"]) ) {
						cmdInsert = new MySqlCommand("pInsertActivitiesXUsers", conn);
						cmdInsert.CommandType = CommandType.StoredProcedure;
						var parIDActivity = new MySqlParameter("iIDActivity", MySqlDbType.Int32);
						var parIDUser = new MySqlParameter("iIDUser", MySqlDbType.Int32);
						cmdInsert.Parameters.Add(parIDActivity).Value = iIDActivity;
						cmdInsert.Parameters.Add(parIDUser).Value = Convert.ToInt32(ds.Tables["ActivitiesXUsers"].Rows[j]["id_agent_us"]);
						if (conn.State.ToString() != "Open") conn.Open();
						cmdInsert.ExecuteNonQuery();
						cmdInsert.Dispose();
						conn.Close();
					}
				}
			}
			// Update path: each activity not marked 1 is sent to pUpdateActivities under its
			// existing id_agent_ac, and then its user links are replaced.
			for (int i = 0; i < ds.Tables["Activities"].Rows.Count; i++) {
				if (Convert.ToInt32(ds.Tables["Activities"].Rows[i]["Instruction"]) == 1) continue;
				MySqlConnection conn = new MySqlConnection(readRegistry("Host"));
				MySqlCommand cmdUpdate = new MySqlCommand("pUpdateActivities", conn);
				cmdUpdate.CommandType = CommandType.StoredProcedure;
				cmdUpdate.Parameters.Add(new MySqlParameter("?iIDActivity", MySqlDbType.Int32));
				// Unlike the insert, the local id is passed as the server id. Project, train, car,
				// system item, id_uc_replaced and number are not sent.
				cmdUpdate.Parameters["?iIDActivity"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_ac"].ToString());
				cmdUpdate.Parameters["?iIDActivity"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?iIDLocal", MySqlDbType.Int32));
				cmdUpdate.Parameters["?iIDLocal"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_lc"].ToString());
				cmdUpdate.Parameters["?iIDLocal"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?iIDSubstitute", MySqlDbType.Int32));
				cmdUpdate.Parameters["?iIDSubstitute"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_uc_substitute"].ToString());
				cmdUpdate.Parameters["?iIDSubstitute"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?iIDStatus", MySqlDbType.Int32));
				cmdUpdate.Parameters["?iIDStatus"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_sa"].ToString());
				cmdUpdate.Parameters["?iIDStatus"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?bRelatory", MySqlDbType.Bit));
				cmdUpdate.Parameters["?bRelatory"].Value = Convert.ToBoolean(ds.Tables["Activities"].Rows[i]["ac_relatory"]);
				cmdUpdate.Parameters["?bRelatory"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?dDate", MySqlDbType.DateTime));
				cmdUpdate.Parameters["?dDate"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_date"].ToString());
				cmdUpdate.Parameters["?dDate"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?dArrivalTime", MySqlDbType.DateTime));
				cmdUpdate.Parameters["?dArrivalTime"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_arrival_time"].ToString());
				cmdUpdate.Parameters["?dArrivalTime"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?dStartTime", MySqlDbType.DateTime));
				cmdUpdate.Parameters["?dStartTime"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_start_time"].ToString());
				cmdUpdate.Parameters["?dStartTime"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?dFinishTime", MySqlDbType.DateTime));
				cmdUpdate.Parameters["?dFinishTime"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_finish_time"].ToString());
				cmdUpdate.Parameters["?dFinishTime"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?dLunchTime", MySqlDbType.DateTime));
				cmdUpdate.Parameters["?dLunchTime"].Value = Convert.ToDateTime(ds.Tables["Activities"].Rows[i]["ac_lunch_time"].ToString());
				cmdUpdate.Parameters["?dLunchTime"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?sSummaryFault", MySqlDbType.VarChar));
				cmdUpdate.Parameters["?sSummaryFault"].Value = ds.Tables["Activities"].Rows[i]["ac_summary_fault"].ToString();
				cmdUpdate.Parameters["?sSummaryFault"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?sFaulireCause", MySqlDbType.VarChar));
				cmdUpdate.Parameters["?sFaulireCause"].Value = ds.Tables["Activities"].Rows[i]["ac_faulire_cause"].ToString();
				cmdUpdate.Parameters["?sFaulireCause"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?sServicePerformed", MySqlDbType.VarChar));
				cmdUpdate.Parameters["?sServicePerformed"].Value = ds.Tables["Activities"].Rows[i]["ac_service_performed"].ToString();
				cmdUpdate.Parameters["?sServicePerformed"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?iNumberType", MySqlDbType.Int32));
				cmdUpdate.Parameters["?iNumberType"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["ac_number_type"].ToString());
				cmdUpdate.Parameters["?iNumberType"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?iIDStatusEquipmentOUT", MySqlDbType.Int32));
				cmdUpdate.Parameters["?iIDStatusEquipmentOUT"].Value = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_se_out"].ToString());
				cmdUpdate.Parameters["?iIDStatusEquipmentOUT"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?sCustomer", MySqlDbType.VarChar));
				cmdUpdate.Parameters["?sCustomer"].Value = ds.Tables["Activities"].Rows[i]["ac_customer"].ToString();
				cmdUpdate.Parameters["?sCustomer"].Direction = ParameterDirection.Input;
				cmdUpdate.Parameters.Add(new MySqlParameter("?sSAPCode", MySqlDbType.VarChar));
				cmdUpdate.Parameters["?sSAPCode"].Value = ds.Tables["Activities"].Rows[i]["ac_sap_code"].ToString();
				cmdUpdate.Parameters["?sSAPCode"].Direction = ParameterDirection.Input;
				if (conn.State.ToString() != "Open") conn.Open();
				cmdUpdate.ExecuteNonQuery();
				cmdUpdate.Dispose();
				conn.Close();
				// Clears the UsersExits rows left from the previous activity so the Fill below
				// does not append to them. The loop first checks that the table exists, because it
				// does not exist until the first Fill.
				foreach (DataTable tb in ds.Tables) if (tb.TableName == "UsersExits") ds.Tables["UsersExits"].Rows.Clear();
				int idActivity = Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_ac"].ToString());
				conn = new MySqlConnection(readRegistry("Host"));
				// Reads the users currently linked to this activity on the server. idActivity is
				// an int, so the concatenated CALL text carries only its digits.
				cmdUpdate = new MySqlCommand("CALL pGetActivitiesXUsersForUpdateServer("+ idActivity + ");", conn);
				MySqlDataAdapter da = new MySqlDataAdapter(cmdUpdate);
				da.Fill(ds, "UsersExits");
				// Deletes every server link first and then reinserts from the local
				// ActivitiesXUsers rows, so the server set is replaced by the local one. For
				// example, server users {4,5} and local users {5,6} lead to deleting 4 and 5 and
				// then inserting 5 and 6.
				for (int j = 0; j < ds.Tables["UsersExits"].Rows.Count; j++) {
					cmdUpdate = new MySqlCommand("pDeleteActivitiesXUsers", conn);
					cmdUpdate.CommandType = CommandType.StoredProcedure;
					var iIDActivity = new MySqlParameter("iIDActivity", MySqlDbType.Int32);
					var iIDUser = new MySqlParameter("iIDUser", MySqlDbType.Int32);
					cmdUpdate.Parameters.Add(iIDActivity).Value = idActivity;
					cmdUpdate.Parameters.Add(iIDUser).Value = Convert.ToInt32(ds.Tables["UsersExits"].Rows[j]["IDUser"]);
					if (conn.State.ToString() != "Open") conn.Open();
					cmdUpdate.ExecuteNonQuery();
					cmdUpdate.Dispose();
					conn.Close();
				}
				for (int j = 0; j < ds.Tables["ActivitiesXUsers"].Rows.Count; j++) {
					if (Convert.ToInt32(ds.Tables["Activities"].Rows[i]["id_agent_ac"]) == Convert.ToInt32(ds.Tables["ActivitiesXUsers"].Rows[j]["id_agent_ac"])) {
						// Reinserted links use the activity's existing id, not a new server id,
						// because updated activities keep their id.
						cmdUpdate = new MySqlCommand("pInsertActivitiesXUsers", conn);
						cmdUpdate.CommandType = CommandType.StoredProcedure;
						var iIDActivity = new MySqlParameter("iIDActivity", MySqlDbType.Int32);
						var iIDUser = new MySqlParameter("iIDUser", MySqlDbType.Int32);
						cmdUpdate.Parameters.Add(iIDActivity).Value = idActivity;
						cmdUpdate.Parameters.Add(iIDUser).Value = Convert.ToInt32(ds.Tables["ActivitiesXUsers"].Rows[j]["id_agent_us"]);
						if (conn.State.ToString() != "Open") conn.Open();
						cmdUpdate.ExecuteNonQuery();
						cmdUpdate.Dispose();
						conn.Close();
					}
				}
			}
			// Local cleanup runs only after all server writes have finished. A MySqlException from
			// any step here is shown and rethrown, so later cleanup steps are skipped.
			try {
				string msgBox;
				// Unmarks each queued entry in the local database, passing the server id recorded
				// by the insert path as iIDAgentNew.
				for (int i = 0; i < ds.Tables["UpdateServer"].Rows.Count; i++) {
					MySqlConnection conn = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");
					MySqlCommand cmd = new MySqlCommand("pUpdateUnmarkUpdateServer", conn);
					cmd.CommandType = CommandType.StoredProcedure;
					var iIDAgent = new MySqlParameter("iIDAgent", MySqlDbType.Int32);
					var iIDTable = new MySqlParameter("iIDTable", MySqlDbType.Int32);
					var iIDAgentNew = new MySqlParameter("iIDAgentNew", MySqlDbType.Int32);
					cmd.Parameters.Add(iIDAgent).Value = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["IDAgent"]);
					cmd.Parameters.Add(iIDTable).Value = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["IDTable"]);
					cmd.Parameters.Add(iIDAgentNew).Value = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["IDAgentNew"]);
					if (conn.State.ToString() != "Open") conn.Open();
					cmd.ExecuteNonQuery();
					cmd.Dispose();
					conn.Close();
				}
				// Only inserted activities (IDTable 8, Instruction 1) are backed up and dropped
				// locally, identified by their original local id.
				for (int i = 0; i < ds.Tables["UpdateServer"].Rows.Count; i++) {
					if (Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["Instruction"]) == 1 && Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["IDTable"]) == 8) {
						MySqlConnection conn = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");
						MySqlCommand cmd = new MySqlCommand("pBackupAndDropActivities", conn);
						cmd.CommandType = CommandType.StoredProcedure;
						var iIDAgent = new MySqlParameter("iIDAgent", MySqlDbType.Int32);
						cmd.Parameters.Add(iIDAgent).Value = Convert.ToInt32(ds.Tables["UpdateServer"].Rows[i]["IDAgent"]);
						if (conn.State.ToString() != "Open") conn.Open();
						cmd.ExecuteNonQuery();
						cmd.Dispose();
						conn.Close();
					}
				}
				bool updateStat = true;
				MySqlConnection connection5 = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");
				// Runs once, after the per-entry unmark and drop calls have all completed.
				MySqlCommand commands5 = new MySqlCommand("CALL pSetAutoIncrementAgents();", connection5);
				if (connection5.State.ToString() != "Open") connection5.Open();
				commands5.ExecuteNonQuery();
				commands5.Dispose();
				connection5.Close();
				// The UpdateServer registry value is set to 0 only after every local step, so an
				// exception earlier leaves it unchanged.
				saveRegistry("UpdateServer", "0");
				spSuccess.Play();
				msgBox = "   The Server update was successful!   ";
				MessageBox.Show(msgBox, "Occurrence of success",MessageBoxButtons.OK,MessageBoxIcon.Information);
			} catch (MySqlException ex) {
				string str = ex.Message;
				MessageBox.Show("   The local cleanup after the Server update failed: " + str + "   ", "Occurrence of error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				throw;
            }
		}
	}
}
