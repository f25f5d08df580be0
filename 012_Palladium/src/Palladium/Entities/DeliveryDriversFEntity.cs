/*
 * Holds one file attached to a driver code: name, type, size, modified date, uploading user, an
 * encryption flag and the raw bytes in ImgFile.
 */
using System;

namespace Palladium.Entities
{
    public class DeliveryDriversFEntity : BaseEntity
    {
        public string DelDriverCode { get; set; }
        public string FileName { get; set; }
        public DateTime DateModified { get; set; }
        public string Type { get; set; }
        public long Size { get; set; }
        public string UserName { get; set; }
        public bool IsEncrypted { get; set; }
        public byte[] ImgFile { get; set; }

        public DeliveryDriversFEntity() { }
    }
}
