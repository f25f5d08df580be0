using System;

namespace Palladium.Entities
{
    /// <summary>
    /// One customer's aged balance as shown for debt-collection messages (built by
    /// SMSDebtCollectionsService.GetAllDebtCollections).
    /// </summary>
    public class SMSDebtCollectionDisplayEntity : BaseEntity
    {
        public string Customer { get; set; }
        public string CustomerNum { get; set; }
        public string CellPhone { get; set; }
        public decimal TotalDue { get; set; }
        public decimal Current { get; set; }
        public decimal Period2 { get; set; }
        public decimal Period3 { get; set; }
        public decimal Period4 { get; set; }
        public decimal Period5 { get; set; }
        public bool IsRowSelected { get; set; }
    }
}
