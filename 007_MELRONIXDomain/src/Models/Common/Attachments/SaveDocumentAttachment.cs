using System;

namespace MELRONIX.Domain.Models.Common.Attachments;

/// <summary>
/// represents attachment data that can be attached to a transaction being saved. The attachments will be physically uploaded onto cloud
/// and a record reference will be stored in DocumentAttachments table oin the system database:
/// DocumentAttachments table will hold a URI refference to the attachment uploaded in the cloud
///
/// the cloud attachment portal retains the structure of attachments in desktop M&A and syncs this structure to the cloud on successful login to M&A Accounting
///
/// disclaimer: any Document that is signed will be uploaded to cloud storage by default
/// </summary>
public class SaveDocumentAttachment
{
    /// <summary>
    /// the document number (business identifier) of the document (entity) being saved. when a new transaction, DocumentNumber will be '' or null and will get generated inside CloudStorage library
    /// the doc number is the business value used to identify and refer to a document. the cloud repo captures the path: Business/Document/{DocumentNumber}/{file}
    /// </summary>
    public string DocumentNumber { get; set; } = string.Empty;

    /// <summary>
    /// the actual file name
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// an optional description of the file
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// the extension of the file AND the extensions allowed are:
    ///  (1) PDF
    ///  (2) Word Document: docx, doc, rtf
    ///  (3) Excel Spreadsheet: xlsx, xls
    ///  (4) Powerpoint: ppt
    ///  (5) Images: jpg, png, gif, raw
    ///  (6) email: eml, msg
    ///  (7) Model: Sketch (NotSupported)
    ///  (8) Adobe: ai, psd, swf
    ///  (9) Zip: zip, 7z
    /// </summary>
    public string Extension { get; set; }

    /// <summary>
    /// the actual bytes of the file to upload to cloud storage.
    /// the byte[] array will not be persisted to the M&A Database because of capacity limitation
    /// </summary>
    public byte[] File { get; set; }

    /// <summary>
    /// last modified
    /// </summary>
    public DateTime? Modified { get; set; }

    /// <summary>
    /// type of the file, eg. pdf, docx, jpg
    /// </summary>
    public string Type { get; set; }

    /// <summary>
    /// size of the file in bytes
    /// </summary>
    public long? Size { get; set; }

    /// <summary>
    /// the user who has added the attachment
    /// </summary>
    public string UserName { get; set; }

    /// <summary>
    /// flag to say if the file content is encrypted
    /// </summary>
    public bool? IsEncrypted { get; set; }

    /// <summary>
    /// attach on : to which transaction type does this attachment relate to. find details under OnType
    /// </summary>
    public int? AttachOn { get; set; }

    /// <summary>
    /// is this document attached to a line -> then put the line number wuth IsLine = true
    /// </summary>
    public bool IsItemLine { get; set; }

    /// <summary>
    /// line number
    /// </summary>
    public int LineNo { get; set; }

    /// <summary>
    /// is attachment posted with the actual transaction
    /// </summary>
    public bool IsPosted { get; set; }

    /// <summary>
    /// flag to indicate if the document is a signature
    /// </summary>
    public bool? IsSignature { get; set; }

    /// <summary>
    /// the name of the signature
    /// </summary>
    public string SignatureName { get; set; }

    /// <summary>
    /// the longtitude of the geoglocation when user has used geo location in M&A
    /// </summary>
    public double Longitude { get; set; }

    /// <summary>
    /// the latitude of the geolocation when user has used geolocation in M&A
    /// </summary>
    public double Latitude { get; set; }
}
