/*
 * Writes converted invoice data into the database, for customer-side headers (InvoiceDoc),
 * vendor-side headers (InvoiceDocP) and their lines, and answers the lookups an import run needs.
 * Most methods drive the shared _dBContext in a fixed order: set ProcedureName, call
 * CreateParameters, add each argument with AddParameters, then execute the command from
 * GetExecuteSqlCommand with the Parameters array. The procedure name and parameter list sit on
 * that shared context, so one call's setup must not interleave with another's. Each write method
 * works inside a TransactionScope, calls the context's Save, then Complete, and returns "Done";
 * any exception is rethrown. Line imports can also add a project row for a cost code, then run a
 * revision procedure for the document. The count methods let a caller check whether a document is
 * already there, either by ID alone or by name, ID and a fixed notes value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model;
using Palladium.Entities;
using System.Transactions;
using System.Data.Entity;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// This class will handle all the operations related for Import Pastel Conv Wizard..
    /// </summary>
    public partial class ImportPastelConvWizardService : BaseService
    {
        #region Public Methods

        /// <summary>
        /// This method is used to save Invoice Doc.
        /// </summary>
        /// <param name="entity">Entity that contains data for Invoice Doc.</param>
        /// <returns>Returns Status</returns>
        public string ImportInvoiceDoc(InvoiceDocEntity entity)
        {
            // Any exception raised inside the scope lands in the catch below and is rethrown to
            // the caller. Because Complete was not reached, the transaction scope ends without
            // committing.
            try
            {
                // The procedure call and Save run under one ambient transaction. Only the Complete
                // call at the end marks it to commit.
                using (TransactionScope ts = new TransactionScope())
                {
                    // The procedure name is set on the shared context before the parameters. The
                    // steps must stay in this order: name, CreateParameters, each AddParameters,
                    // then execute. The execute call reads both the name and the collected list.
                    _dBContext.ProcedureName = "ImportPastelInvoiceDoc";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strInvDocID ", entity.InvDocID);
                    // These values are not taken from the entity. DBNull is sent here and for
                    // lngJourID, strOrdDocID, intAccount, intDept, strOrdFQDocID,
                    // strStatusTypeCode, strCNReasonCode and strDelmethodCode below.
                    _dBContext.AddParameters("lngInvTrackID", DBNull.Value);
                    _dBContext.AddParameters("lngJourID ", DBNull.Value);
                    _dBContext.AddParameters("dteSystemDate", entity.SystemDate);
                    _dBContext.AddParameters("dteJournalDate", entity.JournalDate);
                    _dBContext.AddParameters("dteRequired", entity.Required);
                    _dBContext.AddParameters("strUserName", entity.UserName);
                    _dBContext.AddParameters("strCustName", entity.CustName);
                    _dBContext.AddParameters("strSoldTo", entity.SoldTo);
                    _dBContext.AddParameters("strShipTo", entity.ShipTo);
                    _dBContext.AddParameters("strReference", entity.Reference);
                    // The home-currency amounts are passed as the entity holds them. No total is
                    // added up or checked here, so SubTotal plus VAT is not compared with Total.
                    _dBContext.AddParameters("decSubTotal", entity.SubTotal);
                    _dBContext.AddParameters("decVAT", entity.VAT);
                    _dBContext.AddParameters("decTotal", entity.Total);
                    _dBContext.AddParameters("bitFromSO", entity.FromSO);
                    _dBContext.AddParameters("strOrdDocID", DBNull.Value);
                    _dBContext.AddParameters("bitHistoryTrans", entity.HistoryTrans);
                    _dBContext.AddParameters("strNotes", entity.Notes);
                    _dBContext.AddParameters("bitPrinted", entity.Printed);
                    _dBContext.AddParameters("bitEmailed", entity.Emailed);
                    _dBContext.AddParameters("intPaidBy", entity.PaidBy);
                    _dBContext.AddParameters("intAccount", DBNull.Value);
                    // A null SalesName is sent as DBNull. An empty or blank string is sent as it
                    // stands. No other string field in this header gets this null check.
                    if (entity.SalesName != null)
                    {
                        _dBContext.AddParameters("strSalesName", entity.SalesName);
                    }
                    else
                    {
                        _dBContext.AddParameters("strSalesName", DBNull.Value);
                    }
                    // The currency code, the foreign flag, the F-suffixed amounts and the exchange
                    // rate are all copied straight across. None of them is converted or derived
                    // from another here.
                    _dBContext.AddParameters("strAddInfo", entity.AddInfo);
                    _dBContext.AddParameters("strCurrency", entity.Currency);
                    _dBContext.AddParameters("bitIsForeign", entity.IsForeign);
                    _dBContext.AddParameters("decSubTotalF", entity.SubTotalF);
                    _dBContext.AddParameters("decVATF", entity.VATF);
                    _dBContext.AddParameters("decTotalF", entity.TotalF);
                    _dBContext.AddParameters("decExchange", entity.Exchange);
                    _dBContext.AddParameters("strTerm", entity.Term);
                    _dBContext.AddParameters("intDept", DBNull.Value);
                    // Here the twelve user fields are copied from the entity. The vendor-side
                    // header import sends empty strings for its matching fields instead.
                    _dBContext.AddParameters("strField1", entity.Field1);
                    _dBContext.AddParameters("strField2", entity.Field2);
                    _dBContext.AddParameters("strField3", entity.Field3);
                    _dBContext.AddParameters("strField4", entity.Field4);
                    _dBContext.AddParameters("strField5", entity.Field5);
                    _dBContext.AddParameters("strField6", entity.Field6);
                    _dBContext.AddParameters("strField7", entity.Field7);
                    _dBContext.AddParameters("strField8", entity.Field8);
                    _dBContext.AddParameters("strField9", entity.Field9);
                    _dBContext.AddParameters("strField10", entity.Field10);
                    _dBContext.AddParameters("strField11", entity.Field11);
                    _dBContext.AddParameters("strField12", entity.Field12);
                    // The preformatted text forms of the totals go across alongside the numeric
                    // amounts. No formatting is applied in this method.
                    _dBContext.AddParameters("strSubFormated", entity.SubFormated);
                    _dBContext.AddParameters("strVATFormatted", entity.VATFormatted);
                    _dBContext.AddParameters("strTotFormatted", entity.TotFormatted);
                    // Field13 and Field14 go out under dte-prefixed parameter names, unlike the
                    // str-prefixed Field1 to Field12 above.
                    _dBContext.AddParameters("dteField13", entity.Field13);
                    _dBContext.AddParameters("dteField14", entity.Field14);
                    // The discount percentage, amount and foreign amount are passed as given.
                    // Nothing here derives one of them from another.
                    _dBContext.AddParameters("decDiscPerc", entity.DiscPerc);
                    _dBContext.AddParameters("decDiscAmt", entity.DiscAmt);
                    _dBContext.AddParameters("decDiscAmtF", entity.DiscAmtF);
                    _dBContext.AddParameters("strDiscFormatted", entity.DiscFormatted);
                    _dBContext.AddParameters("strOrdFQDocID", DBNull.Value);
                    _dBContext.AddParameters("strStatusTypeCode", DBNull.Value);
                    _dBContext.AddParameters("strCNReasonCode", DBNull.Value);
                    _dBContext.AddParameters("bitBookmark", entity.Bookmark);
                    // This takes the text form PaidByText, while intPaidBy above takes the numeric
                    // PaidBy.
                    _dBContext.AddParameters("strPaidBy", entity.PaidByText);
                    _dBContext.AddParameters("strDelmethodCode", DBNull.Value);
                    _dBContext.AddParameters("strDeliveryCostFormatted", entity.DeliveryCostFormatted);
                    _dBContext.AddParameters("bitShipmentsAuditTrail", entity.ShipmentsAuditTrail);
                    // Runs the header procedure with the collected parameters turned into an
                    // array. Any result the procedure returns is not read.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());



                    // Save runs before Complete. If Save throws, the scope is left without
                    // Complete and the header write does not commit.
                    _dBContext.Save();
                    ts.Complete();
                    // The method returns only "Done" or throws. Callers learn of failure from the
                    // exception, not from the string.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception so the caller sees it. Nothing is logged and
                // nothing is undone here beyond what the uncompleted scope does.
                throw ex;
            }
        }

        /// <summary>
        /// This method is used to save Invoice DocP.
        /// </summary>
        /// <param name="entity">Entity that contains data for InvoiceDocP.</param>
        /// <returns>Returns Status</returns>
        public string ImportInvoiceDocP(InvoiceDocPEntity entity)
        {
            // Works the same way as the customer-side header import: one procedure call, then Save
            // and Complete inside a transaction scope.
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Every parameter name for this vendor-side header procedure carries the SQ
                    // prefix.
                    _dBContext.ProcedureName = "ImportPastelInvoiceDocPData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrInvPDocID", entity.InvPDocID);
                    _dBContext.AddParameters("SQlngInvTrackID", DBNull.Value);
                    _dBContext.AddParameters("SQlngJourID", DBNull.Value);
                    _dBContext.AddParameters("SQdteSystemDate", entity.SystemDate);
                    _dBContext.AddParameters("SQdteJournalDate", entity.JournalDate);
                    _dBContext.AddParameters("SQdteRequired", entity.Required);
                    _dBContext.AddParameters("SQstrUserName", entity.UserName);
                    // The vendor name and the vendor's own invoice number are the same pair that
                    // GetInvoiceDocPCountByVend uses for its lookup.
                    _dBContext.AddParameters("SQstrVendName", entity.VendName);
                    _dBContext.AddParameters("SQstrShipTo", entity.ShipTo);
                    _dBContext.AddParameters("SQstrVendInvNo", entity.VendInvNo);
                    _dBContext.AddParameters("SQdecSubTotal", entity.SubTotal);
                    _dBContext.AddParameters("SQdecVAT", entity.VAT);
                    _dBContext.AddParameters("SQdecTotal", entity.Total);
                    _dBContext.AddParameters("SQbitFromPO", entity.FromPO);
                    // The linked order document ID is sent as DBNull. SQstrSourceMOP on the next
                    // line gets an empty string, not DBNull.
                    _dBContext.AddParameters("SQstrOrdPDocID", DBNull.Value);
                    _dBContext.AddParameters("SQstrSourceMOP", "");
                    _dBContext.AddParameters("SQbitHistoryTrans", entity.HistoryTrans);
                    _dBContext.AddParameters("SQstrNotes", entity.Notes);
                    _dBContext.AddParameters("SQbitPrinted", entity.Printed);
                    _dBContext.AddParameters("SQbitEmailed", entity.Emailed);
                    _dBContext.AddParameters("SQintPaidBy", entity.PaidBy);
                    // The account and department are always DBNull here, as in the customer-side
                    // header.
                    _dBContext.AddParameters("SQintAccount", DBNull.Value);
                    _dBContext.AddParameters("SQstrCurrency", entity.Currency);
                    _dBContext.AddParameters("SQbitIsForeign", entity.IsForeign);
                    _dBContext.AddParameters("SQdecSubTotalF", entity.SubTotalF);
                    _dBContext.AddParameters("SQdecVATF", entity.VATF);
                    _dBContext.AddParameters("SQdecTotalF", entity.TotalF);
                    _dBContext.AddParameters("SQdecExchange", entity.Exchange);
                    _dBContext.AddParameters("SQstrTerm", entity.Term);
                    _dBContext.AddParameters("SQintDept", DBNull.Value);
                    // All twelve field parameters are fixed empty strings, whatever the entity
                    // holds.
                    _dBContext.AddParameters("SQstrField1", "");
                    _dBContext.AddParameters("SQstrField2", "");
                    _dBContext.AddParameters("SQstrField3", "");
                    _dBContext.AddParameters("SQstrField4", "");
                    _dBContext.AddParameters("SQstrField5", "");
                    _dBContext.AddParameters("SQstrField6", "");
                    _dBContext.AddParameters("SQstrField7", "");
                    _dBContext.AddParameters("SQstrField8", "");
                    _dBContext.AddParameters("SQstrField9", "");
                    _dBContext.AddParameters("SQstrField10", "");
                    _dBContext.AddParameters("SQstrField11", "");
                    _dBContext.AddParameters("SQstrField12", "");
                    _dBContext.AddParameters("SQstrSubFormated", entity.SubFormated);
                    _dBContext.AddParameters("SQstrVATFormatted", entity.VATFormatted);
                    _dBContext.AddParameters("SQstrTotFormatted", entity.TotFormatted);
                    // The discount values and the formatted totals are copied across as given, as
                    // in the customer-side header.
                    _dBContext.AddParameters("SQdecDiscPerc", entity.DiscPerc);
                    _dBContext.AddParameters("SQdecDiscAmt", entity.DiscAmt);
                    _dBContext.AddParameters("SQdecDiscAmtF", entity.DiscAmtF);
                    _dBContext.AddParameters("SQstrDiscFormatted", entity.DiscFormatted);
                    _dBContext.AddParameters("SQstrOrdFQDocID", DBNull.Value);
                    // The FQConvert, SOCopy and SOCopyMulti flags come from the entity. The
                    // customer-side header procedure takes no such parameters.
                    _dBContext.AddParameters("SQbitFQConvert", entity.FQConvert);
                    _dBContext.AddParameters("SQbitSOCopy", entity.SOCopy);
                    _dBContext.AddParameters("SQbitSOCopyMulti", entity.SOCopyMulti);
                    // The status type is always DBNull, as in the customer-side header.
                    _dBContext.AddParameters("SQstrStatusTypeCode", DBNull.Value);
                    _dBContext.AddParameters("SQbitBookmark", entity.Bookmark);
                    _dBContext.AddParameters("SQstrAddInfo", entity.AddInfo);
                    _dBContext.AddParameters("SQstrReference", entity.Reference);
                    // SQstrPaidBy receives entity.PaidBy, the same value given to SQintPaidBy
                    // above.
                    _dBContext.AddParameters("SQstrPaidBy", entity.PaidBy);
                    // Executes the vendor-side header procedure. Its result is not read.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    // Save runs before Complete, so a failing Save leaves the transaction
                    // uncommitted.
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller. The method otherwise returns only "Done".
                throw ex;
            }
        }

        /// <summary>
        /// This method will get invoice doc count.
        /// </summary>
        /// <param name="docnumber">Document Number</param>
        /// <returns>Returns count</returns>
        public int GetInvoiceDocCount(string docnumber)
        {
            // Counts the customer-side header rows whose strInvDocID equals docnumber exactly. For
            // example, a document already imported once gives 1 and a new one gives 0. No
            // transaction scope is used.
            return _dBContext.Repository<tblInvoiceDoc>().Table().Count(a => a.strInvDocID == docnumber);
        }

        /// <summary>
        /// This method will get invoice doc count.
        /// </summary>
        /// <param name="docnumber">Document Number</param>
        /// <returns>Returns count</returns>
        public int GetInvoiceDocPCount(string docnumber)
        {
            // Works like GetInvoiceDocCount, but matches strInvPDocID in the vendor-side header
            // table.
            return _dBContext.Repository<tblInvoiceDocP>().Table().Count(a => a.strInvPDocID == docnumber);
        }

        /// <summary>
        /// This method will get customer list.
        /// </summary>
        /// <returns>Returns IEnumerable CustomerEntity</returns>
        public IEnumerable<CustomerEntity> GetCustomersListByCustName(string customerid)
        {
            // A failure in the procedure call is rethrown unchanged. No transaction scope is
            // opened for this read.
            try
            {
                _dBContext.ProcedureName = "GetCustomersListByCustName";
                _dBContext.CreateParameters();
                // The argument goes into the CustID parameter, whatever the method name suggests.
                _dBContext.AddParameters("CustID", customerid);

                // ToList reads every row before the method returns. The caller then gets a filled
                // list rather than a pending query on the shared context.
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will get vendor list.
        /// </summary>
        /// <returns>Returns IEnumerable VendorEntity</returns>
        public IEnumerable<VendorEntity> GetVendorsListByVendName(string customerid)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorsListByVendName";
                _dBContext.CreateParameters();
                // The argument, named customerid, is sent as the VendID parameter.
                _dBContext.AddParameters("VendID", customerid);

                // The rows are read into a list before the method returns, as in the customer
                // lookup.
                return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method will fetch record form UtilityPervHistoryLines.
        /// </summary>
        /// <returns>Returns IEnumerable UtilityPervHistoryLinesEntity</returns>
        public IEnumerable<UtilityPervHistoryLinesEntity> GetUtilityPervHistoryLinesList(string docnumber, int doctype)
        {
            try
            {
                // This read also runs inside a transaction scope and calls Save and Complete, like
                // the write methods.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetUtilityPervHistoryLinesList";
                    _dBContext.CreateParameters();
                    // The rows are selected by the pair of document number and document type.
                    _dBContext.AddParameters("strDocNumber", docnumber);
                    _dBContext.AddParameters("intDocType", doctype);
                    // The rows come back as ExecWithStoreProcedure returns them, with no ToList
                    // call.
                    var data = _dBContext.ExecWithStoreProcedure<UtilityPervHistoryLinesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return data;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method updates InvoiceDocDT.
        /// </summary>
        /// <param name="invDocID">The Document Number.</param>
        /// <param name="lineno">The Line number.</param>
        /// <param name="partdescription">The Part Description.</param>
        /// <returns>Returns Status.</returns>
        public string UpdateInvoiceDocDT(string invDocID, int lineno, string partdescription)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Changes the part description of one customer-side detail line, chosen by
                    // document ID and line number.
                    _dBContext.ProcedureName = "UpdateInvoiceDocDT";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strInvDocID", invDocID);
                    _dBContext.AddParameters("intLineNo", lineno);
                    _dBContext.AddParameters("strPartDesc", partdescription);
                    // Runs the update. The method does not read how many rows changed, so a
                    // missing document or line still returns "Done".
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown, and the scope is never completed.
                throw ex;
            }
        }

        /// <summary>
        /// This method updates InvoiceDocPDT.
        /// </summary>
        /// <param name="invDocID">The Document Number.</param>
        /// <param name="lineno">The Line number.</param>
        /// <param name="partdescription">The Part Description.</param>
        /// <returns>Returns Status.</returns>
        public string UpdateInvoiceDocPDT(string invDocID, int lineno, string partdescription)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Works like UpdateInvoiceDocDT, for the vendor-side detail table. It uses the
                    // same three parameter names, strInvDocID included.
                    _dBContext.ProcedureName = "UpdateInvoiceDocPDT";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strInvDocID", invDocID);
                    _dBContext.AddParameters("intLineNo", lineno);
                    _dBContext.AddParameters("strPartDesc", partdescription);
                    // As with the customer-side update, the number of rows changed is not read.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller, so the method never returns a failure string.
                throw ex;
            }
        }

        /// <summary>
        /// This method is used to save Invoice Doc Detail.
        /// </summary>
        /// <returns>Returns Status</returns>
        public string ImportInvoiceDocDT(InvoiceDocDTEntity entity, string costCode, int module)
        {
            // Three steps run under one scope: the detail procedure, an optional project row, and
            // the revision procedure. If a later step throws, Complete is not reached and none of
            // them commits.
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {

                    
                    // The first step writes the detail line through a procedure.
                    _dBContext.ProcedureName = "ImportPastelInvoiceDocDT";
                    _dBContext.CreateParameters();
                    // Every parameter for this detail procedure carries the SQ prefix. InvDocID
                    // and LineNo together name the line.
                    _dBContext.AddParameters("SQstrInvDocID", entity.InvDocID);
                    _dBContext.AddParameters("SQintLineNo", entity.LineNo);
                    // PartNumber and PartDesc are trimmed. A null in either throws a
                    // NullReferenceException here, before any database call, so nothing is
                    // written.
                    _dBContext.AddParameters("SQstrPartNumber", entity.PartNumber.Trim());
                    _dBContext.AddParameters("SQstrLocation", entity.Location);
                    _dBContext.AddParameters("SQstrPartDesc", entity.PartDesc.Trim());
                    // Quantity, unit, type and the home-currency prices and line totals are copied
                    // from the entity. No line total is recomputed from quantity and price here.
                    _dBContext.AddParameters("SQdecQty", entity.Qty);
                    _dBContext.AddParameters("SQstrUnit", entity.Unit);
                    _dBContext.AddParameters("SQintType", entity.Type);
                    _dBContext.AddParameters("SQdecPriceEaExc", entity.PriceEaExc);
                    _dBContext.AddParameters("SQdecLineTotExc", entity.LineTotExc);
                    _dBContext.AddParameters("SQdecLineTaxAmt", entity.LineTaxAmt);
                    _dBContext.AddParameters("SQdecPriceEaInc", entity.PriceEaInc);
                    _dBContext.AddParameters("SQdecLineTotInc", entity.LineTotInc);
                    _dBContext.AddParameters("SQstrTaxCode", entity.TaxCode);
                    // The foreign-currency line amounts are copied as given, alongside the
                    // currency code and the foreign flag.
                    _dBContext.AddParameters("SQstrCurrency", entity.Currency);
                    _dBContext.AddParameters("SQbitIsForeign", entity.IsForeign);
                    _dBContext.AddParameters("SQdecPriceEaExcF", entity.PriceEaExcF);
                    _dBContext.AddParameters("SQdecLineTotExcF", entity.LineTotExcF);
                    _dBContext.AddParameters("SQdecLineTaxAmtF", entity.LineTaxAmtF);
                    _dBContext.AddParameters("SQdecEaIncTaxF", entity.EaIncTaxF);
                    _dBContext.AddParameters("SQdecTotIncTaxF", entity.TotIncTaxF);
                    // All six InvField and twelve LineField parameters are fixed empty strings.
                    // SQstrPartExtendedDesc at the end gets the same.
                    _dBContext.AddParameters("SQstrInvField1", "");
                    _dBContext.AddParameters("SQstrInvField2", "");
                    _dBContext.AddParameters("SQstrInvField3", "");
                    _dBContext.AddParameters("SQstrInvField4", "");
                    _dBContext.AddParameters("SQstrInvField5", "");
                    _dBContext.AddParameters("SQstrInvField6", "");
                    _dBContext.AddParameters("SQstrLineField1", "");
                    _dBContext.AddParameters("SQstrLineField2", "");
                    _dBContext.AddParameters("SQstrLineField3", "");
                    _dBContext.AddParameters("SQstrLineField4", "");
                    _dBContext.AddParameters("SQstrLineField5", "");
                    _dBContext.AddParameters("SQstrLineField6", "");
                    _dBContext.AddParameters("SQstrLineField7", "");
                    _dBContext.AddParameters("SQstrLineField8", "");
                    _dBContext.AddParameters("SQstrLineField9", "");
                    _dBContext.AddParameters("SQstrLineField10", "");
                    _dBContext.AddParameters("SQstrLineField11", "");
                    _dBContext.AddParameters("SQstrLineField12", "");
                    // The line discount values and the DiscountTax flag are copied from the entity
                    // as given.
                    _dBContext.AddParameters("SQdecLineDiscPerc", entity.LineDiscPerc);
                    _dBContext.AddParameters("SQdecLineDiscAmt", entity.LineDiscAmt);
                    _dBContext.AddParameters("SQdecLineDiscAmtF", entity.LineDiscAmtF);
                    _dBContext.AddParameters("SQbitDiscountTax", entity.DiscountTax);
                    // The stock quantity, stock unit, standard cost, last purchase price per unit,
                    // COGS and the SO quantities all come straight from the entity.
                    _dBContext.AddParameters("SQdecStockQty", entity.StockQty);
                    _dBContext.AddParameters("SQstrStockUnit", entity.StockUnit);
                    _dBContext.AddParameters("SQdecStandardCost", entity.StandardCost);
                    _dBContext.AddParameters("SQdecLastPPUnit", entity.LastPPUnit);
                    // A null, empty or whitespace-only SalesName becomes "". For example, "  " is
                    // sent as "". The customer-side header instead sends DBNull, and only for
                    // null.
                    _dBContext.AddParameters("SQstrSalesName", !string.IsNullOrWhiteSpace(entity.SalesName) ? entity.SalesName : "");
                    _dBContext.AddParameters("SQdecCOGS", entity.COGS);
                    _dBContext.AddParameters("SQdecSOQty", entity.SOQty);
                    _dBContext.AddParameters("SQdecSOQtyRemain", entity.SOQtyRemain);
                    _dBContext.AddParameters("SQstrPartExtendedDesc", "");

                    // Executes the detail procedure. Its result is not read.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    // A project row is written only when costCode holds text. A null or empty cost
                    // code skips this branch.
                    if (!string.IsNullOrEmpty(costCode))
                    {
                        // A shorter document ID is used whole. A longer ID keeps only its first
                        // 50 characters.
                        tblInvoiceDocDTPrj prj = new tblInvoiceDocDTPrj
                        {
                            strInvDocID = entity.InvDocID.Substring(0, Math.Min(50, entity.InvDocID.Length)),
                            intLineNo = entity.LineNo,
                            strProjNumber = costCode
                        };
                        // The project row goes in through the repository, not a procedure. Save
                        // follows at once, before the revision step.
                        _dBContext.Repository<tblInvoiceDocDTPrj>().Insert(prj);
                        _dBContext.Save();

                    }



                    // The shared context is pointed at a second procedure. CreateParameters runs
                    // again before this call's own parameters are added.
                    _dBContext.ProcedureName = "InsertInvoiceDocREVForCustInvHist";
                    _dBContext.CreateParameters();
                    // The module value is passed through from the caller unchanged.
                    _dBContext.AddParameters("Module", module);
                    // Takes the same first 50 characters as the project row, so both refer to the
                    // same document key.
                    _dBContext.AddParameters("DocID", entity.InvDocID.Substring(0, Math.Min(50, entity.InvDocID.Length)));
                    // The revision status is always 1 here, the same value the open-items revision
                    // method sends.
                    _dBContext.AddParameters("RevisionNumberStatus", 1);
                    // Runs the revision procedure. Its result is not read.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                    // The final Save runs before Complete, so a failure here still leaves all
                    // three steps uncommitted.
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Rethrows whatever any of the three steps raised.
                throw ex;
            }
        }

        /// <summary>
        /// This method will save tblInvoiceREV and tblInvoiceREVDT for Open Items
        /// </summary>
        /// <param name="docNumber">Document Number</param>
        /// <returns>Returns Status</returns>
        public string InsertInvoiceREVAndREVDTForOpenItems(string docNumber)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // A single procedure call under a transaction scope, set up in the usual
                    // order: name, CreateParameters, parameters, execute.
                    _dBContext.ProcedureName = "InsertInvoiceREVAndREVDTForOpenItems";
                    _dBContext.CreateParameters();
                    // The document number is sent as given: it is not trimmed or shortened, unlike
                    // the IDs sent by the line imports.
                    _dBContext.AddParameters("DocNumber", docNumber);
                    _dBContext.AddParameters("RevisionNumberStatus", 1);
                    // Executes the procedure and does not read its result.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller. The method returns only "Done".
                throw ex;
            }
        }


        /// <summary>
        /// This method is used to save Invoice DocP Detail.
        /// </summary>
        /// <param name="entity">Entity that contains data for InvoiceDocPDTEntity.</param>
        /// <param name="costCode">Cost Code for Project.</param>
        /// <param name="module">Module type</param>
        /// <returns>Returns Status</returns>
        public string ImportInvoiceDocPDT(InvoiceDocPDTEntity entity, string costCode, int module)
        {
            try
            {
                // Three steps share this scope: the detail row, an optional project row, and the
                // revision procedure. A failure in any of them means Complete is never called.
                using (TransactionScope ts = new TransactionScope())
                {
                    // Unlike the customer-side detail import, this builds the row object directly
                    // rather than calling a procedure. PartNumber and PartDesc are not trimmed,
                    // and bitFrom and strOrdPGDocID are fixed to false and an empty string.
                    tblInvoiceDocPDT Result = new tblInvoiceDocPDT
                    {
                        strInvPDocID = entity.InvPDocID,
                        intLineNo = entity.LineNo,
                        strPartNumber = entity.PartNumber,
                        strLocation = entity.Location,
                        strPartDesc = entity.PartDesc,
                        decBuyQty = entity.BuyQty,
                        strBuyUnit = entity.BuyUnit,
                        decStockQty = entity.StockQty,
                        strStockUnit = entity.StockUnit,
                        intType = entity.Type,
                        decPriceEaExc = entity.PriceEaExc,
                        decLineTotExc = entity.LineTotExc,
                        decLineTaxAmt = entity.LineTaxAmt,
                        strTaxCode = entity.TaxCode,
                        decEaIncTax = entity.EaIncTax,
                        decTotIncTax = entity.TotIncTax,
                        imgTaxObj = entity.TaxObj,

                        strCurrency = entity.Currency,
                        bitIsForeign = entity.IsForeign,
                        decPriceEaExcF = entity.PriceEaExcF,
                        decLineTotExcF = entity.LineTotExcF,
                        decLineTaxAmtF = entity.LineTaxAmtF,
                        decEaIncTaxF = entity.EaIncTaxF,
                        decTotIncTaxF = entity.TotIncTaxF,
                        strInvField1 = entity.InvField1,
                        strInvField2 = entity.InvField2,
                        strInvField3 = entity.InvField3,
                        strInvField4 = entity.InvField4,
                        strInvField5 = entity.InvField5,
                        strInvField6 = entity.InvField6,
                        strLineField1 = entity.LineField1,
                        strLineField2 = entity.LineField2,
                        strLineField3 = entity.LineField3,
                        strLineField4 = entity.LineField4,
                        strLineField5 = entity.LineField5,

                        strLineField6 = entity.LineField6,
                        strLineField7 = entity.LineField7,
                        strLineField8 = entity.LineField8,
                        strLineField9 = entity.LineField9,
                        strLineField10 = entity.LineField10,
                        strLineField11 = entity.LineField11,
                        strLineField12 = entity.LineField12,

                        decLineDiscPerc = entity.LineDiscPerc,
                        decLineDiscAmt = entity.LineDiscAmt,
                        decLineDiscAmtF = entity.LineDiscAmtF,
                        bitDiscountTax = entity.DiscountTax,
                        strOrdSODocID = entity.OrdSODocID,
                        strPartExtendedDesc = entity.PartExtendedDesc,
                        decItemWeight = entity.ItemWeight,
                        decVolumetricWeight = entity.VolumetricWeight,
                        bitFrom = false,
                        strOrdPGDocID = String.Empty,
                    };

                    // The detail row is inserted and saved first. The project row and the revision
                    // call below come after it.
                    _dBContext.Repository<tblInvoiceDocPDT>().Insert(Result);
                    _dBContext.Save();


                    // A project row is written only for a non-empty costCode, as in the
                    // customer-side detail import.
                    if (!string.IsNullOrEmpty(costCode))
                    {
                        // Keeps at most the first 50 characters of the ID. A shorter ID is used
                        // whole.
                        tblInvoiceDocPDTPrj prj = new tblInvoiceDocPDTPrj
                        {
                            strInvPDocID = entity.InvPDocID.Substring(0, Math.Min(50, entity.InvPDocID.Length)),
                            intLineNo = entity.LineNo,
                            strProjNumber = costCode
                        };
                        // Saved at once, still inside the same uncompleted scope.
                        _dBContext.Repository<tblInvoiceDocPDTPrj>().Insert(prj);
                        _dBContext.Save();

                    }

                    // The shared context is pointed at the revision procedure. CreateParameters
                    // runs again before this call's own parameters.
                    _dBContext.ProcedureName = "InsertInvoicePDocREVForCustInvHist";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Module", module);
                    // Cuts the ID to its first 50 characters, as for the project row. The detail
                    // row above stores the full ID, so for IDs of 50 characters or fewer all three
                    // use the same value.
                    _dBContext.AddParameters("PDocID", entity.InvPDocID.Substring(0, Math.Min(50, entity.InvPDocID.Length)));
                    _dBContext.AddParameters("RevisionNumberStatus", 1);
                    // Executes the revision procedure. Its result is not read.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());



                    // Save comes before Complete, so a failure here still leaves the line
                    // uncommitted.
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                // Rethrows any failure from the insert, the project row or the revision call.
                throw ex;
            }
        }

        /// <summary>
        /// This method will get invoice doc details count by vendname and vendinvoice.
        /// </summary>
        /// <param name="vendName">Vendor Name</param>
        /// <param name="vendInvNo">Vendor Invoice Number</param>
        /// <returns>Returns count</returns>
        public int GetInvoiceDocPCountByVend(string vendName, string vendInvNo)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Counts vendor-side headers by vendor name plus vendor invoice number, not by
                    // document ID.
                    _dBContext.ProcedureName = "GetInvoiceDocPCount";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strVendName", vendName);
                    _dBContext.AddParameters("strVendInvNo", vendInvNo);
                    // FirstOrDefault gives 0 when the procedure returns no row, so no row reads
                    // the same as a count of zero.
                    var data = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    ts.Complete();

                    return data;
                }
            }
            catch (Exception ex)
            {

                // Rethrows to the caller.
                throw ex;
            }

        }

        /// <summary>
        /// This method will get open items.
        /// </summary>
        /// <returns>Returns IEnumerable OpenItemEntity</returns>
        public IEnumerable<OpenItemEntity> GetOpenItems()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // This overload takes only the procedure name. No parameters are set up, and
                    // ProcedureName on the shared context is not touched.
                    var data = _dBContext.ExecWithStoreProcedure<OpenItemEntity>("GetOpenItems");
                    _dBContext.Save();
                    ts.Complete();

                    return data;
                }
            }
            catch (Exception ex)
            {

                // Rethrows to the caller.
                throw ex;
            }

        }


        /// <summary>
        /// This method will get invoice doc count.
        /// </summary>
        /// <param name="custname">Customer Name</param>
        /// <param name="docnumber">Document Number</param>
        /// <returns>Returns count</returns>
        public int GetInvoiceDocOICount(string custname, string docnumber)
        {
            // Counts only rows whose customer name and document ID match and whose notes are
            // exactly "Conversion Transaction". A row with the same ID but other notes is not
            // counted, so it gives 0.
            return _dBContext.Repository<tblInvoiceDoc>().Table().Count(a => a.strCustName == custname && a.strInvDocID == docnumber && a.strNotes == "Conversion Transaction");
        }

        /// <summary>
        /// This method will get invoice doc count.
        /// </summary>
        /// <param name="vendname">Vendor Name</param>
        /// <param name="docnumber">Document Number</param>
        /// <returns>Returns count</returns>
        public int GetInvoiceDocPOICount(string vendname, string docnumber)
        {
            // Works like GetInvoiceDocOICount, but on the vendor-side table, matching the vendor
            // name and strInvPDocID with the same notes value.
            return _dBContext.Repository<tblInvoiceDocP>().Table().Count(a => a.strVendName == vendname && a.strInvPDocID == docnumber && a.strNotes == "Conversion Transaction");
        }

        /// <summary>
        /// Runs GetCustomersDataOI for one customer name inside a transaction scope, with Save and
        /// Complete, and returns the rows as the call gives them.
        /// </summary>
        public IEnumerable<CustomerOIEntity> GetCustomersDataOI(string custname)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Set up in the usual order on the shared context: name, CreateParameters,
                    // parameter, execute.
                    _dBContext.ProcedureName = "GetCustomersDataOI";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strCustName", custname);
                    var data = _dBContext.ExecWithStoreProcedure<CustomerOIEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();

                    return data;
                }
            }
            catch (Exception ex)
            {

                // Rethrows to the caller.
                throw ex;
            }

        }

        /// <summary>
        /// Works like GetCustomersDataOI for a vendor name, and returns rows of the same
        /// CustomerOIEntity type.
        /// </summary>
        public IEnumerable<CustomerOIEntity> GetVendorsDataOI(string vendname)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetVendorsDataOI";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strVendName", vendname);
                    var data = _dBContext.ExecWithStoreProcedure<CustomerOIEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();

                    return data;
                }
            }
            catch (Exception ex)
            {

                // Rethrows to the caller.
                throw ex;
            }

        }


        /// <summary>
        /// This method will get GetCustTrans.
        /// </summary>
        /// <returns>Returns int</returns>
        public int GetCustTrans()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Reads the first value as a short, or 0 when no row comes back. It is widened
                    // to int on return.
                    var data = _dBContext.ExecWithStoreProcedure<short>("GetCustTrans").FirstOrDefault();
                    _dBContext.Save();
                    ts.Complete();

                    return data;
                }
            }
            catch (Exception ex)
            {

                // Rethrows to the caller.
                throw ex;
            }
        }

        #endregion
    }
}
