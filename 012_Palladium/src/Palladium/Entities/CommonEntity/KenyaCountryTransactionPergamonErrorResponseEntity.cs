namespace Palladium.Entities.CommonEntity
{
    /// <summary>
    /// The property name matches the JSON key in the error reply.
    /// </summary>
    public class KenyaCountryTransactionPergamonErrorResponseEntity
    {
        public string error_status { get; set; }
    }
}
