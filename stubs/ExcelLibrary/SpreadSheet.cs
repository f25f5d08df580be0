// Stand-in for ExcelLibrary (not served here): builds worksheets of cells and saves them as a real .xls workbook through NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;

namespace ExcelLibrary.SpreadSheet
{
    public class Workbook
    {
        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();

        /// <summary>Writes the worksheets, in order, to an Excel 97-2003 (.xls) file.</summary>
        public void Save(string file)
        {
            var workbook = new HSSFWorkbook();
            foreach (var worksheet in Worksheets)
            {
                var sheet = workbook.CreateSheet(worksheet.Name);
                foreach (var entry in worksheet.Cells.All)
                {
                    var row = sheet.GetRow(entry.Key.Item1) ?? sheet.CreateRow(entry.Key.Item1);
                    var cell = row.CreateCell(entry.Key.Item2);
                    var value = entry.Value?.Value;
                    // Only these numeric types become numeric cells; everything else, DateTime
                    // included, is written as its string, and null as an empty string.
                    if (value is byte || value is short || value is int || value is long || value is float || value is double || value is decimal)
                    {
                        cell.SetCellValue(Convert.ToDouble(value));
                    }
                    else
                    {
                        cell.SetCellValue(Convert.ToString(value));
                    }
                }
            }
            using (var stream = File.Create(file))
            {
                workbook.Write(stream);
            }
        }
    }

    public class Worksheet
    {
        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public CellCollection Cells { get; } = new CellCollection();
    }

    public class CellCollection
    {
        internal SortedDictionary<Tuple<int, int>, Cell> All { get; } = new SortedDictionary<Tuple<int, int>, Cell>();

        /// <summary>
        /// Setter only; ExcelLibrary's indexer can also read a cell back.
        /// </summary>
        public Cell this[int row, int column]
        {
            set { All[Tuple.Create(row, column)] = value; }
        }
    }

    public class Cell
    {
        public Cell(object value)
        {
            Value = value;
        }

        internal object Value { get; }
    }
}
