/*
 * Holds one integer connection value; IConnection reads and writes it, and ViewConnection returns
 * the same value.
 */
using System.Windows.Forms;
using System.Resources;
using MySql.Data.MySqlClient;
using System.Runtime.InteropServices;
using System.Runtime;

namespace appWelriRa.Architecture
{
    public class ClassMain
    {
        private int iConnection;
        public int IConnection
        {
            get { return iConnection; }
            set { iConnection = value; }
        }
        public int ViewConnection()
        {
            return iConnection;
        }
    }
}
