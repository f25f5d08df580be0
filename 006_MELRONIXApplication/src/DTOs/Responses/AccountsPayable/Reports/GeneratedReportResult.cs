/*
 * Generated report output: optional file bytes, a file name and a relative path, all nullable.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Reports;

public class GeneratedReportResult
{
    public byte[]? File { get; set; }
    public string? FileName { get; set; }
    public string? RelativePath { get; set; }
}
