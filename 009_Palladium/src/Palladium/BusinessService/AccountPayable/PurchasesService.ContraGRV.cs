/*
 * Reverses a document that was received earlier, as part of converting it into the current
 * purchase document, and wraps the stored-procedure lookups that this work and other purchase
 * screens use. The reversal builds an inventory adjustment that negates the earlier document's
 * lines and bins. It then derives GL lines from that adjustment and commits the journal. Finally
 * it commits the inventory transactions under the journal number the commit assigned. A tax and
 * vendor clean-up procedure and a bulk insert of serial-number tracking rows, sent as a
 * table-valued parameter built from SqlDataRecord rows, run through the same data context. Every
 * wrapper sets ProcedureName, resets parameters with CreateParameters, adds its values and then
 * executes on the shared _dBContext. Two calls must therefore not interleave on one context, or
 * one call's parameters would mix into the other's.
 */
#region

using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;

#endregion


namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        /// Posts the reversal of ConvertingDocNumber: stock lines and bin quantities are negated,
        /// and GL lines are built from the committed adjustment. The journal is loaded with
        /// reversal details from the earlier journal (GVJournal, GVDate, yearAdj, YearHist). When
        /// GRVAccrualType is NoPosting, nothing is added to the adjustment and no lines are added
        /// here, but the journal and the inventory transactions are still committed. Any failure is
        /// rethrown to the caller.
        /// </summary>
        private void ContraInvAndJournalEntryGRV(PurchasesHelperEntity purchasesHelper, int GVJournal, DateTime GVDate,
            int yearAdj, Guid YearHist)
        {
            try
            {
                // The adjustment is dated with the journal date so that the stock movement and the
                // GL journal fall on the same day.
                var adjust = new InvEntry(InvEntryTypeEnum.Adjustments, purchasesHelper.JournalDate, false,
                    eTIMSStockType.Adjustment);



                // The journal is kept in the vendor's currency at the document's exchange value,
                // so the amounts taken from the adjustment are posted under that currency setting.
                var journal = new GLEntry(
                    purchasesHelper.JournalDate,
                    purchasesHelper.VendorCurrencyCode,
                    purchasesHelper.ExchangeValue,
                    false, purchasesHelper.UserName);
                {
                    // The braces here are a plain block, not an object initializer; these settings
                    // classify the journal as a purchase invoice from the vendors and purchases
                    // module, with the vendor as its customer/vendor reference.
                    journal.CallingModule =
                        Palladium.BusinessService.HelperService.GLEntry.JournalModule.aecjm_VendorsAndPurchases;
                    journal.BankReconTransType =
                        Palladium.BusinessService.HelperService.GLEntry.BankReconTransTransactionTypes.Purchases;
                    journal.BankReconType =
                        Palladium.BusinessService.HelperService.GLEntry.BankReconTransModuleTypes.Vendor;
                    journal.CustVendGenInvID = purchasesHelper.VendName;
                    journal.EntryType =
                        Palladium.BusinessService.HelperService.GLEntry.JournalEntryType.aecjet_PurchaseInvoices;
                    journal.PayType =
                        Palladium.BusinessService.HelperService.GLEntry.JournalEntryPayType.Unclassifed;
                    // The comment names the document being converted, while Source records the new
                    // document that triggered the reversal.
                    journal.Comment = "GRV Conversion " + purchasesHelper.ConvertingDocNumber;
                    journal.Source = purchasesHelper.DocumentNumber;
                }
                // Runs before any AddEntry call; every line added below passes
                // journal.ReversingEntryDepartment, which is read only after this call.
                journal.LoadReversalEntryIntoObjectGRV(GVJournal, GVDate, yearAdj,YearHist);
                // Stays 0 until the journal commit succeeds, and is then replaced by the journal
                // number that ties the inventory transactions to this journal.
                long journalNumber = 0;
                if (purchasesHelper.GRVAccrualType != AccrualType.NoPosting)
                {
                    // Fetches the stock lines of the converting document through
                    // GetOrderDocPGDTData; these lines drive the whole reversal.
                    var InvadjE = GetOrderDocPGDTData(purchasesHelper.ConvertingDocNumber).ToList();
                    if (InvadjE != null)
                    {
                        // Reverse the PG items
                        foreach (var record in InvadjE)
                        {
                            // Quantity and value are both negated so that the adjustment takes
                            // back what the earlier document booked. For example, qty 5 and value
                            // 250 become -5 and -250. The fetched records themselves are changed
                            // in place.
                            record.Qty = -record.Qty;
                            record.LineValue = -record.LineValue;
                            adjust.Add(record.PartNumber, record.Location, record.Qty, record.LineNo, true,
                                record.LineValue,
                                0.0M, 0.0M, record.IsDiscountTax, record.StandardCost,
                                record.LastReceivedCost, false, 0.0M, record.IsZeroStockValue, false, false, false, false, null,false);
                        }
                    }

                    // Collects the bin entries as issue records so they can be replayed as
                    // negative bin movements on the adjustment.
                    List<InvExtBinEntity> lstContraBins = new List<InvExtBinEntity>();
                    // GetInvTrackingBinData picks its procedure from the text of the document
                    // number, so the same call serves both kinds of earlier document.
                    var lstTracking = GetInvTrackingBinData(purchasesHelper.ConvertingDocNumber).ToList();
                    if(lstTracking != null && lstTracking.Count > 0)
                    {
                        foreach (InvTrackingDTEntity i in lstTracking)
                        {
                            InvExtBinEntity entity = new InvExtBinEntity();
                            entity.PartNumber = i.PartNumber;
                            entity.LocName = i.LocName;
                            // The tracked quantity is negated for the reversal; a row of 3 becomes
                            // an issue of -3 on the same part, location, line and bin.
                            entity.IssueQty = i.Qty * -1;
                            entity.RowId = i.LineNo;
                            entity.BinId = i.BinId;
                            lstContraBins.Add(entity);
                        }
                    }
                    
                    if(lstContraBins != null && lstContraBins.Count > 0)
                    {
                        foreach (InvExtBinEntity x in lstContraBins)
                        {
                            // Each bin movement is linked to its adjustment line through RowId,
                            // which was taken from the tracking row's LineNo.
                            adjust.AddBinEntries(x.PartNumber, x.LocName, x.IssueQty, x.RowId, x.BinId, false,null);
                        }
                    }

                   
                    // Runs before the loop below, which reads adjust.Entries and EntriesCount; the
                    // GL lines are taken from the state after this call, not from the raw lines
                    // added above.
                    adjust.CommitJournal(false, false, true, false);

                    // Each adjustment entry can yield up to four GL lines: revenue, expense,
                    // variance and, for integrated stock, asset. All of them use the entry's own
                    // amounts and credit flags.
                    for (int i = 0; i <= adjust.EntriesCount - 1; i++)
                    {
                        InvEntryLineEntity invEntryLineEntity = adjust.Entries(i);
                        // Lines of type 5 are posted only when PurchasesGRVExpenseInserted returns
                        // 0 for the entry's expense account within the earlier journal. If it
                        // returns any other value, the whole entry adds nothing to the journal.
                        if (invEntryLineEntity.Type == 5)
                        {
                            if (GetAllPurchasesGRVExpenseInserted(GVJournal, yearAdj, invEntryLineEntity.ExpenseAccount,YearHist) == 0)
                            {
                                // Apostrophes are removed from the document number in every line
                                // description; the same text is built for each posting.
                                journal.AddEntry(invEntryLineEntity.RevenueAccount,
                                    invEntryLineEntity.AmountRevenue,
                                    invEntryLineEntity.AmountRevenueIsCredit,
                                    "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""), journal.ReversingEntryDepartment);
                                journal.AddEntry(invEntryLineEntity.ExpenseAccount,
                                    invEntryLineEntity.AmountExp,
                                    invEntryLineEntity.AmountExpIsCredit,
                                    "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""), journal.ReversingEntryDepartment);
                                journal.AddEntry(invEntryLineEntity.VarianceAccount,
                                   invEntryLineEntity.AmountVariance,
                                   invEntryLineEntity.AmountVarianceIsCredit,
                                   "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""), journal.ReversingEntryDepartment);
                                // When PL_NonIntegratedStock is set, the asset account is skipped,
                                // so stock value is not moved in the GL.
                                if (!purchasesHelper.PL_NonIntegratedStock)
                                {
                                    journal.AddEntry(invEntryLineEntity.AssetAccount,
                                        invEntryLineEntity.AmountAsset,
                                        invEntryLineEntity.AmountAssetIsCredit,
                                        "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""), journal.ReversingEntryDepartment);
                                }
                            }
                        }
                        else
                        {

                            // Entries of any type other than 5 post their revenue, expense and
                            // variance lines without the lookup check.
                            journal.AddEntry(invEntryLineEntity.RevenueAccount,
                                invEntryLineEntity.AmountRevenue,                                
                                invEntryLineEntity.AmountRevenueIsCredit,
                                "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""), journal.ReversingEntryDepartment);
                            journal.AddEntry(invEntryLineEntity.ExpenseAccount,
                                invEntryLineEntity.AmountExp,                                
                                invEntryLineEntity.AmountExpIsCredit,
                                "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""), journal.ReversingEntryDepartment);
                            journal.AddEntry(invEntryLineEntity.VarianceAccount,
                                invEntryLineEntity.AmountVariance,
                              
                                invEntryLineEntity.AmountVarianceIsCredit,
                                "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""), journal.ReversingEntryDepartment);
                            // The same non-integrated stock rule as above applies to entries that
                            // are not of type 5.
                            if (!purchasesHelper.PL_NonIntegratedStock)
                            {
                                journal.AddEntry(invEntryLineEntity.AssetAccount,
                                    invEntryLineEntity.AmountAsset,
                                    invEntryLineEntity.AmountAssetIsCredit,
                                    "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""), journal.ReversingEntryDepartment);
                            }
                        }
                    }
                }


                // If the reversed lines do not balance, AccountsUnbalancedException is turned into
                // a user-facing error that asks for the earlier document to be removed and
                // re-entered. Any other exception is rethrown.
                try
                {
                    journal.uCommit(purchasesHelper.GLHelper, false, false, 0);
                }
                catch (AccountsUnbalancedException)
                {
                    throw new Palladium.Common.Helpers.InvalidUserOperationException(
                        "GL Accounts linked to items in the GRV for conversion cannot be reversed engineered. This could mean that the links in the accounts have changed since the GRV was processed. The GRV must be manually removed and re-entered before a conversion can take place.");
                }
                catch (Exception e)
                {
                    throw e;
                }

                // The journal number is read only after a successful commit; the inventory
                // transactions below are then committed against it with the purchases adjustment
                // tracking type.
                journalNumber = journal.RETURNTransJournalNumber;

                // commit inventory entry
                adjust.uCommitInvTrans(journalNumber, InvTrackingModuleTypesEnum.PurchasesDocsAdjEntries,
                    purchasesHelper.DocumentNumber, "GRV Conversion " + purchasesHelper.ConvertingDocNumber.Replace("'", ""),
                    purchasesHelper.UserName, false, false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the RemoveTax_VendorTrans_VendPay procedure for the invoice journal id, the journal
        /// date and the document number, then saves the context. InvoiceData must be set, because
        /// its JourID and JournalDate are read directly.
        /// </summary>
        private void RemoveTax_VendorTrans_VendPay(PurchasesHelperEntity purchasesHelper)
        {
            try
            {
                _dBContext.ProcedureName = "RemoveTax_VendorTrans_VendPay";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JourID", purchasesHelper.InvoiceData.JourID);
                _dBContext.AddParameters("JournalDate", purchasesHelper.InvoiceData.JournalDate);
                _dBContext.AddParameters("DocumentNumber", purchasesHelper.DocumentNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bulk-inserts serial tracking rows for the document, only when the provider is SQL
        /// Server; for other providers the method does nothing.
        /// </summary>
        private void InsertingContraSerialNumberTracking(PurchasesHelperEntity purchasesHelper)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    // The table-valued parameter gets rows only when at least one serial
                    // adjustment has an empty LastDoc. Otherwise its value is null and the
                    // procedure is called with no table rows. The rows come from the helper
                    // overload, which applies the same LastDoc filter.
                    SqlParameter parm = new SqlParameter()
                    {
                        ParameterName = "@SerialNumberTrackingData",
                        SqlDbType = SqlDbType.Structured,
                        Value = purchasesHelper.SerialNumberAdjusts != null && purchasesHelper.SerialNumberAdjusts.Count > 0 && purchasesHelper.SerialNumberAdjusts.Any(s => string.IsNullOrEmpty(s.LastDoc)) ? CreateSqlDataRecordsForSerialNumberTracking(purchasesHelper) : null,
                        TypeName = "SerialNumberTrackingTableType"
                    };

                    _dBContext.CreateParameters();
                    // This is a text command that executes the procedure with named parameters. It
                    // marks the rows as the GRV serial type and the Serial lot control type, and
                    // stamps them with the current local time and the document number, which is
                    // limited to 50 characters.
                    _dBContext.ExecuteWithStoreProcedure("SerialNumberTrackingBulkInsert @SerialNumberTrackingData, @SerialType, @SerialLotControlType, @CurrentTime, @DocumentNumber",
                        new[]
                        {
                            parm,  new SqlParameter("@SerialType", SqlDbType.TinyInt)  { Value = SerialNumberTypesEnum.GRV},
                            new SqlParameter("@SerialLotControlType", SqlDbType.TinyInt)  { Value = SerialLotTypeEnum.Serial},
                            new SqlParameter("@CurrentTime", SqlDbType.DateTime)  { Value = DateTime.Now},
                            new SqlParameter("@DocumentNumber", SqlDbType.VarChar,50)  { Value = purchasesHelper.DocumentNumber},

                        });
                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps stored tracking entities to the 16 columns of the serial tracking table type. In
        /// this mapping SerialLotQty and DimensionDate are always null, IsDimensionExist is always
        /// false, and the other values are copied from each entity.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(IEnumerable<SerialNumberTrackingEntity> serialNumberTrackingEntity)
        {
            // The column order and sizes must match the SerialNumberTrackingTableType that the
            // procedure receives. A single record object is filled again and yielded for every
            // row, so each row must be consumed before the next one is produced.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                 new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                 new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                 new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                 new SqlMetaData("SerialLotQty", SqlDbType.Money),
                 new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                 new SqlMetaData("LineNo", SqlDbType.Int),
                 new SqlMetaData("Qty", SqlDbType.Money),
                 new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                 new SqlMetaData("Status", SqlDbType.TinyInt),
                 new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                 new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                 new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                 new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                 new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                 new SqlMetaData("BinID", SqlDbType.BigInt));


            foreach (var row in serialNumberTrackingEntity)
            {
                lineRow.SetSqlString(0, row.PartNumber);
                lineRow.SetSqlString(1, row.SerialNumber);
                lineRow.SetSqlString(2, row.UserName);
                lineRow.SetSqlByte(3, row.Type);
                lineRow.SetSqlMoney(4, SqlMoney.Null);
                lineRow.SetSqlString(5, row.DocID);
                lineRow.SetSqlInt32(6, row.LineNo);
                lineRow.SetSqlMoney(7, row.Qty);
                lineRow.SetSqlString(8, row.Location);
                lineRow.SetSqlByte(9, row.Status);
                lineRow.SetSqlBoolean(10, row.Isexpired);
                // A null ExpiryDate is sent as a SQL null instead of being converted.
                lineRow.SetSqlDateTime(11, (row.ExpiryDate == null) ? SqlDateTime.Null : Convert.ToDateTime(row.ExpiryDate));
                lineRow.SetSqlBoolean(12, false);
                lineRow.SetSqlDateTime(13, SqlDateTime.Null);
                lineRow.SetSqlDateTime(14, row.UpdatedDate);
                // BinId goes through Convert.ToInt64, so a null value becomes 0 here instead of a
                // SQL null.
                lineRow.SetSqlInt64(15, Convert.ToInt64(row.BinId));
                yield return lineRow;
            }


        }


        /// <summary>
        /// Builds the tracking rows from the document's serial adjustments. The user name and the
        /// document number come from the helper, and the status and booked quantity are set
        /// according to the direction of the document.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(PurchasesHelperEntity purchasesHelper)
        {
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                 new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                 new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                 new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                 new SqlMetaData("SerialLotQty", SqlDbType.Money),
                 new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                 new SqlMetaData("LineNo", SqlDbType.Int),
                 new SqlMetaData("Qty", SqlDbType.Money),
                 new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                 new SqlMetaData("Status", SqlDbType.TinyInt),
                 new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                 new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                 new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                 new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                 new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                 new SqlMetaData("BinID", SqlDbType.BigInt));


            // The filter matches the caller's check: only adjustments without a LastDoc are sent.
            foreach (var row in purchasesHelper.SerialNumberAdjusts.Where(s => string.IsNullOrEmpty(s.LastDoc)))
            {
                lineRow.SetSqlString(0, row.PartNumber);
                lineRow.SetSqlString(1, row.SerialNumber);
                lineRow.SetSqlString(2, purchasesHelper.UserName);
                lineRow.SetSqlByte(3, (byte)row.SerialLotType);
                // DocID is the new document number for every row, whatever the adjustment itself
                // references.
                lineRow.SetSqlString(5, purchasesHelper.DocumentNumber);
                lineRow.SetSqlInt32(6, row.LineNumber);
                lineRow.SetSqlMoney(7, row.Quantity);
                lineRow.SetSqlString(8, row.Location);
                lineRow.SetSqlDateTime(11, (row.ExpiryDate == null) ? SqlDateTime.Null : Convert.ToDateTime(row.ExpiryDate));
                decimal bookQty;
                // A row is treated as outgoing when the credit button is selected, when its
                // quantity is negative, or when the transaction type is 4 with a total of 0 or
                // less. An outgoing row of lot type 1 with qty -2 books 2; an outgoing row of any
                // other lot type books 0. An incoming row books its own quantity.
                if (purchasesHelper.IsCreditBtnSelected || row.Quantity < 0 || (purchasesHelper.TransactionType == 4 && purchasesHelper.Total <= 0))
                {
                    lineRow.SetSqlByte(9, (byte)SerialNumberStatusEnum.StatusOut);
                    bookQty = row.SerialLotType == 1 ? (row.Quantity * -1) : 0;
                }
                else
                {
                    lineRow.SetSqlByte(9, (byte)SerialNumberStatusEnum.StatusIn);
                    bookQty = row.Quantity;
                }
                // SerialLotQty (column 4) is set only after the branch, because it depends on the
                // direction chosen above.
                lineRow.SetSqlMoney(4, bookQty);
                lineRow.SetSqlBoolean(10, row.IsExpiryDateExists);
                lineRow.SetSqlDateTime(13, SqlDateTime.Null);
                // UpdatedDate is today's date without time, unlike the procedure's @CurrentTime
                // parameter, which includes the time.
                lineRow.SetSqlDateTime(14, DateTime.Today);
                if (row.IsDimensionExists)
                {
                    // IsDimensionExist mirrors the row's IsDimensionExists flag; DimensionDate is
                    // always null.
                    lineRow.SetSqlBoolean(12, true);
                }
                else
                {
                    lineRow.SetSqlBoolean(12, false);
                }

                // A null BinID is sent as a SQL null; any other value is converted to a 64-bit id.
                lineRow.SetSqlInt64(15, row.BinID == null ? SqlInt64.Null : Convert.ToInt64(row.BinID));
                yield return lineRow;
            }


        }


        /// <summary>
        /// Runs GetInvoiceDocPDTData for the document id and copies the rows into a new list before
        /// returning them.
        /// </summary>
        public IEnumerable<InvAdjItemEntity> GetInvoiceDocPDTData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocPDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", docNumber);
                return new List<InvAdjItemEntity>(_dBContext.ExecWithStoreProcedure<InvAdjItemEntity>(_dBContext.GetExecuteSqlCommand(),
                                    _dBContext.Parameters.ToArray()));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the stock lines of an order-type document as a new list; the contra reversal
        /// negates these rows in place.
        /// </summary>
        public IEnumerable<InvAdjItemEntity> GetOrderDocPGDTData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPGDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", docNumber);
                return new List<InvAdjItemEntity>(_dBContext.ExecWithStoreProcedure<InvAdjItemEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The procedure is chosen by whether the number contains "GR" anywhere, with
        /// case-sensitive matching. For example, "GR0012" reads the GRV bin data, while "PO0012"
        /// reads the purchases bin data. A null docNumber throws before any procedure is set.
        /// </summary>
        public IEnumerable<InvTrackingDTEntity> GetInvTrackingBinData(string docNumber)
        {
            try
            {
                if(docNumber.Contains("GR"))
                {
                    _dBContext.ProcedureName = "GetInvTrackingBinDataGRV";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    return _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList();

                }
                else
                {
                    _dBContext.ProcedureName = "GetInvTrackingBinDataPurchases";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    return _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).ToList();

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Expense inserted
        /// </summary>
        /// <returns></returns>
        public List<JournalEntEntity> GetAllExpenseInserted(bool isCurrentYearAdj)
        {
            try
            {
                // Calls the SalesExpenseInserted procedure, filtered by whether the current year
                // is being adjusted.
                _dBContext.ProcedureName = "SalesExpenseInserted";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCurrentYear", isCurrentYearAdj);
                return _dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first integer the procedure yields for the journal, GL account, year id and
        /// year adjustment, or 0 when it returns no rows. The contra reversal treats 0 as "not yet
        /// posted" for lines of type 5.
        /// </summary>
        public int GetAllPurchasesGRVExpenseInserted(long JourID,int yearAdj, string GLNumber, Guid uidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "PurchasesGRVExpenseInserted";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JourID", JourID);
                _dBContext.AddParameters("GLNumber", GLNumber);
                _dBContext.AddParameters("uidYearID", uidYearID);
                _dBContext.AddParameters("YearAdj", yearAdj);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first serial-type row for the part, quantity and dimension flag, or null
        /// when the procedure returns none.
        /// </summary>
        public InvSerialTypeEntity GetPurchasesInvSerialTypeData(string partNumber, decimal quantity, bool isDimension)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesInvSerialTypeData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Quantity", quantity);
                _dBContext.AddParameters("IsDimension", isDimension);
                return _dBContext
                    .ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// A null location is sent as an empty string. The result is returned as
        /// ExecWithStoreProcedure gives it, with no ToList call.
        /// </summary>
        public IEnumerable<InvEntity> GetPurchasesPopulateResult(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesPopulateResult";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);      
                _dBContext.AddParameters("Location", location ?? string.Empty);  
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up purchase price list rows for the part, vendor, document date and unit, and
        /// returns them without a ToList call.
        /// </summary>
        public IEnumerable<PriceListByStartEndDateEntity> GetPurchasePriceListByDocDate(string partnumber, string VendName, DateTime dateTime,string unit)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasePriceListByDocDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partnumber);
                _dBContext.AddParameters("VendName", VendName);
                _dBContext.AddParameters("DocDate", dateTime);
                _dBContext.AddParameters("Unit", unit);
                return _dBContext.ExecWithStoreProcedure<PriceListByStartEndDateEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The same value is sent as both Part and BarCode. A null or empty unit becomes an empty
        /// string. The first matching row is returned, or null when there is none.
        /// </summary>
        public InvEntity GetPurchasesInventoryData(string userName, string part, string vendName, string transactionType,
            string strUnit, DateTime documentDate,bool IsPOSync,bool IsBPToolsMode)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesInventoryData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Part", part);
                _dBContext.AddParameters("BarCode", part);
                _dBContext.AddParameters("VendName", vendName);
                _dBContext.AddParameters("TransactionType", transactionType);
                _dBContext.AddParameters("Unit", !string.IsNullOrEmpty(strUnit) ? strUnit : string.Empty);
                _dBContext.AddParameters("SelectedDate", documentDate);
                _dBContext.AddParameters("IsPOSync", IsPOSync);
                _dBContext.AddParameters("IsBPToolsMode", IsBPToolsMode);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Dept is added only when it is not -1, so the default call sends no Dept parameter. The
        /// document numbers default to empty strings, and the first result row, or null, is
        /// returned.
        /// </summary>
        public InvPurchaseTargetBudgetInfoEntity CalculatePurchaseTargetBudgetInfo_Select(DateTime periodStartDate, DateTime periodEndDate,
            DateTime dteCurrentYearBegan, DateTime dteCurrentYearEnds, string partNumber, string docNumber = "", string convertingDocNumber ="",
            int dept = -1)
        {
            try
            {

                _dBContext.ProcedureName = "prCalculatePurchaseTargetBudgetInfo_Select";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("periodStartDate", periodStartDate);
                _dBContext.AddParameters("periodEndDate", periodEndDate);
                _dBContext.AddParameters("finYearStartDate", dteCurrentYearBegan);
                _dBContext.AddParameters("finYearEndDate", dteCurrentYearEnds);
                _dBContext.AddParameters("item", partNumber);
                _dBContext.AddParameters("docNumber", docNumber);
                _dBContext.AddParameters("convertingDocNumber", convertingDocNumber);
                if(dept != -1)
                {
                    _dBContext.AddParameters("Dept", dept);
                }
                return _dBContext.ExecWithStoreProcedure<InvPurchaseTargetBudgetInfoEntity>(
                        _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
