/*
 * Maps the operation table and holds four collections of component lines that share this bill and
 * work-centre key.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// One row per work centre within a bill of materials; its component lines use this pair as
    /// part of their keys.
    /// </summary>
    [Table("tblManBOMOp")]
    public class tblManBOMOp
    {
        /// <summary>
        /// Starts every collection empty, so component lines can be added to a new operation
        /// without a null check.
        /// </summary>
        public tblManBOMOp()
        {
            tblManBOMCompInvs = new HashSet<tblManBOMCompInv>();
            tblManBOMCompLabs = new HashSet<tblManBOMCompLab>();
            tblManBOMCompMaches = new HashSet<tblManBOMCompMach>();
            tblManBOMCompOverheads = new HashSet<tblManBOMCompOverhead>();
        }
    
        /// <summary>
        /// The application sets this rather than the database, and together with strWCCode it must
        /// be unique.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngManBOMID { get; set; }
    
        [Key]
        [Column(Order = 1)]
        [StringLength(20)]
        public string strWCCode { get; set; }
    
        /// <summary>
        /// These are virtual so Entity Framework can use proxies that load the related rows on
        /// first access.
        /// </summary>
        public virtual tblManBOM tblManBOM { get; set; }
        public virtual ICollection<tblManBOMCompInv> tblManBOMCompInvs { get; set; }
        public virtual ICollection<tblManBOMCompLab> tblManBOMCompLabs { get; set; }
        public virtual ICollection<tblManBOMCompMach> tblManBOMCompMaches { get; set; }
        public virtual ICollection<tblManBOMCompOverhead> tblManBOMCompOverheads { get; set; }
        public virtual tblManWorkCentre tblManWorkCentre { get; set; }
    }
}
