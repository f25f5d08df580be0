/*
 * Picker row for one vendor reconciliation: vendor, comment, date, system versus vendor balance,
 * and a non-nullable VenReconID.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class VendorReconPickerEntity
    {
        public string VendName { get; set; }
        public string VendDesc { get; set; }
        public string Comment { get; set; }
        public DateTime ReconDate { get; set; }
        public decimal SystemBalance { get; set; }
        public decimal VendBalance { get; set; }
        public long VenReconID { get; set; }
    }
}
