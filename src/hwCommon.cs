/*
 * Holds process-wide static settings read and written by forms without an instance. These include
 * the current family ID that scopes MemberEdit's HWA02 and HWA03 queries, edit and display flags
 * such as hwCanEdit and hwAutoName, connection strings, and per-table ID counters.
 */
using System.Data.OleDb;

namespace dalneNor
{
    public class hwCommon
    {
        public hwCommon()
        {
        }

        public static string hwAdminName = "demoadmin";
        public static string hwFamilyID = "0";
        public static string hwFoldEditID = "0";
        public static string hwFoldViewID = "0";
        public static string hwMemEditID = "0";
        public static string hwMemViewID = "0";
        public static string hwCanEdit = "0";
        public static string hwSecMemID = "0";
        public static string hwConn = "";
        public static string hwVerType = "0";
        public static string hwWebConn = "";
        /// <summary>
        /// Built once, when the class is first used, from the application's startup folder, so the
        /// database file is looked up next to the executable.
        /// </summary>
        public static string hwWinConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + System.Windows.Forms.Application.StartupPath + "\\dalneNor";
        public static string hwDispSex = "1";
        public static string hwDateStyle = "1";
        public static string hwAutoName = "0";
        /// <summary>
        /// Integer counters starting at 1, unlike the string settings above.
        /// </summary>
        public static int hwA02ID = 1;
        public static int hwA01ID = 1;
        public static int hwA03ID = 1;
        public static int hwA04ID = 1;
    }
}
