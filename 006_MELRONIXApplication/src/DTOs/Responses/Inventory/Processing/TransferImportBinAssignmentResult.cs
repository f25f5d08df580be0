/*
 * Gives the source and destination bins of a transfer both as long ids and as string codes. The
 * codes start empty.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Processing
{
    public sealed class TransferImportBinAssignmentResult
    {
        public long FromBinId { get; set; }
        public long ToBinId { get; set; }
        public string FromBin { get; set; } = string.Empty;
        public string ToBin { get; set; } = string.Empty;
    }
}
