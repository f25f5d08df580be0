/*
 * One drawer transaction line with source, payer, amount, comment, invoice document ID, payment
 * type, total and reference. Its auto-properties raise no change notifications.
 */
using Palladium.Entities;

namespace Palladium.Entities.PointOfSale
{
    public class POSDrsDTEntity : BaseEntity
    {
        public string strSource { get; set; }

        public string strPaidBy { get; set; }

        public decimal decAmount { get; set; }

        public string strComment { get; set; }

        public string strInvDocID { get; set; }

        public string strPaymentTypeName { get; set; }

        public decimal decTotal { get; set; }

        public string strReference { get; set; }
    }
}
