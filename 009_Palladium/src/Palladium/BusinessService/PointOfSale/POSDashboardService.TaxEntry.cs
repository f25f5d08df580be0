/*
 * Writes point-of-sale invoice data to the database through stored procedures on the shared
 * _dBContext: bin allocations for invoice lines, invoice detail batches, revision snapshots, tax
 * header and detail rows, and settlement updates for invoices raised from a sales order. Most
 * writes follow the same sequence on that shared context: set ProcedureName, call
 * CreateParameters, add each parameter, execute with GetExecuteSqlCommand, then Save. That
 * sequence has to stay in order because every method reuses the same context object. Batch rows go
 * to SQL Server as table-valued parameters built by the CreateSqlDataRecordsFor helpers, and those
 * steps only run when the provider is SqlServer. New header IDs come from the current maximum key
 * plus one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Common.Helpers;
using Palladium.Common.Enums;
using Palladium.Common.Settings;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using Palladium.Model.DBContext;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using Palladium.Common;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Records the quantity of one invoice line drawn from one bin, keyed by document ID and
        /// line number, and saves at once; the result is always the literal "Done" unless the
        /// procedure throws.
        /// </summary>
        public string SaveInvoiceDocBin(InvDocDTBinEntity invDocDTBin)
        {
            _dBContext.ProcedureName = "prInvoiceDocBin_Save";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQlngId", invDocDTBin.Id);
            _dBContext.AddParameters("SQstrInvDocID", invDocDTBin.DocId);
            _dBContext.AddParameters("SQintLineNo", invDocDTBin.LineNo);
            _dBContext.AddParameters("SQlngBinId", invDocDTBin.BinId);
            _dBContext.AddParameters("SQdecQty", invDocDTBin.Qty);

            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return "Done";
        }

        /// <summary>
        /// Sends every detail collection of one invoice to InsertPOSInvoiceDetails in a single
        /// call, so split payments, lines, serials, BOM serials and lot or serial extensions are
        /// written together. invoiceSerialLotExtEntity must not be null, because its properties are
        /// read without a check. On a provider other than SqlServer nothing is written and no error
        /// is raised.
        /// </summary>
        private void InsertInvoiceDetailsRecord(List<InvoiceDocDTEntity> invoiceDocDTEntity, List<InvoiceDocSplitPmtEntity> invoiceDocSplitPmtList, string invDocId, decimal totalWeight, decimal totalVolWeight, List<InvoiceOrderDocDTSerialEntity> invoiceDocDTSerialEntity, List<InvoiceDocDTBOMSerialEntity> invoiceDocDTBOMSerialEntity, InvoiceSeialLotExtEntity invoiceSerialLotExtEntity, bool isInvoiceConvert = false)
        {

            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // Each table-valued parameter below follows one rule: a null or empty list is
                    // sent as a null value, so the helper that builds records only ever receives a
                    // list with at least one item.
                    SqlParameter invoiceDocSplitPmtTVPparam = new SqlParameter
                    {
                        ParameterName = "@InvoiceDocSplitPmtData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceDocSplitPmtList != null && invoiceDocSplitPmtList.Count > 0) ? CreateSqlDataRecordsForInvoiceDocSplitPmt(invoiceDocSplitPmtList) : null,
                        TypeName = "InvoiceDocSplitPmtTableType",
                    };

                    SqlParameter invoiceDocDTTVPparam = new SqlParameter
                    {
                        ParameterName = "@InvoiceDocDTData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceDocDTEntity != null && invoiceDocDTEntity.Count > 0) ? CreateSqlDataRecordsForInvoiceDocDT(invoiceDocDTEntity) : null,
                        TypeName = "InvoiceDocDTTableType",
                    };

                    SqlParameter invoiceDocSerialDTTVPparam = new SqlParameter
                    {
                        ParameterName = "@InvoiceDocDTSerialData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceDocDTSerialEntity != null && invoiceDocDTSerialEntity.Count > 0) ? CreateSqlDataRecordsForInvoiceDocDTSerial(invoiceDocDTSerialEntity) : null,
                        TypeName = "InvoiceDocDTSerialTableType",
                    };

                    SqlParameter invoiceDocDTBOMSerialTVPparam = new SqlParameter
                    {
                        ParameterName = "@InvoiceDocDTBOMSerialData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceDocDTBOMSerialEntity != null && invoiceDocDTBOMSerialEntity.Count > 0) ? CreateSqlDataRecordsForInvoiceDocDTBOMSerial(invoiceDocDTBOMSerialEntity) : null,
                        TypeName = "InvoiceDocDTBOMSerialTableType",
                    };

                    SqlParameter serialNumberTrackingTVPparam = new SqlParameter
                    {
                        ParameterName = "@SerialNumberTrackingData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceSerialLotExtEntity.SerialNumberTrackingEntity != null && invoiceSerialLotExtEntity.SerialNumberTrackingEntity.Count > 0) ? CreateSqlDataRecordsForSerialNumberTracking(invoiceSerialLotExtEntity.SerialNumberTrackingEntity) : null,
                        TypeName = "SerialNumberTrackingTableType",
                    };

                    // The lot update and lot insert tables share the type InvLotExtTableType, and
                    // the two serial extension tables share InvSerialExtTableType, so one record
                    // builder shape has to satisfy both the update call and the insert call.
                    SqlParameter invLotExtForUpdateTVPparam = new SqlParameter
                    {
                        ParameterName = "@InvLotExtUpdateData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceSerialLotExtEntity.InvLotExtEntityForUpdate != null && invoiceSerialLotExtEntity.InvLotExtEntityForUpdate.Count > 0) ? CreateSqlDataRecordsForInvLotExtUpdate(invoiceSerialLotExtEntity.InvLotExtEntityForUpdate) : null,
                        TypeName = "InvLotExtTableType",
                    };

                    SqlParameter invLotExtForInsertTVPparam = new SqlParameter
                    {
                        ParameterName = "@InvLotExtInsertData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceSerialLotExtEntity.InvLotExtEntityForInsert != null && invoiceSerialLotExtEntity.InvLotExtEntityForInsert.Count > 0) ? CreateSqlDataRecordsForInvLotExtInsert(invoiceSerialLotExtEntity.InvLotExtEntityForInsert) : null,
                        TypeName = "InvLotExtTableType",
                    };

                    SqlParameter invSerialExtForUpdateTVPparam = new SqlParameter
                    {
                        ParameterName = "@InvSerialExtUpdateData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate != null && invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate.Count > 0) ? CreateSqlDataRecordsForInvSerialExtUpdate(invoiceSerialLotExtEntity.InvSerialExtEntityForUpdate) : null,
                        TypeName = "InvSerialExtTableType",
                    };

                    SqlParameter invSerialExtForInsertTVPparam = new SqlParameter
                    {
                        ParameterName = "@InvSerialExtInsertData",
                        SqlDbType = SqlDbType.Structured,
                        Value = (invoiceSerialLotExtEntity.InvSerialExtEntityForInsert != null && invoiceSerialLotExtEntity.InvSerialExtEntityForInsert.Count > 0) ? CreateSqlDataRecordsForInvSerialExtInsert(invoiceSerialLotExtEntity.InvSerialExtEntityForInsert) : null,
                        TypeName = "InvSerialExtTableType",
                    };

                    // The names in this command text must match the ParameterName of each
                    // argument, since SQL Server binds them by name. Renaming a table-valued
                    // parameter in one place only would break the call.
                    _dBContext.ExecuteWithStoreProcedure("InsertPOSInvoiceDetails @InvoiceDocSplitPmtData,@InvoiceDocDTData,@InvDocID,@TotalWeight,@TotalVolWeight,@InvoiceDocDTSerialData,@InvoiceDocDTBOMSerialData,@SerialNumberTrackingData,@InvLotExtUpdateData,@InvLotExtInsertData,@InvSerialExtUpdateData,@InvSerialExtInsertData,@IsInvoiceConvert",
                        invoiceDocSplitPmtTVPparam,
                        invoiceDocDTTVPparam,
                        new SqlParameter("InvDocID", SqlDbType.VarChar) { Value = invDocId },
                        new SqlParameter("TotalWeight", SqlDbType.Decimal) { Value = totalWeight },
                        new SqlParameter("TotalVolWeight", SqlDbType.Decimal) { Value = totalVolWeight },
                        invoiceDocSerialDTTVPparam,
                        invoiceDocDTBOMSerialTVPparam,
                        serialNumberTrackingTVPparam,
                        invLotExtForUpdateTVPparam,
                        invLotExtForInsertTVPparam,
                        invSerialExtForUpdateTVPparam,
                        invSerialExtForInsertTVPparam,
                        new SqlParameter("IsInvoiceConvert", SqlDbType.Bit) { Value = isInvoiceConvert });
                    // Save runs only after the procedure succeeds, so if the procedure throws,
                    // nothing is saved here.
                    _dBContext.Save();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Copies the current invoice into the revision tables under a new entry ID and the next
        /// revision number for that document, and marks it as the actual document.
        /// </summary>
        private void AddOriginalDocumentToRevisionTable(SalesHelperEntity salesHelperEntity, int module)
        {
            try
            {
                long revId = 0;
                int? revNo = 0;
                try
                {
                    // The entry ID is the largest lngEntID across the whole revision table plus
                    // one, not per document. If Max throws, as it does on an empty table for a
                    // non-nullable key, numbering starts at 1.
                    revId = _dBContext.Repository<tblInvoiceDocREV>().Table().Max(a => a.lngEntID) + 1;
                }
                catch
                {
                    revId = 1;
                }
                // The revision number is counted per document number. When the query returns null,
                // Convert.ToInt32 gives 0, so the first revision of a document becomes 1; a
                // document whose highest revision is 3 gets 4. Unlike the entry ID, a failure here
                // is not caught and goes to the caller.
                revNo = Convert.ToInt32(_dBContext.Repository<tblInvoiceDocREV>()
                                            .Table().Where(x => x.strInvDocID == salesHelperEntity.DocumentNumber)
                                            .Max(a => a.intRevisionNumber));
                revNo = revNo + 1;

                _dBContext.ProcedureName = "InsertInvoiceDocREVAndREVDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumber", salesHelperEntity.DocumentNumber);
                _dBContext.AddParameters("RevID", revId);
                _dBContext.AddParameters("ReferenceNumber", revNo);
                _dBContext.AddParameters("Module", module);
                _dBContext.AddParameters("RevisionNumberStatus", mEntEnums.PL_DocumentRevisionStatus.ActualDocument);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();


            }
            catch (Exception)
            {
                throw;
            }
        }
        #region POS Dashboard
        /// <summary>
        /// Writes one tax header row for a sales document and then, on SQL Server, its per-line tax
        /// details under the same tax ID and journal ID. If TaxNotSetup is set, nothing is written.
        /// The result is "Done" in every case that does not throw.
        /// </summary>
        public string MakeTaxEntry(SalesHelperEntity salesHelper, long jourId)
        {
            try
            {
                if (!salesHelper.TaxNotSetup)
                {
                    // The taxable amount is the subtotal plus the discount amount, in document
                    // currency until it is converted below.
                    decimal amount = salesHelper.SubTotal + salesHelper.DiscountAmount;
                    decimal tax = salesHelper.VAT;
                    decimal total = salesHelper.Total;
                    // Foreign documents are converted to home currency, and each part is rounded
                    // to two places. Total is then rebuilt from the rounded parts so that Amount +
                    // VAT = Total holds exactly. Example: subtotal 90, discount 10, VAT 15, rate
                    // 1.3333 gives amount 133.33, tax 19.9995 rounded to 20.00, total 153.33.
                    if (salesHelper.IsForeign)
                    {
                        amount = Math.Round(amount * salesHelper.ExchangeValue, 2);
                        tax = Math.Round(tax * salesHelper.ExchangeValue, 2);
                        total = amount + tax;
                    }
                    long taxId;
                    try
                    {
                        // The new tax ID is the highest existing lngTaxID plus one. If Max throws,
                        // for example on an empty tblTax, the ID falls back to 1. The same taxId
                        // is passed on to the detail records, so header and lines stay linked.
                        taxId = _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                        taxId++;
                    }
                    catch
                    {
                        taxId = 1;
                    }

                    _dBContext.ProcedureName = "TaxInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TaxID", taxId);
                    // An unset SystemDate, left at DateTime.MinValue, is replaced by today's date.
                    _dBContext.AddParameters("SystemDate", salesHelper.SystemDate != DateTime.MinValue ? salesHelper.SystemDate : DateTime.Today);
                    _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                    _dBContext.AddParameters("UserName", salesHelper.UserName);
                    _dBContext.AddParameters("InvOrPayID", salesHelper.DocumentNumber);
                    _dBContext.AddParameters("JournalID", jourId);
                    _dBContext.AddParameters("VendCustName", salesHelper.CustName);
                    _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                    _dBContext.AddParameters("Amount", amount);
                    _dBContext.AddParameters("VAT", tax);
                    _dBContext.AddParameters("Total", total);
                    _dBContext.AddParameters("Module", TaxModuleEnum.Sales);
                    _dBContext.AddParameters("Type", TaxModuleEnum.Sales);
                    // For foreign documents the currency is the customer's, and the F columns keep
                    // the unconverted document amounts, 100, 15 and the document total in the
                    // example above. Home documents send 0 in the F columns and an exchange rate
                    // of 1.
                    _dBContext.AddParameters("Currency", salesHelper.IsForeign ? salesHelper.CustomerCurrencyCode : salesHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", salesHelper.IsForeign);
                    _dBContext.AddParameters("AmountF", salesHelper.IsForeign ? salesHelper.SubTotal + salesHelper.DiscountAmount : 0);
                    _dBContext.AddParameters("VATF", salesHelper.IsForeign ? salesHelper.VAT : 0);
                    _dBContext.AddParameters("TotalF", salesHelper.IsForeign ? salesHelper.Total : 0);
                    _dBContext.AddParameters("Exchange", salesHelper.IsForeign ? salesHelper.ExchangeValue : 1);
                    // The department is written as NULL when no department is chosen (0) or
                    // departments are turned off, so a stale department ID is never stored while
                    // the feature is disabled.
                    if (salesHelper.Dept == 0 || !salesHelper.PL_DepartmentsEnabled)
                    {
                        _dBContext.AddParameters("Dept", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("Dept", salesHelper.Dept);
                    }

                    // The header procedure runs on every provider, but Save is called only inside
                    // the SqlServer branch below.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter taxDTTVPparam = new SqlParameter();
                        taxDTTVPparam.ParameterName = "TaxDTData";
                        taxDTTVPparam.SqlDbType = SqlDbType.Structured;

                        // hasTaxEntries becomes true only when at least one line carries a tax object
                        // with one or more entries. Otherwise the detail procedure receives a null
                        // table.
                        bool hasTaxEntries = false;
                        foreach (var x in salesHelper.SalesEntities)
                        {
                            if (x.TaxObject != null)
                            {
                                clTaxLine y = (clTaxLine)x.TaxObject;
                                for (int j = 0; j < y.Count; j++)
                                {
                                    hasTaxEntries = true;
                                }
                            }
                        }
                        // With no tax entries on any line, the detail procedure still runs, and it
                        // receives a null table instead of an empty record set.
                        if (hasTaxEntries)
                        {
                            taxDTTVPparam.Value = CreateSqlDataRecordsForTaxDT(salesHelper, jourId, taxId);
                        }
                        else
                        {
                            taxDTTVPparam.Value = null;
                        }
                        taxDTTVPparam.TypeName = "TaxDTTableType";
                        _dBContext.ExecuteWithStoreProcedure("TaxDTInsert @TaxDTData", taxDTTVPparam);
                        _dBContext.Save();
                    }
                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Method to update the Customer Transaction DT table for settlement
        /// </summary>
        public bool UpdateCustomerTrans(SalesHelperEntity salesHelper)
        {
            try
            {
                bool isUpdated = false;
                string sono = salesHelper.ExistingSoNumber;
                if (salesHelper.IsSoToInvoice && !string.IsNullOrWhiteSpace(sono))
                {
                    _dBContext.ProcedureName = "GetSOAndInvoiceDTFromCust";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("OrdDocID", sono);
                    // Only the first row returned is used. Its OrdDocID replaces the incoming
                    // order number for the prefix checks and every later procedure.
                    var cusTrans = _dBContext.ExecWithStoreProcedure<CustTransEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    if (cusTrans != null && !string.IsNullOrWhiteSpace(cusTrans.OrdDocID))
                    {
                        sono = cusTrans.OrdDocID;
                        _dBContext.ProcedureName = "GetCustomerTransactionData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("OrdDocID", cusTrans.OrdDocID);

                        var customerTrans = new List<CustTransDTEntity>(_dBContext.ExecWithStoreProcedure<CustTransDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));

                        // Rows with a CustPayID count as settlement records. Whether the last of
                        // them is foreign decides if all of them are summed by AmountF or by
                        // Amount.
                        var settleRecords = customerTrans.Where(c => c.CustPayID != null);
                        bool isSettled = false;
                        decimal totalSettled = 0;
                        if (settleRecords != null && settleRecords.Count() > 0)
                        {
                            if (settleRecords.LastOrDefault().IsForeign)
                            {
                                totalSettled = settleRecords.Sum(r => r.AmountF);
                            }
                            else
                            {
                                totalSettled = settleRecords.Sum(r => r.Amount);
                            }
                            // Settlement status is judged only for order numbers starting with SO-
                            // or LB-. The invoice total is compared with the negated settled sum.
                            // Example: a sum of -500 means 500 is settled, so a total of 400
                            // throws the message for that prefix, 600 leaves isSettled false, and
                            // exactly 500 sets it true.
                            if (sono.StartsWith("SO-") || sono.StartsWith("LB-"))
                            {
                                if (salesHelper.Total < -totalSettled)
                                {
                                    if (sono.StartsWith("SO-"))
                                        throw new InvalidUserOperationException(ExceptionMessage.InvAmtLessThanSOReceiptAmt);
                                    else if (sono.StartsWith("LB-"))
                                        throw new InvalidUserOperationException(ExceptionMessage.InvAmtLessThanLBReceiptAmt);
                                }
                                else if (salesHelper.Total > -totalSettled)
                                {
                                    isSettled = false;
                                }
                                else if (salesHelper.Total == -totalSettled)
                                {
                                    isSettled = true;
                                }

                            }
                        }
                        // This is the home-currency invoice amount, built from subtotal, discount
                        // and VAT at the exchange rate and rounded to two places. It is used only
                        // when the document is foreign.
                        decimal total = Math.Round((salesHelper.SubTotal + salesHelper.DiscountAmount + salesHelper.VAT) * salesHelper.ExchangeValue, 2);
                        _dBContext.ProcedureName = "CustTransUpdate";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("OrdDocID", cusTrans.OrdDocID);
                        _dBContext.AddParameters("InvDocID", salesHelper.DocumentNumber);
                        _dBContext.AddParameters("InvDepNumber", salesHelper.Reference);
                        _dBContext.AddParameters("SoNumber", salesHelper.ExistingSoNumber);
                        // Foreign invoices store the converted amount in InvAmount and the
                        // document total in InvAmountF. Home invoices store the total directly and
                        // 0 in InvAmountF.
                        _dBContext.AddParameters("InvAmount", salesHelper.IsForeign ? total : salesHelper.Total);
                        _dBContext.AddParameters("InvAmountF", salesHelper.IsForeign ? salesHelper.Total : 0);
                        // IsNeedToSettle takes the flag set in the prefix check above, but
                        // IsSettled is compared again here for every prefix. For an order number
                        // without SO- or LB- whose total equals the negated settled sum,
                        // IsNeedToSettle is false and IsSettled is true.
                        _dBContext.AddParameters("IsNeedToSettle", isSettled);
                        _dBContext.AddParameters("IsSettled", salesHelper.Total == -totalSettled);
                        _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        // Gives the detail rows for this invoice the same journal date as the
                        // header update.
                        _dBContext.ProcedureName = "CustTransDTJournalDateUpdate";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvDocID", salesHelper.DocumentNumber);
                        _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        if (_dBContext.ProviderType == DataProvider.SqlServer)
                        {
                            SqlParameter customerTransData = new SqlParameter();
                            customerTransData.ParameterName = "CustomerTransData";
                            customerTransData.SqlDbType = SqlDbType.Structured;
                            // The transaction rows are sorted by ID before the table is built, so
                            // the records follow the order the rows were stored in.
                            customerTransData.Value = CreateSqlDataRecordsForCustTransDT(salesHelper, customerTrans.OrderBy(c => c.ID).ToList());
                            customerTransData.TypeName = "CustomerTransactionDTPOSTableType";
                            _dBContext.ExecuteWithStoreProcedure("CustTransDTUpdatePOS @CustomerTransData", customerTransData);
                            _dBContext.Save();
                        }
                        // This is reached whenever a linked order was found, even on a provider
                        // that skipped the SqlServer detail update.
                        isUpdated = true;
                    }
                }
                return isUpdated;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
