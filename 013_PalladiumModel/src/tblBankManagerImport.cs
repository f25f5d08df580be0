/*
 * Maps one imported bank statement line, identified by the pair lngImportedID and lngId, with
 * optional classification fields and an optional link to a customer.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Palladium.Model
{
    public partial class tblBankManagerImport
    {
        /// <summary>
        /// Both key parts carry DatabaseGeneratedOption.None, so the caller must assign them before
        /// insert. Their Column Order values fix the argument order for Find as (lngImportedID,
        /// lngId).
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngImportedID { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngId { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteDate { get; set; }

        /// <summary>
        /// No StringLength is declared, so EF applies no length check to the description.
        /// </summary>
        public string strStatementDescription { get; set; }

        [StringLength(50)]
        public string strDocumentType { get; set; }

        [StringLength(50)]
        public string strAccountType { get; set; }

        [StringLength(50)]
        public string strCustName { get; set; }

        [StringLength(50)]
        public string strVendName { get; set; }

        [StringLength(30)]
        public string intGLNumber { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }

        [StringLength(2)]
        public string strTaxCode { get; set; }

        /// <summary>
        /// money keeps four decimal places, so finer fractions are rounded by the database.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }

        [StringLength(100)]
        public string strMappingName { get; set; }

        public long? lngGroupId { get; set; }

        /// <summary>
        /// Virtual, so EF proxies can lazy-load the customer on first access.
        /// </summary>
        public virtual tblCustomer tblCustomer { get; set; }
    }
}
