/*
 * Maps a country keyed by a code of up to 10 characters, with a required name, telephone code and
 * display name. It also holds six collections of companies, company locations, customer locations,
 * customers, sales persons and vendors that point at it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblCountry
    {
        [Key, StringLength(10)]
        public string strCountryCode { get; set; }

        [Required, StringLength(100)]
        public string strCountryName { get; set; }

        [Required, StringLength(10)]
        public string strTelCode { get; set; }

        [Required, StringLength(100)]
        public string strDisplayName { get; set; }

        
        public virtual ICollection<tblCompany> tblCompanies { get; set; }
        public virtual ICollection<tblCompanyLoc> tblCompanyLocs { get; set; }
        public virtual ICollection<tblCustomerLoc> tblCustomerLocs { get; set; }
        public virtual ICollection<tblCustomer> tblCustomers { get; set; }
        public virtual ICollection<tblSalesPerson> tblSalesPersons { get; set; }
        public virtual ICollection<tblVendor> tblVendors { get; set; }

        /// <summary>
        /// Each of the six collections starts as an empty HashSet. A new country can take related
        /// rows at once, and enumerating them never meets null unless a caller assigns null.
        /// </summary>
        public tblCountry()
        {
            tblCompanies = new HashSet<tblCompany>();
            tblCompanyLocs = new HashSet<tblCompanyLoc>();
            tblCustomerLocs = new HashSet<tblCustomerLoc>();
            tblCustomers = new HashSet<tblCustomer>();
            tblSalesPersons = new HashSet<tblSalesPerson>();
            tblVendors = new HashSet<tblVendor>();
        }
    }
}
