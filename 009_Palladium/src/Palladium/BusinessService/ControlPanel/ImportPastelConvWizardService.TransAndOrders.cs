/*
 * Writes customer and vendor transactions, transaction detail rows, sales and purchase order
 * documents and their lines into the database, and runs the balance, open-item and cleanup
 * procedures that go with them. Each insert method copies an incoming entity field by field into a
 * new table row, fills a few columns with fixed defaults, inserts the row through the context
 * repository and saves it inside its own TransactionScope, returning the fixed string "Done". The
 * read and update methods call named stored procedures instead. Some pass only the procedure name;
 * others first set ProcedureName and a fresh parameter list on the shared context and then execute
 * the command it builds. The count methods query repository tables directly with no scope. The
 * three delete methods skip the context and call one ADO.NET procedure, whose TableName value
 * selects the cleanup. Exceptions are rethrown to the caller, so on every method here failure
 * shows only as a throw, never as a return value.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class ImportPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Returns the first integer the GetVendTrans procedure yields. When the procedure returns
        /// no rows, FirstOrDefault gives the default 0, so an empty result looks the same as a row
        /// holding 0.
        /// </summary>
        public int GetVendTrans()
        {
            try
            {
                // The scope puts the procedure call and the Save below in one ambient transaction.
                // If anything throws before Complete, disposing the scope at the end of the using
                // block rolls that work back.
                using (TransactionScope transaction = new TransactionScope())
                {
                    // Only the first value is kept. If the procedure yields 12 and then 15, the
                    // method returns 12 and drops 15.
                    var output = _dBContext.ExecWithStoreProcedure<int>("GetVendTrans").FirstOrDefault();

                    // Save runs before Complete, so any work it does falls inside the transaction
                    // that Complete marks for commit.
                    _dBContext.Save();
                    transaction.Complete();

                    // Returning from inside the using block still disposes the scope, and the
                    // transaction commits then because Complete has already been called.
                    return output;
                }
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception object. The scope has already been disposed
                // without Complete, so nothing from this call is committed.
                throw ex;
            }
        }

        /// <summary>
        /// Builds a new tblCustTran row from a customer transaction entity and inserts it in its
        /// own transaction. The method does not look for an existing row with the same CustTrID, so
        /// it gives no protection against duplicates.
        /// </summary>
        public string ImportCustTransaction(CustTransEntity entity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    tblCustTran CustTran = new tblCustTran();
                    // The key comes from the entity and is not generated here.
                    // ImportCustTransactionDT writes the same kind of value into lngCustTrID,
                    // which is how detail rows point back to this row.
                    CustTran.lngCustTrID = entity.CustTrID;
                    CustTran.strCustName = entity.CustName;
                    CustTran.dteSystemDate = entity.SystemDate;
                    CustTran.dteJournalDate = entity.JournalDate;
                    CustTran.strUserName = entity.UserName;
                    CustTran.strInvDocID = entity.InvDocID;
                    CustTran.strInvDepNumber = entity.InvDepNumber;
                    CustTran.strSoNumber = entity.SoNumber;
                    CustTran.intTransType = entity.TransType;
                    // Both amounts are copied exactly as given, with no conversion through
                    // decExchange. The caller must supply the plain amount and the F-suffixed
                    // amount already consistent with the rate.
                    CustTran.decInvAmount = entity.InvAmount;
                    CustTran.decInvAmountF = entity.InvAmountF;
                    CustTran.strCurrency = entity.Currency;
                    CustTran.bitIsForeign = entity.IsForeign;
                    CustTran.decExchange = entity.Exchange;
                    // The re-rate flag, re-rate date and cumulative re-rate value are stored as
                    // given. Nothing here recomputes them from the amounts.
                    CustTran.bitDocReRated = entity.DocReRated;
                    CustTran.dteReRated = entity.ReRated;
                    CustTran.decReRateCumltveValue = entity.ReRateCumltveValue;
                    // bitSettled is taken from the entity, so a transaction arrives already marked
                    // settled or open. No check is made against its detail rows.
                    CustTran.bitSettled = entity.Settled;
                    CustTran.decDiscAvail = entity.DiscAvail;
                    CustTran.decDiscAvailF = entity.DiscAvailF;
                    CustTran.dteDiscExpires = entity.DiscExpires;
                    CustTran.dteDueDate = entity.DueDate;
                    CustTran.strJEDocID = entity.JEDocID;
                    _dBContext.Repository<tblCustTran>().Insert(CustTran);
                    // Save and then Complete follow the Insert in that order, as in every insert
                    // method here. If Save throws, Complete is never reached and the scope rolls
                    // back.
                    _dBContext.Save();
                    transaction.Complete();
                    // On success the result is always the fixed string "Done". Callers learn about
                    // failure only through the rethrown exception.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Vendor counterpart of ImportCustTransaction, writing a tblVendTran row the same way. It
        /// maps InvPDocID, PoNumber and VendName where the customer version maps InvDocID, SoNumber
        /// and CustName. There is no duplicate check on VendTrID.
        /// </summary>
        public string ImportVendTransaction(VendTransEntity entity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    tblVendTran VendTran = new tblVendTran();
                    // The vendor transaction key is supplied by the caller.
                    // ImportVendTransactionDT stores the same kind of value in lngVendTrID to link
                    // detail rows to this row.
                    VendTran.lngVendTrID = entity.VendTrID;
                    VendTran.strVendName = entity.VendName;
                    VendTran.dteSystemDate = entity.SystemDate;
                    VendTran.dteJournalDate = entity.JournalDate;
                    VendTran.strUserName = entity.UserName;
                    VendTran.strInvPDocID = entity.InvPDocID;
                    VendTran.strInvDepNumber = entity.InvDepNumber;
                    VendTran.strPoNumber = entity.PoNumber;
                    VendTran.intTransType = entity.TransType;
                    // Local and F-suffixed invoice amounts and the exchange rate are copied
                    // independently of each other. The caller keeps them consistent.
                    VendTran.decInvAmount = entity.InvAmount;
                    VendTran.decInvAmountF = entity.InvAmountF;
                    VendTran.strCurrency = entity.Currency;
                    VendTran.bitIsForeign = entity.IsForeign;
                    VendTran.decExchange = entity.Exchange;
                    VendTran.bitDocReRated = entity.DocReRated;
                    VendTran.dteReRated = entity.ReRated;
                    VendTran.decReRateCumltveValue = entity.ReRateCumltveValue;
                    VendTran.bitSettled = entity.Settled;
                    VendTran.decDiscAvail = entity.DiscAvail;
                    VendTran.decDiscAvailF = entity.DiscAvailF;
                    VendTran.dteDiscExpires = entity.DiscExpires;
                    VendTran.dteDueDate = entity.DueDate;
                    VendTran.strJEDocID = entity.JEDocID;
                    _dBContext.Repository<tblVendTran>().Insert(VendTran);
                    // The row reaches the database only if Save succeeds before Complete. An
                    // exception before Complete leaves nothing committed.
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes one customer transaction detail row, carrying both a transaction ID and a payment
        /// ID. Neither referenced record is looked up, so a missing parent is not caught here.
        /// </summary>
        public string ImportCustTransactionDT(CustTransDTEntity entity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    tblCustTransDT CustTransDT = new tblCustTransDT();
                    // The detail row's own lngID also comes from the entity, so the caller must
                    // supply distinct IDs across imported detail rows.
                    CustTransDT.lngID = entity.ID;
                    CustTransDT.dteJournalDate = entity.JournalDate;
                    CustTransDT.lngCustTrID = entity.CustTrID;
                    CustTransDT.lngCustPayID = entity.CustPayID;
                    CustTransDT.decAmount = entity.Amount;
                    CustTransDT.intTransType = entity.TransType;
                    // The owing-at-time amounts are stored as given, not worked out from Amount.
                    // For example, Amount 100 with AmtOwingAtTime 250 is written exactly as 100
                    // and 250.
                    CustTransDT.decAmtOwingAtTime = entity.AmtOwingAtTime;
                    CustTransDT.bitReversed = entity.Reversed;
                    // The interest date is copied straight from the entity onto the detail row.
                    CustTransDT.dteIntDate = entity.IntDate;
                    CustTransDT.decAmountF = entity.AmountF;
                    CustTransDT.decAmtOwingAtTimeF = entity.AmtOwingAtTimeF;
                    CustTransDT.bitIsForeign = entity.IsForeign;
                    _dBContext.Repository<tblCustTransDT>().Insert(CustTransDT);
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Vendor counterpart of ImportCustTransactionDT. It links the row to a vendor transaction
        /// and a vendor payment through lngVendTrID and lngVendPayID.
        /// </summary>
        public string ImportVendTransactionDT(VendTransDTEntity entity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    tblVendTransDT VendTransDT = new tblVendTransDT();
                    // ID is converted to long explicitly, whereas the customer detail import
                    // assigns its ID directly.
                    VendTransDT.lngID = (long)entity.ID;
                    VendTransDT.dteJournalDate = entity.JournalDate;
                    // This vendor transaction ID should match an lngVendTrID written by
                    // ImportVendTransaction; the method itself does not check that it does.
                    VendTransDT.lngVendTrID = entity.VendTrID;
                    VendTransDT.lngVendPayID = entity.VendPayID;
                    VendTransDT.decAmount = entity.Amount;
                    VendTransDT.intTransType = entity.TransType;
                    VendTransDT.decAmtOwingAtTime = entity.AmtOwingAtTime;
                    VendTransDT.bitReversed = entity.Reversed;
                    VendTransDT.decAmountF = entity.AmountF;
                    VendTransDT.decAmtOwingAtTimeF = entity.AmtOwingAtTimeF;
                    VendTransDT.bitIsForeign = entity.IsForeign;
                    _dBContext.Repository<tblVendTransDT>().Insert(VendTransDT);
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the customer master rows produced by the GetUtilityCustomerMasterList procedure,
        /// mapped onto CustomerMasterEntity. The call takes no parameters.
        /// </summary>
        public IEnumerable<CustomerMasterEntity> GetUtilityCustomerMasterList()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    // The procedure is called by name only, without the ProcedureName and
                    // parameter setup the update methods use.
                    var output = _dBContext.ExecWithStoreProcedure<CustomerMasterEntity>("GetUtilityCustomerMasterList");

                    // Save and Complete still run even though this is a read, so the method
                    // follows the same commit path as the writes.
                    _dBContext.Save();
                    transaction.Complete();

                    return output;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the vendor master rows produced by the GetUtilityVendorMasterList procedure,
        /// mapped onto VendorMasterEntity. It follows the same scope, Save and Complete pattern as
        /// the customer list.
        /// </summary>
        public IEnumerable<VendorMasterEntity> GetUtilityVendorMasterList()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    var output = _dBContext.ExecWithStoreProcedure<VendorMasterEntity>("GetUtilityVendorMasterList");

                    _dBContext.Save();
                    transaction.Complete();

                    return output;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one customer's balance and current balance to the UpdateCustomerBalance procedure.
        /// The method returns "Done" whenever no exception occurs; it never checks whether any
        /// customer row was affected.
        /// </summary>
        public string UpdateCustomerBalance(decimal balance, decimal currBal, string customer)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    // ProcedureName and the parameter list are state on the shared context, not
                    // local variables. They are set first, and CreateParameters runs before any
                    // AddParameters so this call builds its own list.
                    _dBContext.ProcedureName = "UpdateCustomerBalance";
                    _dBContext.CreateParameters();
                    // Parameter names are passed as plain strings. They must match the procedure's
                    // parameters exactly as spelled: decBalance, decCurrBalance and strCustomer.
                    _dBContext.AddParameters("decBalance", balance);
                    _dBContext.AddParameters("decCurrBalance", currBal);
                    _dBContext.AddParameters("strCustomer", customer);
                    // The command is taken from GetExecuteSqlCommand only after the name and all
                    // three parameters are in place. Parameters.ToArray passes them in the order
                    // they were added.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Vendor counterpart of UpdateCustomerBalance. It calls UpdateVendorBalance with
        /// decBalance, decCurrBalance and strVendor.
        /// </summary>
        public string UpdateVendorBalance(decimal balance, decimal currBal, string vendor)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    // ProcedureName is set before CreateParameters and before the parameters are
                    // added, the same order every update method here keeps on the shared context.
                    _dBContext.ProcedureName = "UpdateVendorBalance";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("decBalance", balance);
                    _dBContext.AddParameters("decCurrBalance", currBal);
                    _dBContext.AddParameters("strVendor", vendor);
                    // Execution reads the name and parameters that were just set. If they are
                    // reordered so the command is built before its parameters are added, it would
                    // go out without them.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the OpenItemEntity rows produced by the GetOpenItemsVendors procedure. It passes
        /// no parameters and commits the scope before returning the sequence.
        /// </summary>
        public IEnumerable<OpenItemEntity> GetOpenItemsVendors()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    var output = _dBContext.ExecWithStoreProcedure<OpenItemEntity>("GetOpenItemsVendors");

                    _dBContext.Save();
                    transaction.Complete();

                    return output;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the OpenItemInvEntity rows produced by the GetOpenItemInvList procedure, using
        /// the same parameterless call pattern as the other list reads.
        /// </summary>
        public IEnumerable<OpenItemInvEntity> GetOpenItemInvList()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    var output = _dBContext.ExecWithStoreProcedure<OpenItemInvEntity>("GetOpenItemInvList");

                    _dBContext.Save();
                    transaction.Complete();

                    return output;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends a part number with decLastPPUnit, dteLastPurchase and dteLastSale to the
        /// UpdateInvOpenItem procedure, then returns "Done" if nothing throws.
        /// </summary>
        public string UpdateInvOpenItem(decimal lastPPUnit, DateTime lastPurchase, DateTime lastSale, string partNumber)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateInvOpenItem";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("decLastPPUnit", lastPPUnit);
                    // Both DateTime parameters are non-nullable here, so a caller with no purchase
                    // or sale date must still pass some DateTime value.
                    _dBContext.AddParameters("dteLastPurchase", lastPurchase);
                    _dBContext.AddParameters("dteLastSale", lastSale);
                    // The part number is added last, so it is the fourth entry in the parameter
                    // array passed at execution.
                    _dBContext.AddParameters("strPartNumber", partNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns sales order header rows from GetOpenSOHeaderList for a date range. Both dates
        /// are passed to the procedure unchanged, time part included, and whether the ends of the
        /// range are inclusive is decided by the procedure.
        /// </summary>
        public IEnumerable<UtilityPervHistoryHeaderEntity> GetOpenSOHeaderList(DateTime startDate, DateTime endDate)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetOpenSOHeaderList";
                    _dBContext.CreateParameters();
                    // dteStartDate and dteEndDate are added in that order. For example, a range
                    // from the first to the last day of a month goes in as two separate DateTime
                    // parameters.
                    _dBContext.AddParameters("dteStartDate", startDate);
                    _dBContext.AddParameters("dteEndDate", endDate);
                    // This overload of ExecWithStoreProcedure takes the command built from the
                    // context state, not a bare procedure name as the parameterless list methods
                    // use.
                    var output = _dBContext.ExecWithStoreProcedure<UtilityPervHistoryHeaderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();

                    return output;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Purchase order counterpart of GetOpenSOHeaderList. It calls GetOpenPOHeaderList with the
        /// same two date parameters and maps the rows onto the same UtilityPervHistoryHeaderEntity.
        /// </summary>
        public IEnumerable<UtilityPervHistoryHeaderEntity> GetOpenPOHeaderList(DateTime startDate, DateTime endDate)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetOpenPOHeaderList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("dteStartDate", startDate);
                    _dBContext.AddParameters("dteEndDate", endDate);
                    var output = _dBContext.ExecWithStoreProcedure<UtilityPervHistoryHeaderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();

                    return output;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts order documents whose strOrdDocID equals the given number exactly, with no
        /// transaction scope. A result of 0 means none exist yet. ImportOrderDoc does no such check
        /// itself, so this count is the way to test for an existing document.
        /// </summary>
        public int GetOrderDocCount(string docnumber)
        {
            return _dBContext.Repository<tblOrderDoc>().Table().Where(x => x.strOrdDocID == docnumber).Count();
        }

        /// <summary>
        /// Builds a new tblOrderDoc row from an OrderDocEntity, sets a group of columns to fixed
        /// defaults, and inserts it in its own transaction. It returns "Done" on success.
        /// </summary>
        public string ImportOrderDoc(OrderDocEntity entity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    tblOrderDoc orderDoc = new tblOrderDoc();
                    // DocumentNumber becomes strOrdDocID, the same column GetOrderDocCount filters
                    // on and that order lines store in their own strOrdDocID.
                    orderDoc.strOrdDocID = entity.DocumentNumber;
                    orderDoc.intDocType = entity.DocType;
                    orderDoc.dteSystemDate = entity.SystemDate;
                    orderDoc.dteJournalDate = entity.JournalDate;
                    orderDoc.dteRequired = entity.Required;
                    orderDoc.strUserName = entity.UserName;
                    // The entity's CustomerNumber value is what goes into strCustName.
                    orderDoc.strCustName = entity.CustomerNumber;
                    orderDoc.strSoldTo = entity.SoldTo;
                    orderDoc.strShipTo = entity.ShipTo;
                    orderDoc.strReference = entity.Reference;
                    orderDoc.decSubTotal = entity.SubTotal;
                    orderDoc.decVAT = entity.VAT;
                    orderDoc.decTotal = entity.Total;
                    orderDoc.strNotes = entity.Notes;
                    orderDoc.bitPrinted = entity.Printed;
                    orderDoc.bitEmailed = entity.Emailed;
                    orderDoc.bitCleared = entity.IsCleared;
                    orderDoc.strSalesName = entity.SalesName;
                    orderDoc.strAddInfo = entity.AdditionalInfo;
                    // The currency code, foreign flag, foreign totals and exchange rate are all
                    // copied as supplied. The foreign totals are not derived from the local ones
                    // with the rate.
                    orderDoc.strCurrency = entity.CurrencyCode;
                    orderDoc.bitIsForeign = entity.IsForeign;
                    orderDoc.decSubTotalF = entity.SubTotalForeign;
                    orderDoc.decVATF = entity.VATForeign;
                    orderDoc.decTotalF = entity.TotalForeign;
                    orderDoc.decExchange = entity.ExchangeRate;
                    orderDoc.strTerm = entity.Term;
                    orderDoc.intDept = entity.Dept;
                    orderDoc.strField1 = entity.Field1;
                    orderDoc.strField2 = entity.Field2;
                    orderDoc.strField3 = entity.Field3;
                    orderDoc.strField4 = entity.Field4;
                    orderDoc.strField5 = entity.Field5;
                    orderDoc.strField6 = entity.Field6;
                    orderDoc.strField7 = entity.Field7;
                    orderDoc.strField8 = entity.Field8;
                    orderDoc.strField9 = entity.Field9;
                    orderDoc.strField10 = entity.Field10;
                    orderDoc.strField11 = entity.Field11;
                    orderDoc.strField12 = entity.Field12;
                    // The target column is spelled strSubFormated, while the entity property is
                    // SubFormatted.
                    orderDoc.strSubFormated = entity.SubFormatted;
                    orderDoc.strVATFormatted = entity.VATFormatted;
                    orderDoc.strTotFormatted = entity.TotalFormatted;
                    orderDoc.dteField13 = entity.Field13;
                    orderDoc.dteField14 = entity.Field14;
                    // The discount percentage and the discount amounts are stored independently. A
                    // 10 percent rate with an amount of 0 is written just as given.
                    orderDoc.decDiscPerc = entity.DiscountPercentage;
                    orderDoc.decDiscAmt = entity.DiscountAmount;
                    orderDoc.decDiscAmtF = entity.DiscountAmountForeign;
                    orderDoc.strDiscFormatted = entity.DiscountFormatted;
                    orderDoc.strOrdFQDocID = entity.OrdFQDocID;
                    orderDoc.strStatusTypeCode = entity.StatusTypeCode;
                    orderDoc.bitBookmark = entity.Bookmark;
                    orderDoc.strCNReasonCode = entity.CNReasonCode;
                    orderDoc.bitIsRepair = entity.IsRepair;
                    orderDoc.strDelMethodCode = entity.DelMethodCode;
                    orderDoc.decTotalWeight = entity.TotalWeight;
                    orderDoc.decTotalVolWeight = entity.TotalVolWeight;
                    orderDoc.strSOReasonCode = entity.SOReasonCode;
                    orderDoc.decDeliveryCost = entity.DeliveryCost;
                    orderDoc.decDeliveryCostF = entity.DeliveryCostForeign;
                    orderDoc.strDeliveryCostFormatted = entity.DeliveryCostFormatted;
                    orderDoc.bitShipmentsAuditTrail = entity.ShipmentsAuditTrail;
                    // From here on the columns take fixed values instead of entity data. Every
                    // imported document starts at revision 1, is not a layby and is not from the
                    // workshop. Store number, EDI, signature, email and original document ID are
                    // left null. bitNewsSubscribed is null rather than false.
                    orderDoc.intRevisionNumber = 1;
                    orderDoc.bitIsLayby = false;
                    orderDoc.strStoreNumber = null;
                    orderDoc.strEDI = null;
                    orderDoc.CustomerSignature = null;
                    orderDoc.bitIsFromWorkshop = false;
                    orderDoc.bitNewsSubscribed = null;
                    orderDoc.strEmail = null;
                    orderDoc.strOrigDocID = null;
                    // The insert, Save and Complete run in this order. A failure at any point
                    // leaves no document row committed.
                    _dBContext.Repository<tblOrderDoc>().Insert(orderDoc);
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a tblOrderDocP row from an OrderDocPEntity and inserts it in its own transaction.
        /// The document key is OrdPDocID, and the quote and RFQ conversion flags are carried over
        /// as given.
        /// </summary>
        public string ImportOrderDocP(OrderDocPEntity entity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    tblOrderDocP orderDocP = new tblOrderDocP();
                    // strOrdPDocID is the key that the purchase lines written by ImportOrderDocPDT
                    // carry in their own strOrdPDocID.
                    orderDocP.strOrdPDocID = entity.OrdPDocID;
                    orderDocP.dteSystemDate = entity.SystemDate;
                    orderDocP.dteJournalDate = entity.JournalDate;
                    orderDocP.dteRequired = entity.Required;
                    orderDocP.strUserName = entity.UserName;
                    orderDocP.strVendName = entity.VendName;
                    orderDocP.strShipTo = entity.ShipTo;
                    orderDocP.decSubTotal = entity.SubTotal;
                    orderDocP.decVAT = entity.VAT;
                    orderDocP.decTotal = entity.Total;
                    orderDocP.strNotes = entity.Notes;
                    orderDocP.bitPrinted = entity.Printed;
                    orderDocP.bitEmailed = entity.Emailed;
                    orderDocP.bitCleared = entity.Cleared;
                    orderDocP.intDocType = entity.DocType;
                    orderDocP.strBoughtFrom = entity.BoughtFrom;
                    orderDocP.strCurrency = entity.Currency;
                    orderDocP.bitIsForeign = entity.IsForeign;
                    orderDocP.decSubTotalF = entity.SubTotalF;
                    orderDocP.decVATF = entity.VATF;
                    orderDocP.decTotalF = entity.TotalF;
                    orderDocP.decExchange = entity.Exchange;
                    orderDocP.strTerm = entity.Term;
                    orderDocP.intDept = entity.Dept;
                    orderDocP.strField1 = entity.Field1;
                    orderDocP.strField2 = entity.Field2;
                    orderDocP.strField3 = entity.Field3;
                    orderDocP.strField4 = entity.Field4;
                    orderDocP.strField5 = entity.Field5;
                    orderDocP.strField6 = entity.Field6;
                    orderDocP.strField7 = entity.Field7;
                    orderDocP.strField8 = entity.Field8;
                    orderDocP.strField9 = entity.Field9;
                    orderDocP.strField10 = entity.Field10;
                    orderDocP.strField11 = entity.Field11;
                    orderDocP.strField12 = entity.Field12;
                    orderDocP.strSubFormated = entity.SubFormated;
                    orderDocP.strVATFormatted = entity.VATFormatted;
                    orderDocP.strTotFormatted = entity.TotFormatted;
                    orderDocP.decDiscPerc = entity.DiscPerc;
                    orderDocP.decDiscAmt = entity.DiscAmt;
                    orderDocP.decDiscAmtF = entity.DiscAmtF;
                    orderDocP.strDiscFormatted = entity.DiscFormatted;
                    orderDocP.strOrdFQDocID = entity.OrdFQDocID;
                    // The FQ conversion flag and the two SO copy flags are copied straight from
                    // the entity. Nothing here derives them from OrdFQDocID.
                    orderDocP.bitFQConvert = entity.FQConvert;
                    orderDocP.bitSOCopy = entity.SOCopy;
                    orderDocP.bitSOCopyMulti = entity.SOCopyMulti;
                    orderDocP.strStatusTypeCode = entity.StatusTypeCode;
                    orderDocP.bitBookmark = entity.Bookmark;
                    orderDocP.strAddInfo = entity.AddInfo;
                    orderDocP.strReference = entity.Reference;
                    orderDocP.strOrdRFQDocID = entity.OrdRFQDocID;
                    orderDocP.bitRFQConvert = entity.RFQConvert;
                    orderDocP.decNetItemWeight = entity.NetItemWeight;
                    orderDocP.decNetVolumetricWeight = entity.NetVolumetricWeight;
                    // Fixed defaults follow. Every imported purchase document starts at revision
                    // 1. strBuyerName is stored as an empty string and strSalesDocNo as null, so
                    // later readers see "" for the buyer and null for the sales document.
                    orderDocP.intRevisionNumber = 1;
                    orderDocP.strBuyerName = String.Empty;
                    orderDocP.strSalesDocNo = null;
                    _dBContext.Repository<tblOrderDocP>().Insert(orderDocP);
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns history line rows from GetUtilityPervHistoryLinesSOList for one document number
        /// and document type. Both values are passed to the procedure unchanged.
        /// </summary>
        public IEnumerable<UtilityPervHistoryLinesEntity> GetUtilityPervHistoryLinesSOList(string docnumber, int doctype)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetUtilityPervHistoryLinesSOList";
                    _dBContext.CreateParameters();
                    // strDocNumber is added before intDocType, and that is their order in the
                    // parameter array.
                    _dBContext.AddParameters("strDocNumber", docnumber);
                    _dBContext.AddParameters("intDocType", doctype);
                    var output = _dBContext.ExecWithStoreProcedure<UtilityPervHistoryLinesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();

                    return output;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends a document ID, a line number and a part description to the UpdateOrderDocDT
        /// procedure. It returns "Done" whenever no exception occurs, without checking whether a
        /// line matched.
        /// </summary>
        public string UpdateOrderDocDT(string invDocID, int lineno, string partdescription)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateOrderDocDT";
                    _dBContext.CreateParameters();
                    // The ID parameter is named strInvDocID, though the order line rows written
                    // here use strOrdDocID.
                    _dBContext.AddParameters("strInvDocID", invDocID);
                    _dBContext.AddParameters("intLineNo", lineno);
                    _dBContext.AddParameters("strPartDesc", partdescription);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Purchase side counterpart of UpdateOrderDocDT. It calls UpdateOrderDocPDT with the same
        /// three parameter names as the sales version.
        /// </summary>
        public string UpdateOrderDocPDT(string invDocID, int lineno, string partdescription)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateOrderDocPDT";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strInvDocID", invDocID);
                    _dBContext.AddParameters("intLineNo", lineno);
                    _dBContext.AddParameters("strPartDesc", partdescription);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one tblOrderDocDT line from an OrderDocDTEntity and inserts it in its own
        /// transaction. The parent document is not looked up, so the line can be inserted whether
        /// or not a matching tblOrderDoc row exists.
        /// </summary>
        public string ImportOrderDocDT(OrderDocDTEntity entity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    tblOrderDocDT orderDocDT = new tblOrderDocDT();
                    orderDocDT.strOrdDocID = entity.OrdDocID;
                    // The line number comes from the entity and is not counted here. The caller
                    // numbers the lines, and this method does not reject two lines with the same
                    // number.
                    orderDocDT.intLineNo = entity.LineNo;
                    orderDocDT.strPartNumber = entity.PartNumber;
                    orderDocDT.strLocation = entity.Location;
                    orderDocDT.strPartDesc = entity.PartDesc;
                    orderDocDT.decQty = entity.Qty;
                    // The ordered and remaining quantities are stored as given. A line of 5 with 2
                    // remaining goes in as exactly 5 and 2.
                    orderDocDT.decQtyRemaining = entity.QtyRemaining;
                    orderDocDT.strUnit = entity.Unit;
                    orderDocDT.intType = entity.Type;
                    orderDocDT.decPriceEaExc = entity.PriceEaExc;
                    orderDocDT.decLineTotExc = entity.LineTotExc;
                    orderDocDT.decLineTaxAmt = entity.LineTaxAmt;
                    orderDocDT.decPriceEaInc = entity.PriceEaInc;
                    orderDocDT.decLineTotInc = entity.LineTotInc;
                    orderDocDT.strTaxCode = entity.TaxCode;
                    // The tax object is copied across unchanged, with no processing here.
                    orderDocDT.imgTaxObj = entity.TaxObj;
                    orderDocDT.strCurrency = entity.Currency;
                    orderDocDT.bitIsForeign = entity.IsForeign;
                    orderDocDT.decPriceEaExcF = entity.PriceEaExcF;
                    orderDocDT.decLineTotExcF = entity.LineTotExcF;
                    orderDocDT.decLineTaxAmtF = entity.LineTaxAmtF;
                    orderDocDT.decEaIncTaxF = entity.EaIncTaxF;
                    orderDocDT.decTotIncTaxF = entity.TotIncTaxF;
                    orderDocDT.strInvField1 = entity.InvField1;
                    orderDocDT.strInvField2 = entity.InvField2;
                    orderDocDT.strInvField3 = entity.InvField3;
                    orderDocDT.strInvField4 = entity.InvField4;
                    orderDocDT.strInvField5 = entity.InvField5;
                    orderDocDT.strInvField6 = entity.InvField6;
                    orderDocDT.strLineField1 = entity.LineField1;
                    orderDocDT.strLineField2 = entity.LineField2;
                    orderDocDT.strLineField3 = entity.LineField3;
                    orderDocDT.strLineField4 = entity.LineField4;
                    orderDocDT.strLineField5 = entity.LineField5;
                    orderDocDT.strLineField6 = entity.LineField6;
                    orderDocDT.strLineField7 = entity.LineField7;
                    orderDocDT.strLineField8 = entity.LineField8;
                    orderDocDT.strLineField9 = entity.LineField9;
                    orderDocDT.strLineField10 = entity.LineField10;
                    orderDocDT.strLineField11 = entity.LineField11;
                    orderDocDT.strLineField12 = entity.LineField12;
                    orderDocDT.decLineDiscPerc = entity.LineDiscPerc;
                    orderDocDT.decLineDiscAmt = entity.LineDiscAmt;
                    orderDocDT.decLineDiscAmtF = entity.LineDiscAmtF;
                    orderDocDT.bitDiscountTax = entity.DiscountTax;
                    // Stock quantity and unit are kept alongside the sales quantity and unit, with
                    // no conversion between them.
                    orderDocDT.decStockQty = entity.StockQty;
                    orderDocDT.strStockUnit = entity.StockUnit;
                    orderDocDT.decStockQtyRemain = entity.StockQtyRemain;
                    orderDocDT.strSalesName = entity.SalesName;
                    orderDocDT.strPartExtendedDesc = entity.PartExtendedDesc;
                    orderDocDT.decBuyoutCost = entity.BuyoutCost;
                    orderDocDT.decItemWeight = entity.ItemWeight;
                    orderDocDT.decVolumetricWeight = entity.VolumetricWeight;
                    orderDocDT.bitContainerItem = entity.ContainerItem;
                    orderDocDT.bitDelCost = entity.DelCost;
                    orderDocDT.intBillingMethod = entity.BillingMethod;
                    // Each call generates a new GUID, so importing the same line twice gives two
                    // rows with different uidTransactionFieldID values.
                    orderDocDT.uidTransactionFieldID = Guid.NewGuid();
                    // The container item link and the original document ID are always left null on
                    // imported lines.
                    orderDocDT.uidContainerItem = null;
                    orderDocDT.strOrigDocID = null;
                    _dBContext.Repository<tblOrderDocDT>().Insert(orderDocDT);
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds one tblOrderDocPDT purchase line from an OrderDocPDTEntity and inserts it in its
        /// own transaction. Line numbering and the parent document are left to the caller.
        /// </summary>
        public string ImportOrderDocPDT(OrderDocPDTEntity entity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    tblOrderDocPDT orderDocPDT = new tblOrderDocPDT();
                    orderDocPDT.strOrdPDocID = entity.OrdPDocID;
                    orderDocPDT.intLineNo = entity.LineNo;
                    orderDocPDT.strPartNumber = entity.PartNumber;
                    orderDocPDT.strLocation = entity.Location;
                    orderDocPDT.strPartDesc = entity.PartDesc;
                    // The buy quantity and unit and the stock quantity and unit are copied
                    // independently. BuyQty 2 with StockQty 24 is stored exactly so, with no check
                    // that they agree.
                    orderDocPDT.decBuyQty = entity.BuyQty;
                    orderDocPDT.decBuyQtyRemain = entity.BuyQtyRemain;
                    orderDocPDT.strBuyUnit = entity.BuyUnit;
                    orderDocPDT.decStockQty = entity.StockQty;
                    orderDocPDT.decStockQtyRemain = entity.StockQtyRemain;
                    orderDocPDT.strStockUnit = entity.StockUnit;
                    orderDocPDT.intType = entity.Type;
                    orderDocPDT.decPriceEaExc = entity.PriceEaExc;
                    orderDocPDT.decLineTotExc = entity.LineTotExc;
                    orderDocPDT.decLineTaxAmt = entity.LineTaxAmt;
                    orderDocPDT.strTaxCode = entity.TaxCode;
                    orderDocPDT.decEaIncTax = entity.EaIncTax;
                    orderDocPDT.decTotIncTax = entity.TotIncTax;
                    orderDocPDT.imgTaxObj = entity.TaxObj;
                    orderDocPDT.strCurrency = entity.Currency;
                    orderDocPDT.bitIsForeign = entity.IsForeign;
                    orderDocPDT.decPriceEaExcF = entity.PriceEaExcF;
                    orderDocPDT.decLineTotExcF = entity.LineTotExcF;
                    orderDocPDT.decLineTaxAmtF = entity.LineTaxAmtF;
                    orderDocPDT.decEaIncTaxF = entity.EaIncTaxF;
                    orderDocPDT.decTotIncTaxF = entity.TotIncTaxF;
                    orderDocPDT.strInvField1 = entity.InvField1;
                    orderDocPDT.strInvField2 = entity.InvField2;
                    orderDocPDT.strInvField3 = entity.InvField3;
                    orderDocPDT.strInvField4 = entity.InvField4;
                    orderDocPDT.strInvField5 = entity.InvField5;
                    orderDocPDT.strInvField6 = entity.InvField6;
                    orderDocPDT.strLineField1 = entity.LineField1;
                    orderDocPDT.strLineField2 = entity.LineField2;
                    orderDocPDT.strLineField3 = entity.LineField3;
                    orderDocPDT.strLineField4 = entity.LineField4;
                    orderDocPDT.strLineField5 = entity.LineField5;
                    orderDocPDT.strLineField6 = entity.LineField6;
                    orderDocPDT.strLineField7 = entity.LineField7;
                    orderDocPDT.strLineField8 = entity.LineField8;
                    orderDocPDT.strLineField9 = entity.LineField9;
                    orderDocPDT.strLineField10 = entity.LineField10;
                    orderDocPDT.strLineField11 = entity.LineField11;
                    orderDocPDT.strLineField12 = entity.LineField12;
                    orderDocPDT.decLineDiscPerc = entity.LineDiscPerc;
                    orderDocPDT.decLineDiscAmt = entity.LineDiscAmt;
                    orderDocPDT.decLineDiscAmtF = entity.LineDiscAmtF;
                    orderDocPDT.bitDiscountTax = entity.DiscountTax;
                    // The linked sales document ID is copied, but the sales line number is set to
                    // null below regardless of the entity.
                    orderDocPDT.strOrdSODocID = entity.OrdSODocID;
                    orderDocPDT.strPartExtendedDesc = entity.PartExtendedDesc;
                    orderDocPDT.decItemWeight = entity.ItemWeight;
                    orderDocPDT.decVolumetricWeight = entity.VolumetricWeight;
                    // A fresh GUID is assigned per call, as for sales lines, so every inserted
                    // purchase line gets a different uidTransactionFieldID.
                    orderDocPDT.uidTransactionFieldID = Guid.NewGuid();
                    orderDocPDT.intSODocItemLineNo = null;
                    _dBContext.Repository<tblOrderDocPDT>().Insert(orderDocPDT);
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes two customer values to the UpdateCustomersOnOpenSO procedure as strCust1 and
        /// strCust2. The first argument always goes in as strCust1, so swapping the arguments swaps
        /// what the procedure receives.
        /// </summary>
        public string UpdateCustomersOnOpenSO(string Cust1, string Cust2)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateCustomersOnOpenSO";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCust1", Cust1);
                    _dBContext.AddParameters("strCust2", Cust2);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Vendor counterpart of UpdateCustomersOnOpenSO. It calls UpdateVendorsOnOpenPO, and its
        /// parameters are still named strCust1 and strCust2 even though vendor values are passed.
        /// </summary>
        public string UpdateVendorsOnOpenPO(string Cust1, string Cust2)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateVendorsOnOpenPO";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCust1", Cust1);
                    _dBContext.AddParameters("strCust2", Cust2);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    transaction.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts accounts that have a GL number, with no transaction. For example, 10 accounts of
        /// which 2 have no intGLNumber give 8.
        /// </summary>
        public int GetAccountsCount()
        {
            return _dBContext.Repository<tblAccount>().Table().Where(x => x.intGLNumber != null).Count();
        }

        /// <summary>
        /// Counts inventory rows whose intType is not 5, whose bitOtherCmp is false and that have a
        /// part number. A row fails the count if any one of these conditions fails, so a type 5
        /// part is never counted.
        /// </summary>
        public int GetInventoryCountByType()
        {
            return _dBContext.Repository<tblInv>().Table().Where(x => x.intType != 5 && x.bitOtherCmp == false && x.strPartNumber != null).Count();
        }

        /// <summary>
        /// Runs the shared DeleteExtractorUtilityTables procedure through the ADO.NET helper with
        /// the context's connection string. Unlike the other writes here, it creates no
        /// TransactionScope of its own.
        /// </summary>
        public bool DeleteUtilityAccountSets()
        {
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                // The TableName value is what tells the shared procedure which cleanup to run. The
                // three delete methods differ only in this string.
                parameters.Add(new SqlParameter() { ParameterName = "TableName", Value = "DeleteUtilityAccountSets" });
                HelperService.ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameters, 0);

                // true is returned once the helper returns without throwing. Any failure reaches
                // the caller as an exception, so this method never returns false.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same call as DeleteUtilityAccountSets, with TableName set to
        /// "DeleteUtilityAccountSetsUnassigned" to pick that cleanup.
        /// </summary>
        public bool DeleteUtilityAccountSetsUnassigned()
        {
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter() { ParameterName = "TableName", Value = "DeleteUtilityAccountSetsUnassigned" });
                HelperService.ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameters, 0);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same call again, with TableName "DeleteUtilityAccount". As in the other two delete
        /// methods, the result is either true or a thrown exception.
        /// </summary>
        public bool DeleteUtilityAccount()
        {
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter() { ParameterName = "TableName", Value = "DeleteUtilityAccount" });
                HelperService.ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExtractorUtilityTables", parameters, 0);

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
