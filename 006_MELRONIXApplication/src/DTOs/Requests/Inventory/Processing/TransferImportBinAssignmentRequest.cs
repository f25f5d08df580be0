/*
 * Pairs the bin codes read from an import with their resolved ids and codes. All strings start
 * empty and both ids start at 0.
 */
namespace MELRONIX.Application.DTOs.Requests.Inventory.Processing;

public sealed class TransferImportBinAssignmentRequest
{
    public string ImportFromBin { get; set; } = string.Empty;
    public string ImportToBin { get; set; } = string.Empty;
    public long ResolvedFromBinId { get; set; }
    public long ResolvedToBinId { get; set; }
    public string ResolvedFromBinCode { get; set; } = string.Empty;
    public string ResolvedToBinCode { get; set; } = string.Empty;
}
