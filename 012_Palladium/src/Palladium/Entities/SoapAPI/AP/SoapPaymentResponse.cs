/*
 * Holds Success and Total counts beside a payment result list, which is null until assigned.
 */
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.AP
{
    public class SoapPaymentResponse: BaseEntity
    {
        public int Success { get; set; }

        public int Total { get; set; }

        public List<SoapPaymentResult> Payments { get; set; }
    }
}
