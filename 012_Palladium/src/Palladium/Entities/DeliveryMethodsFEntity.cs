/*
 * Holds one file attached to a delivery method code, with its name, type, size, modified date,
 * user, encryption flag and raw bytes.
 */
using System;

namespace Palladium.Entities
{
    public class DeliveryMethodsFEntity : BaseEntity
    {
        public string DelMethodCode { get; set; }
        public string FileName { get; set; }
        public DateTime DateModified { get; set; }
        public string Type { get; set; }
        public long Size { get; set; }
        public string UserName { get; set; }
        public bool IsEncrypted { get; set; }
        public byte[] ImgFile { get; set; }

        public DeliveryMethodsFEntity() { }
    }
}
