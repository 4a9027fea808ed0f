using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace dalneNor
{
    static class Program
    {
        /// <summary>
        /// Runs MemberEdit, or GeneBrother when the first argument is GeneBrother.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start(ConfigurationManager.AppSettings["hwWebConn"]);
            if (args.Length > 0 && args[0] == "GeneBrother")
                Application.Run(new GeneBrother());
            else
                Application.Run(new MemberEdit());
        }

        /// <summary>
        /// Points the settings at the database and sets the ID counters one past the largest ID
        /// stored, since spouses are updated and deleted by their ID.
        /// </summary>
        internal static void Start(string webConn)
        {
            hwCommon.hwWebConn = webConn;
            hwCommon.hwConn = hwCommon.hwVerType == "0" ? hwCommon.hwWebConn : hwCommon.hwWinConn;
            hwCommon.hwA02ID = NextID("HWA02");
            hwCommon.hwA03ID = NextID("HWA03");
        }

        private static int NextID(string table)
        {
            DataTable dt = new hwClass().GetTable("select max(ID) from " + table);
            int id = 0;
            if (dt.Rows.Count > 0)
                int.TryParse(dt.Rows[0][0].ToString(), out id);
            return id + 1;
        }
    }
}
