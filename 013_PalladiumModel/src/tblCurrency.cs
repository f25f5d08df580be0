/*
 * Maps a currency in tblCurrency, keyed by a three-character code, the length of an ISO 4217
 * alphabetic code. It holds display settings: name, symbol, trailing-symbol flag, thousands and
 * decimal separators, decimal count and cents name. It also holds a home flag, seven weekday flags
 * with a time value, and retry settings. The other 37 properties are navigation collections to
 * tables that refer to a currency. The constructor seeds each of them with an empty HashSet so new
 * instances can be filled without null checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Model
{
    [Table("tblCurrency")]
    public class tblCurrency
    {
        [Key, StringLength(3)]
        public string strCurrency { get; set; }

        /// <summary>
        /// None of these display strings is [Required], unlike the matching columns in
        /// tblCurrencyDict, so they may be null here.
        /// </summary>
        [StringLength(50)]
        public string strCurrName { get; set; }

        [StringLength(5)]
        public string strCurrSymbol { get; set; }
        public bool bitTrailingSymb { get; set; }

        /// <summary>
        /// The thousands and decimal separators are each capped at one character, so a
        /// multi-character separator does not fit.
        /// </summary>
        [StringLength(1)]
        public string strThousSymb { get; set; }

        [StringLength(1)]
        public string strDecSymb { get; set; }
        /// <summary>
        /// A byte, so intDecimals ranges from 0 to 255 and cannot be negative.
        /// </summary>
        public byte intDecimals { get; set; }

        [StringLength(50)]
        public string strCentsName { get; set; }
        /// <summary>
        /// Nothing in this class limits how many rows set bitHome.
        /// </summary>
        public bool bitHome { get; set; }
        /// <summary>
        /// Seven flags, one per weekday by name; any combination, including all false, can be
        /// stored.
        /// </summary>
        public bool bitUpdateMon { get; set; }
        public bool bitUpdateTue { get; set; }
        public bool bitUpdateWed { get; set; }
        public bool bitUpdateThu { get; set; }
        public bool bitUpdateFri { get; set; }
        public bool bitUpdateSat { get; set; }
        public bool bitUpdateSun { get; set; }
        /// <summary>
        /// A non-nullable TimeSpan, so every row has one, and it defaults to zero when not set.
        /// </summary>
        public TimeSpan dteUpdateTime { get; set; }
        /// <summary>
        /// bitErrorRetry, intAttempts and dteInterval are separate columns; the class does not tie
        /// the last two to the flag, so they keep their values even when bitErrorRetry is false.
        /// </summary>
        public bool bitErrorRetry { get; set; }
        public int intAttempts { get; set; }
        public TimeSpan dteInterval { get; set; }


        /// <summary>
        /// These are navigation collections of rows that refer to this currency. They are virtual
        /// so the data layer can override them, for example to load them lazily.
        /// </summary>
        public virtual ICollection<tblAccount> tblAccounts { get; set; }
        public virtual ICollection<tblAccountsLY> tblAccountsLies { get; set; }
        public virtual ICollection<tblContractBillDT> tblContractBillDTs { get; set; }
        public virtual ICollection<tblCurrencyExc> tblCurrencyExcs { get; set; }
        public virtual ICollection<tblCustomer> tblCustomers { get; set; }
        public virtual ICollection<tblCustPay> tblCustPays { get; set; }
        /// <summary>
        /// tblCustPays and tblCustPays1 share the element type tblCustPay, so a payment can link to
        /// currency rows through two separate relationships; keep the pair apart when changing
        /// mappings.
        /// </summary>
        public virtual ICollection<tblCustPay> tblCustPays1 { get; set; }
        public virtual ICollection<tblCustTran> tblCustTrans { get; set; }
        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }
        public virtual ICollection<tblInvoiceDocDT> tblInvoiceDocDTs { get; set; }
        public virtual ICollection<tblInvoiceDocP> tblInvoiceDocPs { get; set; }
        public virtual ICollection<tblInvoiceDocPDT> tblInvoiceDocPDTs { get; set; }
        public virtual ICollection<tblJournalEnt> tblJournalEnts { get; set; }
        public virtual ICollection<tblJournalEntLY> tblJournalEntLies { get; set; }
        public virtual ICollection<tblJournalEntryDoc> tblJournalEntryDocs { get; set; }
        public virtual ICollection<tblJournalEntryDocCB> tblJournalEntryDocCBs { get; set; }
        public virtual ICollection<tblJournalEntryDocCBRE> tblJournalEntryDocCBREs { get; set; }
        public virtual ICollection<tblJournalEntryDocDT> tblJournalEntryDocDTs { get; set; }
        public virtual ICollection<tblJournalEntryDocDTApplied> tblJournalEntryDocDTApplieds { get; set; }
        public virtual ICollection<tblJournalEntryDocRE> tblJournalEntryDocREs { get; set; }
        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }
        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }
        public virtual ICollection<tblOrderDocDADT> tblOrderDocDADTs { get; set; }
        public virtual ICollection<tblOrderDocDT> tblOrderDocDTs { get; set; }
        public virtual ICollection<tblOrderDocP> tblOrderDocPs { get; set; }
        public virtual ICollection<tblOrderDocPDT> tblOrderDocPDTs { get; set; }
        public virtual ICollection<tblOrderDocPG> tblOrderDocPGs { get; set; }
        public virtual ICollection<tblOrderDocPGDT> tblOrderDocPGDTs { get; set; }
        public virtual ICollection<tblOrderDocQ> tblOrderDocQs { get; set; }
        public virtual ICollection<tblOrderDocQDT> tblOrderDocQDTs { get; set; }
        public virtual ICollection<tblOrderDocRFQDT> tblOrderDocRFQDTs { get; set; }
        public virtual ICollection<tblReOrderDoc> tblReOrderDocs { get; set; }
        public virtual ICollection<tblTax> tblTaxes { get; set; }
        public virtual ICollection<tblTaxDT> tblTaxDTs { get; set; }
        public virtual ICollection<tblVendor> tblVendors { get; set; }
        public virtual ICollection<tblVendPay> tblVendPays { get; set; }
        public virtual ICollection<tblVendTran> tblVendTrans { get; set; }

        /// <summary>
        /// Every one of the 37 collections is assigned here; a collection added above without a
        /// matching line here starts as null.
        /// </summary>
        public tblCurrency()
        {
            tblAccounts = new HashSet<tblAccount>();
            tblAccountsLies = new HashSet<tblAccountsLY>();
            tblContractBillDTs = new HashSet<tblContractBillDT>();
            tblCurrencyExcs = new HashSet<tblCurrencyExc>();
            tblCustomers = new HashSet<tblCustomer>();
            tblCustPays = new HashSet<tblCustPay>();
            tblCustPays1 = new HashSet<tblCustPay>();
            tblCustTrans = new HashSet<tblCustTran>();
            tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            tblInvoiceDocDTs = new HashSet<tblInvoiceDocDT>();
            tblInvoiceDocPs = new HashSet<tblInvoiceDocP>();
            tblInvoiceDocPDTs = new HashSet<tblInvoiceDocPDT>();
            tblJournalEnts = new HashSet<tblJournalEnt>();
            tblJournalEntLies = new HashSet<tblJournalEntLY>();
            tblJournalEntryDocs = new HashSet<tblJournalEntryDoc>();
            tblJournalEntryDocCBs = new HashSet<tblJournalEntryDocCB>();
            tblJournalEntryDocCBREs = new HashSet<tblJournalEntryDocCBRE>();
            tblJournalEntryDocDTs = new HashSet<tblJournalEntryDocDT>();
            tblJournalEntryDocDTApplieds = new HashSet<tblJournalEntryDocDTApplied>();
            tblJournalEntryDocREs = new HashSet<tblJournalEntryDocRE>();
            tblOrderDocs = new HashSet<tblOrderDoc>();
            tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            tblOrderDocDADTs = new HashSet<tblOrderDocDADT>();
            tblOrderDocDTs = new HashSet<tblOrderDocDT>();
            tblOrderDocPs = new HashSet<tblOrderDocP>();
            tblOrderDocPDTs = new HashSet<tblOrderDocPDT>();
            tblOrderDocPGs = new HashSet<tblOrderDocPG>();
            tblOrderDocPGDTs = new HashSet<tblOrderDocPGDT>();
            tblOrderDocQs = new HashSet<tblOrderDocQ>();
            tblOrderDocQDTs = new HashSet<tblOrderDocQDT>();
            tblOrderDocRFQDTs = new HashSet<tblOrderDocRFQDT>();
            tblReOrderDocs = new HashSet<tblReOrderDoc>();
            tblTaxes = new HashSet<tblTax>();
            tblTaxDTs = new HashSet<tblTaxDT>();
            tblVendors = new HashSet<tblVendor>();
            tblVendPays = new HashSet<tblVendPay>();
            tblVendTrans = new HashSet<tblVendTran>();
        }
    }
}
