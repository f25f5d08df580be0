/*
 * Carries the outcome of a SOAP document batch: two integer counters plus a list with each
 * document's number, status and error text.
 */
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI
{
    public class SoapDocumentResponse : BaseEntity
    {
        public int Success { get; set; }
        public int Total { get; set; }

        public List<SoapDocumentResult> Documents { get; set; }
    }

    public class SoapDocumentResult
    {
        public string DocumentNumber { get; set; }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
    }
}
