/*
 * Declares two small holders: one pairs a customer with one document number, the other pairs a
 * customer with a list of attachment strings.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities.AccountsReceivable
{
    public class BatchEntity
    {
    }
    public class SalesDocumentEntity
    {
        public string Customer { get; set; }
        public string DocumentNumber { get; set; }
    }
    public class EmailsBatchEntity
    {
        public string Customer { get; set; }
        /// <summary>
        /// Starts null until assigned, so a caller must create the list before adding to it.
        /// </summary>
        public List<String> Attachments { get; set; }
    }
}
