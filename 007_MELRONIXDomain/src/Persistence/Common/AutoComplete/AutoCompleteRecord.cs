/*
 * Holds a string value with byte Field and Module codes and a nullable RowUpdated timestamp.
 */
using System;

namespace MELRONIX.Domain.Persistence.Common.AutoComplete
{
    public class AutoCompleteRecord
    {
        public byte Field { get; set; }
        public string Value { get; set; }
        public byte Module { get; set; }
        public DateTime? RowUpdated { get; set; }
    }
}
