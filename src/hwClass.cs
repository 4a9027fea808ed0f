/*
 * Gathers data helpers for a Windows Forms program: running SQL and filling DataTables against SQL
 * Server or OLE DB, picked by the static hwCommon.hwVerType and connection strings, and moving
 * DataTables into and out of Excel workbooks through the Jet provider or Excel automation. It also
 * holds small text utilities: an MD5 hex digest, a reversible hex coding of characters, date
 * stamps, letter codes for characters and killing stray Office processes. The data methods open
 * their own connection on each call, so the only state they share is what hwCommon holds. Many
 * methods catch their errors and show them in a message box instead of throwing, so callers get an
 * empty table or nothing. BuildTable runs through ExecSql, and GetAccessTableFiled through
 * GetTable(sql, path).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Excel = Microsoft.Office.Interop.Excel;

namespace dalneNor
{
    class hwClass
    {
        /// <summary>
        /// Runs a statement with no result set over OLE DB using hwCommon.hwConn, not the hwWinConn
        /// used by ExecSql and ExecASql; execution errors are shown in a message box and are not
        /// passed on.
        /// </summary>
        public void ExecData(string sql)
        {
            OleDbConnection conn = new OleDbConnection(hwCommon.hwConn);
            conn.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }
        /// <summary>
        /// 可以先将你要导出的表查询为DataTable 然后导出该dt
        /// </summary>
        /// <param name="dt"></param>
        public void printAll(DataTable dt)
        {
            // Writes the column names into sheet row 1 and each data row i into sheet row i + 2,
            // every value as its ToString text; for 2 columns and 3 rows that fills A1:B4.
            Excel.Application excel = null;
            try
            {
                excel = new Excel.Application();
                if (excel == null)
                {
                    MessageBox.Show("无法创建Excel对象，可能未安装Excel");
                    return;
                }
                //设置该进程为不可见
                excel.Application.Workbooks.Add(true);
                excel.Visible = false;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    //excel cells的下标是从1开始的
                    excel.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                }
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            excel.Cells[i + 2, j + 1] = dt.Rows[i][j].ToString();
                        }
                    }
                }
                // Alerts are turned off so the save over temp.xls in the startup folder runs
                // without a prompt. The workbook filled above is the active one.
                excel.DisplayAlerts = false;
                excel.AlertBeforeOverwriting = false;
                excel.ActiveWorkbook.SaveAs(System.Windows.Forms.Application.StartupPath + "\\temp.xls");
                // Quit ends the hidden Excel instance after the save; when something fails after
                // it was created, the catch quits it too.
                excel.Quit();
                excel = null;
            }
            catch (Exception ex)
            {
                if (excel != null) excel.Quit();
                MessageBox.Show(ex.Message, "错误提示");
            }
        }
        /// <summary>
        /// Writes hwTable as a new sheet named hwTableName in the workbook DBFileName under the
        /// startup folder, through the Jet provider with HDR=YES, so the column names become the
        /// sheet's header row.
        /// </summary>
        public void DataTableToExcel(DataTable hwTable, string hwTableName, string DBFileName)
        {
            OleDbConnection conn = new OleDbConnection();
            try
            {
                conn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Windows.Forms.Application.StartupPath + "\\" + DBFileName + ";Extended Properties=\"Excel 8.0;HDR=YES\"";
                conn.Open();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;

                string strSql = "Create Table [" + hwTableName + "](";
                int i;
                // Every column is declared text, as every value goes in as its ToString text. The
                // table needs at least one column, or Columns[i] with i = 0 throws.
                for (i = 0; i < hwTable.Columns.Count - 1; i++)
                {
                    strSql = strSql + "[" + hwTable.Columns[i].ColumnName + "] text,";
                }
                strSql = strSql + "[" + hwTable.Columns[i].ColumnName + "] text)";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
                int j;
                // One INSERT per row: for three columns the text becomes INSERT INTO [name]
                // values(?,?,?) with @p0 to @p2 added in that order, since OLE DB binds ? markers
                // by position.
                for (j = 0; j < hwTable.Rows.Count; j++)
                {
                    strSql = "INSERT INTO [" + hwTableName + "] values(";
                    // The same command object is reused for every row, so the previous row's
                    // parameters are cleared first.
                    cmd.Parameters.Clear();
                    for (i = 0; i < hwTable.Columns.Count - 1; i++)
                    {
                        strSql = strSql + "?,";
                        cmd.Parameters.AddWithValue("@p" + i, hwTable.Rows[j][i].ToString());
                    }
                    strSql = strSql + "?)";
                    cmd.Parameters.AddWithValue("@p" + i, hwTable.Rows[j][i].ToString());
                    cmd.CommandText = strSql;
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                conn.Close();
                // Any failure closes the connection and is rethrown as a new Exception carrying
                // only the message, so the caller must catch it.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Runs sql against the workbook DBFileName in the startup folder, read with HDR=YES so the
        /// first row supplies column names, and returns the first result table; errors reach the
        /// caller and the connection is closed in finally.
        /// </summary>
        public DataTable GetExcelData(string sql, string DBFileName)
        {
            DataSet ds = new DataSet();
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Windows.Forms.Application.StartupPath + "\\" + DBFileName + ";Extended Properties=\"Excel 8.0;HDR=YES\"";
            OleDbConnection conn = new OleDbConnection(strConn);
            conn.Open();
            try
            {
                DataTable excelSchema = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                OleDbCommand cmd = new OleDbCommand(sql, conn);
                OleDbDataAdapter oda = new OleDbDataAdapter();
                oda.SelectCommand = cmd;
                oda.Fill(ds);
                return ds.Tables[0];
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }
        /// <summary>
        /// 将一个表的结构导出到Access数据库文件中
        /// </summary>
        /// <param name="hwTable">要导出的表的结构</param>
        /// <param name="hwTableName">即将在Access数据库中新建的表名称</param>
        public void BuildTable(DataTable hwTable, string hwTableName)
        {
            try
            {
                // Each column becomes varchar(255), and an hwid identity column is added as
                // primary key; for columns A and B this gives CREATE TABLE name (A varchar(255), B
                // varchar(255), hwid int identity(1,1),PRIMARY KEY (hwid)).
                string strSql = "CREATE TABLE " + hwTableName + " (";
                for (int i = 0; i < hwTable.Columns.Count; i++)
                {
                    strSql = strSql + hwTable.Columns[i].ColumnName + " varchar(255), ";
                }
                strSql = strSql + "hwid int identity(1,1),PRIMARY KEY (hwid)) ";
                // ExecSql picks SQL Server or OLE DB by hwCommon.hwVerType and shows its own
                // errors, so BotTable and TopTable are still tried if the create fails.
                ExecSql(strSql);
                // where 1=2 matches no row, so select into copies only the column layout of
                // the table just created.
                ExecSql("select * into BotTable from " + hwTableName + " where 1=2");
                ExecSql("select * into TopTable from " + hwTableName + " where 1=2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Appends the rows of sTable to the sheet hwTableName of the workbook DBFileName: Fill
        /// loads the sheet's current rows, the copied rows are added, and Update sends only those
        /// added rows, as inserts that the OleDbCommandBuilder derives from the select.
        /// </summary>
        public void ExportData(DataTable sTable, string hwTableName, string DBFileName)
        {
            string sConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Windows.Forms.Application.StartupPath + "\\" + DBFileName + ";Extended Properties=\"Excel 8.0;HDR=Yes\"";
            DataTable tempTable = new DataTable();
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from " + hwTableName, sConnection);
            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
            adapter.Fill(tempTable);
            for (int i = 0; i < sTable.Rows.Count; i++)
            {
                DataRow MyRow = tempTable.NewRow();
                // Columns are matched by index, not by name, so sTable must not have more columns
                // than the sheet or MyRow[j] throws.
                for (int j = 0; j < sTable.Columns.Count; j++)
                {
                    MyRow[j] = sTable.Rows[i][j];
                }
                tempTable.Rows.Add(MyRow);
            }
            adapter.Update(tempTable);
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        public string GetMD5(string myString)
        {
            // Hashes the UTF-16 little-endian bytes of the string, so the result differs from a
            // hash of the same text in UTF-8, and appends each of the 16 hash bytes in lowercase
            // hex.
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] source = System.Text.Encoding.Unicode.GetBytes(myString);
            byte[] hash = md5.ComputeHash(source);
            string hex = null;
            for (int i = 0; i < hash.Length; i++)
            {
                hex += hash[i].ToString("x");
            }
            return hex;
        }
        /// <summary>
        /// Turns each char into four hex digits, its two UTF-16 little-endian bytes with the low
        /// byte first, each padded to two digits: 'A' (U+0041) gives 4100.
        /// </summary>
        public string CharacterToCoding(string character)
        {
            string coding = "";
            for (int i = 0; i < character.Length; i++)
            {
                byte[] hwBytes = System.Text.Encoding.Unicode.GetBytes(character.Substring(i, 1));
                String strBytes1 = Convert.ToString(hwBytes[0], 16);
                if (strBytes1.Length == 1) strBytes1 = "0" + strBytes1;
                String strBytes2 = Convert.ToString(hwBytes[1], 16);
                if (strBytes2.Length == 1) strBytes2 = "0" + strBytes2;
                coding = coding + strBytes1 + strBytes2;
            }
            //增加一随机数
            string SecondStr = (System.DateTime.Now.Second + 100).ToString().Substring(1, 2);
            // The current second plus 100 gives two digits, e.g. second 7 gives 107 and then 07;
            // the first digit goes in front and the second at the end, so 'A' at second 7 becomes
            // 041007. CodingToCharacter drops these two outer digits.
            return SecondStr.Substring(0, 1) + coding + SecondStr.Substring(1, 1);
        }
        /// <summary>
        /// Reverses CharacterToCoding: after the first and last digit are removed, each group of
        /// four hex digits is read as two bytes and decoded as one UTF-16 char, so 041007 gives A.
        /// Input shorter than 2 returns an empty string, an inner length that is not a multiple of
        /// 4 throws, and non-hex digits make Convert.ToByte throw.
        /// </summary>
        public string CodingToCharacter(string coding)
        {
            string character = "";
            if (coding.Length >= 2)
            {
                //去除添加的随机数
                coding = coding.Substring(1, coding.Length - 2);
                if (coding.Length % 4 != 0)
                {
                    throw new Exception("编码格式不正确");
                }
                for (int i = 0; i < coding.Length; i += 4)
                {
                    byte[] hwBytes = new byte[2];
                    hwBytes[0] = Convert.ToByte(coding.Substring(i, 2), 16);
                    hwBytes[1] = Convert.ToByte(coding.Substring(i + 2, 2), 16);
                    character = character + System.Text.Encoding.Unicode.GetString(hwBytes);
                }
            }
            return character;
        }
        /// <summary>
        /// sType "1" returns year, month and day as yyyyMMdd, and any other value returns yyyyMM;
        /// adding 100 and keeping the last two digits pads each part, so month 3 becomes 103 and
        /// then 03.
        /// </summary>
        public string GetCurDate(string sType)
        {
            if (sType == "1")
                return System.DateTime.Now.Year.ToString() + (100 + System.DateTime.Now.Month).ToString().Substring(1, 2) + (100 + System.DateTime.Now.Day).ToString().Substring(1, 2);
            else
                return System.DateTime.Now.Year.ToString() + (100 + System.DateTime.Now.Month).ToString().Substring(1, 2);
        }
        /// <summary>
        /// Removes ASCII and full-width spaces, then for each char finds the first index i in allpy
        /// whose char sorts after it under String.CompareTo, which uses the current culture's
        /// comparison, and appends the char with code 64 + i, so index 1 gives A and index 2 gives
        /// B.
        /// </summary>
        public string GetPy(string HanZi)//汉字转换为拼音
        {
            string allpy = "吖八嚓咑妸发旮铪讥讥咔垃呣拿讴趴七呥仨他哇哇哇夕丫匝咗";

            string character;
            string py = "";
            HanZi = HanZi.Replace(" ", "").Replace("　", "");
            for (int k = 0; k < HanZi.Length; k++)
            {
                character = HanZi.Substring(k, 1);
                    for (int i = 0; i < allpy.Length; i++)
                    {
                        int icom = character.CompareTo(allpy.Substring(i, 1));
                        // A char that no entry sorts after adds no letter to the result.
                        if (icom < 0)
                        {
                            string letter = "";
                            if (i != -1)
                                letter = Convert.ToChar(64 + i).ToString();
                            else
                                letter = character;

                            py = py.Trim() + letter;
                            break;
                        }
                    }
            }
            return py;
        }
        /// <summary>
        /// hwCommon.hwVerType "0" selects SQL Server through hwWebConn, and any other value selects
        /// OLE DB through hwWinConn; on error a message box is shown and the returned table is
        /// empty or partly filled.
        /// </summary>
        public DataTable GetTable(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                if (hwCommon.hwVerType == "0")
                {
                    System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(sql, hwCommon.hwWebConn);
                    da.Fill(dt);
                }
                else
                {
                    OleDbDataAdapter da = new OleDbDataAdapter(sql, hwCommon.hwWinConn);
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// GetTable with values passed as parameters: @p0, @p1, ... stand in the text in the order
        /// of values. OLE DB binds them by that position.
        /// </summary>
        public DataTable GetParamTable(string sql, params object[] values)
        {
            DataTable dt = new DataTable();
            try
            {
                System.Data.Common.DbDataAdapter da;
                if (hwCommon.hwVerType == "0")
                    da = new System.Data.SqlClient.SqlDataAdapter(sql, hwCommon.hwWebConn);
                else
                    da = new OleDbDataAdapter(sql, hwCommon.hwWinConn);
                // The adapter built its own select command, and Fill runs that command, so the
                // parameters are created on it with CreateParameter to suit the chosen provider.
                IDbCommand cmd = ((IDbDataAdapter)da).SelectCommand;
                // With values 5 and "x", @p0 is 5 and @p1 is "x"; the number of values must match
                // the markers in sql.
                for (int i = 0; i < values.Length; i++)
                {
                    IDbDataParameter param = cmd.CreateParameter();
                    param.ParameterName = "@p" + i;
                    param.Value = values[i];
                    cmd.Parameters.Add(param);
                }
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Opens the Jet database file at path directly, ignoring hwVerType; on error a message box
        /// is shown and an empty table comes back.
        /// </summary>
        public DataTable GetTable(string sql, string path)
        {
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + path;
            DataTable dt = new DataTable();
            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(sql, strCon);
                da.Fill(dt);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// Always uses SQL Server through hwWebConn, whatever hwVerType says.
        /// </summary>
        public DataTable GetWTable(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(sql, hwCommon.hwWebConn);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dt;
        }
        /// <summary>
        /// Chooses the backend the same way GetTable does; execution errors are shown in a message
        /// box and not returned, so callers cannot tell whether the statement ran.
        /// </summary>
        public void ExecSql(string sql)
        {
            if (hwCommon.hwVerType == "0")
            {
                System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(hwCommon.hwWebConn);
                conn.Open();
                try
                {
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            else
            {
                OleDbConnection conn = new OleDbConnection(hwCommon.hwWinConn);
                conn.Open();
                try
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }
        /// <summary>
        /// Always runs on OLE DB through hwWinConn, ignoring hwVerType.
        /// </summary>
        public void ExecASql(string sql)
        {
            OleDbConnection conn = new OleDbConnection(hwCommon.hwWinConn);
            conn.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }
        /// <summary>
        /// Runs the statement on the Jet database file at sPath; it is the execute counterpart of
        /// GetTable(sql, path).
        /// </summary>
        public void ExecSql(string sql, string sPath)
        {
            OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + sPath);
            conn.Open();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = conn;
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }
        /// <summary>
        /// Kills every process named WINWORD whose main window title is empty; instances that show
        /// a titled window keep running.
        /// </summary>
        public void killWinWordProcess()
        {
            Process[] pro = Process.GetProcessesByName("WINWORD");
            foreach (Process ps in pro)
            {
                if (ps.MainWindowTitle == "")
                {
                    ps.Kill();
                }
            }
        }

        /// <summary>
        /// Applies the same rule to MSPUB processes.
        /// </summary>
        public void killWinPubProcess()
        {
            Process[] pro = Process.GetProcessesByName("MSPUB");
            foreach (Process ps in pro)
            {
                if (ps.MainWindowTitle == "")
                {
                    ps.Kill();
                }
            }
        }

        /// <summary>
        /// Tables is a schema collection name passed to SqlConnection.GetSchema, always on
        /// hwWebConn; errors reach the caller and the connection is closed in finally.
        /// </summary>
        public List<string> GetTableNameList(string Tables)
        {
            List<string> list = new List<string>();
            //SqlConnection线路接通管道
            SqlConnection conn = new SqlConnection(hwCommon.hwWebConn);
            if (conn.State == ConnectionState.Closed) conn.Open();
            try
            {
                //Tables或者 Views
                DataTable dt = conn.GetSchema(Tables);
                foreach (DataRow row in dt.Rows)
                {
                    //row[2] 为表名称
                    list.Add(row[2].ToString());
                }
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Column names come from the reader's schema, which is there even when the table has no
        /// rows, and TOP 1 keeps the data read small.
        /// </summary>
        public List<string> GetTableFieldNameList(string TableName)
        {
            List<string> list = new List<string>();
            //SqlConnection线路接通管道
            SqlConnection conn = new SqlConnection(hwCommon.hwWebConn);
            if (conn.State == ConnectionState.Closed) conn.Open();
            try
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "SELECT TOP 1 * FROM [" + TableName + "]";
                SqlDataReader reader = cmd.ExecuteReader();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    list.Add(reader.GetName(i));
                }
                reader.Close();
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            return list;
        }

        /// <summary>
        /// Joins the trimmed column names of tableName in the Access file with commas, e.g. Id and
        /// " Name " give Id,Name; GetTable(sql, path) shows errors and returns an empty table, so a
        /// failing query yields an empty string.
        /// </summary>
        public string GetAccessTableFiled(string tableName,string dataPath)
        {
            string strsql = string.Format("select top 1 * from {0}", tableName);
            DataTable dt = GetTable(strsql,dataPath);
            string fields = "";
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (fields == "")
                {
                    fields = dt.Columns[i].ColumnName.Trim();
                }
                else
                {
                    fields = fields + "," + dt.Columns[i].ColumnName.Trim();
                }
            }
            return fields;
        }
    }
}
