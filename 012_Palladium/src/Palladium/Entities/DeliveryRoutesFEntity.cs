/*
 * Holds one file attached to a delivery route code, with its name, type, size, modified date,
 * user, encryption flag and raw bytes.
 */
using System;

namespace Palladium.Entities
{
    public class DeliveryRoutesFEntity : BaseEntity
    {
        public string DelRouteCode { get; set; }
        public string FileName { get; set; }
        public DateTime DateModified { get; set; }
        public string Type { get; set; }
        public long Size { get; set; }
        public string UserName { get; set; }
        public bool IsEncrypted { get; set; }
        public byte[] ImgFile { get; set; }

        public DeliveryRoutesFEntity() { }
    }
}
