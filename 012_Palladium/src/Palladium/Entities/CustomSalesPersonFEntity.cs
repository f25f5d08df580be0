/*
 * Attachment record holding a file's name, type, size, owner and bytes, with defaults set in the
 * constructor.
 */
using System;

namespace Palladium.Entities
{
    public class CustomSalesPersonFEntity
    {
        /// <summary>
        /// Strings start empty rather than null, Size at zero, Enc false and Modified at the local
        /// time of construction. ImageFile and GLNumber stay null and AttachOn stays zero.
        /// </summary>
        public CustomSalesPersonFEntity()
        {
            VendName = string.Empty;
            FileName = string.Empty;
            Modified = System.DateTime.Now;
            Type = string.Empty;
            Size = 0;
            UserName = string.Empty;
            Enc = false;
        }

        public string VendName { get; set; }
        public string FileName { get; set; }
        public System.DateTime Modified { get; set; }
        public string Type { get; set; }
        public long Size { get; set; }
        public string UserName { get; set; }
        public bool Enc { get; set; }
        public byte[] ImageFile { get; set; }
        public int AttachOn { get; set; }
        public string GLNumber { get; set; }
    }

}
