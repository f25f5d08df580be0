/*
 * Reads and saves purchase documents (requisitions, purchase orders and purchase invoices) through
 * stored procedures on the shared `_dBContext`, plus one LINQ query over company locations and one
 * plain ADO.NET read. Each lookup follows the same sequence: set the procedure name, reset the
 * parameters, add named values, execute, and usually keep only the first row. `AddUpdateOrderPDoc`
 * wraps `ProcessDocument` in a transaction scope. `ProcessDocument` then runs a fixed series of
 * writes: header, detail lines, dimensions, budget, ledger entries, vendor numbers, document IDs,
 * price lists and on-order quantities. The transaction type and the `IsAdjusting` flag decide
 * which of these steps run.
 */
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        /// Builds table-valued rows from the dimension entities. One `SqlDataRecord` is created,
        /// and for each entity its eight fields are overwritten and that same instance is yielded.
        /// A consumer must therefore read each row before asking for the next one. Storing the
        /// yielded records would leave many references to one record holding the last entity's
        /// values. Because this is an iterator, nothing runs until enumeration starts, so a null
        /// input only throws at that point.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDimensions(IEnumerable<InvoiceDocDimensionsEntity> InvoiceDocDimensionsEntities)
        {
            // The ordinals in the `Set` calls below index these columns by position, so any
            // reordering here must be matched there.
            SqlDataRecord lineRow = new SqlDataRecord(
                  new SqlMetaData("[InvDocID]", System.Data.SqlDbType.NVarChar, 100), //0
                  new SqlMetaData("[DocLineNo]", System.Data.SqlDbType.Int), //1
                  new SqlMetaData("[DimLineNo]", System.Data.SqlDbType.Int), //2
                  new SqlMetaData("[DimColNo]", System.Data.SqlDbType.Int), //3
                  new SqlMetaData("[Value]", System.Data.SqlDbType.Money), //4
                  new SqlMetaData("[DimColHeading]", System.Data.SqlDbType.NVarChar, 200), //5
                  new SqlMetaData("[Visible] ", System.Data.SqlDbType.Bit), //6
                  new SqlMetaData("[AllowEditing]", System.Data.SqlDbType.Bit)); //7

            // `ToList` snapshots the input once, so changes to the source sequence made during
            // streaming do not affect the rows produced.
            foreach (InvoiceDocDimensionsEntity item in InvoiceDocDimensionsEntities.ToList())
            {
                lineRow.SetSqlString(0, item.InvDocID);
                lineRow.SetSqlInt32(1, item.DocLineNo);
                lineRow.SetSqlInt32(2, item.DimLineNo);
                lineRow.SetSqlInt32(3, item.DimColNo);
                lineRow.SetSqlMoney(4, item.Value);
                lineRow.SetSqlString(5, item.DimColHeading);
                lineRow.SetSqlBoolean(6, item.IsVisible);
                lineRow.SetSqlBoolean(7, item.IsAllowEditing);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Returns the first integer the `GetVendorNamePurchases` procedure yields for the vendor.
        /// `FirstOrDefault` gives 0 when the procedure returns no rows.
        /// </summary>
        public int GetVendorName(string vendorName)
        {
            try
            {
                // `_dBContext` keeps the procedure name and parameter list between calls. That is
                // why every call sets the name and calls `CreateParameters` before adding values,
                // and why these four steps must stay together in this order.
                _dBContext.ProcedureName = "GetVendorNamePurchases";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendor", vendorName);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// `FirstOrDefault` on a `DateTime` sequence yields `DateTime.MinValue` when no row comes
        /// back, so callers cannot tell "no date" apart from that value.
        /// </summary>
        public DateTime GetMinVendorDate(string vendorName)
        {
            try
            {
                _dBContext.ProcedureName = "GetMinVendorDatePurchases";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendor", vendorName);
                return _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Projects every `tblCompanyLoc` row to a `CompanyLocEntity`, then keeps only names equal
        /// to the given location and sorts by name. The LINQ operators are deferred, so the query
        /// only runs when the caller enumerates it. Any error at that point is raised outside this
        /// try block.
        /// </summary>
        public IEnumerable<CompanyLocEntity> GetAllCompaniesLoc(string loaction)
        {
            try
            {
                return _dBContext.Repository<tblCompanyLoc>().Table().Select(CompanieLocs => new CompanyLocEntity
                {
                    LocName = CompanieLocs.strLocName,
                    Street1 = CompanieLocs.strStreet1,
                    Street2 = CompanieLocs.strStreet2,
                    City = CompanieLocs.strCity,
                    Province = CompanieLocs.strProvince,
                    Postal = CompanieLocs.strPostal,
                    Country = CompanieLocs.strCountry,
                    CountryCode = CompanieLocs.strCountryCode
                }).Where(x => x.LocName == loaction).OrderBy(j => j.LocName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Starts from an empty list, so a caller gets either the procedure's rows or an exception,
        /// never null. `Save` is called after the read and before returning.
        /// </summary>
        public List<InvDocDTBinEntity> GetInvoiceDocPGDTBin(string docId)
        {
            List<InvDocDTBinEntity> InvDocDTBinEntity = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPGDTBinList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docId);
                InvDocDTBinEntity = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw;
            }

            return InvDocDTBinEntity;
        }

        /// <summary>
        /// Same shape as the method above, but it runs `GetInvoiceDocPDTBinList` with the same
        /// `DocID` parameter.
        /// </summary>
        public List<InvDocDTBinEntity> GetInvoiceDocPDTBin(string docId)
        {
            List<InvDocDTBinEntity> InvDocDTBinEntity = new List<InvDocDTBinEntity>();
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocPDTBinList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docId);
                InvDocDTBinEntity = _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw;
            }

            return InvDocDTBinEntity;

        }

        /// <summary>
        /// Runs `GetApproverData` for the document number and returns its first row. It returns
        /// null when no row matches.
        /// </summary>
        public POApprovalsDocLimitEntity GetRequsitionUser(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetApproverData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same single-row pattern, using the `GetApproverDataSalesData` procedure.
        /// </summary>
        public POApprovalsDocLimitEntity GetApproverDataSalesData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetApproverDataSalesData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same single-row pattern, using the `GetApproverDataJE` procedure.
        /// </summary>
        public POApprovalsDocLimitEntity GetRequsitionUserJE(string docNumber)
        {

            try
            {
                _dBContext.ProcedureName = "GetApproverDataJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the first row of `GetPurchaseOrderDocData` for the number, or null if there is
        /// none.
        /// </summary>
        public OrderDocEntity GetPurchaseOrderDocData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseOrderDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the first row, then calls `Save` before returning it. The entity is null when the
        /// procedure yields nothing.
        /// </summary>
        public OrderDocPEntity GetOrderDocQData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocQData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                OrderDocPEntity entity = _dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes the document number, vendor number and date as three parameters. The sequence
        /// returned by `ExecWithStoreProcedure` is handed back as is, without being copied into a
        /// list here.
        /// </summary>
        public IEnumerable<OrderDocPDTEntity> GetOrderDocQDTData(string docNumber, string vendNumber, DateTime date)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocQDTPurchaseData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("VendNumber", vendNumber);
                _dBContext.AddParameters("Date", date);
                IEnumerable<OrderDocPDTEntity> orderDocPDTEntity = _dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return orderDocPDTEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Single-row read of the purchase header, with a `Save` after it.
        /// </summary>
        public OrderDocPEntity GetOrderDocPurchaseData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPurchaseData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                OrderDocPEntity entity = _dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the detail lines for the document as the sequence the context produced, after
        /// calling `Save`.
        /// </summary>
        public IEnumerable<OrderDocPDTEntity> GetOrderDocPurchaseDTData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPurchaseDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                IEnumerable<OrderDocPDTEntity> orderDocPDTEntity = _dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return orderDocPDTEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Copies the procedure's rows into a new `List`, so all dimension rows are read before the
        /// method returns.
        /// </summary>
        public IEnumerable<InvoiceDocDimensionsEntity> GetDimensionListForPurchase(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetDimensionListForPurchase";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                List<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntities = new List<InvoiceDocDimensionsEntity>(_dBContext.ExecWithStoreProcedure<InvoiceDocDimensionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                return invoiceDocDimensionsEntities;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Looks up serial data for one line of a document by its number and line number. It
        /// returns null when nothing matches.
        /// </summary>
        public InvoiceOrderDocDTSerialEntity GetOrderDocPDTSerialData(string docNumber, int lineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPDTSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNumber", lineNumber);
                return _dBContext.ExecWithStoreProcedure<InvoiceOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the ADO.NET helper with the context's connection string instead of `_dBContext`'s
        /// procedure state. The helper fills a table from `GetPurchaseInvoiceDocData`, converts its
        /// rows to entities and keeps the first one, or null when the table is empty.
        /// </summary>
        public InvoiceDocPEntity GetPurchaseInvoiceDocData(string docNumber)
        {
            try
            {
                List<SqlParameter> Params = new List<SqlParameter>();
                Params.Add(new SqlParameter() { ParameterName = "DocNumber", Value = docNumber });
                var result = Palladium.BusinessService.HelperService.ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetPurchaseInvoiceDocData", Params);
                return Palladium.BusinessService.HelperService.ADONetOperations.ConvertToList<InvoiceDocPEntity>(result).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Failures are reported in the returned object rather than thrown. Callers must check
        /// `ExceptionData` on the result to learn whether the save succeeded.
        /// </summary>
        public PurchasesHelperEntity AddUpdateOrderPDoc(PurchasesHelperEntity purchasesHelperEntity)
        {
            try
            {
                // `Required` joins an existing ambient transaction or starts a new one, with
                // read-uncommitted isolation. `Complete` is reached only when `ProcessDocument`
                // returns normally. An exception skips it, so disposing the scope does not commit
                // this work.
                using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new System.Transactions.TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    PurchasesHelperEntity entity = ProcessDocument(purchasesHelperEntity);
                    transactionScope.Complete();
                    return entity;
                }
            }
            catch (Exception ex)
            {
                // The scope has already been disposed when control reaches here, so the input
                // entity comes back unchanged apart from the captured exception.
                purchasesHelperEntity.ExceptionData = ex;
                return purchasesHelperEntity;
            }
        }

        /// <summary>
        /// Saves a whole purchase document in a fixed order of steps and returns the same entity,
        /// which it has modified along the way (`Module`, `TempGuid`, reorder and quote flags).
        /// Called directly, it opens no transaction of its own. All steps run inside whatever
        /// transaction the caller holds, such as the one in `AddUpdateOrderPDoc`. `IsAdjusting`
        /// switches between two paths. A normal save updates approvals, dimensions and document
        /// IDs. An adjusting save replaces the detail lines and resyncs on-order quantities from
        /// the previous parts.
        /// </summary>
        public PurchasesHelperEntity ProcessDocument(PurchasesHelperEntity purchasesHelperEntity)
        {
            try
            {
                List<PurchasesHelperEntity> purchasePrevEntities = new List<PurchasesHelperEntity>();
                // The header is written first, so every later step can refer to `DocumentNumber`.
                InsertUpdatePurchaseDoc(purchasesHelperEntity);
                if (!purchasesHelperEntity.IsAdjusting)
                {
                    // When a requisition is being converted, the cleared flag is updated on the
                    // source document, which is identified by `ConvertingDocNumber` and not by the
                    // new number.
                    if (purchasesHelperEntity.IsConvertingRQ)
                    {
                        _dBContext.ProcedureName = "UpdateOrderDocPClearedFlag";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", purchasesHelperEntity.ConvertingDocNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseOrder)
                    {
                        if (purchasesHelperEntity.IsUsingPOApprovals)
                        {
                            // For purchase orders under approvals, the same flag update is applied
                            // to `currentDocNumber`, but only when it is not empty.
                            if (purchasesHelperEntity.currentDocNumber.Length > 0)
                            {
                                _dBContext.ProcedureName = "UpdateOrderDocPClearedFlag";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("DocNumber", purchasesHelperEntity.currentDocNumber);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }
                    }
                }
                else
                {
                    // Captures the distinct part/location pairs of the existing detail lines
                    // before they are deleted. This must come before the delete, or the list would
                    // be empty. The pairs are later passed to `InsertPurchaseDocDT` and to the
                    // on-order resync.
                    purchasePrevEntities = (from s in _dBContext.Repository<tblOrderDocPDT>().Table()
                                            where s.strOrdPDocID == purchasesHelperEntity.DocumentNumber
                                            select new PurchasesHelperEntity { PartNumber = s.strPartNumber, Location = s.strLocation }).Distinct().ToList();
                    // Removes all detail lines of the document so that `InsertPurchaseDocDT` can
                    // write the adjusted set from scratch.
                    _dBContext.ProcedureName = "DeleteOrderDocPDTData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", purchasesHelperEntity.DocumentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                if (!purchasesHelperEntity.IsAdjusting)
                {
                    InsertPOApprovalTrackingData(purchasesHelperEntity);
                }
                // Receives the previous part/location pairs, which form an empty list on a normal
                // save.
                InsertPurchaseDocDT(purchasesHelperEntity, purchasePrevEntities);

                if (!purchasesHelperEntity.IsAdjusting) //Don't allow Dimension changes on adjusting account transaction.
                {
                    // All existing dimension rows for the document are removed before the new list
                    // is built. A save with a null or empty `DimensionsList` therefore leaves the
                    // document without dimensions.
                    _dBContext.Repository<tblInvoiceDocPDimension>().Delete(i => i.strInvPDocID == purchasesHelperEntity.DocumentNumber);

                    int nVal = 0;
                    //New Dimensions
                    InvoiceDocDimensionsEntity invoiceDocDimensionsEntity = new InvoiceDocDimensionsEntity();
                    List<InvoiceDocDimensionsEntity> InvoiceDocDimensionsEntities = new List<InvoiceDocDimensionsEntity>();
                    if (purchasesHelperEntity.DimensionsList != null)
                    {
                        foreach (LineDimensionProfileEntity dim in purchasesHelperEntity.DimensionsList)
                        {
                            // `nVal` is reset for each dimension so that a GUID with no match
                            // never inherits the previous dimension's line number.
                            nVal = 0;

                            //we need to look up a dim entry to find it's corresponding TransEntity so we can get it's LineNumber.  
                            //It's not the LineNumber because that can get outdated with editing currentTransactionList entries.

                            for (int i = 0; i < purchasesHelperEntity.PurchasesEntities.Count; i++)
                            {
                                // The line number is the 1-based position of the first purchase
                                // entity whose `DimensionGUID` matches. For example, a match at
                                // index 2 gives `DocLineNo` 3. With duplicate GUIDs the first one
                                // wins because of the `break`.
                                if (dim.DocGUID == purchasesHelperEntity.PurchasesEntities.ElementAt(i).DimensionGUID)
                                {
                                    nVal = i + 1;  //we use this as the LineNumber, since SequenceNumber is nothing.
                                    break;
                                }
                            }


                            // A dimension whose GUID matches no purchase entity keeps `nVal` at 0
                            // and is dropped without error.
                            if (nVal > 0)  //It's a valid GUID so try to get the LineNumber
                            {
                                //Note, user can't edit dim columns on an adjusting transaction.

                                {
                                    foreach (DimensionsEntity pro in dim.ProfileItems)
                                    {
                                        // A new entity is created for each profile item so that
                                        // each list entry is a separate object. Reusing one
                                        // instance would make every entry show the last item's
                                        // values.
                                        invoiceDocDimensionsEntity = new InvoiceDocDimensionsEntity();
                                        invoiceDocDimensionsEntity.InvDocID = purchasesHelperEntity.DocumentNumber;
                                        invoiceDocDimensionsEntity.DocLineNo = nVal;   
                                        invoiceDocDimensionsEntity.DimLineNo = pro.LineNo;
                                        invoiceDocDimensionsEntity.DimColNo = pro.ColNo;
                                        invoiceDocDimensionsEntity.Value = pro.Value;
                                        invoiceDocDimensionsEntity.DimColHeading = pro.ColHeading;
                                        invoiceDocDimensionsEntity.IsVisible = pro.Visible;
                                        invoiceDocDimensionsEntity.IsAllowEditing = pro.AllowEditing;
                                        InvoiceDocDimensionsEntities.Add(invoiceDocDimensionsEntity);
                                    }
                                }
                            }
                        }
                    }
                    // Called even when the list is empty, with `false` and an empty string as its
                    // other arguments.
                    InvoiceDocDimensionsDataInsert(InvoiceDocDimensionsEntities, false, string.Empty);

                }

                //We only save the CompanyTargetBudget data for PO and REQ transactions.
                if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.Requisition || purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseOrder)
                {
                    // Budget rows are written only for requisitions and purchase orders, and only
                    // when a budget list was supplied.
                    if (purchasesHelperEntity.ListPurchaseTargetBudgetInfo != null)
                        InsertPurchaseTargetBudgetInfoData(purchasesHelperEntity);
                }

                //Only create Ledger REV entries for these two transaction types.
                if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseOrder || purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.Requisition)
                {
                    // The module code is chosen from the transaction type: 5 for a purchase order
                    // and 6 for a requisition. It is stored on the entity, so the caller sees the
                    // value too, and then passed with the document number to
                    // `InvoiceDocREVInsertForPurchase`.
                    if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseOrder)
                        purchasesHelperEntity.Module = 5;
                    else if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.Requisition)
                        purchasesHelperEntity.Module = 6;

                    _dBContext.ProcedureName = "InvoiceDocREVInsertForPurchase";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("Module", purchasesHelperEntity.Module);
                    _dBContext.AddParameters("DocNumber", purchasesHelperEntity.DocumentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                // Discount-line removal and authorize tracking run for every transaction type and
                // on both paths.
                RemoveDiscountLine(purchasesHelperEntity);
                Palladium.BusinessService.HelperService.AuthorizeTracking au = new Palladium.BusinessService.HelperService.AuthorizeTracking();
                au.Save(purchasesHelperEntity.DocumentNumber, purchasesHelperEntity.AuthorizeTrackingList);
                if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseOrder)
                {
                    // Only purchase orders update vendor numbers. `VendName` is sent as the new
                    // vendor number, together with the previous number and the changed flag.
                    _dBContext.ProcedureName = "UpdateVendorsNumbers";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("VendorNumber", purchasesHelperEntity.VendName);
                    _dBContext.AddParameters("OldVendorNumber", purchasesHelperEntity.OldVendorNumber);
                    _dBContext.AddParameters("IsVendorChanged", purchasesHelperEntity.IsVendorChanged);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                if (purchasesHelperEntity.IsAdjusting == false)
                {
                    try
                    {
                        // `IsRequisition` is true only for requisitions, which lets the procedure
                        // tell which of the two "next number" values applies.
                        bool RQ = false;
                        if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.Requisition)
                        {
                            RQ = true;
                        }
                        _dBContext.ProcedureName = "UpdateIDsForPurchases";

                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("NextPONumber", purchasesHelperEntity.NextPONumber);
                        _dBContext.AddParameters("NextRQNumber", purchasesHelperEntity.NextRQNumber);
                        _dBContext.AddParameters("IsRequisition", RQ);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        // Resetting these flags on the returned entity leaves the caller in normal
                        // mode after a freehand quote or a reorder has been saved.
                        if (purchasesHelperEntity.IsSalesFreehandQuotes == true)
                        {
                            // End of freehand quote transition to PO, so get back to normal mode.
                            purchasesHelperEntity.IsSalesFreehandQuotes = false;
                        }

                        purchasesHelperEntity.IsPOReorder = false;


                        // Moves data stored under the temporary key `TempGuid` to the real
                        // document number. This runs after the header and lines are saved under
                        // `DocumentNumber`.
                        _dBContext.ProcedureName = "SaveDocuments";

                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumberOld", purchasesHelperEntity.TempGuid);
                        _dBContext.AddParameters("DocumentNumberNew", purchasesHelperEntity.DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        // After the move the temporary key equals the document number, so a later
                        // save of the same entity passes identical old and new values.
                        purchasesHelperEntity.TempGuid = purchasesHelperEntity.DocumentNumber;

                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                // Price-list updates run only for purchase invoices and purchase orders, and only
                // when both the old and the new price lists are present.
                if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseInvoice || purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseOrder)
                {
                    //Save Purchase Prices
                    if(purchasesHelperEntity.OldPurchasePriceList != null && purchasesHelperEntity.PurchasePriceList != null)
                    {
                        Palladium.BusinessService.HelperService.PricelistTracking pricelistTracking = new Palladium.BusinessService.HelperService.PricelistTracking();
                        foreach(PurchasePriceEntity old in purchasesHelperEntity.OldPurchasePriceList)
                        {
                            foreach(PurchasePriceEntity newPrice in purchasesHelperEntity.PurchasePriceList)
                            {
                                // Every old/new pair is compared. A pair qualifies when price list
                                // and part number are equal and the selling price differs. For
                                // example, old list A, part X at 10 and new list A, part X at 12
                                // gives an update to 12. Duplicate new entries for the same list
                                // and part each trigger their own update, in list order.
                                if (String.Compare(old.PriceList, newPrice.PriceList) == 0 && old.SellingPrice != newPrice.SellingPrice && String.Compare(old.PartNumber, newPrice.PartNumber) == 0)
                                {
                                    try
                                    {
                                        _dBContext.ProcedureName = "UpdateInvPriceData";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("SQstrPricelist", newPrice.PriceList);
                                        _dBContext.AddParameters("SqlPriceBaseId", newPrice.uidPriceBasedID);
                                        _dBContext.AddParameters("SQstrPartNumber", newPrice.PartNumber);
                                        _dBContext.AddParameters("SQdecSelling", newPrice.SellingPrice);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();

                                        // Records the change as "Automatic", from the old price to
                                        // the new one, under the saving user. `Guid.Parse` throws
                                        // if `uidPriceBasedID` is not a GUID, and that exception
                                        // aborts the whole document save.
                                        pricelistTracking.Save(newPrice.PartNumber, "Automatic", newPrice.PriceList, old.SellingPrice, newPrice.SellingPrice, Guid.Parse(newPrice.uidPriceBasedID), false, null, null, null, false, null, null, null, purchasesHelperEntity.UserName);
                                    }
                                    catch (Exception ex)
                                    {
                                        throw ex;
                                    }
                                }
                            }
                        }
                    }
                }

                if (purchasesHelperEntity.TransactionType == (int)Common.Enums.APPurchaseType.PurchaseOrder)
                {
                    // For purchase orders, a normal save resyncs on-order quantities by document
                    // number. An adjusting save passes an empty number and the part/location pairs
                    // captured before the detail lines were deleted.
                    Palladium.BusinessService.HelperService.InvOnOrder iOnOrder = new Palladium.BusinessService.HelperService.InvOnOrder();
                    if(purchasesHelperEntity.IsAdjusting == false)
                        iOnOrder.SyncOnOrder(false,purchasesHelperEntity.DocumentNumber, null);
                    else
                        iOnOrder.SyncOnOrder(true, "", purchasePrevEntities);

                }

                // Optional-field values are handed to the sales service as the last step, after
                // all purchase writes have succeeded.
                _salesService.SaveOptionalFieldsAutoComplete(purchasesHelperEntity.OptionalFieldsValue);

                // The same instance that was passed in is returned, with the changes made above.
                return purchasesHelperEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
