/*
 * Plain tax code record with default-use flags for vendor, customer, payment and receipt,
 * reference validation settings and a rate; no property raises notifications.
 */
#region


#endregion

namespace Palladium.Entities
{
    public class TaxCodeEntity : BaseEntity
    {
        public string TaxCode { get; set; }
        public string Description { get; set; }
        public int AllowedJournalsCode { get; set; }
        public bool IsDefVendor { get; set; }
        public bool IsDefCustomer { get; set; }
        public bool IsDefPayment { get; set; }
        public bool IsDefReceipt { get; set; }
        public string DisplayName { get; set; }
        public bool IsRequiresOrderNumber { get; set; }
        public string ReferenceLabel { get; set; }
        public bool IsValidateCharacters { get; set; }
        public bool IsSetLength { get; set; }
        /// <summary>
        /// MinLength and MaxLength are stored as given, with no check here that MinLength is at
        /// most MaxLength or that IsSetLength is true.
        /// </summary>
        public int MinLength { get; set; }
        public int MaxLength { get; set; }
        public int ValidationCharacterType { get; set; }
        public bool Included { get; set; }
        public decimal Rate { get; set; }

        public TaxCodeEntity()
        {
        }
    }
}
