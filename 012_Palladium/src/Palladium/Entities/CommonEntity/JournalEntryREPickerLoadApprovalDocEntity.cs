/*
 * Holds a recurring journal's name, comment, currency, user, posting flag and dates; LastProDate
 * is nullable, while DateCreated and JournalDate read DateTime.MinValue until assigned.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class JournalEntryREPickerLoadApprovalDocEntity : BaseEntity
    {
        public string ReName { get; set; }
        public DateTime? LastProDate { get; set; }
        public string Comment { get; set; }
        public string Currency { get; set; }
        public string UserName { get; set; }
        public bool IsPosted { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime JournalDate { get; set; }
    }
}
