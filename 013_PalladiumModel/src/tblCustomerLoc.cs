/*
 * Holds named locations for a customer, each with an address, an optional delivery route code,
 * delivery method code and sales name, a geography point and a money distance. Each location links
 * to the customer, country, delivery method and route.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    [Table("tblCustomerLoc")]
    public class tblCustomerLoc
    {
        /// <summary>
        /// The key is customer name plus location name, ordered by Column(Order), so location names
        /// need only be unique within one customer.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [StringLength(50)]
        public string strCustName { get; set; }
        [Key]
        [Column(Order=1)]
        [StringLength(50)]
        public string strLocName { get; set; }
        [Required]
        [StringLength(100)]
        public string strStreet1 { get; set; }
        [Required]
        [StringLength(100)]
        public string strStreet2 { get; set; }
        [Required]
        [StringLength(50)]
        public string strCity { get; set; }
        [Required]
        [StringLength(50)]
        public string strProvince { get; set; }
        [Required]
        [StringLength(20)]
        public string strPostal { get; set; }
        [Required]
        [StringLength(50)]
        public string strCountry { get; set; }
        [StringLength(50)]
        public string strDelRouteCode { get; set; }
        [StringLength(10)]
        public string strCountryCode { get; set; }
        [StringLength(50)]
        public string strSalesName { get; set; }
        [StringLength(50)]
        public string strDelMethodCode { get; set; }
        [StringLength(50)]
        public string strNumber { get; set; }
        /// <summary>
        /// DbGeography maps to a SQL Server geography column and is nullable, so a location may
        /// lack coordinates.
        /// </summary>
        public System.Data.Entity.Spatial.DbGeography geoCoord { get; set; }
        [Column( TypeName="money")]
        public decimal decDistance { get; set; }
    
        public virtual tblCountry tblCountry { get; set; }
        public virtual tblCustomer tblCustomer { get; set; }
        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }
        public virtual tblDeliveryRoute tblDeliveryRoute { get; set; }
        /// <summary>
        /// id is a Guid outside the key; identity comes from the two key columns above.
        /// </summary>
        public System.Guid id { get; set; }
    }
}
