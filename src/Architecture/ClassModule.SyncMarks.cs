/*
 * Lists this machine's network adapters on the console and talks to a local MySQL database to
 * record and read server update marks. The two DoMarkUpdateServer overloads turn a table name into
 * a numeric id and pass it to the stored procedure pInsertMarkUpdateServer, then call
 * saveRegistry("UpdateServer", "1") once the call succeeds. ViewUpdateServer and ViewData clear
 * and refill named tables in the class's shared ds DataSet from stored procedures, so callers read
 * whatever those tables held after the last refill. Each database method builds its own connection
 * rather than sharing one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.Mail;
using MySql.Data.MySqlClient;

namespace appWelriRa.Architecture
{
    partial class ClassModule
    {
        public void ShowNetworkInterfaces()
        {
            // Host and domain names come from the machine-wide properties, while every other value
            // printed below comes from each adapter in turn.
            IPGlobalProperties computerProperties = IPGlobalProperties.GetIPGlobalProperties();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            Console.WriteLine("Interface information for {0}.{1}     ",
                    computerProperties.HostName, computerProperties.DomainName);
            // With no adapters, only the header and this message are printed.
            if (nics == null || nics.Length < 1)
            {
                Console.WriteLine("  No network interfaces found.");
                return;
            }
            Console.WriteLine("  Number of interfaces .................... : {0}", nics.Length);
            foreach (NetworkInterface adapter in nics)
            {
                IPInterfaceProperties properties = adapter.GetIPProperties();
                Console.WriteLine();
                Console.WriteLine(adapter.Description);
                // Underlines the description with '=' of the same length, so a 12-character
                // description gets 12 '=' characters.
                Console.WriteLine(String.Empty.PadLeft(adapter.Description.Length, '='));
                Console.WriteLine("  Interface type .......................... : {0}", adapter.NetworkInterfaceType);
                Console.WriteLine("  Physical Address ........................ : {0}", adapter.GetPhysicalAddress().ToString());
                Console.WriteLine("  Operational status ...................... : {0}",
                    adapter.OperationalStatus);
                // Ends up as "IPv4", "IPv6", "IPv4 IPv6", or empty when the adapter supports
                // neither.
                string versions = "";
                if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                {
                    versions = "IPv4";
                }
                if (adapter.Supports(NetworkInterfaceComponent.IPv6))
                {
                    if (versions.Length > 0)
                    {
                        versions += " ";
                    }
                    versions += "IPv6";
                }
                Console.WriteLine("  IP version .............................. : {0}", versions);
                // For loopback adapters, output stops after the IP version line, so the DNS, MTU
                // and flag lines are skipped.
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                Console.WriteLine("  DNS suffix .............................. : {0}",
                properties.DnsSuffix);
                if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                {
                    string label;
                    // IPv4-specific properties, MTU included, are read only when the adapter
                    // reports IPv4 support.
                    IPv4InterfaceProperties ipv4 = properties.GetIPv4Properties();
                    Console.WriteLine("  MTU...................................... : {0}", ipv4.Mtu);
                    if (ipv4.UsesWins)
                    {
                        IPAddressCollection winsServers = properties.WinsServersAddresses;
                        if (winsServers.Count > 0)
                        {
                            label = "  WINS Servers ............................ :";
                        }
                    }
                }
                // These flags print for every non-loopback adapter, whether or not it supports
                // IPv4.
                Console.WriteLine("  DNS enabled ............................. : {0}", properties.IsDnsEnabled);
                Console.WriteLine("  Dynamically configured DNS .............. : {0}", properties.IsDynamicDnsEnabled);
                Console.WriteLine("  Receive Only ............................ : {0}", adapter.IsReceiveOnly);
                Console.WriteLine("  Multicast ............................... : {0}", adapter.SupportsMulticast);
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Returns 1 when the procedure runs, and 0 when a MySqlException is caught. Other
        /// exception types are not caught and reach the caller.
        /// </summary>
        public int DoMarkUpdateServer(string sTable, int iInstruction, int iIDAgent)
        {
            int iRetVal = 0;

            try
            {
                int iIDTable = 0;

                // "Activities" maps to 8 and "ActivitiesXUsers" to 25. Any other name leaves 0 and
                // is still sent to the procedure.
                if (sTable == "Activities")
                {
                    iIDTable = 8;
                }
                if (sTable == "ActivitiesXUsers")
                {
                    iIDTable = 25;
                }

                MySqlConnection conn = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");
                MySqlCommand cmd = new MySqlCommand("pInsertMarkUpdateServer", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                // The parameter names have to match the procedure's own parameter names, because
                // they are bound by name.
                MySqlParameter prmIDTable = new MySqlParameter("iIDTable", MySqlDbType.Int32);
                MySqlParameter prmInstruction = new MySqlParameter("iInstruction", MySqlDbType.Int32);
                MySqlParameter prmIDAgent = new MySqlParameter("iIDAgent", MySqlDbType.Int32);

                cmd.Parameters.Add(prmIDTable).Value = iIDTable;
                cmd.Parameters.Add(prmInstruction).Value = iInstruction;
                cmd.Parameters.Add(prmIDAgent).Value = iIDAgent;

                // A newly built connection starts closed, so this check opens it here.
                if (conn.State.ToString() != "Open") conn.Open();
                cmd.ExecuteNonQuery(); cmd.Dispose();
                conn.Close();

                // This runs only after ExecuteNonQuery returns. On a MySqlException it is skipped
                // and the method returns 0.
                saveRegistry("UpdateServer", "1");
                iRetVal = 1;
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                // The message is kept in a local only, so the caller sees nothing but the 0 return
                // value.
                string sTestStr;
                sTestStr = ex.Message;
            }

            return iRetVal;
        }

        /// <summary>
        /// Same as the overload above, except it first checks whether the agent already appears in
        /// dt.
        /// </summary>
        public int DoMarkUpdateServer(string sTable, int iInstruction, int iIDAgent, DataTable dt)
        {
            int iRetVal = 0;

            // Every row's IDAgent value is compared. For example, if dt holds agents 3 and 7 and
            // iIDAgent is 7, the method returns 0 without touching the database. dt must have an
            // IDAgent column whose values Convert.ToInt32 can read, and this loop runs outside the
            // try.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (Convert.ToInt32(dt.Rows[i]["IDAgent"]) == iIDAgent)
                {
                    return iRetVal;
                }
            }

            try
            {
                // This mapping is the same as in the first overload.
                int iIDTable = 0;

                if (sTable == "Activities")
                {
                    iIDTable = 8;
                }
                if (sTable == "ActivitiesXUsers")
                {
                    iIDTable = 25;
                }

                MySqlConnection conn = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");
                MySqlCommand cmd = new MySqlCommand("pInsertMarkUpdateServer", conn);
                cmd.CommandType = CommandType.StoredProcedure;

                MySqlParameter prmIDTable = new MySqlParameter("iIDTable", MySqlDbType.Int32);
                MySqlParameter prmInstruction = new MySqlParameter("iInstruction", MySqlDbType.Int32);
                MySqlParameter prmIDAgent = new MySqlParameter("iIDAgent", MySqlDbType.Int32);

                cmd.Parameters.Add(prmIDTable).Value = iIDTable;
                cmd.Parameters.Add(prmInstruction).Value = iInstruction;
                cmd.Parameters.Add(prmIDAgent).Value = iIDAgent;

                if (conn.State.ToString() != "Open") conn.Open();
                cmd.ExecuteNonQuery(); cmd.Dispose();
                conn.Close();

                saveRegistry("UpdateServer", "1");
                iRetVal = 1;
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                string sTestStr;
                sTestStr = ex.Message;
            }

            return iRetVal;
        }

        /// <summary>
        /// Refills ds's "UpdateServer" table from pGetUpdateServer and returns that table.
        /// </summary>
        public DataTable ViewUpdateServer()
        {
            try
            {
                // Fill appends to an existing table, so old rows are cleared first to keep only
                // this call's result.
                foreach (DataTable table in ds.Tables)
                {
                    if (table.TableName == "UpdateServer")
                    {
                        ds.Tables["UpdateServer"].Rows.Clear();
                    }
                }

                MySqlConnection conn = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");
                String sQuery = "CALL pGetUpdateServer();";
                MySqlCommand cmd = new MySqlCommand(sQuery, conn);
                // The adapter opens and closes the closed connection itself during Fill.
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                adapter.Fill(ds, "UpdateServer");
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                string sTestStr;
                sTestStr = ex.Message;
            }

            // If Fill never created the table, the DataTableCollection indexer returns null here.
            return ds.Tables["UpdateServer"];
        }

        /// <summary>
        /// Reloads one of ds's two known tables from pGetMassDataForUpdateServer, passing the SQL
        /// table name, the agent column name and the requested field numbers.
        /// </summary>
        public DataSet ViewData(String sNameTable, List<int> iNameFields)
        {
            string sStrFields = "";
            string sIDAgentField = "";

            // Names other than these two pass through unchanged with an empty agent field. Nothing
            // is cleared or filled for them, and ds comes back as it was.
            if (sNameTable == "Activities")
            {
                sNameTable = "gbl_activities"; sIDAgentField = "id_agent_ac";
            }
            if (sNameTable == "ActivitiesXUsers")
            {
                sNameTable = "gbl_activities_users"; sIDAgentField = "id_agent_ac";
            }

            // Joins the field numbers with a trailing pipe, so [2, 5, 9] becomes "2|5|9|". An
            // empty list gives "".
            foreach (int iNameField in iNameFields)
            {
                sStrFields = sStrFields + iNameField.ToString() + "|";
            }

            // The stale rows are cleared under the caller-facing table name, not the SQL name,
            // because that is the name Fill targets below.
            if (sNameTable == "gbl_activities")
            {
                foreach (DataTable table in ds.Tables) if (table.TableName == "Activities") ds.Tables["Activities"].Rows.Clear();
            }
            if (sNameTable == "gbl_activities_users")
            {
                foreach (DataTable table in ds.Tables) if (table.TableName == "ActivitiesXUsers") ds.Tables["ActivitiesXUsers"].Rows.Clear();
            }

            MySqlConnection conn = new MySqlConnection("Server=localhost; Database=sma; UID=root; Password=<password>;");
            // The three values are embedded as quoted string arguments in the CALL text, not as
            // command parameters.
            MySqlCommand cmd = new MySqlCommand("CALL pGetMassDataForUpdateServer('" + sNameTable + "', '" + sIDAgentField + "', '" + sStrFields + "');", conn);
            MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
            // The SQL table name picks which ds table receives the rows.
            if (sNameTable == "gbl_activities") adapter.Fill(ds, "Activities");
            if (sNameTable == "gbl_activities_users") adapter.Fill(ds, "ActivitiesXUsers");

            // Returns the whole shared DataSet, not only the table that was refilled.
            return ds;
        }
    }
}
