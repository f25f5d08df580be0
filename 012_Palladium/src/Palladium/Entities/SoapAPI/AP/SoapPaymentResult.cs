namespace Palladium.Entities.SoapAPI.AP
{
    /// <summary>
    /// Per-payment outcome of an upload, keyed by vendor and document number.
    /// </summary>
    public class SoapPaymentResult
    {
        public string VendNo { get; set; }

        public string DocNo { get; set; }

        public string Status { get; set; }

        public string ErrorMessage { get; set; }
    }
}
