/*
 * Carries one attachment's bytes with its naming, size, owner and position data. It can nest
 * further attachments through listDocument, so one instance may stand for a group.
 */
using System;
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Requests.Common.Attachments
{
    /// <summary>
    /// Attachment entity for external file/image attachments
    /// on Sales Orders, Credit Memos, Quotations, and other documents.
    /// </summary>
    public class DocumentAttachmentDto
    {
        public long? DocumentID { get; set; }
        public string DocumentNumber { get; set; }
        public string FileName { get; set; }
        public string Description { get; set; }
        public string CustName { get; set; }
        public string CustDesc { get; set; }
        public string Extension { get; set; }
        /// <summary>
        /// File holds the whole content as one in-memory array. Size is a separate nullable value
        /// and is not derived from it.
        /// </summary>
        public byte[] File { get; set; }
        public DateTime? Modified { get; set; }
        public string Type { get; set; }
        public long? Size { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// IsEnc and Enc, like IsPosted and Posted, are separate properties that nothing keeps in
        /// step. IsEnc is nullable, but Enc is not.
        /// </summary>
        public bool? IsEnc { get; set; }
        public int? AttachOn { get; set; }
        public bool ItemLine { get; set; }
        public int LineNo { get; set; }
        public bool IsPosted { get; set; }
        public DateTime JournalDate { get; set; }
        /// <summary>
        /// This count is stored, not computed from listDocument, so the two can differ.
        /// </summary>
        public int documentCount { get; set; }
        public List<DocumentAttachmentDto> listDocument { get; set; }
        public string DeliveryAdvice { get; set; }
        public bool IsEnable { get; set; }
        public bool Posted { get; set; }
        public bool Enc { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public bool IsCapturedDeliveryNote { get; set; }
    }
}
