/*
 * Per-vendor e-commerce settings on BaseEntity: an ERPSystem code, URL, account number and
 * password strings for the ERP and customer sides, and company name. The IsSync… flags and the
 * Enable…eSubmit flags are independent booleans, one per data set or document kind named in each
 * suffix. Nothing here checks their combinations.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class VendEComEntity : BaseEntity
    {
        public string VendName { get; set; }
        public int ERPSystem { get; set; }
        public string URL { get; set; }
        public string ERPAccountNo { get; set; }
        public string ERPPassword { get; set; }
        public string CustName { get; set; }
        public string CustPassword { get; set; }
        public bool IsSyncInv { get; set; }
        public bool IsSyncInvBOM { get; set; }
        public bool IsSyncInvPrice { get; set; }
        public bool IsSyncCust { get; set; }
        public bool IsSyncPO { get; set; }
        public bool IsSyncAR { get; set; }
        public bool EnablePOeSubmit { get; set; }
        public bool EnableDSeSubmit { get; set; }
        public bool EnableGRVeSubmit { get; set; }
        public bool EnablePReSubmit { get; set; }
        public string CompanyName { get; set; }
    }
}
