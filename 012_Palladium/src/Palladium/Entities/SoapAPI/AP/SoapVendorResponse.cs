/*
 * Holds Success and Total counts beside a vendor result list, null until assigned.
 */
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.AP
{
    public class SoapVendorResponse : BaseEntity
    {
        public int Success { get; set; }

        public int Total { get; set; }

        public List<SoapVendorResult> Vendors { get; set; }
    }
}
