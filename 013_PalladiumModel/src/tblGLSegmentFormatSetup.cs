/*
 * Maps tblGLSegmentFormatSetup, one row per strGLAccountSegment key, describing up to ten segments
 * through a repeated name, format and length triple plus a bitIsUsed flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblGLSegmentFormatSetup")]
    public class tblGLSegmentFormatSetup
    {
        /// <summary>
        /// A single string [Key] needs no Column Order. The caller supplies the value, which may be
        /// at most 30 characters.
        /// </summary>
        [Key]
        [StringLength(30)]
        public string strGLAccountSegment { get; set; }

        [StringLength(15)]
        public string strSeg1Name { get; set; }

        /// <summary>
        /// The int Format and Length fields are non-nullable, so a row saved without setting a
        /// segment stores 0 for both rather than leaving them empty.
        /// </summary>
        public int intSeg1Format { get; set; }

        public int intSeg1Length { get; set; }

        [StringLength(15)]
        public string strSeg2Name { get; set; }

        public int intSeg2Format { get; set; }

        public int intSeg2Length { get; set; }

        [StringLength(15)]
        public string strSeg3Name { get; set; }

        public int intSeg3Format { get; set; }

        public int intSeg3Length { get; set; }

        [StringLength(15)]
        public string strSeg4Name { get; set; }

        public int intSeg4Format { get; set; }

        public int intSeg4Length { get; set; }

        [StringLength(15)]
        public string strSeg5Name { get; set; }

        public int intSeg5Format { get; set; }

        public int intSeg5Length { get; set; }

        [StringLength(15)]
        public string strSeg6Name { get; set; }

        public int intSeg6Format { get; set; }

        public int intSeg6Length { get; set; }

        [StringLength(15)]
        public string strSeg7Name { get; set; }

        public int intSeg7Format { get; set; }

        public int intSeg7Length { get; set; }

        [StringLength(15)]
        public string strSeg8Name { get; set; }

        public int intSeg8Format { get; set; }

        public int intSeg8Length { get; set; }

        [StringLength(15)]
        public string strSeg9Name { get; set; }

        public int intSeg9Format { get; set; }

        public int intSeg9Length { get; set; }

        /// <summary>
        /// Slot 10 is the last, and there is no collection form, so code reading all segments must
        /// address each numbered property by name.
        /// </summary>
        [StringLength(15)]
        public string strSeg10Name { get; set; }

        public int intSeg10Format { get; set; }

        public int intSeg10Length { get; set; }

        /// <summary>
        /// bitIsUsed is a plain bool, so new instances start false until set.
        /// </summary>
        public bool bitIsUsed { get; set; }
    }
}
