namespace MELRONIX.Domain.Persistence.AccountsPayable.Maintenance;

/// <summary>
/// Represents the tax assigned to a vendor
/// </summary>
public class VendorTaxRecord
{
    /// <summary>
    /// the unique key of the vendor.
    /// </summary>
    public string VendName { get; set; }

    /// <summary>
    /// the name of the tax assigned to the vendor.
    /// </summary>
    public string TaxName { get; set; }
}
