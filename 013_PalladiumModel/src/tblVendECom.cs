/*
 * Maps a vendor's e-commerce link settings: vendor and customer names, an ERP system number, URL,
 * account and credential strings, ten sync and e-submit flags, and a company name, with a
 * navigation to tblVendor. All 18 properties form the composite key in Column Order 0 to 17, so
 * changing any setting on a tracked row is a key change EF rejects; updates are done by removing
 * and re-adding the row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Palladium.Model
{
    [Table("tblVendECom")]
    public partial class tblVendECom
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(50)]
        public string strVendName { get; set; }

        /// <summary>
        /// DatabaseGenerated None tells EF the database never produces intERPSystem, so the value
        /// set in code is sent on insert.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int intERPSystem { get; set; }

        /// <summary>
        /// strURL, strERPPassword and strCustPassword have no StringLength, so no length limit is
        /// checked for them here.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        public string strURL { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string strERPAccountNo { get; set; }

        [Key]
        [Column(Order = 4)]
        public string strERPPassword { get; set; }

        [Key]
        [Column(Order = 5)]
        [StringLength(50)]
        public string strCustName { get; set; }

        [Key]
        [Column(Order = 6)]
        public string strCustPassword { get; set; }

        [Key]
        [Column(Order = 7)]
        public bool bitSyncInventory { get; set; }

        [Key]
        [Column(Order = 8)]
        public bool bitSyncInvBOM { get; set; }

        [Key]
        [Column(Order = 9)]
        public bool bitSyncInvPrice { get; set; }

        [Key]
        [Column(Order = 10)]
        public bool bitSyncCustomers { get; set; }

        [Key]
        [Column(Order = 11)]
        public bool bitSyncPO { get; set; }

        [Key]
        [Column(Order = 12)]
        public bool bitSyncAR { get; set; }

        [Key]
        [Column(Order = 13)]
        public bool bitEnablePOeSubmit { get; set; }

        [Key]
        [Column(Order = 14)]
        public bool bitEnableDSeSubmit { get; set; }

        [Key]
        [Column(Order = 15)]
        public bool bitEnableGRVeSubmit { get; set; }

        [Key]
        [Column(Order = 16)]
        public bool bitEnablePReSubmit { get; set; }

        [Key]
        [Column(Order = 17)]
        [StringLength(100)]
        public string strCompanyName { get; set; }

        /// <summary>
        /// Virtual so EF can load the related tblVendor lazily through a proxy when lazy loading is
        /// enabled.
        /// </summary>
        public virtual tblVendor tblVendor { get; set; }
    }
}
