// Stand-in for Microsoft.Office.Interop.Excel (the Office COM interop used by
// FormChannels.ExportToExcel). There is no Excel here: the workbook keeps its cells in memory and
// SaveAs writes them as tab-separated text, one sheet row per line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlShared = 2 }
    public enum XlSaveConflictResolution { xlLocalSessionChanges = 2 }

    public class Application
    {
        public Workbooks Workbooks = new Workbooks();
        public _Worksheet ActiveSheet { get { return Workbooks.Last; } }
        public void Quit() { }
    }

    public class Workbooks
    {
        internal _Worksheet Last;
        /// <summary>
        /// Real Excel's Workbooks.Add returns a Workbook that holds sheets; here it returns the
        /// sheet itself, and ActiveSheet is the last one added, or null before any Add.
        /// </summary>
        public _Worksheet Add() { return Last = new _Worksheet(); }
    }

    public class Range
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> dicRows = new SortedDictionary<int, SortedDictionary<int, object>>();
        public object this[object row, object column]
        {
            get { SortedDictionary<int, object> r; object v; return dicRows.TryGetValue(Convert.ToInt32(row), out r) && r.TryGetValue(Convert.ToInt32(column), out v) ? v : null; }
            set
            {
                int iRow = Convert.ToInt32(row);
                if (!dicRows.ContainsKey(iRow)) dicRows[iRow] = new SortedDictionary<int, object>();
                dicRows[iRow][Convert.ToInt32(column)] = value;
            }
        }
    }

    public class _Worksheet
    {
        public Range Cells = new Range();

        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
                           object CreateBackup, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            File.WriteAllLines(Filename, Cells.dicRows.Values.Select(r =>
                string.Join("\t", Enumerable.Range(1, r.Keys.Max()).Select(c => r.ContainsKey(c) ? Convert.ToString(r[c]) : ""))));
        }
    }
}
