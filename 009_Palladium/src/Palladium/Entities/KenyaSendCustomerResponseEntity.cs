namespace Palladium.Entities
{
    /// <summary>
    /// The eTIMS answer to a customer registration.
    /// </summary>
    public class KenyaSendCustomerResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
    }
}
