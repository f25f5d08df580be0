/*
 * Maps a tblAbbreviation row that pairs a code of up to 10 characters with its full form, plus an
 * inactive flag and the dates it was added and updated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblAbbreviation")]
    public class tblAbbreviation
    {
        /// <summary>
        /// The store fills ID on insert, but ID is not the key; Abbreviation is.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        [Key, StringLength(10)]
        public string Abbreviation { get; set; }

        [Required, StringLength(500)]
        public string FullForm { get; set; }

        public bool Inactive { get; set; }
        public DateTime DateAdded { get; set; }
        /// <summary>
        /// Nullable, so a row that has never been updated can carry no update date.
        /// </summary>
        public DateTime? DateUpdated { get; set; }
    }
}
