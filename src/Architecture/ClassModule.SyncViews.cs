/*
 * Reads data from a MySQL database whose connection string comes from readRegistry("Host"). The
 * two DataSet methods empty their named table in the shared ds, refill it from a stored procedure
 * and return that same ds, so every caller sees one shared object. The integer methods return a
 * column's MAX, or 0 when there is none. OnlyRemote decides from the host prefix and a LocalLocked
 * setting whether an operation may run.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;


namespace appWelriRa.Architecture
{
    partial class ClassModule
    {
        public DataSet ViewCounterActivities()
        {
            // Fill adds rows to an existing table, so clearing first stops repeated calls from
            // keeping old rows next to the new ones.
            foreach (DataTable dt in ds.Tables)
            {
                if (dt.TableName == "CounterActivitiesAllData")
                {
                    ds.Tables["CounterActivitiesAllData"].Rows.Clear();
                }
            }

            MySqlConnection conn;
            MySqlCommand com;

            conn = new MySqlConnection(readRegistry("Host"));
            com = new MySqlCommand("CALL pGetCounterActivitiesAllData();", conn);
            // Fill opens and closes the connection itself when it is closed, so no Open call is
            // needed here.
            MySqlDataAdapter dad = new MySqlDataAdapter(com);


            dad.Fill(ds, "CounterActivitiesAllData");

            return ds;
        }

        public DataSet ViewItemsSystem()
        {
            foreach (DataTable dt in ds.Tables)
            {
                if (dt.TableName == "ItemsSystemAllData")
                {
                    ds.Tables["ItemsSystemAllData"].Rows.Clear();
                }
            }

            MySqlConnection conn;
            MySqlCommand com;

            conn = new MySqlConnection(readRegistry("Host"));
            com = new MySqlCommand("CALL pGetItemsSystemAllData();", conn);
            MySqlDataAdapter dad = new MySqlDataAdapter(com);


            dad.Fill(ds, "ItemsSystemAllData");

            return ds;
        }

        public int ViewTheLastRegistry(String sNameTable)
        {
            // Only "Activities" is mapped, e.g. to "SELECT MAX(id_agent_ac) FROM gbl_activities;";
            // any other name leaves sQuery empty and returns 0 without a query.
            String sQuery = "";

            //nombre de la tabla
            if (sNameTable == "Activities")
            {
                sNameTable = "gbl_activities";
                sQuery = "id_agent_ac";
            }

            if (sQuery == "") return 0;

            MySqlConnection conn;
            MySqlCommand com;

            conn = new MySqlConnection(readRegistry("Host"));
            com = new MySqlCommand("SELECT MAX(" + sQuery + ") FROM " + sNameTable + ";", conn);
            conn.Open();

            object oMax = com.ExecuteScalar();

            conn.Close();

            // MAX over an empty table yields DBNull, which maps to 0, the same value an unmapped
            // name gives.
            return (oMax == null || oMax == DBNull.Value) ? 0 : Convert.ToInt32(oMax);
        }

        public int ViewTheLastActivity()
        {
            MySqlConnection conn;
            MySqlCommand com;

            conn = new MySqlConnection(readRegistry("Host"));
            com = new MySqlCommand("SELECT MAX(ac_number) FROM gbl_activities;", conn);
            conn.Open();

            object oMax = com.ExecuteScalar();

            conn.Close();

            // An empty gbl_activities table returns 0 here as well.
            return (oMax == null || oMax == DBNull.Value) ? 0 : Convert.ToInt32(oMax);
        }

        public Boolean OnlyRemote()
        {
            // Stays false for any host matching neither prefix, with no message shown.
            Boolean bRunUtility = false;

            //Se hace una validacion sobre el uso de alarmas
            if (readRegistry("Host").Substring(0, 12) == "Server=local")
            {

                // For a local host, only the value "1" blocks the run, playing the alarm and
                // showing a message; any other value allows it.
                if (readRegistry("LocalLocked") == "1")
                {
                    spAlarms.Play();

                    String sMessage = "   This operation is locked in Local mode!   ";
                    System.Windows.Forms.MessageBox.Show(sMessage, "There was an error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    bRunUtility = true;
                }
            }

            //Se hace una validacion temporal para no salirse del servidor de desarrollo
            if (readRegistry("Host").Substring(0, 18) == "server=dev.example") bRunUtility = true;

     
            return bRunUtility;
        }
    }
}
