/*
 * Exercises hwClass directly: coding and decoding names, the MD5 text, date strings, the
 * tab-separated export to temp.xls, and the database helpers ExecSql, BuildTable and the table and
 * field lists. The database tests run inside a using block over a new Database. Calls that touch
 * the UI go through Ui.Run, and Ui.Prompts is then compared with the expected message texts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalneNor.Tests
{
    public class HwClassTests
    {
        [Fact]
        public void CodingRoundTripsAChineseNameAndRefusesAMalformedCode()
        {
            hwClass cls = new hwClass();
            string coded = cls.CharacterToCoding("李世民");
            // The code is two characters plus four per character, so three characters give 2 + 3 *
            // 4 = 14.
            Assert.Equal(2 + 3 * 4, coded.Length);
            Assert.Equal("李世民", cls.CodingToCharacter(coded));
            // Assert.Throws matches the exact type, so a malformed code must raise a plain
            // Exception and not a subtype.
            Exception error = Assert.Throws<Exception>(() => cls.CodingToCharacter("0e67e00"));
            Assert.Equal("编码格式不正确", error.Message);
        }

        [Fact]
        public void GetMD5HashesTheUnicodeBytesWithUnpaddedHex()
        {
            // The expected text has 31 hex digits rather than the 32 an MD5 digest usually prints
            // as, which is what appears when a byte below 16 is written as a single digit.
            Assert.Equal("ce1473cf80c6b3fda8e3dfc06adc315", new hwClass().GetMD5("abc"));
        }

        [Fact]
        public void GetCurDateGivesTheDayOnlyForType1()
        {
            hwClass cls = new hwClass();
            // Type "1" gives year, month and day, while "0" gives year and month only.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), cls.GetCurDate("1"));
            Assert.Equal(DateTime.Now.ToString("yyyyMM"), cls.GetCurDate("0"));
        }

        [Fact]
        public void PrintAllWritesTheHeaderAndEveryRow()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("A0201");
            dt.Columns.Add("A0219", typeof(int));
            dt.Rows.Add("始祖", 1);
            dt.Rows.Add("长子", 2);
            string file = Path.Combine(Application.StartupPath, "temp.xls");
            // Deleting the file first means the lines read below can only come from this call, and
            // File.Delete does not throw when the file is absent.
            File.Delete(file);
            Ui.Run(() => new hwClass().printAll(dt));
            Assert.Empty(Ui.Prompts);
            string[] lines = File.ReadAllLines(file);
            // The output is tab-separated: the column names first, then each row's values in
            // column order, with the int column written as plain digits.
            Assert.Equal(new[] { "A0201\tA0219", "始祖\t1", "长子\t2" }, lines);
        }

        [Fact]
        public void ARefusedStatementShowsItsMessageAndTheCallerGoesOn()
        {
            using (new Database())
            {
                Ui.Run(() =>
                {
                    hwClass cls = new hwClass();
                    // HWA09 does not exist, so this statement fails. ExecSql reports the error
                    // text instead of throwing, which lets the next statement still run.
                    cls.ExecSql("UPDATE HWA09 SET A0219=1");
                    cls.ExecSql("UPDATE HWA02 SET A0219=7 WHERE MID=1");
                });
                Assert.Contains("no such table: HWA09", Assert.Single(Ui.Prompts));
                // The second statement took effect even after the failure, so member 1 now holds
                // 7.
                Assert.Equal("7", Database.Of(1, "A0219"));
            }
        }

        [Fact]
        public void BuildTableMakesTheTableAndItsEmptyCopiesWhichTheListsName()
        {
            using (new Database())
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("A0201");
                dt.Columns.Add("A0208");
                Ui.Run(() => new hwClass().BuildTable(dt, "hwExport"));
                Assert.Empty(Ui.Prompts);
                hwClass cls = new hwClass();
                // Superset lets the list hold other tables too, such as HWA01 and HWA02, which are
                // checked below.
                Assert.Superset(new[] { "hwExport", "BotTable", "TopTable" }.ToHashSet(), cls.GetTableNameList("Tables").ToHashSet());
                // BotTable carries the source columns in order, plus an appended hwid column.
                Assert.Equal(new[] { "A0201", "A0208", "hwid" }, cls.GetTableFieldNameList("BotTable"));
                // TopTable is created but holds no rows.
                Assert.Equal("0", Database.Query("select count(*) from TopTable").Rows[0][0].ToString());
                // The lists hand their connection back, so one pooled connection serves every call.
                hwCommon.hwWebConn += ";Max Pool Size=1;Connect Timeout=3";
                // These are three list calls in a row under the one-connection cap, alternating
                // table and field lists, so each must finish without keeping the connection.
                Assert.Contains("HWA02", cls.GetTableNameList("Tables"));
                Assert.Equal("hwid", cls.GetTableFieldNameList("hwExport").Last());
                Assert.Contains("HWA01", cls.GetTableNameList("Tables"));
            }
        }
    }
}
