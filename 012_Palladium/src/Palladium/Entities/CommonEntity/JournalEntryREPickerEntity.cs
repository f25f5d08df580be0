/*
 * Row for a recurring journal entry with LastProcDate and strPosted held as text beside a nullable
 * ProcDate and a bool IsPosted; nothing here keeps the text and typed values in step.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class JournalEntryREPickerEntity
    {
        public string RecurringName { get; set; }
        public string LastProcDate { get; set; }
        public string Comment { get; set; }
        public string strPosted { get; set; }
        public bool IsPosted { get; set; }
        public DateTime? ProcDate { get; set; }
    }
}
