// Plain stand-in for the Excel interop Workbook type (no Office here); 010 declares the rest of its embedded Excel types.
namespace Microsoft.Office.Interop.Excel
{
    public interface Workbook
    {
    }
}
