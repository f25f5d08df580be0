/*
 * Maps to tblVSDCRegisterConfig and holds a serial number, a URL, a default flag and an update
 * time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblVSDCRegisterConfig")]
    public class tblVSDCRegisterConfig
    {
        [Key]
        public int intVSDCRegisterConfigID { get; set; }
        public string strVsdcSerialNumber { get; set; }
        public string strVsdcUrl { get; set; }
        /// <summary>
        /// Nothing in this class limits how many rows set this to true.
        /// </summary>
        public bool isDefault { get; set; }
        public DateTime dteRowUpdated { get; set; }
    }
}
