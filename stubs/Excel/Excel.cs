// Stand-in for Microsoft Office Excel's interop assembly, which Excel alone provides. It holds
// only what hwClass.printAll calls: Workbooks.Add opens a new workbook and makes it the active
// one, the application's cells are the active workbook's, and a workbook's SaveAs(filename)
// writes its cells to that file, a row a line, cells separated by tabs.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application : _Application
    {
    }

    /// <summary>
    /// Application's members stand here, since a class can't hold a member of its own name.
    /// </summary>
    public class _Application
    {
        public _Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Application Application { get { return (Application)this; } }
        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get; internal set; }
        public Range Cells { get { return ActiveWorkbook.Cells; } }
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        private readonly _Application application;

        internal Workbooks(_Application application)
        {
            this.application = application;
        }

        public Workbook Add(object Template)
        {
            application.ActiveWorkbook = new Workbook();
            return application.ActiveWorkbook;
        }
    }

    public class Workbook
    {
        internal readonly Range Cells = new Range();

        public void SaveAs(object Filename)
        {
            File.WriteAllText(Filename.ToString(), Cells.ToText(), Encoding.UTF8);
        }
    }

    public class Range
    {
        private readonly Dictionary<KeyValuePair<int, int>, object> cells = new Dictionary<KeyValuePair<int, int>, object>();

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                object value;
                cells.TryGetValue(new KeyValuePair<int, int>((int)RowIndex, (int)ColumnIndex), out value);
                return value;
            }
            set { cells[new KeyValuePair<int, int>((int)RowIndex, (int)ColumnIndex)] = value; }
        }

        internal string ToText()
        {
            StringBuilder text = new StringBuilder();
            int rows = cells.Count == 0 ? 0 : cells.Keys.Max(k => k.Key);
            int columns = cells.Count == 0 ? 0 : cells.Keys.Max(k => k.Value);
            for (int row = 1; row <= rows; row++)
            {
                for (int column = 1; column <= columns; column++)
                {
                    if (column > 1) text.Append('\t');
                    text.Append(this[row, column]);
                }
                text.Append("\r\n");
            }
            return text.ToString();
        }
    }
}
