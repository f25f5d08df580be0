/*
 * Carries a file stored against a delivery vehicle code, together with its name, type, byte size,
 * modification time, user name and encryption flag.
 */
using System;

namespace Palladium.Entities
{
    public class DeliveryVehiclesFEntity :BaseEntity
    {
        public string DelVehicleCode { get; set; }

        public string FileName { get; set; }

        public DateTime DateModified { get; set; }

        public string Type { get; set; }

        public long Size { get; set; }

        public string UserName { get; set; }

        public bool IsEncrypted { get; set; }

        /// <summary>
        /// The raw file contents; the array is null until something assigns it.
        /// </summary>
        public Byte[] ImgFile { get; set; }
    }
}
