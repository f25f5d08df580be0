/*
 * Describes a customer-PIN response: result code, message and date, plus a data block whose
 * custList holds CustList rows.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class CustomersAllPinData
    {
        public List<CustList> custList { get; set; }
    }
    public class KenyaGetCustomerPinResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public CustomersAllPinData data { get; set; }
    }
}
