// Plain stand-in for the DevExpress WPF grid view, bar button and export types (not served here): a table view exports the grid's rows through NPOI.
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.Xpf.Grid
{
    public partial class GridControl : System.Windows.Controls.DataGrid
    {
        private TableView view;

        public TableView View
        {
            get { return view; }
            set { view = value; if (value != null) value.Grid = this; }
        }

        public new GridColumnCollection Columns { get; } = new GridColumnCollection();

        public int VisibleRowCount => Items.Count;
    }

    public class GridColumn : FrameworkContentElement
    {
        public string FieldName { get; set; }

        public object Header { get; set; }

        public bool Visible { get; set; } = true;
    }

    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
        public GridColumn GetColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class TableView
    {
        public GridControl Grid { get; internal set; }

        public void ExportToXls(string filePath, XlsExportOptions options) => Export(new HSSFWorkbook(), filePath, options.SheetName);

        public void ExportToXlsx(string filePath, XlsxExportOptions options) => Export(new XSSFWorkbook(), filePath, options.SheetName);

        /// <summary>
        /// DevExpress exports the view as it is displayed, with its formatting; this stub writes
        /// plain text cells instead: the visible columns' headers (or their field names when a
        /// header is null) in row 0, then one row per item, and it names an unnamed sheet "Sheet".
        /// </summary>
        private void Export(IWorkbook workbook, string filePath, string sheetName)
        {
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(sheetName) ? "Sheet" : sheetName);
            var columns = Grid.Columns.Where(c => c.Visible).ToList();
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < columns.Count; i++)
                header.CreateCell(i).SetCellValue(System.Convert.ToString(columns[i].Header ?? columns[i].FieldName));
            int rowIndex = 1;
            foreach (object item in (IEnumerable)Grid.Items)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                for (int i = 0; i < columns.Count; i++)
                    row.CreateCell(i).SetCellValue(System.Convert.ToString(ValueOf(item, columns[i].FieldName)));
            }
            using (var stream = File.Create(filePath))
                workbook.Write(stream);
        }

        private static object ValueOf(object item, string fieldName)
        {
            if (item is DataRowView rowView)
                return rowView.Row.Table.Columns.Contains(fieldName) ? rowView[fieldName] : null;
            return item?.GetType().GetProperty(fieldName)?.GetValue(item);
        }
    }
}

namespace DevExpress.Xpf.Bars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : System.EventArgs
    {
    }

    public class BarButtonItem : FrameworkContentElement
    {
        /// <summary>
        /// This stub never raises the event, unlike DevExpress, where clicking the item raises it.
        /// </summary>
        public event ItemClickEventHandler ItemClick;
    }
}

namespace DevExpress.Xpf.Printing
{
    public class PrintableControlLink
    {
        public PrintableControlLink(object printableControl)
        {
            PrintableControl = printableControl;
        }

        public object PrintableControl { get; }
    }
}

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode
    {
        Text
    }

    public class XlsExportOptions
    {
        public XlsExportOptions(TextExportMode textExportMode)
        {
            TextExportMode = textExportMode;
        }

        public TextExportMode TextExportMode { get; }

        public string SheetName { get; set; }
    }

    public class XlsxExportOptions
    {
        public XlsxExportOptions(TextExportMode textExportMode)
        {
            TextExportMode = textExportMode;
        }

        public TextExportMode TextExportMode { get; }

        public string SheetName { get; set; }
    }
}
