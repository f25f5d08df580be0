/*
 * Reads and saves purchase recurring-entry data, meaning an RE header with its detail lines and
 * dimensions, along with prices, budget info, centers and user stamps. Most reads share one
 * pattern on the shared _dBContext field: set ProcedureName, call CreateParameters, add the named
 * parameters, then execute the command built by GetExecuteSqlCommand. The write methods run inside
 * a TransactionScope and call Save and then Complete, so work enlisted in the scope is rolled back
 * on an exception. SavePurchasesClickOperation has two paths. On SQL Server it sends the lines as
 * table-valued parameters to one procedure, streamed by CreateSqlDataRecordsForPurchasesREDT. On
 * other providers it writes the rows one by one through repositories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using System.Transactions;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Common.Enums;
using System.Data.SqlClient;
using System.Data;
using Microsoft.SqlServer.Server;
using Palladium.Common;
using Palladium.Entities.AccountsPayable;

namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        #region Get Methods
        /// <summary>
        /// Returns the budget rows that the GetPurchaseBudgetInfoData procedure yields for one
        /// document number, passed as the "docNumber" parameter.
        /// </summary>
        public IEnumerable<InvPurchaseTargetBudgetInfoEntity> GetPurchaseBudgetInfoData(string docNumber)
        {
            try
            {
                // The order matters on the shared context. ProcedureName and CreateParameters come
                // first, then the AddParameters calls, then GetExecuteSqlCommand, which reads the
                // name and the collected Parameters.
                _dBContext.ProcedureName = "GetPurchaseBudgetInfoData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("docNumber", docNumber);
                // The executed result is returned as is, with no ToList, unlike
                // GetPurchasesPriceData and GetDimensionList, which materialize theirs.
                return _dBContext.ExecWithStoreProcedure<InvPurchaseTargetBudgetInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Every failure is rethrown to the caller. Nothing is logged or turned into a
                // return value here, and the same holds for each catch block below.
                throw ex;
            }
        }

        /// <summary>
        /// GetPurchasesCenters
        /// </summary>
        /// <param name="centerID"></param>
        /// <returns></returns>
        public IEnumerable<CentersPartialEntity> GetPurchasesCenters(Guid? centerID)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesCenters";
                _dBContext.CreateParameters();
                // A null centerID is sent as DBNull.Value. The cast to object lets the Guid? and
                // DBNull operands of ?? share one type, so for example null gives DBNull and a
                // Guid is sent as that Guid.
                _dBContext.AddParameters("CenterID", centerID ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<CentersPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the Purchases Price
        /// </summary>
        /// <param name="partNumber">string</param>
        /// <param name="docDate">Date</param>
        /// <param name="VendName">string</param>
        /// <returns>IEnumerable<InvPriceEntity></returns>
        public IEnumerable<InvPriceEntity> GetPurchasesPriceData(string partNumber, DateTime docDate, string VendName)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesPriceData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber);
                _dBContext.AddParameters("VendName", VendName);
                _dBContext.AddParameters("Date", docDate);
                // TransactionType is always the literal "Purchases" here, so this method can only
                // ask the procedure for purchase prices, never for another transaction type.
                _dBContext.AddParameters("TransactionType", "Purchases");
                // ToList materializes the rows inside the try block, so the list the caller gets
                // is already fully read.
                return _dBContext.ExecWithStoreProcedure<InvPriceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Save Methods
        /// <summary>
        /// Inserts to inv purchase RE and RE DT
        /// </summary>
        /// <param name="docNumber">string</param>
        /// <returns>string</returns>
        public string InsertToInvoiceREVAndInvoiceREVDT(string docNumber, int? transactionType)
        {
            try
            {
                // The procedure call and Save only commit if Complete is reached. If either
                // throws, the scope is disposed without Complete and the enlisted work is rolled
                // back before the exception is rethrown.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertToInvoiceREVAndInvoiceREVDTForPurchase";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    // A null transactionType is sent as DBNull.Value. The parameter name is used
                    // as spelled, since this code binds it to the procedure under that name.
                    _dBContext.AddParameters("tarnsactionType", transactionType ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                }
                // The return value is always the constant "Done". Callers learn of failure only
                // through the rethrown exception.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the user data
        /// </summary>
        /// <param name="transactionType"></param>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public OrderDocEntity GetUserData(PurchasesType transactionType, string docNumber)
        {
            try
            {
                // Only PurchaseInvoice and PurchaseReturns read from the invoice document table.
                // Every other PurchasesType value falls through to the order document table below.
                if (transactionType == PurchasesType.PurchaseInvoice || transactionType == PurchasesType.PurchaseReturns)
                {
                    // The doc number is matched against strInvPDocID and only the system date and
                    // user name are projected. FirstOrDefault gives null when no row matches, so
                    // callers must handle a null entity.
                    return _dBContext.Repository<tblInvoiceDocP>().Table().Where(i => i.strInvPDocID == docNumber).Select(invoiveDoc => new OrderDocEntity
                    {
                        SystemDate = invoiveDoc.dteSystemDate,
                        UserName = invoiveDoc.strUserName
                    }).FirstOrDefault();
                }

                // Same projection as the invoice branch, but keyed on strOrdPDocID of the order
                // table. Its result is also null when nothing matches.
                return _dBContext.Repository<tblOrderDocP>().Table().Where(i => i.strOrdPDocID == docNumber).Select(orderDoc => new OrderDocEntity
                {
                    SystemDate = orderDoc.dteSystemDate,
                    UserName = orderDoc.strUserName
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the purchase RE Data From PickedRE
        /// </summary>
        /// <param name="pickedREName">string</param>
        /// <returns>PurchaseREEntity</returns>
        public PurchaseREEntity GetPurchasesREDataFromPickedRE(string pickedREName)
        {
            try
            {
                // The RE name is bound to the procedure parameter "SQDocID", the same name
                // GetPurchasesREDTEntity uses for its lines.
                _dBContext.ProcedureName = "GetPurchasesREDataFromPickedRE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", pickedREName);
                // Only the first row is kept, and null is returned when the procedure yields no
                // header for that RE name.
                return _dBContext.ExecWithStoreProcedure<PurchaseREEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the Purchases RE DT Entity
        /// </summary>
        /// <param name="pickedREName">string</param>
        /// <returns>PurchaseREEntity</returns>
        public IEnumerable<PurchasessREDTVendorEntity> GetPurchasesREDTEntity(string pickedREName)
        {
            try
            {
                // Reads all detail lines for the picked RE. The header for the same name comes
                // from GetPurchasesREDataFromPickedRE, and the two are read with separate calls.
                _dBContext.ProcedureName = "GetPurchasesREDTEntity";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", pickedREName);
                return _dBContext.ExecWithStoreProcedure<PurchasessREDTVendorEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the Dimension List
        /// </summary>
        /// <param name="docNumber">string</param>
        /// <param name="docLineNumber">int</param>
        /// <returns>IEnumerable<InvoiceDocDimensionsEntity></returns>
        public IEnumerable<InvoiceDocDimensionsEntity> GetDimensionList(string docNumber, int docLineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasesDimensionList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("DocLineNumber", docLineNumber);
                // The rows are copied into a new List before return, so the caller gets a fully
                // read collection of the dimensions for one document line.
                return new List<InvoiceDocDimensionsEntity>(_dBContext.ExecWithStoreProcedure<InvoiceDocDimensionsEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets inv bin  extension Entity
        /// </summary>
        /// <param name="docNumber">string</param>
        /// <returns>InvExtBinEntity</returns>
        public InvExtBinEntity GetPurchasesInvBinExt(string docNumber)
        {
            try
            {
                // This read runs inside a TransactionScope and calls Save, just like the write
                // methods do.
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetPurchasesInvBinExt";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrInvPDocID", docNumber);
                    var invBinExtEntity = _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    transaction.Complete();
                    // Returning inside the using block is safe for the commit. Complete has
                    // already run, so the scope is disposed after the value is taken, and the
                    // entity is null when no row comes back.
                    return invBinExtEntity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves one recurring entry, with its header, detail lines and dimensions, in a single
        /// TransactionScope. The path depends on the provider. SQL Server gets one procedure call
        /// with table-valued parameters, and other providers get repository deletes and inserts.
        /// The method returns "Done" on success, and any failure rolls back the scope and is
        /// rethrown.
        /// </summary>
        public string SavePurchasesClickOperation(PurchasesSaveDocSetEntity purchasesSaveDocSetEntity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // The lines are materialized once so that the Any check and the record
                        // builder work on the same list.
                        var input = purchasesSaveDocSetEntity.PurchasessREDTVendorEntity.ToList();
                        SqlParameter input2 = new SqlParameter();
                        input2.ParameterName = "@tblPurchREDT";
                        input2.SqlDbType = SqlDbType.Structured;
                        // An empty list is sent as null, not as an empty record sequence.
                        // SqlClient rejects a structured parameter whose record enumeration has no
                        // rows, so a table-valued parameter with no rows must be null.
                        input2.Value = input.Any() ? CreateSqlDataRecordsForPurchasesREDT(input) : null;
                        // The table type's columns are matched by ordinal, so their order must
                        // follow the metaData array in CreateSqlDataRecordsForPurchasesREDT.
                        input2.TypeName = "SavePurchasesREDTTableType";

                        // The dimensions go through the same null-when-empty rule as the lines,
                        // into their own structured parameter.
                        var InvoiceDocDimensionsEntities = purchasesSaveDocSetEntity.InvoiceDocDimensionsEntities.ToList();
                        SqlParameter InvoiceDocDimensionsEntitiestable = new SqlParameter();
                        InvoiceDocDimensionsEntitiestable.ParameterName = "@tblInvoiceDocDimensions";
                        InvoiceDocDimensionsEntitiestable.SqlDbType = SqlDbType.Structured;
                        InvoiceDocDimensionsEntitiestable.Value = InvoiceDocDimensionsEntities.Any() ? CreateSqlDataRecordsForInvoiceDocDimensions(InvoiceDocDimensionsEntities) : null;
                        InvoiceDocDimensionsEntitiestable.TypeName = "SaveInvoiceDocDimensionsTableType";
                        // The placeholders after the procedure name are positional arguments, so
                        // their order must follow the procedure's parameter order. The
                        // SqlParameter objects are bound by name. A null LastProcDate, or an empty
                        // VendName or Account, is sent as DBNull. An empty Reference or AddInfo is
                        // sent as "" instead. The other header fields go as they are.
                        _dBContext.ExecuteWithStoreProcedure("PurchasesSaveData @tblPurchREDT,@tblInvoiceDocDimensions,@strREName,@dteLastProcDate,@strVendName,@strShipTo,@decSubTotal,@decVAT,@decTotal,@strNotes,@intPaidBy,@intAccount,@decDiscPerc,@decDiscAmt,@strPaidBy,@strReference,@strAddInfo",
                            input2, InvoiceDocDimensionsEntitiestable,
                            new SqlParameter("strREName", SqlDbType.NVarChar) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.REName },
                            new SqlParameter("dteLastProcDate", SqlDbType.SmallDateTime) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.LastProcDate == null ? (object)DBNull.Value : (object)purchasesSaveDocSetEntity.PurchaseREEntity.LastProcDate },
                            new SqlParameter("strVendName", SqlDbType.NVarChar) { Value = !string.IsNullOrEmpty(purchasesSaveDocSetEntity.PurchaseREEntity.VendName) ? purchasesSaveDocSetEntity.PurchaseREEntity.VendName : (object)DBNull.Value },
                            new SqlParameter("strShipTo", SqlDbType.NVarChar) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.ShipTo },
                            new SqlParameter("decSubTotal", SqlDbType.Decimal) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.SubTotal },
                            new SqlParameter("decVAT", SqlDbType.Decimal) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.VAT },
                            new SqlParameter("decTotal", SqlDbType.Decimal) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.Total },
                            new SqlParameter("strNotes", SqlDbType.NVarChar) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.Notes },
                            new SqlParameter("intPaidBy", SqlDbType.Int) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.intPaidBy },
                            new SqlParameter("intAccount", SqlDbType.NVarChar) { Value = !string.IsNullOrEmpty(purchasesSaveDocSetEntity.PurchaseREEntity.Account) ? purchasesSaveDocSetEntity.PurchaseREEntity.Account : (object)DBNull.Value },
                            new SqlParameter("decDiscPerc", SqlDbType.Decimal) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.DiscPerc },
                            new SqlParameter("decDiscAmt", SqlDbType.Decimal) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.DiscAmt },
                            new SqlParameter("strPaidBy", SqlDbType.NVarChar) { Value = purchasesSaveDocSetEntity.PurchaseREEntity.PaidBy },
                            new SqlParameter("strReference", SqlDbType.NVarChar) { Value = string.IsNullOrEmpty(purchasesSaveDocSetEntity.PurchaseREEntity.Reference) ? "" : purchasesSaveDocSetEntity.PurchaseREEntity.Reference },
                            new SqlParameter("strAddInfo", SqlDbType.NVarChar) { Value = string.IsNullOrEmpty(purchasesSaveDocSetEntity.PurchaseREEntity.AddInfo) ? "" : purchasesSaveDocSetEntity.PurchaseREEntity.AddInfo });


                        // Save runs after the procedure and still inside the scope, so both fall
                        // under the same Complete.
                        _dBContext.Save();
                    }
                    else
                    {
                        // On non-SQL Server providers, the header row for the RE name is deleted
                        // first and then inserted again with the current values.
                        _dBContext.Repository<tblPurchRE>().Delete(purchasesSaveDocSetEntity.PurchaseREEntity.REName);


                        // Header values are copied directly, with none of the DBNull or ""
                        // substitutions the SQL Server path makes. For example, a null Reference
                        // is stored as null here but as "" there.
                        _dBContext.Repository<tblPurchRE>().Insert(new tblPurchRE
                        {
                            strREName = purchasesSaveDocSetEntity.PurchaseREEntity.REName,
                            dteLastProcDate = purchasesSaveDocSetEntity.PurchaseREEntity.LastProcDate,
                            strVendName = purchasesSaveDocSetEntity.PurchaseREEntity.VendName,
                            strShipTo = purchasesSaveDocSetEntity.PurchaseREEntity.ShipTo,
                            decSubTotal = purchasesSaveDocSetEntity.PurchaseREEntity.SubTotal,
                            decVAT = purchasesSaveDocSetEntity.PurchaseREEntity.VAT,
                            decTotal = purchasesSaveDocSetEntity.PurchaseREEntity.Total,
                            strNotes = purchasesSaveDocSetEntity.PurchaseREEntity.Notes,
                            intPaidBy = purchasesSaveDocSetEntity.PurchaseREEntity.intPaidBy,
                            intAccount = purchasesSaveDocSetEntity.PurchaseREEntity.Account,
                            strAddInfo = purchasesSaveDocSetEntity.PurchaseREEntity.AddInfo,
                            strReference = purchasesSaveDocSetEntity.PurchaseREEntity.Reference,
                            decDiscPerc = purchasesSaveDocSetEntity.PurchaseREEntity.DiscPerc,
                            decDiscAmt = purchasesSaveDocSetEntity.PurchaseREEntity.DiscAmt,
                            strPaidBy = purchasesSaveDocSetEntity.PurchaseREEntity.PaidBy,
                        });

                        // One tblPurchREDT row is inserted per line. Each row takes REName from
                        // its own line entity, not from the header.
                        foreach (var purchasessREDTEntity in purchasesSaveDocSetEntity.PurchasessREDTVendorEntity)
                        {
                            _dBContext.Repository<tblPurchREDT>().Insert(new tblPurchREDT
                            {
                                strREName = purchasessREDTEntity.REName,
                                intLineNo = purchasessREDTEntity.LineNo,
                                strPartNumber = purchasessREDTEntity.PartNumber,
                                strLocation = purchasessREDTEntity.Location,
                                strPartDesc = purchasessREDTEntity.PartDesc,
                                decBuyQty = purchasessREDTEntity.BuyQty,
                                strBuyUnit = purchasessREDTEntity.BuyUnit,
                                decStockQty = purchasessREDTEntity.StockQty,
                                strStockUnit = purchasessREDTEntity.StockUnit,
                                decEaIncTax = purchasessREDTEntity.EaIncTax,
                                strTaxCode = purchasessREDTEntity.TaxCode,
                                decLineTaxAmt = purchasessREDTEntity.LineTaxAmt,
                                decTotIncTax = purchasessREDTEntity.LineTotInc,
                                imgTaxObj = purchasessREDTEntity.imgTaxObj,
                                decBuyToStock = purchasessREDTEntity.BuyToStock,
                                declppbuy = purchasessREDTEntity.lppbuy,
                                decFixed = purchasessREDTEntity.Fixed,
                                bitUseLLp = purchasessREDTEntity.UseLLp,
                                intType = purchasessREDTEntity.Type,
                                strInvField1 = purchasessREDTEntity.InvField1,
                                strInvField2 = purchasessREDTEntity.InvField2,
                                strInvField3 = purchasessREDTEntity.InvField3,
                                strInvField4 = purchasessREDTEntity.InvField4,
                                strInvField5 = purchasessREDTEntity.InvField5,
                                strInvField6 = purchasessREDTEntity.InvField6,
                                strLineField1 = purchasessREDTEntity.LineField1,
                                strLineField2 = purchasessREDTEntity.LineField2,
                                strLineField3 = purchasessREDTEntity.LineField3,
                                strLineField4 = purchasessREDTEntity.LineField4,
                                strLineField5 = purchasessREDTEntity.LineField5,
                                strLineField6 = purchasessREDTEntity.LineField6,
                                strLineField7 = purchasessREDTEntity.LineField7,
                                strLineField8 = purchasessREDTEntity.LineField8,
                                strLineField9 = purchasessREDTEntity.LineField9,
                                strLineField10 = purchasessREDTEntity.LineField10,
                                strLineField11 = purchasessREDTEntity.LineField11,
                                strLineField12 = purchasessREDTEntity.LineField12,
                                decLineDiscPerc = purchasessREDTEntity.LineDiscPerc,
                                decLineDiscAmt = purchasessREDTEntity.LineDiscAmt
                            });
                        }
                        // The dimension delete is given the header's REName. The inserts below
                        // then use each dimension's own InvDocID.
                        _dBContext.Repository<tblInvoiceDocDimension>().Delete(purchasesSaveDocSetEntity.PurchaseREEntity.REName);

                        foreach (var invoiceDocEntity in purchasesSaveDocSetEntity.InvoiceDocDimensionsEntities)
                        {
                            _dBContext.Repository<tblInvoiceDocDimension>().Insert(new tblInvoiceDocDimension
                            {
                                strInvDocID = invoiceDocEntity.InvDocID,
                                intDocLineNo = invoiceDocEntity.DocLineNo,
                                intDimLineNo = invoiceDocEntity.DimLineNo,
                                intDimColNo = invoiceDocEntity.DimColNo,
                                decValue = invoiceDocEntity.Value,
                                strDimColHeading = invoiceDocEntity.DimColHeading,
                                bitVisible = invoiceDocEntity.IsVisible,
                                bitAllowEditing = invoiceDocEntity.IsAllowEditing
                            });
                        }
                        // A single Save follows all the repository deletes and inserts, so the
                        // header, lines and dimensions are written in one batch within the scope.
                        _dBContext.Save();
                    }
                    // This is reached only when the chosen branch finishes without an exception,
                    // so no partial save is committed.
                    transaction.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Turns RE detail lines into the rows of a table-valued parameter. It is an iterator, so
        /// no work happens until SqlClient enumerates the parameter value while executing the
        /// command.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPurchasesREDT(IEnumerable<PurchasessREDTVendorEntity> purchasessREDTVendorEntities)
        {
            // The 39 entries, ordinals 0 to 38, define column order, SQL types and maximum string
            // lengths. Each SetSql call below writes to the ordinal of its entry, so inserting or
            // removing an entry shifts every later index, both here and in the SQL table type.
            SqlMetaData[] metaData = new SqlMetaData[] {
                new SqlMetaData("[REName]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineNo]", SqlDbType.Int),
                new SqlMetaData("[PartNumber]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[Location]", SqlDbType.NVarChar, 10),
                new SqlMetaData("[PartDesc]", SqlDbType.NVarChar, 500),
                new SqlMetaData("[Qty]", SqlDbType.Money),
                new SqlMetaData("[Unit]", SqlDbType.NVarChar, 15),
                new SqlMetaData("[StockQty]", SqlDbType.Money),
                new SqlMetaData("[StockUnit]", SqlDbType.NVarChar, 15),
                new SqlMetaData("[EaIncTax]", SqlDbType.Money),
                new SqlMetaData("[TaxCode]", SqlDbType.NVarChar, 100),
                new SqlMetaData("[LineTaxAmt]", SqlDbType.Money),
                new SqlMetaData("[LineTotInc]", SqlDbType.Money),
                new SqlMetaData("[TaxObj]", SqlDbType.Image),
                new SqlMetaData("[BuyToStock]", SqlDbType.Money),
                new SqlMetaData("[lppbuy]", SqlDbType.Money),
                new SqlMetaData("[Fixed]", SqlDbType.Money),
                new SqlMetaData("[UseLLp]", SqlDbType.Bit),
                new SqlMetaData("[Type]", SqlDbType.TinyInt),
                new SqlMetaData("[InvField1]", SqlDbType.NVarChar, 100),
                new SqlMetaData("[InvField2]", SqlDbType.NVarChar, 100),
                new SqlMetaData("[InvField3]", SqlDbType.NVarChar, 100),
                new SqlMetaData("[InvField4]", SqlDbType.NVarChar, 100),
                new SqlMetaData("[InvField5]", SqlDbType.NVarChar, 100),
                new SqlMetaData("[InvField6]", SqlDbType.NVarChar, 100),
                new SqlMetaData("[LineField1]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField2]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField3]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField4]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField5]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField6]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField7]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField8]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField9]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField10]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField11]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField12]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineDiscPerc]", SqlDbType.Money),
                new SqlMetaData("[LineDiscAmt]", SqlDbType.Money)
            };

            // A single record is created once and overwritten for every line. Each yielded row
            // must be consumed before the next iteration, and that is how SqlClient reads a
            // streamed table-valued parameter.
            var lineRow = new SqlDataRecord(metaData);
            // ToList runs on the first enumeration, not when the method is called, so it snapshots
            // the lines at execution time.
            var purchasessREDTVendorEntityslist = purchasessREDTVendorEntities.ToList();
            foreach (var purchasessREDTVendorEntity in purchasessREDTVendorEntityslist)
            {
                lineRow.SetSqlString(0, purchasessREDTVendorEntity.REName);
                lineRow.SetSqlInt32(1, purchasessREDTVendorEntity.LineNo);
                lineRow.SetSqlString(2, purchasessREDTVendorEntity.PartNumber);
                lineRow.SetSqlString(3, purchasessREDTVendorEntity.Location);
                lineRow.SetSqlString(4, purchasessREDTVendorEntity.PartDesc);
                // Quantities, prices, amounts and discount values are written with SetSqlMoney to
                // match the Money columns declared for them, for example Qty, StockQty, EaIncTax
                // and LineDiscPerc.
                lineRow.SetSqlMoney(5, purchasessREDTVendorEntity.BuyQty);
                lineRow.SetSqlString(6, purchasessREDTVendorEntity.BuyUnit);
                lineRow.SetSqlMoney(7, purchasessREDTVendorEntity.StockQty);
                lineRow.SetSqlString(8, purchasessREDTVendorEntity.StockUnit);
                lineRow.SetSqlMoney(9, purchasessREDTVendorEntity.EaIncTax);
                lineRow.SetSqlString(10, purchasessREDTVendorEntity.TaxCode);
                lineRow.SetSqlMoney(11, purchasessREDTVendorEntity.LineTaxAmt);
                lineRow.SetSqlMoney(12, purchasessREDTVendorEntity.LineTotInc);
                lineRow.SetSqlBinary(13, purchasessREDTVendorEntity.imgTaxObj);
                lineRow.SetSqlMoney(14, purchasessREDTVendorEntity.BuyToStock);
                lineRow.SetSqlMoney(15, purchasessREDTVendorEntity.lppbuy);
                lineRow.SetSqlMoney(16, purchasessREDTVendorEntity.Fixed);
                lineRow.SetSqlBoolean(17, purchasessREDTVendorEntity.UseLLp);
                // Type fills a TinyInt column. Convert.ToByte throws an OverflowException for
                // values outside 0 to 255, so a Type of 3 sends 3 but 300 fails the whole save.
                lineRow.SetSqlByte(18, Convert.ToByte(purchasessREDTVendorEntity.Type));
                lineRow.SetSqlString(19, purchasessREDTVendorEntity.InvField1);
                lineRow.SetSqlString(20, purchasessREDTVendorEntity.InvField2);
                lineRow.SetSqlString(21, purchasessREDTVendorEntity.InvField3);
                lineRow.SetSqlString(22, purchasessREDTVendorEntity.InvField4);
                lineRow.SetSqlString(23, purchasessREDTVendorEntity.InvField5);
                // Only InvField6 replaces null with an empty string. The other text fields are
                // passed as they are.
                lineRow.SetSqlString(24, purchasessREDTVendorEntity.InvField6 ?? string.Empty);
                lineRow.SetSqlString(25, purchasessREDTVendorEntity.LineField1);
                lineRow.SetSqlString(26, purchasessREDTVendorEntity.LineField2);
                lineRow.SetSqlString(27, purchasessREDTVendorEntity.LineField3);
                lineRow.SetSqlString(28, purchasessREDTVendorEntity.LineField4);
                lineRow.SetSqlString(29, purchasessREDTVendorEntity.LineField5);
                lineRow.SetSqlString(30, purchasessREDTVendorEntity.LineField6);
                lineRow.SetSqlString(31, purchasessREDTVendorEntity.LineField7);
                lineRow.SetSqlString(32, purchasessREDTVendorEntity.LineField8);
                lineRow.SetSqlString(33, purchasessREDTVendorEntity.LineField9);
                lineRow.SetSqlString(34, purchasessREDTVendorEntity.LineField10);
                lineRow.SetSqlString(35, purchasessREDTVendorEntity.LineField11);
                lineRow.SetSqlString(36, purchasessREDTVendorEntity.LineField12);
                lineRow.SetSqlMoney(37, purchasessREDTVendorEntity.LineDiscPerc);
                lineRow.SetSqlMoney(38, purchasessREDTVendorEntity.LineDiscAmt);
                // The same record instance is yielded each time, carrying the values of the
                // current line.
                yield return lineRow;
            }
        }

        #endregion
    }
}
