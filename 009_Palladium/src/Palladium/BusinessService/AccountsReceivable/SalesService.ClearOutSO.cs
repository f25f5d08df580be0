/*
 * Clears the remaining quantities on a sales order's lines. This happens either when the order is
 * checked out and cleared, or when it is converted to an invoice, and the open order figures are
 * refreshed afterwards. For a non-invoice clear, CheckOutSO first decides whether the order is
 * WIP. If it is not, UpdateOderDocDTRemaining runs, the line quantities are adjusted on the clear
 * object and then written to the database. On SQL Server the write is one table-valued stored
 * procedure call; on other providers it is one call per line. Allocation sync and
 * UpdateOpenOrdersAndPickTickets follow. Multiple-SO conversions recurse with the same ref
 * arguments, and any failure saves authorize tracking before rethrowing.
 */
using ExcelLibrary.SpreadSheet;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Shared;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model.DBContext;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.SqlServer;
using System.Data.SqlClient;
using System.Linq;
using static ExcelLibrary.SpreadSheet.Workbook;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService

    {
        /// <summary>
        /// isInvoiceConvert picks the path. When it is true, the WIP check is skipped and a fresh
        /// convert object is loaded. When it is false, the helper's prepared SOClear object is used
        /// after CheckOutSO.
        /// </summary>
        private void ClearOutSOBase(SalesHelperEntity salesHelperEntity, ref List<string> documentNumbers, ref int soCount, ref string originalConvertingDocumentNumber, bool isInvoiceConvert)
        {

            try
            {
                bool isWIP = false;
                if (!isInvoiceConvert)
                {
                    // A true result marks the order as WIP, and every later update and the
                    // recursion are skipped. The ref arguments let changes made during this call
                    // carry into the recursive calls below.
                    isWIP = CheckOutSO(salesHelperEntity, ref documentNumbers, ref soCount, ref originalConvertingDocumentNumber);

                    if (!isWIP)
                    {
                        UpdateOderDocDTRemaining(salesHelperEntity.ExistingSoNumber);
                    }
                }

                if (!isWIP)
                {
                    
                    // The convert object is fetched by the existing SO number, so both paths work
                    // against that same order number.
                    var soClear = isInvoiceConvert ? GetSoConvertObject(salesHelperEntity.ExistingSoNumber) : salesHelperEntity.SOClear;

                    // A null or empty line list skips all database writes and the allocation sync,
                    // but the multiple-SO recursion can still run.
                    if (soClear.SoLinesList != null && soClear.SoLinesList.Count > 0)
                    {
                        //In case of convert order to invoice , we have to update SO qty order value
                        if (isInvoiceConvert)
                        {
                            foreach (SalesEntity item in salesHelperEntity.SalesEntities)
                            {
                                //Value will zero for all other user defined lines
                                if (Convert.ToString(item.LineNumber).Length > 0)
                                {
                                    int lineNumber = item.LineNumber;
                                    // A requested line that is no longer on the order is treated
                                    // as already converted. The exception also passes through the
                                    // catch block, which saves authorize tracking.
                                    if (!soClear.LineExists(lineNumber))
                                    {
                                        throw new InvalidUserOperationException(ExceptionMessage.AlreadyConvertedLineMessage);
                                    }

                                    //If Delete check is true then need to clear off QtyRemaining and SellQtyRemaining
                                    if (item.IsCancelItemOrder == true)
                                    {
                                        // A cancelled line gets both its stock and sell remaining
                                        // quantities zeroed, so the line is closed rather than
                                        // left to backorder.
                                        soClear.SOLinesByLineNo(lineNumber).QtyRemaining = 0;
                                        soClear.SOLinesByLineNo(lineNumber).SellQtyRemaining = 0;
                                    }

                                    // The invoice quantities are recorded whether or not the line
                                    // was cancelled. For example, a cancelled line invoiced at Qty
                                    // 3 keeps QtyONINVOICE 3 with QtyRemaining 0.
                                    soClear.SOLinesByLineNo(lineNumber).QtyONINVOICE = item.Qty;
                                    soClear.SOLinesByLineNo(lineNumber).QtyONINVOICESTOCK = item.StockQty;

                                }
                            }

                        }

                        // Explicitly cancelled lines are zeroed in both modes. As in the loop
                        // above, a missing line number throws.
                        foreach (int lineNo in salesHelperEntity.DeleteSOLinesToBeCancelledList)
                        {
                            if (!soClear.LineExists(lineNo))
                            {
                                throw new InvalidUserOperationException(ExceptionMessage.AlreadyConvertedLineMessage);
                            }

                            soClear.SOLinesByLineNo(lineNo).QtyRemaining = 0;
                            soClear.SOLinesByLineNo(lineNo).SellQtyRemaining = 0;
                        }


                        //For optimisation
                        if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                        {
                            SqlParameter orderDocDTDataForUpdateSqlParameter = new SqlParameter();
                            orderDocDTDataForUpdateSqlParameter.ParameterName = "@OrderDocDTDataForUpdate";
                            orderDocDTDataForUpdateSqlParameter.SqlDbType = SqlDbType.Structured;
                            // Every line of the order goes into a single structured parameter, so
                            // the update takes one round trip instead of one per line.
                            orderDocDTDataForUpdateSqlParameter.Value = CreateSqlDataRecordsForOrderDocDTUpdate(soClear.SoLinesList);
                            orderDocDTDataForUpdateSqlParameter.TypeName = "OrderDocDTUpdateTableType";

                            // IsSOCOmpleted comes from soClear.SOCompleted() during invoice
                            // conversion. For a normal clear it is taken from
                            // IsPartialBackordersAllowed.
                            _dBContext.ExecuteWithStoreProcedure("OrderDocDTUpdate @OrderDocDTDataForUpdate, @ExistingSoNumber, @IsSOCOmpleted ,@IsInvoiceConvert,@Date,@UserName,@SOReasonCode",
                                orderDocDTDataForUpdateSqlParameter,
                                new SqlParameter("ExistingSoNumber", System.Data.SqlDbType.NVarChar) { Value = salesHelperEntity.ExistingSoNumber },
                                new SqlParameter("IsSOCOmpleted", System.Data.SqlDbType.Bit) { Value = isInvoiceConvert ? soClear.SOCompleted() : salesHelperEntity.IsPartialBackordersAllowed },
                                new SqlParameter("IsInvoiceConvert", System.Data.SqlDbType.Bit) { Value = isInvoiceConvert },
                                new SqlParameter("Date", System.Data.SqlDbType.DateTime) { Value = System.DateTime.Now },
                                new SqlParameter("UserName", System.Data.SqlDbType.NVarChar) { Value = salesHelperEntity.UserName },
                                new SqlParameter("SOReasonCode", System.Data.SqlDbType.NVarChar) { Value = !string.IsNullOrEmpty(salesHelperEntity.BackOrderReasonCode) ? salesHelperEntity.BackOrderReasonCode : (object)DBNull.Value }
                                );

                            _dBContext.Save();

                        }
                        else
                        {
                            // This fallback sends ReturnQtyRemaining and ReturnQtyRemainingStock
                            // for each line, and saves after every line.
                            foreach (SOLinesEntity itemLineData in soClear.SoLinesList)
                            {
                                _dBContext.ProcedureName = "UpdateOrderDocDT";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("OrdDocID", salesHelperEntity.ExistingSoNumber);
                                _dBContext.AddParameters("LineNo", itemLineData.LineNo);
                                _dBContext.AddParameters("QtyRemainin", itemLineData.ReturnQtyRemaining);
                                _dBContext.AddParameters("StockQtyRemain", itemLineData.ReturnQtyRemainingStock);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }

                        InvAllocated invAllocated = new InvAllocated();
                        // The allocation sync runs only after the line quantities have been
                        // written. It is keyed by the existing SO number.
                        invAllocated.SyncAllocated(false, AllocationSourceEnum.None, salesHelperEntity.ExistingSoNumber);
                        // Refreshes the customer's open order and pick ticket figures for this
                        // document, using the customer name and the SO number.
                        _dBContext.ProcedureName = "UpdateOpenOrdersAndPickTickets";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CustomerNumber", salesHelperEntity.CustName);
                        _dBContext.AddParameters("DocNumber", salesHelperEntity.ExistingSoNumber);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // If it is a multiple SOs conversion, clear rest of the SO
                    if (salesHelperEntity.IsMultipleSOSQ && !isInvoiceConvert && documentNumbers.Count > 1)
                    {
                        ClearOutSOBase(salesHelperEntity, ref documentNumbers, ref soCount, ref originalConvertingDocumentNumber, isInvoiceConvert);
                    }
                }
            }
            catch (Exception)
            {
                // Authorize tracking for the order is saved before the exception leaves. The bare
                // throw then rethrows it and keeps the original stack trace.
                AuthorizeTracking authorizeTracking = new AuthorizeTracking();
                authorizeTracking.Save(salesHelperEntity.ExistingSoNumber, salesHelperEntity.AuthorizeTrackingList);

                // Throw the Exception in Backorder Update
                throw;
            }

        }
    }
}
