/*
 * Holds the buyer's identity, contact and classification fields as strings.
 */
namespace Palladium.Entities.CommonEntity
{
    public class buyerDetails
    {
        public string buyerTin { get; set; }
        public string buyerNinBrn { get; set; }
        public string buyerPassportNum { get; set; }
        /// <summary>
        /// A new instance has Cash in both name fields and "1" in buyerType, and these values stay
        /// until they are overwritten.
        /// </summary>
        public string buyerLegalName { get; set; } = "Cash";
        public string buyerBusinessName { get; set; } = "Cash";
        public string buyerAddress { get; set; }
        public string buyerEmail { get; set; }
        public string buyerMobilePhone { get; set; }
        public string buyerLinePhone { get; set; }
        public string buyerPlaceOfBusi { get; set; }
        public string buyerType { get; set; } = "1";
        public string buyerCitizenship { get; set; }
        public string buyerSector { get; set; }
        public string buyerReferenceNo { get; set; }
    }
}
