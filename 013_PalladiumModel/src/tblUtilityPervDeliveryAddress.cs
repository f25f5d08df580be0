/*
 * Maps a delivery address row: a customer code, a delivery code, a salesman code, contact numbers,
 * five 30-character address lines, an email and a spare field, keyed by an integer. With no Table
 * attribute, the table name follows Entity Framework conventions or configuration.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    public class tblUtilityPervDeliveryAddress
    {
        /// <summary>
        /// Six characters, like CustomerCode in tblUtilityPervCustomerMaster. With no foreign key
        /// or navigation property, rows are matched by comparing codes, and nothing here stops one
        /// customer from having several rows told apart by CustDelivCode.
        /// </summary>
        [StringLength(6)]
        public string CustomerCode { get; set; }

        [StringLength(3)]
        public string CustDelivCode { get; set; }

        [StringLength(5)]
        public string SalesmanCode { get; set; }

        [StringLength(16)]
        public string Contact { get; set; }

        [StringLength(16)]
        public string Telephone { get; set; }

        [StringLength(16)]
        public string Cell { get; set; }

        [StringLength(16)]
        public string Fax { get; set; }

        [StringLength(30)]
        public string DelAddress01 { get; set; }

        [StringLength(30)]
        public string DelAddress02 { get; set; }

        [StringLength(30)]
        public string DelAddress03 { get; set; }

        [StringLength(30)]
        public string DelAddress04 { get; set; }

        [StringLength(30)]
        public string DelAddress05 { get; set; }

        [StringLength(50)]
        public string Email { get; set; }

        [StringLength(10)]
        public string Spare { get; set; }

        /// <summary>
        /// Carries the Key attribute because this plural, prefix-less name would not match Entity
        /// Framework's key convention.
        /// </summary>
        [Key]
        public int UtilityPervDeliveryAddressesID { get; set; }
    }
}
