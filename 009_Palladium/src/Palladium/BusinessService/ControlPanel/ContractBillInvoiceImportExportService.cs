/*
 * Moves contract bills between the database and ContractBillEntity objects, each object holding
 * one bill with exactly one of its detail lines. Export builds a deferred, date-filtered join of
 * bill, detail line and customer. One import overload writes a whole batch through the repository
 * inside one TransactionScope. The other handles a single entry: the master goes through the
 * ContractBillInvoice_Save procedure and the detail through a table-valued parameter built by
 * CreateSqlDataRecordsForInvoiceDocDT. Both imports serialize a tax object from the caller's tax
 * codes plus customer and document exemptions, blank null strings by reflection, and end with the
 * ContractBillInvoicesRevision procedure.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Holds no fields of its own. Every method reaches the database through _dBContext, which the
    /// class inherits from BaseService rather than declares. All calls on one instance therefore
    /// share that context and whatever it keeps between calls, such as ProcedureName and the
    /// current parameter list.
    /// </summary>
    public class ContractBillInvoiceImportExportService : BaseService
    {
        public ContractBillInvoiceImportExportService() : base(false)
        {
        }

        /// <summary>
        /// Returns one ContractBillEntity per pair of a bill and one of its detail lines, filtered
        /// on the date column picked by selectedDateFilter. The result is a deferred LINQ query:
        /// nothing is read until the caller enumerates it, and enumerating it twice reads the data
        /// twice.
        /// </summary>
        public IEnumerable<ContractBillEntity> GetDataContractBillData(DateTime startDate, DateTime endDate, DateFilter selectedDateFilter)
        {
            try
            {
                // The filter is a Func delegate, not an expression tree, so the Where below binds
                // to Enumerable.Where. Each row that Table() yields is tested in memory, and the
                // two Joins that follow run in memory as well.
                Func<tblContractBill, bool> filter;
                switch (selectedDateFilter)
                {
                    // Only this case keeps both bounds inclusive. With startDate 1 March and
                    // endDate 31 March, both at midnight, a bill journaled at 31 March 00:00 is
                    // returned here. The default case tests the same column with strict
                    // comparisons and leaves that bill out.
                    case DateFilter.JournalDate:
                        filter = (a => a.dteJournalDate <= endDate && a.dteJournalDate >= startDate);
                        break;
                    // The system date, Field13 and Field14 cases use strict bounds, so a row whose
                    // date equals startDate or endDate exactly is excluded.
                    case DateFilter.SystemDate:
                        filter = (a => a.dteSystemDate < endDate && a.dteSystemDate > startDate);
                        break;
                    case DateFilter.Field13:
                        filter = (a => a.dtpField13 < endDate && a.dtpField13 > startDate);
                        break;
                    case DateFilter.Field14:
                        filter = (a => a.dtpField14 < endDate && a.dtpField14 > startDate);
                        break;
                    // Any other DateFilter value falls back to the journal date, but with
                    // exclusive bounds, unlike the JournalDate case.
                    default:
                        filter = (a => a.dteJournalDate < endDate && a.dteJournalDate > startDate);
                        break;
                }


                // The first join pairs each bill with every tblContractBillDT row that shares its
                // strContDocID. A bill with three lines yields three entities, and a bill with no
                // lines yields none. The second join matches the customer on name equality, so a
                // bill whose strCustName has no customer row is dropped, and two customers with
                // the same name double each of its rows. CustAccount and CustName therefore both
                // hold the same name.
                var ContractBillData = _dBContext.Repository<tblContractBill>().Table().Where(filter)
                    .Join(_dBContext.Repository<tblContractBillDT>().Table(), tblcontractbill => tblcontractbill.strContDocID, contractbillDt => contractbillDt.strContDocID, (tblcontractbill, contractbillDt) => new { tblcontractbill, contractbillDt })
                    .Join(_dBContext.Repository<tblCustomer>().Table(), a => a.tblcontractbill.strCustName, customers => customers.strCustName, (a, customers) => new ContractBillEntity
                    {
                        ContDocID = a.tblcontractbill.strContDocID,
                        SystemDate = a.tblcontractbill.dteSystemDate,
                        JournalDate = a.tblcontractbill.dteJournalDate,
                        CustAccount = a.tblcontractbill.strCustName,
                        UserName = a.tblcontractbill.strUserName,
                        CustName = customers.strCustName,
                        ContractTo = a.tblcontractbill.strContractTo,
                        Reference = a.tblcontractbill.strReference,
                        SubTotal = a.tblcontractbill.decSubTotal,
                        Total = a.tblcontractbill.decTotal,
                        Notes = a.tblcontractbill.strNotes,
                        OrdDocID = a.tblcontractbill.strOrdDocID,
                        Printed = a.tblcontractbill.bitPrinted,
                        Emailed = a.tblcontractbill.bitEmailed,
                        SalesName = a.tblcontractbill.strSalesName,
                        AddInfo = a.tblcontractbill.strAddInfo,
                        Currency = a.tblcontractbill.strCurrency,
                        Term = a.tblcontractbill.strTerm,
                        Field1 = a.tblcontractbill.strField1,
                        Field2 = a.tblcontractbill.strField2,
                        Field3 = a.tblcontractbill.strField3,
                        Field4 = a.tblcontractbill.strField4,
                        Field5 = a.tblcontractbill.strField5,
                        Field6 = a.tblcontractbill.strField6,
                        Field7 = a.tblcontractbill.strField7,
                        Field8 = a.tblcontractbill.strField8,
                        Field9 = a.tblcontractbill.strField9,
                        Field10 = a.tblcontractbill.strField10,
                        Field11 = a.tblcontractbill.strField11,
                        Field12 = a.tblcontractbill.strField12,
                        Field13 = a.tblcontractbill.dtpField13,
                        Field14 = a.tblcontractbill.dtpField14,
                        SubFormated = a.tblcontractbill.strSubFormated,
                        TotFormatted = a.tblcontractbill.strTotFormatted,
                        VATFormatted = a.tblcontractbill.strVATFormatted,
                        DiscPerc = a.tblcontractbill.decDiscPerc,
                        DiscAmt = a.tblcontractbill.decDiscAmt,
                        DiscAmtF = a.tblcontractbill.decDiscAmtF,
                        DiscFormatted = a.tblcontractbill.strDiscFormatted,
                        PaidBy = a.tblcontractbill.strPaidBy,
                        DelMethodCode = a.tblcontractbill.strDelMethodCode,
                        ContBillType = a.tblcontractbill.strContBillType,
                        AllowAnnualIncrease = a.tblcontractbill.blnAllowAnnualIncrease,
                        ContractPriceIncrease = a.tblcontractbill.intContractPriceIncrease,
                        IncreaseStartDate = a.tblcontractbill.dtpIncreaseStartDate,
                        Inactive = a.tblcontractbill.bitInactive,
                        ShipTo = a.tblcontractbill.strShipTo,
                        VAT = a.tblcontractbill.decVAT,
                        IsForeign = a.tblcontractbill.bitIsForeign,
                        LastProcessDate = a.tblcontractbill.dtpLastProcessDate,
                        ContractBillDTEntity = new ContractBillDTEntity
                        {
                            LineNo = a.contractbillDt.intLineNo,
                            PartNumber = a.contractbillDt.strPartNumber,
                            Location = a.contractbillDt.strLocation,
                            PartDesc = a.contractbillDt.strPartDesc,
                            Qty = a.contractbillDt.decQty,
                            Unit = a.contractbillDt.strUnit,
                            Price = a.contractbillDt.decPriceEaExc,
                            LineTot = a.contractbillDt.decLineTotExc,
                            LineDiscAmt = a.contractbillDt.decLineDiscAmt,
                            LineTaxAmt = a.contractbillDt.decLineTaxAmt,
                            TaxCode = a.contractbillDt.strTaxCode,
                            DiscountTax = a.contractbillDt.bitDiscountTax,
                            ActivationDate = a.contractbillDt.dtpActivationDate,
                            AllowAnnualIncrease = a.contractbillDt.blnAllowAnnualIncrease,
                            BillingFrequncy = a.contractbillDt.strBillingFrequncy,
                            BillingSchduleStart = a.contractbillDt.dtpBillingSchduleStart,
                            ContBillType = a.contractbillDt.strContBillType,
                            LineDiscPerc = a.contractbillDt.decLineDiscPerc,
                            LineDiscAmtF = a.contractbillDt.decLineDiscAmtF,
                            Currency = a.contractbillDt.strCurrency,
                            StockUnit = a.contractbillDt.strStockUnit,
                            Type = a.contractbillDt.intType,
                            SalesName = a.contractbillDt.strSalesName,
                            LineTotInc = a.contractbillDt.decLineTotInc,
                            PriceEaInc=a.contractbillDt.decPriceEaInc

                        },
                    });


                // The query is returned unenumerated. Database or mapping errors raised while
                // reading appear during the caller's enumeration, outside this try block.
                return ContractBillData;
            }
            catch (Exception ex)
            {
                // Only errors raised while composing the query reach this handler.
                throw ex;
            }
        }

        /// <summary>
        /// Batch import. Each entry upserts its master row, keyed by ContDocID, and one detail row,
        /// all inside a single TransactionScope. On success it returns ContractBillUpdatedRecord
        /// formatted with the update count first, then the insert count. On any failure it returns
        /// the error text instead; Complete is never reached, so the scope rolls back everything
        /// written so far. Example: entries for an existing document A and a new document B give
        /// totalUpdated 1 and totalInserted 1.
        /// </summary>
        public string ImportContractBillData(IEnumerable<ContractBillEntity> contractBillEntityList,
            clTaxCodes TaxCodes)
        {
            // The counters are bumped as each master row is classified, before it is saved. They
            // only reach the caller on the success path.
            int totalInserted = 0;
            int totalUpdated = 0;
            // Reset for every entry below. The same flag decides both the master and the detail
            // write, so the detail row goes through Insert exactly when the master was new.
            bool isInsert = false;

            try
            {
                // Ambient transaction covering every Save and procedure call in the loop. Leaving
                // the using block without Complete rolls them all back.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    foreach (var contractBillEntity in contractBillEntityList)
                    {
                        var customerData = _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(record => record.strCustName == contractBillEntity.CustName);
                        // A fresh CommonService is built for each entry and used only for the two
                        // tax-name lookups.
                        CommonService cs = new CommonService("", false);
                        clTaxExemptions tempTaxExemptions = new clTaxExemptions();
                        // Customer exemptions come from GetTaxName. Each name contributes only its
                        // first character, as a one-character string; an empty name gives the
                        // default char converted to a string.
                        List<string> XX2 = new List<string>(cs.GetTaxName(Convert.ToString(contractBillEntity.CustName)));
                        foreach (string XX in XX2)
                            tempTaxExemptions.Add(XX.FirstOrDefault().ToString());
                        var tempInvExemptions = new clTaxExemptions();
                        // Document-level exemptions are fetched only when tax is set up; otherwise
                        // the tax line is built with an empty invoice exemption list. Unlike the
                        // customer list, these names are added whole.
                        if (!TaxCodes.TaxNotSetup)
                        {
                            List<string> XInv2 = new List<string>(cs.GetTaxInvName(contractBillEntity.ContDocID));
                            foreach (string XX in XInv2)
                                tempInvExemptions.Add(XX);

                        }

                        isInsert = false;
                        // This lookup by document id alone decides insert versus update for the
                        // whole entry.
                        var contractEntity = _dBContext.Repository<tblContractBill>().Table().FirstOrDefault(record => record.strContDocID == contractBillEntity.ContDocID);
                        #region Map Master
                        if (contractEntity == null)
                        {
                            // A new master starts at revision 1 and counts as an insert. An
                            // existing one keeps the revision it was loaded with.
                            contractEntity = new tblContractBill() { strContDocID = contractBillEntity.ContDocID };
                            isInsert = true;
                            contractEntity.intRevisionNumber = 1;
                            totalInserted = totalInserted + 1;
                        }
                        else
                        {
                            totalUpdated = totalUpdated + 1;
                        }

                        // Replaces every null or empty string property with "". Because this runs
                        // before the mapping below, its effect lasts only on string columns the
                        // mapping does not assign, such as strOrdDocID and strVATFormatted on a
                        // new row. Mapped columns take whatever the import entity holds, null
                        // included.
                        foreach (var property in contractEntity.GetType().GetProperties())
                        {
                            if (property.PropertyType == typeof(System.String))
                            {
                                var value = Convert.ToString(property.GetValue(contractEntity));
                                if (string.IsNullOrEmpty(value) || value.Length == 0)
                                    property.SetValue(contractEntity, "");
                            }
                        }
                        // Each assignment below is unconditional, so a null or default value on
                        // the import entity overwrites what an existing row stored.
                        contractEntity.dteSystemDate = contractBillEntity.SystemDate;
                        contractEntity.dteJournalDate = contractBillEntity.JournalDate;
                        contractEntity.strUserName = contractBillEntity.UserName;
                        contractEntity.strCustName = contractBillEntity.CustName;
                        contractEntity.strContractTo = contractBillEntity.ContractTo;
                        contractEntity.strReference = contractBillEntity.Reference;
                        contractEntity.decSubTotal = contractBillEntity.SubTotal;
                        contractEntity.decTotal = contractBillEntity.Total;
                        contractEntity.strNotes = contractBillEntity.Notes;
                        contractEntity.bitPrinted = contractBillEntity.Printed;
                        contractEntity.bitEmailed = contractBillEntity.Emailed;
                        contractEntity.strSalesName = contractBillEntity.SalesName;
                        contractEntity.strAddInfo = contractBillEntity.AddInfo;
                        contractEntity.strCurrency = contractBillEntity.Currency;
                        contractEntity.strTerm = contractBillEntity.Term;
                        contractEntity.strField1 = contractBillEntity.Field1;
                        contractEntity.strField2 = contractBillEntity.Field2;
                        contractEntity.strField3 = contractBillEntity.Field3;
                        contractEntity.strField4 = contractBillEntity.Field4;
                        contractEntity.strField5 = contractBillEntity.Field5;
                        contractEntity.strField6 = contractBillEntity.Field6;
                        contractEntity.strField7 = contractBillEntity.Field7;
                        contractEntity.strField8 = contractBillEntity.Field8;
                        contractEntity.strField9 = contractBillEntity.Field9;
                        contractEntity.strField10 = contractBillEntity.Field10;
                        contractEntity.strField11 = contractBillEntity.Field11;
                        contractEntity.strField12 = contractBillEntity.Field12;
                        contractEntity.dtpField13 = contractBillEntity.Field13;
                        contractEntity.dtpField14 = contractBillEntity.Field14;
                        contractEntity.strSubFormated = contractBillEntity.SubFormated;
                        contractEntity.strTotFormatted = contractBillEntity.TotFormatted;
                        contractEntity.decDiscPerc = contractBillEntity.DiscPerc;
                        contractEntity.decDiscAmt = contractBillEntity.DiscAmt;
                        contractEntity.decDiscAmtF = contractBillEntity.DiscAmtF;
                        contractEntity.strDiscFormatted = contractBillEntity.DiscFormatted;
                        contractEntity.strPaidBy = contractBillEntity.PaidBy;
                        // An empty delivery method code is stored as null. The blanking pass has
                        // already run, so the column stays null when saved.
                        contractEntity.strDelMethodCode = contractBillEntity.DelMethodCode == string.Empty ? null : contractBillEntity.DelMethodCode;
                        contractEntity.strContBillType = contractBillEntity.ContBillType;
                        contractEntity.blnAllowAnnualIncrease = contractBillEntity.AllowAnnualIncrease;
                        contractEntity.intContractPriceIncrease = contractBillEntity.ContractPriceIncrease;
                        contractEntity.dtpIncreaseStartDate = contractBillEntity.IncreaseStartDate;
                        contractEntity.bitInactive = contractBillEntity.Inactive;
                        contractEntity.strShipTo = contractBillEntity.ShipTo;
                        contractEntity.decVAT = contractBillEntity.VAT;
                        contractEntity.bitIsForeign = contractBillEntity.IsForeign;
                        #endregion


                        #region Map Dt

                        // This lookup matches only the document id, so it returns whichever detail
                        // row of that document FirstOrDefault yields. Several entries for the same
                        // document all write into that one row in turn.
                        var contractEntityDt = _dBContext.Repository<tblContractBillDT>().Table().FirstOrDefault(record => record.strContDocID == contractBillEntity.ContDocID);
                        if (contractEntityDt == null)
                        {
                            // A detail row created here is passed to Insert only when the master
                            // was new too. If the master already existed, it goes to the Update
                            // branch below.
                            contractEntityDt = new tblContractBillDT() { strContDocID = contractBillEntity.ContDocID };
                        }
                        // Detail columns are copied one by one. ActivationDate and BillingFrequncy
                        // on the import entity are not copied, so the row keeps its stored values
                        // for them, or a new row's defaults.
                        contractEntityDt.intLineNo = contractBillEntity.ContractBillDTEntity.LineNo;
                        contractEntityDt.strPartNumber = contractBillEntity.ContractBillDTEntity.PartNumber;
                        contractEntityDt.strLocation = contractBillEntity.ContractBillDTEntity.Location;
                        contractEntityDt.strPartDesc = contractBillEntity.ContractBillDTEntity.PartDesc;
                        contractEntityDt.decQty = contractBillEntity.ContractBillDTEntity.Qty;
                        contractEntityDt.strUnit = contractBillEntity.ContractBillDTEntity.Unit;
                        // The line type is always written as 0, whatever the import entity
                        // carries.
                        contractEntityDt.intType = 0;
                        contractEntityDt.decPriceEaExc = contractBillEntity.ContractBillDTEntity.Price;
                        contractEntityDt.decLineTotExc = contractBillEntity.ContractBillDTEntity.LineTot;
                        contractEntityDt.decLineTaxAmt = contractBillEntity.ContractBillDTEntity.LineTaxAmt;
                        contractEntityDt.strSalesName = contractBillEntity.ContractBillDTEntity.SalesName;
                        contractEntityDt.strTaxCode = contractBillEntity.ContractBillDTEntity.TaxCode;
                        contractEntityDt.strCurrency = contractBillEntity.ContractBillDTEntity.Currency;
                        contractEntityDt.bitIsForeign = contractBillEntity.ContractBillDTEntity.IsForeign;
                        contractEntityDt.decLineDiscPerc = contractBillEntity.ContractBillDTEntity.LineDiscPerc;
                        contractEntityDt.decLineDiscAmt = contractBillEntity.ContractBillDTEntity.LineDiscAmt;
                        contractEntityDt.decLineDiscAmtF = contractBillEntity.ContractBillDTEntity.LineDiscAmtF;
                        contractEntityDt.bitDiscountTax = contractBillEntity.ContractBillDTEntity.DiscountTax;
                        contractEntityDt.strContBillType = contractBillEntity.ContractBillDTEntity.ContBillType;
                        contractEntityDt.blnAllowAnnualIncrease = contractBillEntity.ContractBillDTEntity.AllowAnnualIncrease;
                        contractEntityDt.intContractPriceIncrease = contractBillEntity.ContractBillDTEntity.ContractPriceIncrease;
                        // The tax object is a clTaxLine built from the caller's TaxCodes and the
                        // two exemption lists, passed by ref, then serialized into the binary
                        // column.
                        contractEntityDt.imgTaxObj = modTxFunctions.TaxObjectSerialize(new clTaxLine(ref TaxCodes, ref tempTaxExemptions, ref tempInvExemptions));
                        // Each missing schedule date defaults to the current local time at the
                        // moment of import; supplied dates are copied as they are.
                        if (contractBillEntity.ContractBillDTEntity.IncreaseStartDate == null)
                        {
                            contractEntityDt.dtpIncreaseStartDate = DateTime.Now;
                        }
                        else
                        {
                            contractEntityDt.dtpIncreaseStartDate = contractBillEntity.ContractBillDTEntity.IncreaseStartDate;
                           
                        }

                        if (contractBillEntity.ContractBillDTEntity.SetUpDate == null)
                        {
                            contractEntityDt.dtpSetUpDate = DateTime.Now;
                        }
                        else
                        {
                            contractEntityDt.dtpSetUpDate = contractBillEntity.ContractBillDTEntity.SetUpDate;
                        }

                        if (contractBillEntity.ContractBillDTEntity.BillingSchduleStart == null)
                        {
                            contractEntityDt.dtpBillingSchduleStart = DateTime.Now;
                        }
                        else
                        {
                            contractEntityDt.dtpBillingSchduleStart = contractBillEntity.ContractBillDTEntity.BillingSchduleStart;
                        }

                        if (contractBillEntity.ContractBillDTEntity.NextInvoiceDate == null)
                        {
                            contractEntityDt.dtpNextInvoiceDate = DateTime.Now;
                        }
                        else
                        {
                            contractEntityDt.dtpNextInvoiceDate = contractBillEntity.ContractBillDTEntity.NextInvoiceDate;
                        }

                        // The stock unit is taken from Unit, not from any stock-unit value on the
                        // import entity.
                        contractEntityDt.strStockUnit = contractBillEntity.ContractBillDTEntity.Unit;

                        // This pass runs after mapping, unlike the master pass, so every string
                        // column of the detail row is non-null when it is written.
                        foreach (var property in contractEntityDt.GetType().GetProperties())
                        {
                            if (property.PropertyType == typeof(System.String))
                            {
                                var value = Convert.ToString(property.GetValue(contractEntityDt));
                                if (string.IsNullOrEmpty(value) || value.Length == 0)
                                    property.SetValue(contractEntityDt, "");
                            }
                        }
                        #endregion

                        // Master and detail are queued through the repository and written together
                        // by the Save that follows.
                        if (isInsert)
                        {
                            _dBContext.Repository<tblContractBill>().Insert(contractEntity);
                        }
                        else
                        {
                            _dBContext.Repository<tblContractBill>().Update(contractEntity);
                        }

                        if (isInsert)
                        {
                            _dBContext.Repository<tblContractBillDT>().Insert(contractEntityDt);
                        }
                        else
                        {
                            _dBContext.Repository<tblContractBillDT>().Update(contractEntityDt);
                        }
                        // Save comes before the revision procedure, so this entry's rows are
                        // already written, within the ambient transaction, when the procedure
                        // runs.
                        _dBContext.Save();

                        // Each procedure call in this class sets ProcedureName, calls
                        // CreateParameters, adds its parameters and then executes, in that order.
                        // Only DocNumber is passed here.
                        _dBContext.ProcedureName = "ContractBillInvoicesRevision";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", contractBillEntity.ContDocID);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        // A second Save follows the procedure call, still inside the transaction.
                        _dBContext.Save();

                    }

                    // Reached only when every entry succeeded. An empty list reaches it at once,
                    // and the method returns the message with counts 0 and 0.
                    transactionScope.Complete();
                }

            }
            catch (DbEntityValidationException ex)
            {
                // Collects every validation message from every failing entity, one per line.
                // Complete was not called, so the transaction rolls back.
                StringBuilder errors = new StringBuilder();
                foreach (var eve in ex.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        errors.Append(ve.ErrorMessage + Environment.NewLine);
                    }
                }
                return errors.ToString();
            }
            catch (Exception e)
            {
                // Any other failure, including one from the tax lookups or the revision procedure,
                // returns just the exception message.
                return e.Message;
            }

            // Example: two updated entries and three inserted ones format the message with
            // arguments 2 and 3, in that order.
            return string.Format(ExceptionMessage.ContractBillUpdatedRecord, totalUpdated, totalInserted);
        }

        /// <summary>
        /// Single-entry import for callers that loop themselves. totalInserted and totalUpdated
        /// come in by value, one of them is bumped, and both go back in the return string as
        /// "updated~inserted": passing 4 and 7 for a new document returns "7~5". No
        /// TransactionScope is opened here. The method also writes derived values and default dates
        /// back into the caller's ContractBillDTEntity.
        /// </summary>
        public string ImportContractBillData(ContractBillEntity contractBillEntity,
        clTaxCodes TaxCodes, int totalInserted, int totalUpdated)
        {
            try
            {


                var customerData = _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(record => record.strCustName == contractBillEntity.CustName);
                CommonService cs = new CommonService("", false);
                clTaxExemptions tempTaxExemptions = new clTaxExemptions();
                // Exemptions are gathered the same way as in the batch overload: the first
                // character of each customer tax name, and whole invoice names only when tax is
                // set up.
                List<string> XX2 = new List<string>(cs.GetTaxName(Convert.ToString(contractBillEntity.CustName)));
                foreach (string XX in XX2)
                    tempTaxExemptions.Add(XX.FirstOrDefault().ToString());
                var tempInvExemptions = new clTaxExemptions();
                if (!TaxCodes.TaxNotSetup)
                {
                    List<string> XInv2 = new List<string>(cs.GetTaxInvName(contractBillEntity.ContDocID));
                    foreach (string XX in XInv2)
                        tempInvExemptions.Add(XX);

                }

                // The lookup by document id decides which counter is bumped and whether the
                // revision starts at 1. The write itself goes through ContractBillInvoice_Save
                // below, not the repository.
                var contractEntity = _dBContext.Repository<tblContractBill>().Table().FirstOrDefault(record => record.strContDocID == contractBillEntity.ContDocID);
                #region Map Master
                if (contractEntity == null)
                {
                    contractEntity = new tblContractBill() { strContDocID = contractBillEntity.ContDocID };
                    contractEntity.intRevisionNumber = 1;
                    totalInserted = totalInserted + 1;
                }
                else
                {
                    totalUpdated = totalUpdated + 1;
                }

                // Blanks null strings before mapping. Unmapped string columns sent to the save
                // procedure, such as strVATFormatted on a new row, therefore go as "" rather than
                // null; strOrdDocID, being empty, is then sent as DBNull.
                foreach (var property in contractEntity.GetType().GetProperties())
                {
                    if (property.PropertyType == typeof(System.String))
                    {
                        var value = Convert.ToString(property.GetValue(contractEntity));
                        if (string.IsNullOrEmpty(value) || value.Length == 0)
                            property.SetValue(contractEntity, "");
                    }
                }
                contractEntity.dteSystemDate = contractBillEntity.SystemDate;
                contractEntity.dteJournalDate = contractBillEntity.JournalDate;
                contractEntity.strUserName = contractBillEntity.UserName;
                contractEntity.strCustName = contractBillEntity.CustName;
                contractEntity.strContractTo = contractBillEntity.ContractTo;
                contractEntity.strReference = contractBillEntity.Reference;
                contractEntity.decSubTotal = contractBillEntity.SubTotal;
                contractEntity.decTotal = contractBillEntity.Total;
                contractEntity.strNotes = contractBillEntity.Notes;
                contractEntity.bitPrinted = contractBillEntity.Printed;
                contractEntity.bitEmailed = contractBillEntity.Emailed;
                contractEntity.strSalesName = contractBillEntity.SalesName;
                contractEntity.strAddInfo = contractBillEntity.AddInfo;
                contractEntity.strCurrency = contractBillEntity.Currency;
                contractEntity.strTerm = contractBillEntity.Term;
                contractEntity.strField1 = contractBillEntity.Field1;
                contractEntity.strField2 = contractBillEntity.Field2;
                contractEntity.strField3 = contractBillEntity.Field3;
                contractEntity.strField4 = contractBillEntity.Field4;
                contractEntity.strField5 = contractBillEntity.Field5;
                contractEntity.strField6 = contractBillEntity.Field6;
                contractEntity.strField7 = contractBillEntity.Field7;
                contractEntity.strField8 = contractBillEntity.Field8;
                contractEntity.strField9 = contractBillEntity.Field9;
                contractEntity.strField10 = contractBillEntity.Field10;
                contractEntity.strField11 = contractBillEntity.Field11;
                contractEntity.strField12 = contractBillEntity.Field12;
                contractEntity.dtpField13 = contractBillEntity.Field13;
                contractEntity.dtpField14 = contractBillEntity.Field14;
                contractEntity.strSubFormated = contractBillEntity.SubFormated;
                contractEntity.strTotFormatted = contractBillEntity.TotFormatted;
                contractEntity.decDiscPerc = contractBillEntity.DiscPerc;
                contractEntity.decDiscAmt = contractBillEntity.DiscAmt;
                contractEntity.decDiscAmtF = contractBillEntity.DiscAmtF;
                contractEntity.strDiscFormatted = contractBillEntity.DiscFormatted;
                contractEntity.strPaidBy = contractBillEntity.PaidBy;
                // An empty delivery method becomes null here, and the matching parameter below
                // sends it as DBNull.
                contractEntity.strDelMethodCode = contractBillEntity.DelMethodCode == string.Empty ? null : contractBillEntity.DelMethodCode;
                contractEntity.strContBillType = contractBillEntity.ContBillType;
                contractEntity.blnAllowAnnualIncrease = contractBillEntity.AllowAnnualIncrease;
                contractEntity.intContractPriceIncrease = contractBillEntity.ContractPriceIncrease;
                contractEntity.dtpIncreaseStartDate = contractBillEntity.IncreaseStartDate;
                contractEntity.bitInactive = contractBillEntity.Inactive;
                contractEntity.strShipTo = contractBillEntity.ShipTo;
                contractEntity.decVAT = contractBillEntity.VAT;
                contractEntity.bitIsForeign = contractBillEntity.IsForeign;
                #endregion


                #region Map Dt

                // Unlike the batch overload, the detail row is matched on both document id and
                // line number, so each line of a document maps to its own row. A null
                // ContractBillDTEntity throws here, and the method returns that exception's
                // message.
                var contractEntityDt = _dBContext.Repository<tblContractBillDT>().Table().FirstOrDefault(record => record.strContDocID == contractBillEntity.ContDocID && record.intLineNo == contractBillEntity.ContractBillDTEntity.LineNo);
                if (contractEntityDt == null)
                {
                    contractEntityDt = new tblContractBillDT() { strContDocID = contractBillEntity.ContDocID };
                }

                // These assignments write into the caller's ContractBillDTEntity. After the call
                // it carries the document id, type 0, the serialized tax object and the derived
                // inclusive prices.
                contractBillEntity.ContractBillDTEntity.ContDocID = contractBillEntity.ContDocID;
                // StockUnit is first copied from the loaded row, which is null on a new one, and
                // is overwritten with Unit further down.
                contractBillEntity.ContractBillDTEntity.StockUnit = contractEntityDt.strStockUnit;
                contractBillEntity.ContractBillDTEntity.Type = 0;
                // The tax line is serialized twice from the same inputs: once here for the
                // caller's entity and again below for the row.
                contractBillEntity.ContractBillDTEntity.TaxObj = modTxFunctions.TaxObjectSerialize(new clTaxLine(ref TaxCodes, ref tempTaxExemptions, ref tempInvExemptions));
                // The inclusive price and line total are set equal to the exclusive ones, with no
                // tax added. A Price of 100 and LineTot of 250 give PriceEaInc 100 and LineTotInc
                // 250.
                contractBillEntity.ContractBillDTEntity.PriceEaInc = contractBillEntity.ContractBillDTEntity.Price;
                contractBillEntity.ContractBillDTEntity.LineTotInc = contractBillEntity.ContractBillDTEntity.LineTot;

                // As in the batch overload, ActivationDate and BillingFrequncy from the entity are
                // not copied. The row keeps its stored values for them, and
                // CreateSqlDataRecordsForInvoiceDocDT sends those values.
                contractEntityDt.intLineNo = contractBillEntity.ContractBillDTEntity.LineNo;
                contractEntityDt.strPartNumber = contractBillEntity.ContractBillDTEntity.PartNumber;
                contractEntityDt.strLocation = contractBillEntity.ContractBillDTEntity.Location;
                contractEntityDt.strPartDesc = contractBillEntity.ContractBillDTEntity.PartDesc;
                contractEntityDt.decQty = contractBillEntity.ContractBillDTEntity.Qty;
                contractEntityDt.strUnit = contractBillEntity.ContractBillDTEntity.Unit;
                contractEntityDt.intType = 0;
                contractEntityDt.decPriceEaExc = contractBillEntity.ContractBillDTEntity.Price;
                contractEntityDt.decLineTotExc = contractBillEntity.ContractBillDTEntity.LineTot;
                contractEntityDt.decLineTaxAmt = contractBillEntity.ContractBillDTEntity.LineTaxAmt;
                contractEntityDt.strSalesName = contractBillEntity.ContractBillDTEntity.SalesName;
                contractEntityDt.strTaxCode = contractBillEntity.ContractBillDTEntity.TaxCode;
                contractEntityDt.strCurrency = contractBillEntity.ContractBillDTEntity.Currency;
                contractEntityDt.bitIsForeign = contractBillEntity.ContractBillDTEntity.IsForeign;
                contractEntityDt.decLineDiscPerc = contractBillEntity.ContractBillDTEntity.LineDiscPerc;
                contractEntityDt.decLineDiscAmt = contractBillEntity.ContractBillDTEntity.LineDiscAmt;
                contractEntityDt.decLineDiscAmtF = contractBillEntity.ContractBillDTEntity.LineDiscAmtF;
                contractEntityDt.bitDiscountTax = contractBillEntity.ContractBillDTEntity.DiscountTax;
                contractEntityDt.strContBillType = contractBillEntity.ContractBillDTEntity.ContBillType;
                contractEntityDt.blnAllowAnnualIncrease = contractBillEntity.ContractBillDTEntity.AllowAnnualIncrease;
                contractEntityDt.intContractPriceIncrease = contractBillEntity.ContractBillDTEntity.ContractPriceIncrease;
                contractEntityDt.imgTaxObj = modTxFunctions.TaxObjectSerialize(new clTaxLine(ref TaxCodes, ref tempTaxExemptions, ref tempInvExemptions));
                // These copy the inclusive values that were set equal to the exclusive ones above.
                contractEntityDt.decPriceEaInc = contractBillEntity.ContractBillDTEntity.PriceEaInc;
                contractEntityDt.decLineTotInc = contractBillEntity.ContractBillDTEntity.LineTotInc;
                // Each missing date is filled with DateTime.Now on both the row and the caller's
                // entity. The clock is read separately for each, so the two values can differ by a
                // few ticks.
                if (contractBillEntity.ContractBillDTEntity.IncreaseStartDate == null)
                {
                    contractEntityDt.dtpIncreaseStartDate = DateTime.Now;
                    contractBillEntity.ContractBillDTEntity.IncreaseStartDate = DateTime.Now;
                }
                else
                {
                    contractEntityDt.dtpIncreaseStartDate = contractBillEntity.ContractBillDTEntity.IncreaseStartDate;

                }

                if (contractBillEntity.ContractBillDTEntity.SetUpDate == null)
                {
                    contractEntityDt.dtpSetUpDate = DateTime.Now;
                    contractBillEntity.ContractBillDTEntity.SetUpDate = DateTime.Now;
                }
                else
                {
                    contractEntityDt.dtpSetUpDate = contractBillEntity.ContractBillDTEntity.SetUpDate;
                }

                if (contractBillEntity.ContractBillDTEntity.BillingSchduleStart == null)
                {
                    contractEntityDt.dtpBillingSchduleStart = DateTime.Now;
                    contractBillEntity.ContractBillDTEntity.BillingSchduleStart = DateTime.Now;
                }
                else
                {
                    contractEntityDt.dtpBillingSchduleStart = contractBillEntity.ContractBillDTEntity.BillingSchduleStart;
                }

                if (contractBillEntity.ContractBillDTEntity.NextInvoiceDate == null)
                {
                    contractEntityDt.dtpNextInvoiceDate = DateTime.Now;
                    contractBillEntity.ContractBillDTEntity.NextInvoiceDate = DateTime.Now;
                }
                else
                {
                    contractEntityDt.dtpNextInvoiceDate = contractBillEntity.ContractBillDTEntity.NextInvoiceDate;
                }

                contractEntityDt.strStockUnit = contractBillEntity.ContractBillDTEntity.Unit;
                contractBillEntity.ContractBillDTEntity.StockUnit = contractBillEntity.ContractBillDTEntity.Unit;

                // Runs after mapping, so every string column of the detail row is non-null before
                // it is turned into the table-valued record.
                foreach (var property in contractEntityDt.GetType().GetProperties())
                {
                    if (property.PropertyType == typeof(System.String))
                    {
                        var value = Convert.ToString(property.GetValue(contractEntityDt));
                        if (string.IsNullOrEmpty(value) || value.Length == 0)
                            property.SetValue(contractEntityDt, "");
                    }
                }
                #endregion


                // Master save sends one parameter per column. Parameters below that test
                // IsNullOrEmpty send DBNull for both null and "", so a blank customer name, sales
                // name or ship-to reaches the procedure as NULL. The remaining strings are passed
                // as they are.
                _dBContext.ProcedureName = "ContractBillInvoice_Save";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strContDocID", string.IsNullOrEmpty(contractEntity.strContDocID) == false ? contractEntity.strContDocID : (object)System.DBNull.Value);
                // Null dates are sent as DBNull.
                _dBContext.AddParameters("dteSystemDate", contractEntity.dteSystemDate == null ? (object)System.DBNull.Value : contractEntity.dteSystemDate);
                _dBContext.AddParameters("dteJournalDate", contractEntity.dteJournalDate == null ? (object)System.DBNull.Value : contractEntity.dteJournalDate);
                _dBContext.AddParameters("strUserName", contractEntity.strUserName);
                _dBContext.AddParameters("strCustName", string.IsNullOrEmpty(contractEntity.strCustName) == false ? contractEntity.strCustName : (object)System.DBNull.Value);
                _dBContext.AddParameters("strContractTo", contractEntity.strContractTo);
                _dBContext.AddParameters("strReference", contractEntity.strReference);
                _dBContext.AddParameters("decSubTotal", contractEntity.decSubTotal);
                _dBContext.AddParameters("decTotal", contractEntity.decTotal);
                _dBContext.AddParameters("decVAT", contractEntity.decVAT);
                _dBContext.AddParameters("strNotes", contractEntity.strNotes);
                _dBContext.AddParameters("strOrdDocID", string.IsNullOrEmpty(contractEntity.strOrdDocID) == false ? contractEntity.strOrdDocID : (object)System.DBNull.Value);
                _dBContext.AddParameters("bitPrinted", contractEntity.bitPrinted);
                _dBContext.AddParameters("bitEmailed", contractEntity.bitEmailed);
                _dBContext.AddParameters("strSalesName", string.IsNullOrEmpty(contractEntity.strSalesName) == false ? contractEntity.strSalesName : (object)System.DBNull.Value);
                _dBContext.AddParameters("strAddInfo", contractEntity.strAddInfo);
                _dBContext.AddParameters("strCurrency", contractEntity.strCurrency);
                _dBContext.AddParameters("strTerm", contractEntity.strTerm);
                _dBContext.AddParameters("strField1", contractEntity.strField1);
                _dBContext.AddParameters("strField2", contractEntity.strField2);
                _dBContext.AddParameters("strField3", contractEntity.strField3);
                _dBContext.AddParameters("strField4", contractEntity.strField4);
                _dBContext.AddParameters("strField5", contractEntity.strField5);
                _dBContext.AddParameters("strField6", contractEntity.strField6);
                _dBContext.AddParameters("strField7", contractEntity.strField7);
                _dBContext.AddParameters("strField8", contractEntity.strField8);
                _dBContext.AddParameters("strField9", contractEntity.strField9);
                _dBContext.AddParameters("strField10", contractEntity.strField10);
                _dBContext.AddParameters("strField11", contractEntity.strField11);
                _dBContext.AddParameters("strField12", contractEntity.strField12);
                _dBContext.AddParameters("dtpField13", contractEntity.dtpField13 == null ? (object)System.DBNull.Value : contractEntity.dtpField13);
                _dBContext.AddParameters("dtpField14", contractEntity.dtpField14 == null ? (object)System.DBNull.Value : contractEntity.dtpField14);
                _dBContext.AddParameters("strSubFormated", contractEntity.strSubFormated);
                _dBContext.AddParameters("strTotFormatted", contractEntity.strTotFormatted);
                _dBContext.AddParameters("strVATFormatted", contractEntity.strVATFormatted);
                _dBContext.AddParameters("decDiscPerc", contractEntity.decDiscPerc);
                _dBContext.AddParameters("decDiscAmt", contractEntity.decDiscAmt);
                _dBContext.AddParameters("decDiscAmtF", contractEntity.decDiscAmtF);
                _dBContext.AddParameters("strDiscFormatted", contractEntity.strDiscFormatted);
                _dBContext.AddParameters("strPaidBy", contractEntity.strPaidBy);
                _dBContext.AddParameters("strDelMethodCode", string.IsNullOrEmpty(contractEntity.strDelMethodCode) == false ? contractEntity.strDelMethodCode : (object)System.DBNull.Value);
                _dBContext.AddParameters("strContBillType", contractEntity.strContBillType);
                _dBContext.AddParameters("blnAllowAnnualIncrease", contractEntity.blnAllowAnnualIncrease);
                // Zero and null both arrive at the procedure as NULL.
                _dBContext.AddParameters("intContractPriceIncrease", contractEntity.intContractPriceIncrease == 0 || contractEntity.intContractPriceIncrease == null ? (object)System.DBNull.Value : contractEntity.intContractPriceIncrease);
                _dBContext.AddParameters("dtpIncreaseStartDate", contractEntity.dtpIncreaseStartDate == null ? (object)System.DBNull.Value : contractEntity.dtpIncreaseStartDate);
                _dBContext.AddParameters("bitInactive", contractEntity.bitInactive);
                _dBContext.AddParameters("strShipTo", string.IsNullOrEmpty(contractEntity.strShipTo) == false ? contractEntity.strShipTo : (object)System.DBNull.Value);


                // This is 1 for a new row. For an existing row it is the value loaded from the
                // database, which this method does not change.
                _dBContext.AddParameters("intRevisionNumber", contractEntity.intRevisionNumber);
                _dBContext.AddParameters("bitIsForeign", contractEntity.bitIsForeign);

                // These columns are not mapped from the import entity. They carry the existing
                // row's values, or a new tblContractBill's defaults.
                _dBContext.AddParameters("dtpLastProcessDate", contractEntity.dtpLastProcessDate == null ? (object)System.DBNull.Value : contractEntity.dtpLastProcessDate);
                // Same rule as intContractPriceIncrease: zero and null are both sent as DBNull.
                _dBContext.AddParameters("intTotalProcessCount", contractEntity.intTotalProcessCount == 0 || contractEntity.intTotalProcessCount == null ? (object)System.DBNull.Value : contractEntity.intTotalProcessCount);

                _dBContext.AddParameters("decSubTotalF", contractEntity.decSubTotalF);
                _dBContext.AddParameters("decVATF", contractEntity.decVATF);
                _dBContext.AddParameters("decTotalF", contractEntity.decTotalF);
                _dBContext.AddParameters("decExchange", contractEntity.decExchange);
                // For these five parameters the names differ from the column names; for example,
                // DeliveryCostForeign carries decDeliveryCostF.
                _dBContext.AddParameters("TotalWeight", contractEntity.decTotalWeight);
                _dBContext.AddParameters("TotalVolWeight", contractEntity.decTotalVolWeight);
                _dBContext.AddParameters("DeliveryCost", contractEntity.decDeliveryCost);
                _dBContext.AddParameters("DeliveryCostForeign", contractEntity.decDeliveryCostF);
                _dBContext.AddParameters("DeliveryCostFormatted", contractEntity.strDeliveryCostFormatted == null ? (object)System.DBNull.Value : contractEntity.strDeliveryCostFormatted);


                // The master procedure runs first, then the detail insert, then the revision
                // procedure, in that order.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // The detail row goes as a structured, table-valued parameter whose TypeName names
                // ContractBillDTTableType. contractEntityDt was assigned above, so the value is
                // always the one-row sequence from CreateSqlDataRecordsForInvoiceDocDT.
                SqlParameter sqlParameter = new SqlParameter();
                sqlParameter.ParameterName = "@ContractBillDTData";
                sqlParameter.SqlDbType = SqlDbType.Structured;
                sqlParameter.Value = contractEntityDt != null ? CreateSqlDataRecordsForInvoiceDocDT(contractEntityDt) : null;
                sqlParameter.TypeName = "ContractBillDTTableType";


                // CreateParameters is called before this command, as before each other procedure
                // call. The command text names ContractBillDTInsert and the structured parameter
                // directly instead of using ProcedureName.
                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProcedure("ContractBillDTInsert @ContractBillDTData", sqlParameter);

                // The revision procedure receives LineNo as well as DocNumber, unlike the batch
                // overload, which passes only DocNumber.
                _dBContext.ProcedureName = "ContractBillInvoicesRevision";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", contractBillEntity.ContDocID);
                _dBContext.AddParameters("LineNo", contractBillEntity.ContractBillDTEntity.LineNo);
                // No Save is called in this overload; all writes go through the three procedure
                // calls.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


            }
            catch (DbEntityValidationException ex)
            {
                // Validation messages from every failing entity are joined, one per line.
                StringBuilder errors = new StringBuilder();
                foreach (var eve in ex.EntityValidationErrors)
                {
                    foreach (var ve in eve.ValidationErrors)
                    {
                        errors.Append(ve.ErrorMessage + Environment.NewLine);
                    }
                }
                return errors.ToString();
            }
            catch (Exception e)
            {
                // Any other failure returns only its message in place of the "updated~inserted"
                // string, so callers must tell the two shapes of result apart.
                return e.Message;
            }

            // The counts are joined with "~", updated first: 0 updated and 1 inserted come back as
            // "0~1".
            return totalUpdated + "~" + totalInserted;
        }

        /// <summary>
        /// Turns one tblContractBillDT into a one-row sequence of SqlDataRecord for the
        /// ContractBillDTTableType parameter. As an iterator method, none of its body runs until
        /// the sequence is enumerated, which happens when the command sends the parameter.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDT(tblContractBillDT invoiceDocDTEntityList)
        {
            // Column metadata is positional. These 49 entries must follow
            // ContractBillDTTableType's columns in order, type and length, and every Set call
            // below addresses a column by its index in this list. Notable lengths: Location 10,
            // Unit and StockUnit 15, TaxCode 2, Currency 3.
            SqlDataRecord record = new SqlDataRecord(new SqlMetaData("ContDocID", SqlDbType.NVarChar, 50),
                                                     new SqlMetaData("LineNo", SqlDbType.Int),
                                                     new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                                     new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                                                     new SqlMetaData("PartDesc", SqlDbType.NVarChar, 500),
                                                     new SqlMetaData("Qty", SqlDbType.Money),
                                                     new SqlMetaData("Unit", SqlDbType.NVarChar, 15),
                                                     new SqlMetaData("Type", SqlDbType.TinyInt),
                                                     new SqlMetaData("PriceEaExc", SqlDbType.Money),
                                                     new SqlMetaData("LineTotExc", SqlDbType.Money),
                                                     new SqlMetaData("LineTaxAmt", SqlDbType.Money),
                                                     new SqlMetaData("SalesName", SqlDbType.NVarChar, 50),
                                                     new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2),
                                                     new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                                                     new SqlMetaData("IsForeign", SqlDbType.Bit),
                                                     new SqlMetaData("LineDiscPerc", SqlDbType.Money),
                                                     new SqlMetaData("LineDiscAmt", SqlDbType.Money),
                                                     new SqlMetaData("LineDiscAmtF", SqlDbType.Money),
                                                     new SqlMetaData("DiscountTax", SqlDbType.Bit),
                                                     new SqlMetaData("ContBillType", SqlDbType.NVarChar, 50),
                                                     new SqlMetaData("AllowAnnualIncrease", SqlDbType.Bit),
                                                     new SqlMetaData("ContractPriceIncrease", SqlDbType.Int),
                                                     new SqlMetaData("IncreaseStartDate", SqlDbType.DateTime),
                                                     new SqlMetaData("SetUpDate", SqlDbType.DateTime),
                                                     new SqlMetaData("ActivationDate", SqlDbType.DateTime),
                                                     new SqlMetaData("TerminationDate", SqlDbType.DateTime),
                                                     new SqlMetaData("ExpirationDate", SqlDbType.DateTime),
                                                     new SqlMetaData("BillingSchduleStart", SqlDbType.DateTime),
                                                     new SqlMetaData("BillingFrequncy", SqlDbType.NVarChar, 50),
                                                     new SqlMetaData("LastBillDate", SqlDbType.DateTime),
                                                     new SqlMetaData("NextBillDate", SqlDbType.DateTime),
                                                     new SqlMetaData("StockQty", SqlDbType.Money),
                                                     new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15),
                                                     new SqlMetaData("NextInvoiceDate", SqlDbType.DateTime),
                                                     new SqlMetaData("TransactionFieldID", SqlDbType.UniqueIdentifier),
                                                     new SqlMetaData("PriceEaInc", SqlDbType.Money),
                                                     new SqlMetaData("LineTotInc", SqlDbType.Money),
                                                     new SqlMetaData("TaxObj", SqlDbType.Image),
                                                     new SqlMetaData("PriceEaExcF", SqlDbType.Money),
                                                     new SqlMetaData("LineTotExcF", SqlDbType.Money),
                                                     new SqlMetaData("LineTaxAmtF", SqlDbType.Money),
                                                     new SqlMetaData("EaIncTaxF", SqlDbType.Money),
                                                     new SqlMetaData("TotIncTaxF", SqlDbType.Money),
                                                     new SqlMetaData("DelCost", SqlDbType.Bit),
                                                     new SqlMetaData("BillingMethod", SqlDbType.Int),
                                                     new SqlMetaData("BuyoutCost", SqlDbType.Money),
                                                     new SqlMetaData("Mass", SqlDbType.Money),
                                                     new SqlMetaData("VolumetricWeight", SqlDbType.Money),
                                                     new SqlMetaData("Cost", SqlDbType.Money));

            // Null strings are sent as "" rather than SQL NULL, so the row's string columns never
            // hold NULL.
            record.SetSqlString(0, invoiceDocDTEntityList.strContDocID == null ? "" : invoiceDocDTEntityList.strContDocID);
            record.SetSqlInt32(1, invoiceDocDTEntityList.intLineNo);
            record.SetSqlString(2, invoiceDocDTEntityList.strPartNumber == null ? "" : invoiceDocDTEntityList.strPartNumber);
            record.SetSqlString(3, invoiceDocDTEntityList.strLocation == null ? "" : invoiceDocDTEntityList.strLocation);
            record.SetSqlString(4, invoiceDocDTEntityList.strPartDesc == null ? "" : invoiceDocDTEntityList.strPartDesc);
            // Quantity and the discount percentage travel as money, like the amounts, so they take
            // the money type's four decimal places.
            record.SetSqlMoney(5, invoiceDocDTEntityList.decQty);
            record.SetSqlString(6, invoiceDocDTEntityList.strUnit == null ? "" : invoiceDocDTEntityList.strUnit);
            // Type is a tinyint column; both import paths set intType to 0 before this runs.
            record.SetSqlByte(7, invoiceDocDTEntityList.intType);
            record.SetSqlMoney(8, invoiceDocDTEntityList.decPriceEaExc);
            record.SetSqlMoney(9, invoiceDocDTEntityList.decLineTotExc);
            record.SetSqlMoney(10, invoiceDocDTEntityList.decLineTaxAmt);
            record.SetSqlString(11, string.IsNullOrEmpty(invoiceDocDTEntityList.strSalesName) ? "" : invoiceDocDTEntityList.strSalesName);
            record.SetSqlString(12, invoiceDocDTEntityList.strTaxCode == null ? "" : invoiceDocDTEntityList.strTaxCode);
            record.SetSqlString(13, invoiceDocDTEntityList.strCurrency == null ? "" : invoiceDocDTEntityList.strCurrency);
            record.SetSqlBoolean(14, invoiceDocDTEntityList.bitIsForeign);
            record.SetSqlMoney(15, invoiceDocDTEntityList.decLineDiscPerc);
            record.SetSqlMoney(16, invoiceDocDTEntityList.decLineDiscAmt);
            record.SetSqlMoney(17, invoiceDocDTEntityList.decLineDiscAmtF);
            record.SetSqlBoolean(18, invoiceDocDTEntityList.bitDiscountTax);
            record.SetSqlString(19, invoiceDocDTEntityList.strContBillType == null ? "" : invoiceDocDTEntityList.strContBillType);
            record.SetSqlBoolean(20, invoiceDocDTEntityList.blnAllowAnnualIncrease);
            // Unset nullable int and date columns become SqlInt32.Null or SqlDateTime.Null; set
            // ones are converted and sent as they are.
            record.SetSqlInt32(21, invoiceDocDTEntityList.intContractPriceIncrease == null ? SqlInt32.Null : Convert.ToInt32(invoiceDocDTEntityList.intContractPriceIncrease));
            record.SetSqlDateTime(22, invoiceDocDTEntityList.dtpIncreaseStartDate == null ? SqlDateTime.Null : Convert.ToDateTime(invoiceDocDTEntityList.dtpIncreaseStartDate));
            record.SetSqlDateTime(23, invoiceDocDTEntityList.dtpSetUpDate == null ? SqlDateTime.Null : Convert.ToDateTime(invoiceDocDTEntityList.dtpSetUpDate));
            record.SetSqlDateTime(24, invoiceDocDTEntityList.dtpActivationDate == null ? SqlDateTime.Null : Convert.ToDateTime(invoiceDocDTEntityList.dtpActivationDate));
            record.SetSqlDateTime(25, invoiceDocDTEntityList.dtpTerminationDate == null ? SqlDateTime.Null : Convert.ToDateTime(invoiceDocDTEntityList.dtpTerminationDate));
            // ExpirationDate is always sent as NULL, whatever the row holds.
            record.SetSqlDateTime(26, SqlDateTime.Null);
            record.SetSqlDateTime(27, invoiceDocDTEntityList.dtpBillingSchduleStart == null ? SqlDateTime.Null : Convert.ToDateTime(invoiceDocDTEntityList.dtpBillingSchduleStart));
            record.SetSqlString(28, invoiceDocDTEntityList.strBillingFrequncy == null ? "" : invoiceDocDTEntityList.strBillingFrequncy);
            record.SetSqlDateTime(29, invoiceDocDTEntityList.dtpLastBillDate == null ? SqlDateTime.Null : Convert.ToDateTime(invoiceDocDTEntityList.dtpLastBillDate));
            record.SetSqlDateTime(30, invoiceDocDTEntityList.dtpNextBillDate == null ? SqlDateTime.Null : Convert.ToDateTime(invoiceDocDTEntityList.dtpNextBillDate));
            record.SetSqlMoney(31, invoiceDocDTEntityList.decStockQty);
            record.SetSqlString(32, invoiceDocDTEntityList.strStockUnit == null ? "" : invoiceDocDTEntityList.strStockUnit);
            record.SetSqlDateTime(33, invoiceDocDTEntityList.dtpNextInvoiceDate == null ? SqlDateTime.Null : Convert.ToDateTime(invoiceDocDTEntityList.dtpNextInvoiceDate));
            // TransactionFieldID is always sent as a null GUID.
            record.SetSqlGuid(34, SqlGuid.Null);
            record.SetSqlMoney(35, invoiceDocDTEntityList.decPriceEaInc);
            record.SetSqlMoney(36, invoiceDocDTEntityList.decLineTotInc);
            // The serialized tax object goes into the Image column as binary.
            record.SetSqlBinary(37, invoiceDocDTEntityList.imgTaxObj);
            record.SetSqlMoney(38, invoiceDocDTEntityList.decPriceEaExcF);
            record.SetSqlMoney(39, invoiceDocDTEntityList.decLineTotExcF);
            record.SetSqlMoney(40, invoiceDocDTEntityList.decLineTaxAmtF);
            record.SetSqlMoney(41, invoiceDocDTEntityList.decEaIncTaxF);
            record.SetSqlMoney(42, invoiceDocDTEntityList.decTotIncTaxF);
            record.SetSqlBoolean(43, invoiceDocDTEntityList.bitDelCost);
            record.SetSqlInt32(44, invoiceDocDTEntityList.intBillingMethod);
            record.SetSqlMoney(45, invoiceDocDTEntityList.decBuyoutCost);
            record.SetSqlMoney(46, invoiceDocDTEntityList.decMass);
            record.SetSqlMoney(47, invoiceDocDTEntityList.decVolumetricWeight);
            record.SetSqlMoney(48, invoiceDocDTEntityList.decCost);
            // A single yield, so the sequence holds exactly this one record.
            yield return record;
        }

    }
}
