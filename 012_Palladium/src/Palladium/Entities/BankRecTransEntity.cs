/*
 * Holds one transaction line used in a bank reconciliation, with its debit and credit amounts,
 * source journal and cleared flags. IsCleared, IsSavedAsCleared and IsUserSaved are stored
 * independently, and nothing here keeps them in step.
 */
using System;

namespace Palladium.Entities
{
    public class BankRecTransEntity : BaseEntity
    {
        public BankRecTransEntity()
        { }

        public Int64 ID { get; set; }
        public string GLNumber { get; set; }
        public bool IsCleared { get; set; }
        public bool IsSavedAsCleared { get; set; }
        /// <summary>
        /// Module and TransType are bytes, so they can hold only values 0 to 255.
        /// </summary>
        public byte Module { get; set; }
        public byte TransType { get; set; }
        public string Comment { get; set; }
        public DateTime JourDate { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public Int64 JourID { get; set; }
        public string Source { get; set; }
        public decimal EffectiveAmount { get; set; }
        public Int64 BRSumIDPostedTo { get; set; }
        public bool IsUserSaved { get; set; }
        public int LineNum { get; set; }
    }
}
