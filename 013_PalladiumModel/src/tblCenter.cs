/*
 * Maps one center row, keyed by a Guid, that holds up to five level names, opening balances, a
 * budget profit figure, an inactive flag and two parallel budget sets. Each budget set is a flag
 * with twelve period amounts. The constructor readies ten navigation collections, so child rows of
 * many kinds can be attached to a new center before any loading.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;

    public partial class tblCenter
    {
        public tblCenter()
        {
            // Each of the ten collections starts as an empty HashSet, so code that adds to or
            // enumerates them on a new center never meets null.
            tblCenterEnts = new System.Collections.Generic.HashSet<tblCenterEnt>();
            tblCenterEntLies = new System.Collections.Generic.HashSet<tblCenterEntLY>();
            tblCentersTDTs = new System.Collections.Generic.HashSet<tblCentersTDT>();
            tblCustomerCenters = new System.Collections.Generic.HashSet<tblCustomerCenter>();
            tblManBOMCompOverheads = new System.Collections.Generic.HashSet<tblManBOMCompOverhead>();
            tblManJobCompOverheads = new System.Collections.Generic.HashSet<tblManJobCompOverhead>();
            tblManLabours = new System.Collections.Generic.HashSet<tblManLabour>();
            tblManMachineries = new System.Collections.Generic.HashSet<tblManMachinery>();
            tblManWIPCompOverheads = new System.Collections.Generic.HashSet<tblManWIPCompOverhead>();
            tblProjects = new System.Collections.Generic.HashSet<tblProject>();
        }

        /// <summary>
        /// Only the first level is required, and Required also rejects an empty string. Levels 2 to
        /// 5 may be null, and each level is capped at 200 characters.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string strLvl1 { get; set; }

        [StringLength(200)]
        public string strLvl2 { get; set; }

        [StringLength(200)]
        public string strLvl3 { get; set; }

        [StringLength(200)]
        public string strLvl4 { get; set; }

        [StringLength(200)]
        public string strLvl5 { get; set; }

        /// <summary>
        /// The R and E suffixes split the figures into two matching sets. Each money column keeps
        /// four decimal places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decOpenBalanceR { get; set; }

        [Column(TypeName = "money")]
        public decimal decOpenBalanceE { get; set; }

        /// <summary>
        /// decBudProfit is a single money figure that is not split into R and E.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decBudProfit { get; set; }

        public bool bitBudgetR { get; set; }

        /// <summary>
        /// decPeriod1R to decPeriod12R are twelve separate non-nullable columns, so a new center
        /// starts each at zero.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decPeriod1R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod2R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod3R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod4R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod5R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod6R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod7R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod8R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod9R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod10R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod11R { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod12R { get; set; }

        /// <summary>
        /// The E set mirrors the R set: one flag followed by twelve money period amounts with the
        /// same numbering.
        /// </summary>
        public bool bitBudgetE { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod1E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod2E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod3E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod4E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod5E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod6E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod7E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod8E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod9E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod10E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod11E { get; set; }

        [Column(TypeName = "money")]
        public decimal decPeriod12E { get; set; }

        /// <summary>
        /// A plain non-nullable flag, false on a new instance. Setting it leaves the key and all
        /// child collections untouched.
        /// </summary>
        public bool bitInactive { get; set; }

        /// <summary>
        /// Find and change tracking identify the center by this Guid alone.
        /// </summary>
        [Key]
        public Guid uidCenterID { get; set; }

        /// <summary>
        /// Virtual collections let EF proxies lazy-load children and track changes to them.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<tblCenterEnt> tblCenterEnts { get; set; }

        /// <summary>
        /// The navigation for tblCenterEntLY rows is spelled tblCenterEntLies, and queries and
        /// includes must use that spelling.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<tblCenterEntLY> tblCenterEntLies { get; set; }

        public virtual System.Collections.Generic.ICollection<tblCentersTDT> tblCentersTDTs { get; set; }

        public virtual System.Collections.Generic.ICollection<tblCustomerCenter> tblCustomerCenters { get; set; }

        /// <summary>
        /// The three CompOverhead collections hold different entity types, so rows of one kind
        /// never appear through the other two.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<tblManBOMCompOverhead> tblManBOMCompOverheads { get; set; }

        public virtual System.Collections.Generic.ICollection<tblManJobCompOverhead> tblManJobCompOverheads { get; set; }

        public virtual System.Collections.Generic.ICollection<tblManLabour> tblManLabours { get; set; }

        public virtual System.Collections.Generic.ICollection<tblManMachinery> tblManMachineries { get; set; }

        public virtual System.Collections.Generic.ICollection<tblManWIPCompOverhead> tblManWIPCompOverheads { get; set; }

        /// <summary>
        /// Like the other collections, this one is filled by EF when loaded, or by callers adding
        /// tblProject rows.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<tblProject> tblProjects { get; set; }
    }
}
