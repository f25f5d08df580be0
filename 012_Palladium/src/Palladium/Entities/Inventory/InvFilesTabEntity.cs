/*
 * Row for one attached file: its name, metadata, bytes, and a kilobyte text derived from Size.
 */
namespace Palladium.Entities.Inventory
{
    using System;

    public class InvFilesTabEntity
    {
        public string FileName { get; set; }

        public DateTime Modified { get; set; }

        public string Type { get; set; }

        public long Size { get; set; }

        /// <summary>
        /// Divides Size by 1024 as a decimal and shows two decimals in the current culture, so 1536
        /// bytes reads 1.50 KB. Zero or negative sizes give an empty string.
        /// </summary>
        public string KBSize
        {
            get
            {
                if (Size > 0)
                    return string.Format("{0 , 0:N2} KB", Size / 1024m);
                return "";
            }
        }

        public string UserName { get; set; }
        
        public bool IsEnc { get; set; }

        public int AttachOn { get; set; }

        public byte[] ImgFile { get; set; }
    }
}
