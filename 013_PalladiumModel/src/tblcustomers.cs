/*
 * Maps four columns, named as on tblCustomer, to the lowercase tblcustomers table, with no length
 * limits, required checks or navigation properties.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblcustomers")]
    public class tblcustomers
    {
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        public string strCurrency { get; set; }
        public bool bitInactive { get; set; }
    }
}
