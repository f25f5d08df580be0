/*
 * Reads and writes the data behind sales documents: invoice and order lines, serial numbers,
 * vouchers, revision numbers, rebates, inventory extras and pick tickets. It uses two access
 * paths. Most methods call a stored procedure through the shared _dBContext in a fixed order: set
 * ProcedureName, call CreateParameters, add named parameters, then execute with
 * GetExecuteSqlCommand and Parameters.ToArray(). The rest run LINQ queries over repository tables.
 * The procedure name and the parameters live on that shared context, so one method's setup and
 * execution must finish before another method starts its own setup on the same context. All
 * methods but GetInvoiceDocDTSerialDataForAdjust catch exceptions and throw them again.
 */
namespace Palladium.BusinessService.AccountsReceivable
{
    using System;
    using System.Linq;
    using Palladium.Entities;
    using Palladium.Model;
    using Palladium.Model.DBContext;
    using Palladium.Common;
    using Palladium.Common.Enums;
    using System.Collections.Generic;
    using Palladium.Entities.CommonEntity;

    public partial class SalesService : BaseService
    {
        #region GetInvoiceDocDT

        /// <summary>
        /// Returns the invoice detail rows for docNumber from the GetInvoiceDocDT procedure. The
        /// two calc integers, the credit flag and the default location are passed unchanged as
        /// named parameters, so their effect on the rows is decided inside the procedure.
        /// </summary>
        public IEnumerable<InvoiceDocDTEntity> GetInvoiceDocDT(string docNumber, int gpCalcInvLevel, int gpCalcLPP, bool IsInvoiceCredit, string defaultInvLocation)
        {
            try
            {
                // Clears any parameters left on the shared context first. This is the only method
                // here that calls ClearParameters before CreateParameters.
                _dBContext.ClearParameters();
                _dBContext.ProcedureName = "GetInvoiceDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                _dBContext.AddParameters("IsInvoiceCredit", IsInvoiceCredit);
                _dBContext.AddParameters("DefaultInvLocation", defaultInvLocation);
                // Copying the result into a new List enumerates every row inside the try block.
                // The caller gets a fully read list, and any error while reading rows is raised
                // here rather than later.
                return new List<InvoiceDocDTEntity>(_dBContext.ExecWithStoreProcedure<InvoiceDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetOrderDocData
        /// <summary>
        /// Loads one order header by exact document number and projects its columns onto
        /// OrderDocEntity. FirstOrDefault returns the type's default when no order matches, and
        /// ignores any matches after the first.
        /// </summary>
        public OrderDocEntity GetOrderDocData(string docNumber)
        {
            try
            {
                // The two projections differ only in DocumentSignature. Above
                // MobileDatabaseVersion 1344 it is read from varDocumentSignature; otherwise it
                // keeps its default. A field added to one branch must also be added to the other,
                // or the result will depend on the version.
                if (MobileDatabaseVersion > 1344)
                {
                    // CustomerDescription and CustomerEmail fall back to an empty string when the
                    // order has no linked tblCustomer row, so neither field is null because of a
                    // missing customer.
                    return _dBContext.Repository<tblOrderDoc>().Table().Where(s => s.strOrdDocID == docNumber).Select(orderDoc => new OrderDocEntity
                    {
                        DocumentNumber = orderDoc.strOrdDocID,
                        SystemDate = orderDoc.dteSystemDate,
                        JournalDate = orderDoc.dteJournalDate,
                        Required = orderDoc.dteRequired,
                        UserName = orderDoc.strUserName,
                        SoldTo = orderDoc.strSoldTo,
                        ShipTo = orderDoc.strShipTo,
                        Reference = orderDoc.strReference,
                        SubTotal = orderDoc.decSubTotal,
                        VAT = orderDoc.decVAT,
                        Total = orderDoc.decTotal,
                        Notes = orderDoc.strNotes,
                        Printed = orderDoc.bitPrinted,
                        Emailed = orderDoc.bitEmailed,
                        IsCleared = orderDoc.bitCleared,
                        SalesName = orderDoc.strSalesName,
                        AdditionalInfo = orderDoc.strAddInfo,
                        CurrencyCode = orderDoc.strCurrency,
                        IsForeign = orderDoc.bitIsForeign,
                        IsRepair = orderDoc.bitIsRepair,
                        SubTotalForeign = orderDoc.decSubTotalF,
                        VATForeign = orderDoc.decVATF,
                        TotalForeign = orderDoc.decTotalF,
                        ExchangeRate = orderDoc.decExchange,
                        Term = orderDoc.strTerm,
                        Dept = orderDoc.intDept,
                        Field1 = orderDoc.strField1,
                        Field2 = orderDoc.strField2,
                        Field3 = orderDoc.strField3,
                        Field4 = orderDoc.strField4,
                        Field5 = orderDoc.strField5,
                        Field6 = orderDoc.strField6,
                        Field7 = orderDoc.strField7,
                        Field8 = orderDoc.strField8,
                        Field9 = orderDoc.strField9,
                        Field10 = orderDoc.strField10,
                        Field11 = orderDoc.strField11,
                        Field12 = orderDoc.strField12,
                        Field13 = orderDoc.dteField13,
                        Field14 = orderDoc.dteField14,
                        SubFormatted = orderDoc.strSubFormated,
                        VATFormatted = orderDoc.strVATFormatted,
                        TotalFormatted = orderDoc.strTotFormatted,
                        CustomerName = orderDoc.strCustName,
                        DiscountPercentage = orderDoc.decDiscPerc,
                        DiscountAmount = orderDoc.decDiscAmt,
                        DiscountAmountForeign = orderDoc.decDiscAmtF,
                        DiscountFormatted = orderDoc.strDiscFormatted,
                        StatusTypeCode = orderDoc.strStatusTypeCode,
                        TotalWeight = orderDoc.decTotalWeight,
                        TotalVolWeight = orderDoc.decTotalVolWeight,
                        SOReasonCode = orderDoc.strSOReasonCode,
                        DeliveryCost = orderDoc.decDeliveryCost,
                        DeliveryCostForeign = orderDoc.decDeliveryCostF,
                        DeliveryCostFormatted = orderDoc.strDeliveryCostFormatted,
                        DelMethodCode = orderDoc.strDelMethodCode,
                        StoreNumber = orderDoc.strStoreNumber,
                        EDI = orderDoc.strEDI,
                        CustomerDescription = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strCustDesc,
                        CustomerEmail = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strEmail,
                        Bookmark = orderDoc.bitBookmark,
                        DocumentSignature = orderDoc.varDocumentSignature,
                    }).FirstOrDefault();

                }
                else
                {
                    // Same mapping as the branch above, without the DocumentSignature column. The
                    // same empty-string fallback applies to the customer fields.
                    return _dBContext.Repository<tblOrderDoc>().Table().Where(s => s.strOrdDocID == docNumber).Select(orderDoc => new OrderDocEntity
                    {
                        DocumentNumber = orderDoc.strOrdDocID,
                        SystemDate = orderDoc.dteSystemDate,
                        JournalDate = orderDoc.dteJournalDate,
                        Required = orderDoc.dteRequired,
                        UserName = orderDoc.strUserName,
                        SoldTo = orderDoc.strSoldTo,
                        ShipTo = orderDoc.strShipTo,
                        Reference = orderDoc.strReference,
                        SubTotal = orderDoc.decSubTotal,
                        VAT = orderDoc.decVAT,
                        Total = orderDoc.decTotal,
                        Notes = orderDoc.strNotes,
                        Printed = orderDoc.bitPrinted,
                        Emailed = orderDoc.bitEmailed,
                        IsCleared = orderDoc.bitCleared,
                        IsRepair = orderDoc.bitIsRepair,
                        SalesName = orderDoc.strSalesName,
                        AdditionalInfo = orderDoc.strAddInfo,
                        CurrencyCode = orderDoc.strCurrency,
                        IsForeign = orderDoc.bitIsForeign,
                        SubTotalForeign = orderDoc.decSubTotalF,
                        VATForeign = orderDoc.decVATF,
                        TotalForeign = orderDoc.decTotalF,
                        ExchangeRate = orderDoc.decExchange,
                        Term = orderDoc.strTerm,
                        Dept = orderDoc.intDept,
                        Field1 = orderDoc.strField1,
                        Field2 = orderDoc.strField2,
                        Field3 = orderDoc.strField3,
                        Field4 = orderDoc.strField4,
                        Field5 = orderDoc.strField5,
                        Field6 = orderDoc.strField6,
                        Field7 = orderDoc.strField7,
                        Field8 = orderDoc.strField8,
                        Field9 = orderDoc.strField9,
                        Field10 = orderDoc.strField10,
                        Field11 = orderDoc.strField11,
                        Field12 = orderDoc.strField12,
                        Field13 = orderDoc.dteField13,
                        Field14 = orderDoc.dteField14,
                        SubFormatted = orderDoc.strSubFormated,
                        VATFormatted = orderDoc.strVATFormatted,
                        TotalFormatted = orderDoc.strTotFormatted,
                        CustomerName = orderDoc.strCustName,
                        DiscountPercentage = orderDoc.decDiscPerc,
                        DiscountAmount = orderDoc.decDiscAmt,
                        DiscountAmountForeign = orderDoc.decDiscAmtF,
                        DiscountFormatted = orderDoc.strDiscFormatted,
                        StatusTypeCode = orderDoc.strStatusTypeCode,
                        TotalWeight = orderDoc.decTotalWeight,
                        TotalVolWeight = orderDoc.decTotalVolWeight,
                        SOReasonCode = orderDoc.strSOReasonCode,
                        DeliveryCost = orderDoc.decDeliveryCost,
                        DeliveryCostForeign = orderDoc.decDeliveryCostF,
                        DeliveryCostFormatted = orderDoc.strDeliveryCostFormatted,
                        DelMethodCode = orderDoc.strDelMethodCode,
                        StoreNumber = orderDoc.strStoreNumber,
                        EDI = orderDoc.strEDI,
                        CustomerDescription = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strCustDesc,
                        CustomerEmail = orderDoc.tblCustomer == null ? string.Empty : orderDoc.tblCustomer.strEmail,
                        Bookmark = orderDoc.bitBookmark,
                        
                    }).FirstOrDefault();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetOrderDocDTData
        /// <summary>
        /// Returns the order detail lines for docNumber from the GetOrderDocDTData procedure.
        /// Unlike GetInvoiceDocDT, it sends no credit flag and does not call ClearParameters. The
        /// defaultLocation argument is sent under the name DefaultInvLocation.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> GetOrderDocDTData(string docNumber, int gpCalcInvLevel, int gpCalcLPP, string defaultLocation)
        {
            try
            {
                // Follows the setup order shared by every procedure call here. The name and
                // parameters must be in place before GetExecuteSqlCommand builds the command.
                _dBContext.ProcedureName = "GetOrderDocDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                _dBContext.AddParameters("DefaultInvLocation", defaultLocation);

                // Copying into a List reads all rows before returning, so errors while reading
                // rows reach the catch block here.
                return new List<OrderDocDTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetInvImageCount
        /// <summary>
        /// Returns the image count for one part number from the InventoryImageCount procedure.
        /// FirstOrDefault on int gives 0 when the procedure returns no row, so "no images" and "no
        /// result" both come back as 0.
        /// </summary>
        public int GetInvImageCount(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "InventoryImageCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetDimensionList 
        /// <summary>
        /// Returns the dimension rows for a document from the GetDimensionList procedure. The rows
        /// are copied into a List, so they are read inside the try block.
        /// </summary>
        public IEnumerable<InvoiceDocDimensionsEntity> GetDimensionList(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetDimensionList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new List<InvoiceDocDimensionsEntity>(_dBContext.ExecWithStoreProcedure<InvoiceDocDimensionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetInventoryImageCount
        /// <summary>
        /// Returns a sequence of strings from the GetInventoryImageCount procedure, which takes no
        /// parameters. CreateParameters is still called, keeping the usual setup order before
        /// Parameters.ToArray() is read.
        /// </summary>
        public IEnumerable<string> GetInventoryImageCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryImageCount";
                _dBContext.CreateParameters();

                // The result is returned as ExecWithStoreProcedure gives it, without copying.
                // Whether rows are already read when the method returns depends on that call.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetVoucherCount
        
        /// <summary>
        /// Counts the voucher rows for docNumber whose bitPrinted flag is false. Together with
        /// GetVoucherReprintCount, this splits a document's vouchers by printed flag. Count runs
        /// the query immediately, so an empty match returns 0.
        /// </summary>
        public int GetVoucherPrintCount(string docNumber)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocDTVoucher>().Table().Where(s => s.strInvDocID == docNumber && s.bitPrinted == false).Count();
            }
            catch (Exception exception)
            {
                throw (exception);
            }

        }

        /// <summary>
        /// Counts the voucher rows for docNumber whose bitPrinted flag is true. If a document has 3
        /// printed and 2 unprinted vouchers, this returns 3 and GetVoucherPrintCount returns 2.
        /// </summary>
        public int GetVoucherReprintCount(string docNumber)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocDTVoucher>().Table().Where(s => s.strInvDocID == docNumber && s.bitPrinted == true).Count();
            }
            catch (Exception exception)
            {
                throw (exception);
            }

        }
        #endregion

        #region GetInvoiceDocDTSerialDataByPartNumber
        /// <summary>
        /// Returns the serial rows for a document, selected by part number instead of line number,
        /// through the GetInvoiceDocDTSerialDataByPartNumber procedure. The rows are copied into a
        /// List before returning.
        /// </summary>
        public IEnumerable<InvoiceOrderDocDTSerialEntity> GetInvoiceDocDTSerialDataByPartNumber(string docNumber, string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocDTSerialDataByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("PartNumber", partNumber);
                return new List<InvoiceOrderDocDTSerialEntity>(_dBContext.ExecWithStoreProcedure<InvoiceOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion
        
        #region GetInvoiceDocDTSerialData
        /// <summary>
        /// Returns the serial rows for one invoice line, identified by document number and line
        /// number, read into a List inside the try block.
        /// </summary>
        public IEnumerable<InvoiceOrderDocDTSerialEntity> GetInvoiceDocDTSerialData(string docNumber, int lineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocDTSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNumber", lineNumber);
                return new List<InvoiceOrderDocDTSerialEntity>(_dBContext.ExecWithStoreProcedure<InvoiceOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetInvoiceDocDTBOMSerialData
        /// <summary>
        /// Returns the BOM serial rows for a document. The line number and the main line number are
        /// sent as separate parameters, and the procedure uses both to choose the rows.
        /// </summary>
        public IEnumerable<InvoiceDocDTBOMSerialEntity> GetInvoiceDocDTBOMSerialData(string docNumber, int lineNumber, int mainLineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocDTBOMSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNumber", lineNumber);
                _dBContext.AddParameters("MainLineNumber", mainLineNumber);
                return new List<InvoiceDocDTBOMSerialEntity>(_dBContext.ExecWithStoreProcedure<InvoiceDocDTBOMSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetOrderDocDTSerialData
        /// <summary>
        /// Calls GetOrderDocDTSerialData but returns only the first serial row for the order line.
        /// It returns the type's default when the procedure yields none, and drops any further
        /// rows.
        /// </summary>
        public InvoiceOrderDocDTSerialEntity GetOrderDocDTSerialData(string docNumber, int lineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDTSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNumber", lineNumber);

                return _dBContext.ExecWithStoreProcedure<InvoiceOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetInvoiceDocDTSerialDataForAdjust
        /// <summary>
        /// Calls the same GetInvoiceDocDTSerialData procedure with the same parameters as
        /// GetInvoiceDocDTSerialData. Here the rows are copied with ToArray, and with no try block
        /// any exception reaches the caller directly.
        /// </summary>
        public IEnumerable<InvoiceOrderDocDTSerialEntity> GetInvoiceDocDTSerialDataForAdjust(string docNumber, int lineNumber)
        {
            _dBContext.ProcedureName = "GetInvoiceDocDTSerialData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("LineNumber", lineNumber);
            return _dBContext.ExecWithStoreProcedure<InvoiceOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToArray();
        }
        #endregion

        #region GetCustomerTenderType
        /// <summary>
        /// Returns the tender type of the first customer whose name exactly matches customerName.
        /// When no customer matches, FirstOrDefault yields null for the string.
        /// </summary>
        public string GetCustomerTenderType(string customerName)
        {
            try
            {
                return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).Select(s => s.strTenderType).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetRevisionNumber
        
        /// <summary>
        /// Builds a list of revision numbers as strings for a document within one module. If
        /// revisions exist, it returns them, plus the next number when isRevAdjust is set. If none
        /// exist, it falls back to counting the document's header rows. The transaction type
        /// decides which header table is counted.
        /// </summary>
        public IEnumerable<string> GetRevisionNumber(string docNumber, int moduleNumber, bool isRevAdjust, ARSalesType transactionType)
        {
            try
            {
                // This empty list is replaced by the query result on the next statement. Numbers
                // stays 0 unless the switch below assigns it.
                List<string> RevisionNumber = new List<string>();
                int Numbers = 0;
                // Loads every stored revision number for this document and module, converted to
                // strings. The order follows whatever the query returns.
                RevisionNumber = _dBContext.Repository<tblInvoiceDocREV>().Table().Where(a => a.strInvDocID == docNumber && a.intModule == moduleNumber).Select(a => a.intRevisionNumber.ToString()).ToList();

                string RevNumber;
                // No revision rows exist for this document and module, so the result is built from
                // the document's header rows instead.
                if (RevisionNumber.Count() == 0)
                {
                    // Transaction types not listed in the switch leave Numbers at 0 and fall
                    // through to the maximum-revision lookup below.
                    switch (transactionType)
                    {
                        case ARSalesType.Invoice:
                        case ARSalesType.CreditNote:
                            // Invoices and credit notes count matching rows in the invoice header
                            // table. The Select before Count does not change the count.
                            Numbers = _dBContext.Repository<tblInvoiceDoc>().Table().Where(a => a.strInvDocID == docNumber).Select(a => a.strInvDocID).Count();
                            break;
                        case ARSalesType.SalesOrder:
                            // Sales orders, quotes, cash sales and SRV documents all count
                            // matching rows in the order header table with the same query.
                            Numbers = _dBContext.Repository<tblOrderDoc>().Table().Where(a => a.strOrdDocID == docNumber).Select(a => a.strOrdDocID).Count();
                            break;
                        case ARSalesType.Quote:
                            Numbers = _dBContext.Repository<tblOrderDoc>().Table().Where(a => a.strOrdDocID == docNumber).Select(a => a.strOrdDocID).Count();
                            break;
                        case ARSalesType.Cash:
                            Numbers = _dBContext.Repository<tblOrderDoc>().Table().Where(a => a.strOrdDocID == docNumber).Select(a => a.strOrdDocID).Count();
                            break;
                        case ARSalesType.SRV:
                            Numbers = _dBContext.Repository<tblOrderDoc>().Table().Where(a => a.strOrdDocID == docNumber).Select(a => a.strOrdDocID).Count();
                            break;
                    }
                    // Example: no revision rows, and one invoice header with this number, give
                    // Numbers 1, so the method returns ["1"].
                    if (Numbers > 0)
                    {
                        RevisionNumber.Add(Numbers.ToString());
                    }
                    else
                    {
                        // Takes the highest revision number stored for this document and module,
                        // using the same filter as the first query.
                        var _MAXRevisionNumber = _dBContext.Repository<tblInvoiceDocREV>().Table().Where(a => a.strInvDocID == docNumber && a.intModule == moduleNumber).Max(a => a.intRevisionNumber);
                        // A null maximum becomes null, whose ToString is an empty string. The
                        // check below skips it, so the returned list can be empty. A non-null
                        // maximum m becomes the string of m + 1.
                        RevNumber = (_MAXRevisionNumber == null ? (int?)null : _MAXRevisionNumber + 1).ToString();

                        if (!string.IsNullOrEmpty(RevNumber))
                        {
                            RevisionNumber.Add(RevNumber);
                        }
                    }

                    return RevisionNumber;
                }
                // For a revision adjustment, the next revision number is appended after the
                // existing ones. Example: stored revisions 1 and 2 give the maximum 2, so the
                // method returns ["1", "2", "3"].
                if (isRevAdjust)
                {
                    var _MAXRevisionNumber = _dBContext.Repository<tblInvoiceDocREV>().Table().Where(a => a.strInvDocID == docNumber && a.intModule == moduleNumber).Max(a => a.intRevisionNumber);
                    RevNumber = (_MAXRevisionNumber == null ? (int?)null : _MAXRevisionNumber + 1).ToString();

                    if (!string.IsNullOrEmpty(RevNumber))
                    {
                        RevisionNumber.Add(RevNumber);
                    }
                }

                // Without an adjustment, the existing revision numbers are returned unchanged.
                return RevisionNumber;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion
        
        #region AddRebateProcessDetails
        /// <summary>
        /// Writes one rebate detail row through the AddRebateDetails procedure, mapping each entity
        /// property to an SQ-prefixed parameter. The procedure's result is not read.
        /// </summary>
        public string AddRebateProcessDetails(RebateProcessDocEntity rebateProcessEntity)
        {
            try
            {
                _dBContext.ProcedureName = "AddRebateDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQintRebateProcessId", rebateProcessEntity.rebateProcessid);
                _dBContext.AddParameters("SQstrItemCode", rebateProcessEntity.DocItem);
                _dBContext.AddParameters("SQdecRebateValue", rebateProcessEntity.RebateValue);
                _dBContext.AddParameters("SQstrDocNumber", rebateProcessEntity.InvoiceDocNo);
                _dBContext.AddParameters("SQstrRebateItemCode", rebateProcessEntity.RebateItem);
                _dBContext.AddParameters("SQdecInvoiceQty", rebateProcessEntity.Qty);
                _dBContext.AddParameters("SQdecInvoiceCost", rebateProcessEntity.Cost);
                _dBContext.AddParameters("SQintInvoiceLineNo", rebateProcessEntity.intLineNo);
                _dBContext.AddParameters("SQdteProcessDate", rebateProcessEntity.ProcessDate);
                _dBContext.AddParameters("SQstrUserName", rebateProcessEntity.UserName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // The literal "done" is returned on every successful call. Failures come back only
                // as exceptions, never as a different string.
                return "done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region AddRebateProcessHeader

        /// <summary>
        /// Writes a rebate header through the AddRebateHeader procedure and returns the first
        /// integer the procedure yields.
        /// </summary>
        public int AddRebateProcessHeader(RebateProcessDocEntity rebateProcessDocEntity)
        {
            try
            {
                _dBContext.ProcedureName = "AddRebateHeader";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQintRebateId", rebateProcessDocEntity.RebateId);
                _dBContext.AddParameters("SQstrSupplierCode", rebateProcessDocEntity.SupplierCode);
                _dBContext.AddParameters("SQstrSupplierName", rebateProcessDocEntity.SupplierName);
                _dBContext.AddParameters("SQdteInvoiceDate", rebateProcessDocEntity.InvoiceDate);
                _dBContext.AddParameters("SQstrInvoiceNumber", rebateProcessDocEntity.InvoiceDocNo);
                _dBContext.AddParameters("SQdecInvoiceAmount", rebateProcessDocEntity.InvoiceAmount);
                _dBContext.AddParameters("SQstrProcessDocument", rebateProcessDocEntity.ProcessDocument);
                _dBContext.AddParameters("SQdecInvoiceTaxAmount", rebateProcessDocEntity.InvoiceTaxAmount);
                _dBContext.AddParameters("SQdteProcessDate", rebateProcessDocEntity.ProcessDate);
                _dBContext.AddParameters("SQstrUserName", rebateProcessDocEntity.UserName);
                // FirstOrDefault on int returns 0 when the procedure yields no row. Callers cannot
                // tell that case apart from a real value of 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }


        }
        #endregion

        #region GetInventoryUpsellsData
        /// <summary>
        /// Returns upsell rows for the given part numbers, customer and document date. partNumbers
        /// goes to the procedure as a single string parameter, and the result is returned without
        /// copying.
        /// </summary>
        public IEnumerable<InvUpsellEntity> GetInventoryUpsellsData(string partNumbers, string customerName, DateTime DocDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryUpsellsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumbers", partNumbers);
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("DocDate", DocDate);
                return _dBContext.ExecWithStoreProcedure<InvUpsellEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetInventoryAlternateData
        /// <summary>
        /// Returns alternate inventory rows for one part, customer and location from the
        /// GetInventoryAlternateData procedure. The result is returned as ExecWithStoreProcedure
        /// gives it.
        /// </summary>
        public IEnumerable<InvAlternateEntity> GetInventoryAlternateData(string partNumber, string customerName, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryAlternateData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("Location", location);
                return _dBContext.ExecWithStoreProcedure<InvAlternateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetPickTicketsData
        /// <summary>
        /// Returns the pick tickets for an order document where both bitCleared and bitDA are
        /// false. Only four fields of each ticket are mapped into PickTicketsEntity.
        /// </summary>
        public IEnumerable<PickTicketsEntity> GetPickTicketsData(string documentId)
        {
            try
            {
                // The Select is not materialized, so the query runs when the caller enumerates the
                // result. Errors raised then occur outside this try block.
                return _dBContext.Repository<tblPickTicket>().Table().Where(t => t.strOrdDocID == documentId && !t.bitCleared && !t.bitDA).Select(pickTicket => new PickTicketsEntity
                {
                    PkTkDocID = pickTicket.strPkTkDocID,
                    JournalDate = pickTicket.dteJournalDate,
                    Picked = pickTicket.dtePicked,
                    IsPicked = pickTicket.bitPicked
                });
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion

        #region GetWHCompareData
        /// <summary>
        /// Returns the rows produced by the GetWHCompareData procedure for one document ID, without
        /// copying them into a list.
        /// </summary>
        public IEnumerable<WHOrdersEntity> GetWHCompareData(string documentId)
        {
            try
            {
                _dBContext.ProcedureName = "GetWHCompareData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                return _dBContext.ExecWithStoreProcedure<WHOrdersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion
    }
}
