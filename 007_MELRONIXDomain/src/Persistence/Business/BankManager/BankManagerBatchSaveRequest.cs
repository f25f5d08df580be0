/*
 * Bundles what saving one batch line needs: document id, line number, header, line and withholding
 * tax details.
 */
namespace MELRONIX.Domain.Persistence.Business.BankManager
{
    public sealed class BankManagerBatchSaveRequest
    {
        public string DocumentId { get; set; } = string.Empty;
        public long LineNumber { get; set; }
        /// <summary>
        /// Header, Line and WithholdingTax start as new instances per request, so they are non-null
        /// unless a caller assigns null.
        /// </summary>
        public Domain.Models.Business.BankManager.BankManagerBatchHeader Header { get; set; } = new Domain.Models.Business.BankManager.BankManagerBatchHeader();
        public Domain.Models.Business.BankManager.BankManagerBatchLine Line { get; set; } = new Domain.Models.Business.BankManager.BankManagerBatchLine();
        public BankWithholdingTaxDetails WithholdingTax { get; set; } = new BankWithholdingTaxDetails();
    }
}
