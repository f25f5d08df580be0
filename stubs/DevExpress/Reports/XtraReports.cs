// Plain stand-in for DevExpress XtraReports and its PDF export options (a renderer, not served here).
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Unlike DevExpress's XtraReport, this class only holds settings and cannot render or export.
    /// </summary>
    public class XtraReport
    {
        public object DataSource { get; set; }
        public ExportOptions ExportOptions { get; } = new ExportOptions();
    }
}

namespace DevExpress.XtraPrinting
{
    public class ExportOptions
    {
        public PdfExportOptions Pdf { get; } = new PdfExportOptions();
    }

    public class PdfExportOptions
    {
        public PdfPasswordSecurityOptions PasswordSecurityOptions { get; } = new PdfPasswordSecurityOptions();
    }

    public class PdfPasswordSecurityOptions
    {
        public PdfPermissionsOptions PermissionsOptions { get; } = new PdfPermissionsOptions();
    }

    public class PdfPermissionsOptions
    {
        public bool EnableCopying { get; set; } = true;
    }
}
