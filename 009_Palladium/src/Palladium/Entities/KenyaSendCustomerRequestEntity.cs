/*
 * Holds one eTIMS customer registration request as plain string properties with no logic; the
 * taxpayer and branch pair comes first, then the customer and audit fields.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// An eTIMS request to register a customer with the branch.
    /// </summary>
    public class KenyaSendCustomerRequestEntity
    {
        public string tin { get; set; }
        public string bhfId { get; set; }
        public string custNo { get; set; }
        public string custTin { get; set; }
        public string custNm { get; set; }
        public string adrs { get; set; }
        public string telNo { get; set; }
        public string email { get; set; }
        public string faxNo { get; set; }
        /// <summary>
        /// useYn is a string, not a bool, so its yes or no form is set by whoever fills it.
        /// </summary>
        public string useYn { get; set; }
        public string remark { get; set; }
        public string regrNm { get; set; }
        public string regrId { get; set; }
        public string modrNm { get; set; }
        public string modrId { get; set; }
    }
}
