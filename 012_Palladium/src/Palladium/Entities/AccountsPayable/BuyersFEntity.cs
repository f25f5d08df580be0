/*
 * Holds one stored file for a buyer: its name, type, size, owner user, Enc flag and raw bytes. The
 * constructor gives every text field set there an empty string, so ImageFile and GLNumber are the
 * reference members left null.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class BuyersFEntity : BaseEntity
    {
        public BuyersFEntity()
        {
            BuyerName = string.Empty;
            FileName = string.Empty;
            // Defaults to the local clock time at construction, not to any file time, until a
            // caller sets it.
            Modified = DateTime.Now;
            Type = string.Empty;
            Size = 0;
            UserName = string.Empty;
            Enc = false;
        }
        public string BuyerName { get; set; }
        public string FileName { get; set; }
        public DateTime Modified { get; set; }
        public string Type { get; set; }
        public long Size { get; set; }
        public string UserName { get; set; }
        public bool Enc { get; set; }
        public byte[] ImageFile { get; set; }
        public int AttachOn { get; set; }
        public string GLNumber { get; set; }        
    }
}
