/*
 * Holds an image and a web API URL together with merchant name, transaction date and a float
 * total.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class ExpenseClaimOCREntity
    {
        public string WebAPIUrl { get; set; }
        public byte[] Image { get; set; }
        public string MerchantName { get; set; }
        public DateTime TransactionDate { get; set; }
        public float Total { get; set; }
    }
}
