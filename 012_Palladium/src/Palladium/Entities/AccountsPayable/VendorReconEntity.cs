/*
 * Vendor reconciliation header: name, vendor number and name, reconciliation, system and last
 * processed dates, and ledger versus statement balance. It also holds user, comment and currency,
 * with its detail lines in the VendorReconDT list. VenReconID is nullable, so the header can exist
 * with no ID.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.AccountsPayable
{
    public class VendorReconEntity
    {
        public long? VenReconID { get; set; }
        public string REName { get; set; }  //Reconciliation Name
        public string VendorNo { get; set; }
        public string VendorName { get; set; }
        public DateTime ReconDate { get; set; }
        public DateTime SystemDate { get; set; }
        public decimal LedgerBalance { get; set; }
        public decimal StatementBalance { get; set; }
        public string UserName { get; set; }
        public string Comment { get; set; }
        public string Currency { get; set; }
        public List<VendorReconDT> VendorReconDT { get; set; }
        public DateTime LastProcDate { get; set; }
    }
}
