/*
 * Mirrors JournalEntity member for member as a separate BaseEntity class, so a change to either
 * one needs to be made to both.
 */
using System;

namespace Palladium.Entities
{
    public class JournalLYEntity : BaseEntity
    {
        public JournalLYEntity()
        {

        }

        public Int64 JourID { get; set; }
        public string UserName { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public byte Module { get; set; }
        public byte EntryType { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
        public string CuVeGeInID { get; set; }
        public byte PayType { get; set; }
    }
}
