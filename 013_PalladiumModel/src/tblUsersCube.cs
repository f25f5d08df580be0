namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Gives a user a cube view. Both columns form the key, so each pair appears at most once.
    /// </summary>
    [Table("tblUsersCube")]
    public class tblUsersCube
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(100)]
        public string strViewName { get; set; }

        public virtual tblUser tblUser { get; set; }
        public virtual tblCubeView tblCubeView { get; set; }
    }
}
