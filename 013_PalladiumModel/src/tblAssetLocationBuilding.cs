/*
 * Describes a building, floor and room as one row keyed by lngID, together with the asset-location
 * rows that refer to it.
 */
namespace Palladium.Model
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblAssetLocationBuilding")]
    public class tblAssetLocationBuilding
    {
        /// <summary>
        /// The empty HashSet lets a new building take locations before it is saved.
        /// </summary>
        public tblAssetLocationBuilding()
        {
            tblAssetLocations = new HashSet<tblAssetLocation>();
        }

        [Key]
        public long lngID { get; set; }

        [Required]
        [StringLength(100)]
        public string strBuildingName { get; set; }

        [Required]
        [StringLength(50)]
        public string strFloor { get; set; }

        [Required]
        [StringLength(50)]
        public string strRoom { get; set; }

        public virtual ICollection<tblAssetLocation> tblAssetLocations { get; set; }
    }
}
