/*
 * Adds attached properties that turn a BarButtonItem into an Excel export button for the
 * DevExpress GridControl it is set on. Setting ExportToExcelButton on a grid runs
 * OnExportToExcelButtonChanged, which hooks the button's click. Each click reads the grid's
 * ExportFileName and ExportSheetName values, asks for a path in a save dialog and exports the
 * grid's TableView as .xls or .xlsx. The file and sheet names must be set on the same grid as the
 * button, because the handler reads them from that grid at click time.
 */
namespace Palladium.Common.Helpers
{
    using System;
    using System.Windows;
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.Grid;
    using DevExpress.Xpf.Printing;
    using DevExpress.XtraPrinting;
    using Microsoft.Win32;

    /// <summary>
    /// The grid control helper.
    /// </summary>
    public class GridControlHelper
    {
        /// <summary>
        /// The change callback is what wires the button; the property value itself is only stored.
        /// </summary>
        public static readonly DependencyProperty ExportToExcelButtonProperty =
            DependencyProperty.RegisterAttached(
                "ExportToExcelButton",
                typeof(FrameworkContentElement),
                typeof(GridControlHelper),
                new PropertyMetadata(null, OnExportToExcelButtonChanged));

        /// <summary>
        /// Defaults to an empty name and is used as the initial file name in the save dialog.
        /// </summary>
        public static readonly DependencyProperty ExportFileNameProperty =
            DependencyProperty.RegisterAttached(
                "ExportFileName",
                typeof(string),
                typeof(GridControlHelper),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// The default is an empty string, so the "Sheet" fallback used during export applies to
        /// the default.
        /// </summary>
        public static readonly DependencyProperty ExportSheetNameProperty =
            DependencyProperty.RegisterAttached(
                "ExportSheetName",
                typeof(string),
                typeof(GridControlHelper),
                new PropertyMetadata(string.Empty));

        [AttachedPropertyBrowsableForType(typeof(GridControl))]
        public static BarButtonItem GetExportToExcelButton(DependencyObject obj)
        {
            return (BarButtonItem)obj.GetValue(ExportToExcelButtonProperty);
        }

        public static void SetExportToExcelButton(DependencyObject obj, BarButtonItem value)
        {
            obj.SetValue(ExportToExcelButtonProperty, value);
        }

        /// <summary>
        /// The click handler captures d, the object the property was set on, so it always exports
        /// that grid; each time a different button is assigned, a new handler is added to it.
        /// </summary>
        private static void OnExportToExcelButtonChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is BarButtonItem control && e.NewValue != e.OldValue)
            {
                control.ItemClick += (s, ce) =>
                {
                    // A click does nothing unless the grid is visible and has at least one visible
                    // row.
                    if (d is GridControl gridControl && gridControl.IsVisible && gridControl.VisibleRowCount > 0)
                    {
                        string exportFileName = Convert.ToString(gridControl.GetValue(ExportFileNameProperty));

                        // Only a grid named InventoryExport with a visible InvNumConv column gets
                        // the suffix, so a name of "Items" becomes "Items (Item Numbering
                        // Convention)".
                        if (gridControl.Name == "InventoryExport" && gridControl.Columns.GetColumnByFieldName("InvNumConv") != null && gridControl.Columns.GetColumnByFieldName("InvNumConv").Visible)
                        {
                            // Append to the file name
                            exportFileName += " (Item Numbering Convention)";
                        }

                        string exportSheetName = Convert.ToString(gridControl.GetValue(ExportSheetNameProperty));
                        // An empty or missing sheet name becomes null so that the ?? below falls
                        // back to "Sheet".
                        exportSheetName = string.IsNullOrEmpty(exportSheetName) ? null : exportSheetName;

                        SaveFileDialog saveFileDialog = new SaveFileDialog
                        {
                            Title = "Save Excel File As...",
                            DefaultExt = ".xls",
                            FileName = exportFileName,
                            Filter = "Excel documents |*.xls|Excel 2007|*.xlsx"
                        };

                        bool? result = saveFileDialog.ShowDialog();

                        if (result == true)
                        {
                            TableView view = gridControl.View as TableView;

                            PrintableControlLink link = new PrintableControlLink(view);

                            // The format follows the chosen path: a path whose lowercase form
                            // contains ".xlsx" is written as XLSX, and every other path, including
                            // one ending in ".xls", is written as XLS. TextExportMode.Text writes
                            // cell values as text.
                            if (saveFileDialog.FileName.ToLower().Contains(".xlsx"))
                            {
                                XlsxExportOptions opt = new XlsxExportOptions(TextExportMode.Text)
                                {
                                    SheetName = exportSheetName ?? "Sheet",
                                };

                                view.ExportToXlsx(saveFileDialog.FileName, opt);
                            }
                            else
                            {
                                XlsExportOptions opt = new XlsExportOptions(TextExportMode.Text)
                                {
                                    SheetName = exportSheetName ?? "Sheet",
                                };

                                view.ExportToXls(saveFileDialog.FileName, opt);
                            }
                        }
                    }
                };
            }
        }

        public static string GetExportFileName(DependencyObject obj)
        {
            return (string)obj.GetValue(ExportFileNameProperty);
        }

        public static void SetExportFileName(DependencyObject obj, string value)
        {
            obj.SetValue(ExportFileNameProperty, value);
        }

        public static string GetExportSheetName(DependencyObject obj)
        {
            return (string)obj.GetValue(ExportSheetNameProperty);
        }

        public static void SetExportSheetName(DependencyObject obj, string value)
        {
            obj.SetValue(ExportSheetNameProperty, value);
        }
    }
}
