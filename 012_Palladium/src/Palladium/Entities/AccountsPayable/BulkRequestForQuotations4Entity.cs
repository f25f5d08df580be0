/*
 * Gathers several unrelated groups of values in one flat object: a dimension grid cell with
 * visibility and edit flags, document numbers, location, department and requirement settings, a
 * denomination amount and name, and several on/off flags. No member is derived from another.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class BulkRequestForQuotations4Entity
    {
        public int intDimLineNo { get; set; }
        public int intDimColNo { get; set; }
        public decimal decValue { get; set; }
        public string strDimColHeading { get; set; }
        public bool bitVisible { get; set; }
        public bool bitAllowEditing { get; set; }
        public long lngRFQNumber { get; set; }
        public string strLocName { get; set; }
        public string strAutoRQ { get; set; }
        public int intReqPay { get; set; }
        public int intPDepartmentReq { get; set; }
        public int intAPRefReq { get; set; }
        /// <summary>
        /// This is an int despite its bit prefix, so it can hold values other than 0 and 1.
        /// </summary>
        public int bitAPDefDept { get; set; }
        public int intDept { get; set; }
        public string strDesc { get; set; }
        public bool bitDimProPurchases { get; set; }
        public int intLineNo { get; set; }
        public long lngDPNumber { get; set; }
        public decimal decDemon { get; set; }
        public string txtDenomName { get; set; }
        public long lngID { get; set; }
        public bool bitEnableDSeSubmit { get; set; }
        public bool bitDSAutoPrintInv { get; set; }
        public bool bitDSValidateDailySales { get; set; }
        /// <summary>
        /// A second long number beside lngDPNumber; nothing here keeps the two equal.
        /// </summary>
        public long DPNumber { get; set; }
        public int submit { get; set; }
    }
}
