/*
 * Describes one stored document: its number, file name, description and extension, the file
 * content as bytes, and metadata on who changed it and when, its size, type, attachment and line
 * placement, and whether it is posted.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Palladium.Model
{
    public class tblDocument
    {
        [Key]
        public long lngDocumentID { get; set; }

        [StringLength(50)]
        public string strDocumentNumber { get; set; }

        [StringLength(200)]
        public string strFileName { get; set; }

        [StringLength(200)]
        public string strDescription { get; set; }

        [StringLength(10)]
        public string strExtension { get; set; }
        /// <summary>
        /// No length limit is declared, so the whole file body is held here.
        /// </summary>
        public byte[] varFile { get; set; }
        public DateTime? dteModified { get; set; }

        [StringLength(100)]
        public string strType { get; set; }
        public long? intSize { get; set; }

        [StringLength(20)]
        public string strUserName { get; set; }
        public bool? bitEnc { get; set; }
        public int? intAttachOn { get; set; }
        /// <summary>
        /// Unlike the nullable fields above, these three always hold a value, which is false or
        /// zero on a new instance.
        /// </summary>
        public bool bitItemLine { get; set; }
        public int intLineNo { get; set; }

        public bool bitPosted { get; set; }
    }
}
