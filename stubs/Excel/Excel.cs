// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that cannot run here.
// Only the members ExcelHelper calls are present. Cells are kept in memory, and where Excel
// would save a workbook the first sheet is written as tab-separated text rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible { get; set; }

        /// <summary>Cells of the first sheet of the last workbook added.</summary>
        public Range Cells
        {
            get { return ActiveSheet.Cells; }
        }

        private Worksheet ActiveSheet
        {
            get
            {
                if (Workbooks.Items.Count == 0) throw new InvalidOperationException("no workbook is open");
                return (Worksheet)Workbooks.Items.Last().Worksheets[1];
            }
        }

        public void SaveWorkspace(object Filename)
        {
            // Writes the last workbook's first sheet as text, whereas Excel's SaveWorkspace saves
            // a workspace file.
            Workbooks.Items.Last().SaveCopyAs(Filename);
        }

        public void Quit()
        {
            Workbooks.Items.Clear();
        }
    }

    public class Workbooks
    {
        internal List<Workbook> Items = new List<Workbook>();

        /// <summary>
        /// Template is ignored here; every new workbook gets one empty sheet.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook book = new Workbook();
            Items.Add(book);
            return book;
        }
    }

    public class Workbook
    {
        public Workbook()
        {
            Worksheets = new Sheets();
        }

        public Sheets Worksheets { get; private set; }

        public bool Saved { get; set; }

        public void SaveCopyAs(object Filename)
        {
            Worksheet sheet = (Worksheet)Worksheets[1];
            // Writes the first sheet as tab-separated UTF-8 text, unlike Excel, which saves a copy
            // of the workbook in its own file format.
            File.WriteAllText(Filename.ToString(), sheet.ToText(), Encoding.UTF8);
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet() };

        /// <summary>1-based, as in Excel.</summary>
        public object this[object Index]
        {
            get { return sheets[Convert.ToInt32(Index) - 1]; }
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        public Worksheet()
        {
            Cells = new Range(this, 1, 1, int.MaxValue, int.MaxValue);
        }

        public Range Cells { get; private set; }

        public Range Columns
        {
            get { return Cells; }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            Range from = (Range)Cell1, to = (Range)Cell2;
            return new Range(this, from.Row, from.Column, to.Row, to.Column);
        }

        internal string ToText()
        {
            if (Values.Count == 0) return string.Empty;
            int rows = Values.Keys.Max(k => k.Item1), cols = Values.Keys.Max(k => k.Item2);
            StringBuilder sb = new StringBuilder();
            for (int r = 1; r <= rows; r++)
            {
                string[] line = new string[cols];
                for (int c = 1; c <= cols; c++)
                {
                    object v;
                    line[c - 1] = Values.TryGetValue(Tuple.Create(r, c), out v) && v != null ? v.ToString() : string.Empty;
                }
                sb.Append(string.Join("\t", line)).Append('\n');
            }
            return sb.ToString();
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int lastRow, lastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        public int Row { get; private set; }
        public int Column { get; private set; }

        public object NumberFormat { get; set; }

        public Range EntireColumn
        {
            // Gives back this same range, unlike Excel, which widens it to the whole columns.
            get { return this; }
        }

        /// <summary>Reading gives the single cell as a Range; writing stores the value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int r = Row + Convert.ToInt32(RowIndex) - 1, c = Column + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(sheet, r, c, r, c);
            }
            set
            {
                int r = Row + Convert.ToInt32(RowIndex) - 1, c = Column + Convert.ToInt32(ColumnIndex) - 1;
                sheet.Values[Tuple.Create(r, c)] = value;
            }
        }

        /// <summary>Takes a two-dimensional array that fills the range from its top-left cell.</summary>
        public object Value2
        {
            set
            {
                Array block = (Array)value;
                for (int i = 0; i < block.GetLength(0) && Row + i <= lastRow; i++)
                    for (int j = 0; j < block.GetLength(1) && Column + j <= lastColumn; j++)
                        sheet.Values[Tuple.Create(Row + i, Column + j)] = block.GetValue(i, j);
            }
        }

        public object AutoFit()
        {
            // Changes nothing and returns true, whereas Excel resizes the columns to fit their
            // contents.
            return true;
        }
    }
}
