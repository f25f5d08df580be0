using System.Collections;

namespace Palladium.Common.Helpers
{
    public static partial class CommonFunctions
    {
        /// <summary>
        /// The document number for a counter value: prefix, then documentNumber and a dash when
        /// one is given, then the number padded to nine digits ("PO-" and 42 give "PO-000000042"),
        /// the form the services build their other numbers in. The list holds the number first.
        /// documentType and tableName name the counter's document; offset is added to the counter.
        /// </summary>
        public static ArrayList GetDocumentNumber(long nextNumber, string documentNumber, string prefix, string documentType, string tableName, int offset = 0)
        {
            string number = (nextNumber + offset).ToString().PadLeft(9, '0');
            if (!string.IsNullOrEmpty(documentNumber))
            {
                number = documentNumber + "-" + number;
            }
            return new ArrayList { prefix + number };
        }
    }
}
