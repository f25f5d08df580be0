/*
 * Holds a statement preview row as plain properties that raise no change notification; ImportedID
 * may be null.
 */
using System;

namespace Palladium.Entities.Business
{
    public class BankManagerStatementPreviewEntity : BaseEntity
    {
        #region Properties

        public long? ImportedID { get; set; }

        public DateTime Date { get; set; }

        public string UserName { get; set; }

        public string StatementDescription { get; set; }

        #endregion Properties
    }
}
