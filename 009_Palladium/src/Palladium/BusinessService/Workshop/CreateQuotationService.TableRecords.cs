/*
 * Builds streams of SqlDataRecord rows for invoice split payments, customer transaction lines, tax
 * lines and lot and serial stock changes, and wraps stored-procedure calls that read or update
 * workshop quotation and process-job data. The record builders are lazy iterators: their bodies
 * run only while the caller enumerates them, and all but the tax builder reuse one record object,
 * overwriting it for each item. The procedure wrappers share the _dBContext field and follow one
 * order: set ProcedureName, call CreateParameters, add named parameters, then execute with
 * GetExecuteSqlCommand and the Parameters array. Because that state lives on the shared context,
 * two of these calls must not run interleaved on one instance. The two existence checks instead
 * filter the process-document table through the repository's Table().
 */
using Palladium.Common;
using Palladium.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;

namespace Palladium.BusinessService.Workshop
{
    public partial class CreateQuotationService : BaseService
    {
        /// <summary>
        /// Yields one record per split-payment entity, and an empty input yields no rows. A single
        /// record is created once and refilled for each entity, so a consumer must read each row
        /// before moving to the next. Collecting the results into a list would leave every element
        /// referring to the one record, holding the last entity's values.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForInvoiceDocSplitPmt(IEnumerable<InvoiceDocSplitPmtEntity> invoiceDocDTVouchersEntityList)
        {
            // The metadata bounds the string columns: InvDocID at 50, PaymentTypeName at 20,
            // GLNumber at 30 and Reference at 100 characters. Exchange keeps six decimal places.
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("InvDocID", SqlDbType.NVarChar, 50L),
                new Microsoft.SqlServer.Server.SqlMetaData("PaymentTypeName", SqlDbType.NVarChar, 20L),
                new Microsoft.SqlServer.Server.SqlMetaData("GLNumber", SqlDbType.NVarChar, 30),
                new Microsoft.SqlServer.Server.SqlMetaData("Total", SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("Reference", SqlDbType.NVarChar, 100),
                new Microsoft.SqlServer.Server.SqlMetaData("IsForeign", SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("Exchange", SqlDbType.Decimal,18,6),
                new Microsoft.SqlServer.Server.SqlMetaData("TotalF", SqlDbType.Money));
            // Each entity's fields overwrite the same eight slots, so the setter indices below
            // must follow the SqlMetaData order above.
            foreach (var invoiceDocDTVoucherEntity in invoiceDocDTVouchersEntityList)
            {
                fileRow.SetSqlString(0, invoiceDocDTVoucherEntity.InvoiceDocID);
                fileRow.SetSqlString(1, invoiceDocDTVoucherEntity.PaymentTypeName);
                fileRow.SetSqlString(2, invoiceDocDTVoucherEntity.GLNumber);
                fileRow.SetSqlMoney(3, invoiceDocDTVoucherEntity.Total);
                // A null Reference is sent as an empty string rather than a database null; the
                // other string columns are passed as they are.
                fileRow.SetSqlString(4, invoiceDocDTVoucherEntity.Reference??string.Empty);
                fileRow.SetSqlBoolean(5, invoiceDocDTVoucherEntity.IsForeign);
                fileRow.SetSqlDecimal(6, invoiceDocDTVoucherEntity.Exchange);
                fileRow.SetSqlMoney(7, invoiceDocDTVoucherEntity.TotalF);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Yields one five-column record per customer transaction line. As a side effect, it
        /// rewrites Amount, AmtOwingAtTime, AmountF and AmtOwingAtTimeF on each entity. Lines are
        /// processed in list order, and a running totalAmount carries what earlier lines
        /// contributed, so reordering the list changes the owing-at-time values. Because the body
        /// runs only during enumeration, the entities are not updated until the rows are consumed,
        /// and enumerating twice recomputes from values already rewritten.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForCustTransDT(WorkshopHelperEntity workshopHelper,List<CustTransDTEntity> taxLineInnerList)
        {
            var row = new Microsoft.SqlServer.Server.SqlDataRecord(
                  new Microsoft.SqlServer.Server.SqlMetaData("ID", SqlDbType.BigInt),
                  new Microsoft.SqlServer.Server.SqlMetaData("Amount", SqlDbType.Money),
                  new Microsoft.SqlServer.Server.SqlMetaData("AmtOwingAtTime", SqlDbType.Money),
                  new Microsoft.SqlServer.Server.SqlMetaData("AmountF", SqlDbType.Money),
                  new Microsoft.SqlServer.Server.SqlMetaData("AmtOwingAtTimeF", SqlDbType.Money)
            );

            // The document value converted by Exchange and rounded to two places, computed once
            // for all lines. For example, SubTotal 80, DiscAmt 0, VAT 20 and Exchange 1.5 give
            // 150.
            decimal amountForeign = Math.Round((workshopHelper.ProcessDocEntity.SubTotal + workshopHelper.ProcessDocEntity.DiscAmt + workshopHelper.ProcessDocEntity.VAT) * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange), 2);
            // Running total of amounts already assigned. It starts at zero, so the first line sees
            // nothing accumulated.
            decimal totalAmount = new decimal();
            foreach (var innerLine in taxLineInnerList)
            {
                // A line with no CustPayID takes the full document amount. Lines with a CustPayID
                // keep their amounts or derive them from the running total.
                if (innerLine.CustPayID == null)
                {
                    if (workshopHelper.ProcessDocEntity.IsForeign)
                    {
                        // Foreign charge: the converted value goes into Amount and AmtOwingAtTime,
                        // while the foreign columns take Total. With the figures above and Total
                        // 100, that is 150 and 100, and the running total grows by 150.
                        innerLine.AmtOwingAtTime = innerLine.Amount = amountForeign;
                        innerLine.AmountF = innerLine.AmtOwingAtTimeF = workshopHelper.ProcessDocEntity.Total;
                        totalAmount = totalAmount + amountForeign;
                    }
                    else
                    {
                        // Local charge: both local columns take Total and the foreign columns are
                        // zeroed. The running total grows by Total, e.g. 100.
                        innerLine.AmtOwingAtTime = innerLine.Amount = workshopHelper.ProcessDocEntity.Total;
                        innerLine.AmountF = innerLine.AmtOwingAtTimeF = 0;
                        totalAmount = totalAmount + workshopHelper.ProcessDocEntity.Total;
                    }
                }
                else
                {
                    if (workshopHelper.ProcessDocEntity.IsForeign)
                    {
                        // Amount is copied from the line's incoming AmountF before the following
                        // statements overwrite AmountF with Total, so these three assignments must
                        // keep this order.
                        innerLine.Amount = innerLine.AmountF;
                        // The owing figure is the running total multiplied by Exchange. After a
                        // foreign charge of 150 at Exchange 1.5, this gives 225.
                        innerLine.AmtOwingAtTime = totalAmount * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange);
                        innerLine.AmountF = innerLine.AmtOwingAtTimeF = workshopHelper.ProcessDocEntity.Total;
                        // Adds the AmountF just set, which equals Total, not the converted Amount.
                        totalAmount = totalAmount + innerLine.AmountF;
                    }
                    else
                    {
                        // Local line with a CustPayID: the owing figure is the total accumulated
                        // before this line, and the line's own unchanged Amount is then added. A
                        // charge of 100 followed by a line with Amount -30 gives AmtOwingAtTime
                        // 100 and a running total of 70.
                        innerLine.AmtOwingAtTime = totalAmount;
                        innerLine.AmountF = innerLine.AmtOwingAtTimeF = 0;
                        totalAmount = totalAmount + innerLine.Amount;
                    }
                }

                // ID is a long and is written through SetSqlInt64 into a BigInt column; the
                // order of these setters must match the SqlMetaData order above.
                row.SetSqlInt64(0, innerLine.ID);
                row.SetSqlMoney(1, innerLine.Amount);
                row.SetSqlMoney(2, innerLine.AmtOwingAtTime);
                row.SetSqlMoney(3, innerLine.AmountF);
                row.SetSqlMoney(4, innerLine.AmtOwingAtTimeF);

                // The same record is yielded for every line, so each row must be consumed before
                // the next iteration overwrites it.
                yield return row;
            }
        }

        /// <summary>
        /// Yields one record per entry in the document's Taxes, each pairing jourId as DocID with
        /// the tax code's TaxID and rate. Unlike the other builders, it creates a fresh record
        /// inside the loop, so the yielded rows stay independent of each other. A document with no
        /// taxes yields no rows.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForTaxDT(WorkshopHelperEntity workshopHelper,long jourId, long? taxId)
        {
            foreach (var tax in workshopHelper.ProcessDocEntity.Taxes)
            {
                var row = new Microsoft.SqlServer.Server.SqlDataRecord(
                  new Microsoft.SqlServer.Server.SqlMetaData("DocID", SqlDbType.BigInt),
                  new Microsoft.SqlServer.Server.SqlMetaData("TaxCodeID", SqlDbType.BigInt),
                  new Microsoft.SqlServer.Server.SqlMetaData("Value", SqlDbType.Decimal, 18, 6),
                  new Microsoft.SqlServer.Server.SqlMetaData("Total", SqlDbType.Money),
                  new Microsoft.SqlServer.Server.SqlMetaData("LineNo", SqlDbType.Int)
                  );
                // The taxable base does not depend on the tax being written, so every row for one
                // document carries the same Total. Unlike the charge amount in
                // CreateSqlDataRecordsForCustTransDT, this product is not rounded.
                decimal innerTotal = 0;
                // Local documents send SubTotal + DiscAmt as is; only foreign documents are
                // multiplied by Exchange, e.g. (200 + 0) * 1.25 = 250.
                if (!workshopHelper.ProcessDocEntity.IsForeign)
                {
                    innerTotal = workshopHelper.ProcessDocEntity.SubTotal + workshopHelper.ProcessDocEntity.DiscAmt;
                }
                else
                {
                    innerTotal = (workshopHelper.ProcessDocEntity.SubTotal + workshopHelper.ProcessDocEntity.DiscAmt) * Convert.ToDecimal(workshopHelper.ProcessDocEntity.Exchange);
                }
                row.SetSqlInt64(0, jourId);
                row.SetSqlInt64(1, tax.TaxCode.TaxID);
                // A tax code without a Value is sent with rate 0 instead of a database null.
                row.SetSqlDecimal(2, tax.TaxCode.Value.HasValue ? tax.TaxCode.Value.Value : 0);
                row.SetSqlMoney(3, innerTotal);
                // LineNo is always 0 for these rows.
                row.SetSqlInt32(4, 0);
                yield return row;
            }
        }

        /// <summary>
        /// Yields one record per lot entity, reusing one record between yields as the other lot and
        /// serial builders do. The insert variant has the same eight columns in the same order,
        /// except that there ExpiryDate is SmallDateTime rather than DateTime.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForInvLotExtUpdate(IEnumerable<InvLotExtEntity> invLotExtEntityForUpdate)
        {
            var lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("PartNumber", SqlDbType.NVarChar,50),
                new Microsoft.SqlServer.Server.SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
                new Microsoft.SqlServer.Server.SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                new Microsoft.SqlServer.Server.SqlMetaData("Qty", SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("ExpiryDate", SqlDbType.DateTime),
                new Microsoft.SqlServer.Server.SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                new Microsoft.SqlServer.Server.SqlMetaData("BinID", SqlDbType.BigInt));

            foreach (var lineData in invLotExtEntityForUpdate)
            {

                lineRow.SetSqlString(0, lineData.PartNumber);
                lineRow.SetSqlString(1, lineData.LotNumber);
                lineRow.SetSqlString(2, lineData.LocationName);
                lineRow.SetSqlMoney(3, lineData.Quantity);
                lineRow.SetSqlBoolean(4, lineData.IsExpiryDate);
                // A missing ExpiryDate becomes SqlDateTime.Null; a present one is unwrapped
                // through Convert.ToDateTime.
                lineRow.SetSqlDateTime(5, lineData.ExpiryDate.HasValue ? Convert.ToDateTime(lineData.ExpiryDate) : SqlDateTime.Null);
                lineRow.SetSqlDateTime(6, lineData.UpdatedDate);
                lineRow.SetSqlInt64(7, Convert.ToInt64(lineData.BinId));
                yield return lineRow;
            }
        }
        /// <summary>
        /// Same field mapping as CreateSqlDataRecordsForInvLotExtUpdate, except that ExpiryDate is
        /// declared SmallDateTime. That type has a narrower range and only minute precision
        /// compared with DateTime.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForInvLotExtInsert(IEnumerable<InvLotExtEntity> invLotExtEntityForInsert)
        {
            var lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
                new Microsoft.SqlServer.Server.SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                new Microsoft.SqlServer.Server.SqlMetaData("Qty", SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new Microsoft.SqlServer.Server.SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                new Microsoft.SqlServer.Server.SqlMetaData("BinID", SqlDbType.BigInt));

            foreach (var lineData in invLotExtEntityForInsert)
            {

                lineRow.SetSqlString(0, lineData.PartNumber);
                lineRow.SetSqlString(1, lineData.LotNumber);
                lineRow.SetSqlString(2, lineData.LocationName);
                lineRow.SetSqlMoney(3, lineData.Quantity);
                lineRow.SetSqlBoolean(4, lineData.IsExpiryDate);
                lineRow.SetSqlDateTime(5, lineData.ExpiryDate.HasValue ? Convert.ToDateTime(lineData.ExpiryDate) : SqlDateTime.Null);
                lineRow.SetSqlDateTime(6, lineData.UpdatedDate);
                lineRow.SetSqlInt64(7, Convert.ToInt64(lineData.BinId));

                yield return lineRow;
            }
        }
        /// <summary>
        /// Yields one ten-column record per serial entity, reusing the record between yields.
        /// Dimension has length -1, the SqlMetaData form for nvarchar(max), so it carries no fixed
        /// length limit. UpdatedDate is declared SmallDateTime, so it holds minute precision.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForInvSerialExtUpdate(IEnumerable<InvSerialExtEntity> invSerialExtEntityForUpdate)
        {
            var lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new Microsoft.SqlServer.Server.SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                new Microsoft.SqlServer.Server.SqlMetaData("Qty", SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("Status", SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new Microsoft.SqlServer.Server.SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("Dimension", SqlDbType.NVarChar,-1),
                new Microsoft.SqlServer.Server.SqlMetaData("BinID", SqlDbType.BigInt));
            foreach (var lineData in invSerialExtEntityForUpdate)
            {

                lineRow.SetSqlString(0, lineData.PartNumber);
                lineRow.SetSqlString(1, lineData.SerialNumber);
                lineRow.SetSqlString(2, lineData.LocationName);
                lineRow.SetSqlMoney(3, lineData.Quantity);
                lineRow.SetSqlInt32(4, lineData.Status);
                lineRow.SetSqlString(5, lineData.DocID);
                lineRow.SetSqlDateTime(6, lineData.UpdatedDate);
                lineRow.SetSqlBoolean(7, lineData.IsDimensionExist);
                lineRow.SetSqlString(8, lineData.Dimension);
                lineRow.SetSqlInt64(9, Convert.ToInt64(lineData.BinId));
                yield return lineRow;
            }
        }
        /// <summary>
        /// Columns, types and field mapping are identical to
        /// CreateSqlDataRecordsForInvSerialExtUpdate; only the input sequence differs.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForInvSerialExtInsert(IEnumerable<InvSerialExtEntity> invSerialExtEntityForInsert)
        {
            var lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new Microsoft.SqlServer.Server.SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                new Microsoft.SqlServer.Server.SqlMetaData("Qty", SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("Status", SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new Microsoft.SqlServer.Server.SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                new Microsoft.SqlServer.Server.SqlMetaData("BinID", SqlDbType.BigInt));
            foreach (var lineData in invSerialExtEntityForInsert)
            {

                lineRow.SetSqlString(0, lineData.PartNumber);
                lineRow.SetSqlString(1, lineData.SerialNumber);
                lineRow.SetSqlString(2, lineData.LocationName);
                lineRow.SetSqlMoney(3, lineData.Quantity);
                lineRow.SetSqlInt32(4, lineData.Status);
                lineRow.SetSqlString(5, lineData.DocID);
                lineRow.SetSqlDateTime(6, lineData.UpdatedDate);
                lineRow.SetSqlBoolean(7, lineData.IsDimensionExist);
                lineRow.SetSqlString(8, lineData.Dimension);
                lineRow.SetSqlInt64(9, Convert.ToInt64(lineData.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Returns false when at least one uncleared ProcessJob document exists for the serviceable
        /// item, and true when none does. A true result therefore means the item has no open job.
        /// Any exception is rethrown.
        /// </summary>
        public bool GetOpenJobs(string serviceableItem)
        {
            try
            {
                if (_dBContext.Repository<Palladium.Model.tblWSProcessDoc>().Table().Where(i => i.ServiceableItemCode == serviceableItem && i.DocType == (int)Palladium.Common.Enums.WSTransactionType.ProcessJob && i.Cleared == false).Count() > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same check as GetOpenJobs but for uncleared Quotation documents: false if one exists for
        /// the serviceable item, true otherwise.
        /// </summary>
        public bool GetQuotationFromServicableItem(string serviceableItem)
        {
            try
            {
                if (_dBContext.Repository<Palladium.Model.tblWSProcessDoc>().Table().Where(i => i.ServiceableItemCode == serviceableItem && i.DocType == (int)Palladium.Common.Enums.WSTransactionType.Quotation && i.Cleared == false).Count() > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes the editable header fields of one process document through UpdateProcessDocData
        /// inside a TransactionScope and reports success as a bool. A null ProcessDocID returns
        /// false before any database work. Every exception, whether from parameter building,
        /// execution or Save, is caught and turned into false, so a caller cannot tell a missing ID
        /// from a database failure.
        /// </summary>
        public bool UpdateProcessDocData(ProcessDocEntity processDocData)
        {
            try
            {
                if (processDocData.ProcessDocID == null)
                {
                    return false;
                }
                using (TransactionScope txscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateProcessDocData";
                    _dBContext.CreateParameters();
                    // Reference, Notes and AddInfo send an empty string when null or empty,
                    // whereas SalesName, StatusTypeCode and Technician send DBNull. The procedure
                    // therefore receives two different forms of no value.
                    _dBContext.AddParameters("Reference", string.IsNullOrEmpty(processDocData.ReferenceNumber) ? (object)string.Empty : processDocData.ReferenceNumber);
                    _dBContext.AddParameters("Notes", string.IsNullOrEmpty(processDocData.Notes) ? (object)string.Empty : processDocData.Notes);
                    _dBContext.AddParameters("SalesName", !string.IsNullOrEmpty(processDocData.SalesName) ? (object)processDocData.SalesName : DBNull.Value);
                    _dBContext.AddParameters("AddInfo", string.IsNullOrEmpty(processDocData.AddInfo) ? (object)string.Empty : processDocData.AddInfo);
                    _dBContext.AddParameters("ProcessDocID", (object)processDocData.ProcessDocID);
                    _dBContext.AddParameters("StatusTypeCode", !string.IsNullOrEmpty(processDocData.StatusTypeCode) ? (object)processDocData.StatusTypeCode : DBNull.Value);
                    _dBContext.AddParameters("Technician", !string.IsNullOrEmpty(processDocData.Technician) ? (object)processDocData.Technician : DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // Complete must be reached for the work to commit. An exception before this
                    // point leaves the scope uncompleted, so disposing it rolls the transaction
                    // back and the catch returns false.
                    txscope.Complete();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts from the document's AssetServiceCostAccount. If GetRepairAccountForInternalAsset
        /// returns a row for AssetNumber, it replaces that account with the first row's
        /// RepairAccNo, even when that value is empty or null. With no row, the document's account
        /// is kept. Exceptions propagate unchanged.
        /// </summary>
        private string FetchRepairAccount(WorkshopHelperEntity workshopHelper)
        {
            var retAccount = workshopHelper.ProcessDocEntity.AssetServiceCostAccount;
            try
            {
                AssetTypeEntity internalAsset;
                _dBContext.ProcedureName = "GetRepairAccountForInternalAsset";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AssetCode", workshopHelper.ProcessDocEntity.AssetNumber);
                internalAsset = _dBContext.ExecWithStoreProcedure<AssetTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                if (internalAsset != null)
                {
                    retAccount = internalAsset.RepairAccNo;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return retAccount;
        }

        /// <summary>
        /// Runs the procedure for one document line and returns the mapped serial rows directly
        /// from ExecWithStoreProcedure, without copying them into a list.
        /// </summary>
        public IEnumerable<OrderDocDTSerialEntity> GetWSWIPCompSerialDataForLoadDocConversion(string documentNumber, int docLineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetWSWIPCompSerialDataForLoadDocConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", documentNumber);
                _dBContext.AddParameters("DocLineNumber", docLineNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the requisition bin rows for a process job, copied into a list with ToList.
        /// </summary>
        public IEnumerable<InvDocDTBinEntity> GetInventoryRequisionList(string processJob)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryRequisionList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProcessJob", processJob);
                return _dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the first row that GetCustomerOwnerInfo gives for the document, or null when the
        /// procedure returns none.
        /// </summary>
        public WSInvoiceDocEntity GetCustomerOwnerInfo(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerOwnerInfo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<WSInvoiceDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs ProcessJobUpdate for the document and returns the fixed string Done. That is the
        /// only return value; a failure surfaces as an exception.
        /// </summary>
        public string ProcessJobUpdate(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "ProcessJobUpdate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs RptOrigInvNew and maps its rows to header revision entities. The arguments are sent
        /// under the procedure's own parameter names, e.g. docNumber as SQstrInvDocID and
        /// isBPToolMode as blnBPToolsMode, so a renamed parameter must still match the procedure.
        /// </summary>
        public IEnumerable<ProcessDocREVEntity> GetRevisionData(string docNumber, string modules, bool isBPToolMode, string userName, bool isOrder, bool isQuote)
        {
            try
            {
                _dBContext.ProcedureName = "RptOrigInvNew";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrInvDocID", (object)docNumber);
                _dBContext.AddParameters("SQModules", (object)modules);
                _dBContext.AddParameters("blnBPToolsMode", (object)isBPToolMode);
                _dBContext.AddParameters("SQUserName", (object)userName);
                _dBContext.AddParameters("IsOrder", (object)isOrder);
                _dBContext.AddParameters("IsQuote", (object)isQuote);
                return _dBContext.ExecWithStoreProcedure<ProcessDocREVEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Detail-line counterpart of GetRevisionData, reading RptOrigInvNewDT with the modules and
        /// order/quote flags plus a SubType. Here docNumber is sent as DocID.
        /// </summary>
        public IEnumerable<ProcessDocDTEntity> GetRevisionDTData(string docNumber, string modules, string subType, bool isOrder, bool isQuote)
        {
            try
            {
                _dBContext.ProcedureName = "RptOrigInvNewDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Modules", modules);
                _dBContext.AddParameters("DocID", docNumber);
                _dBContext.AddParameters("SubType", subType);
                _dBContext.AddParameters("IsOrder", (object)isOrder);
                _dBContext.AddParameters("IsQuote", (object)isQuote);
                return _dBContext.ExecWithStoreProcedure<ProcessDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists the job templates linked to a serviceable item code, copied into a list.
        /// </summary>
        public IEnumerable<JobTemplateEntity> GetJobTemplatesFromServiceableItem(string serviceableItemCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobTemplatesFromServiceableItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ServiceableItemCode", serviceableItemCode);
                return _dBContext.ExecWithStoreProcedure<JobTemplateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs UpdateProcessQuoteEmail for the document and returns Done on success; failures
        /// propagate as exceptions.
        /// </summary>
        public string UpdateProcessQuoteEmail(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateProcessQuoteEmail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the first row CheckIssuedQtyStatusForProcessJob gives for the document, or null
        /// when no row comes back.
        /// </summary>
        public WorkshopWIPCompDTEntity CheckIssuedQtyStatusForProcessJob(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CheckIssuedQtyStatusForProcessJob";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<WorkshopWIPCompDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }   

        /// <summary>
        /// Reads the workshop delivery method names as plain strings. No parameters are added, but
        /// the call order matches the other wrappers, with CreateParameters between setting
        /// ProcedureName and executing.
        /// </summary>
        public IEnumerable<string> GetCustomerDeliveryMethodsWorkshop()
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerDeliveryMethodsWorkshop";
                _dBContext.CreateParameters();                
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
