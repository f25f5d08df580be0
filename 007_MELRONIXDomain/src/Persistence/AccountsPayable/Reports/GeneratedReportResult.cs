/*
 * Returns a report's bytes with its file name and relative path; all three start null.
 */
namespace MELRONIX.Domain.Persistence.AccountsPayable.Reports
{
    public class GeneratedReportResult
    {
        public byte[] File { get; set; }
        public string FileName { get; set; }
        public string RelativePath { get; set; }
    }
}
