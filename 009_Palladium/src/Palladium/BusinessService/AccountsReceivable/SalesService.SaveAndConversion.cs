/*
 * Saves a recurring sales entry, made up of a header, its lines and the dimension values per line,
 * and reads order, pick-ticket, serial and bin rows for loading and converting documents. The save
 * runs inside one TransactionScope and takes one of two paths. On SQL Server, the lines and
 * dimensions go as table-valued parameters to one SalesSaveData procedure call. On any other
 * provider, the existing rows are deleted and reinserted through the generic repositories. Each
 * read method sets state on the shared _dBContext in a fixed order: ProcedureName,
 * CreateParameters, the AddParameters calls, then ExecWithStoreProcedure with GetExecuteSqlCommand
 * and a snapshot of Parameters, which returns rows as the requested entity type.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Model = Palladium.Model;
using Palladium.Model.GenericRepository;
using System.Transactions;
using Microsoft.SqlServer.Server;
using System.Diagnostics.Eventing.Reader;
using Palladium.Common.Enums;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region Public Methods

        #region Sales Click

        /// <summary>
        /// Writes the entry named by SalesREEntity.RecurringName together with its lines and
        /// dimension rows, and returns the literal "Done" only after the scope has been completed.
        /// Failures reach the caller as exceptions, not through the return value.
        /// </summary>
        public string SaveSalesClickOperation(SalesSaveDocSetEntity salesSaveDocSetEntity)
        {
            try
            {
                //### Initiate TransactionScope ### //
                using (var scope = new TransactionScope())
                {
                    // The provider picks the path. SQL Server hands the whole document to one
                    // stored procedure call. Every other provider does the delete-then-insert work
                    // in code in the else branch.
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        #region Stored procedure operation - For SQL SERVER with performance optimizations - "SalesSaveData"
                        #region Prepare custom table parameters
                        // The lines are materialised once, so the count check and the record
                        // builder below work over the same snapshot.
                        List<SalesREDTCustomEntity> SalesREDTData = salesSaveDocSetEntity.SalesREDTCustomEntities.ToList();

                        //enterprise sql data table param
                        SqlParameter pSalesREDT = new SqlParameter();
                        pSalesREDT.ParameterName = "@tblSalesREDT";
                        // Structured marks this as a table-valued parameter, which is why a
                        // TypeName naming the SQL table type must also be set.
                        pSalesREDT.SqlDbType = System.Data.SqlDbType.Structured;
                        // An empty line list sends null instead of calling the builder, so
                        // CreateSqlDataRecordsForSalesREDT is only ever given at least one line.
                        pSalesREDT.Value = SalesREDTData.Count() > 0 ? CreateSqlDataRecordsForSalesREDT(SalesREDTData) : null;
                        // This name must match the table type the procedure declares for
                        // @tblSalesREDT, and the records built above must fit its columns.
                        pSalesREDT.TypeName = "SaveSalesREDTTableType";

                        // Dimensions follow the same pattern as the lines: one snapshot, null when
                        // empty, otherwise records from
                        // CreateSqlDataRecordsForInvoiceDocDimensions typed as
                        // SaveInvoiceDocDimensionsTableType.
                        List<InvoiceDocDimensionsEntity> InvoiceDocDimensionsEntityData = salesSaveDocSetEntity.InvoiceDocDimensionsEntities.ToList();

                        //enterprise sql data table param
                        SqlParameter pInvoiceDocDimensions = new SqlParameter();
                        pInvoiceDocDimensions.ParameterName = "@tblInvoiceDocDimensions";
                        pInvoiceDocDimensions.SqlDbType = System.Data.SqlDbType.Structured;
                        pInvoiceDocDimensions.Value = InvoiceDocDimensionsEntityData.Count() > 0 ? CreateSqlDataRecordsForInvoiceDocDimensions(InvoiceDocDimensionsEntityData) : null;
                        pInvoiceDocDimensions.TypeName = "SaveInvoiceDocDimensionsTableType";
                        #endregion

                        #region Calling procedure
                        // The placeholders in the command text are passed to SalesSaveData by
                        // position, so their order must follow the procedure's parameter list, and
                        // each one needs a matching SqlParameter below. Null handling differs by
                        // field. LastProcDate and the fields using ?? turn only null into DBNull,
                        // so an empty SoldTo is sent as an empty string. CustomerName,
                        // AccountNumber and SalesName turn both null and empty into DBNull. The
                        // decimal values and PaidByCode are passed unchanged.
                        this._dBContext.ExecuteWithStoreProcedure("SalesSaveData @tblSalesREDT,@tblInvoiceDocDimensions,@strREName,@dteLastProcDate,@strCustName,@strSoldTo,@strShipTo,@strReference,@decSubTotal,@decVAT,@decTotal,@strNotes,@intPaidBy,@intAccount,@strSalesName,@strAddInfo,@decDiscPerc,@decDiscAmt,@strPaidBy",
                            pSalesREDT,
                            pInvoiceDocDimensions,
                            new SqlParameter("strREName", SqlDbType.NVarChar) { Value = salesSaveDocSetEntity.SalesREEntity.RecurringName },
                            new SqlParameter("dteLastProcDate", SqlDbType.SmallDateTime) { Value = salesSaveDocSetEntity.SalesREEntity.LastProcDate == null ? (object)DBNull.Value : salesSaveDocSetEntity.SalesREEntity.LastProcDate },
                            new SqlParameter("strCustName", SqlDbType.NVarChar) { Value = !string.IsNullOrEmpty(salesSaveDocSetEntity.SalesREEntity.CustomerName) ? salesSaveDocSetEntity.SalesREEntity.CustomerName : (object)DBNull.Value },
                            new SqlParameter("strSoldTo", SqlDbType.NVarChar) { Value = salesSaveDocSetEntity.SalesREEntity.SoldTo ?? (object)DBNull.Value },
                            new SqlParameter("strShipTo", SqlDbType.NVarChar) { Value = salesSaveDocSetEntity.SalesREEntity.ShipTo ?? (object)DBNull.Value },
                            new SqlParameter("strReference", SqlDbType.NVarChar) { Value = salesSaveDocSetEntity.SalesREEntity.Reference ?? (object)DBNull.Value },
                            new SqlParameter("decSubTotal", SqlDbType.Decimal) { Value = salesSaveDocSetEntity.SalesREEntity.SubTotal },
                            new SqlParameter("decVAT", SqlDbType.Decimal) { Value = salesSaveDocSetEntity.SalesREEntity.VAT },
                            new SqlParameter("decTotal", SqlDbType.Decimal) { Value = salesSaveDocSetEntity.SalesREEntity.Total },
                            new SqlParameter("strNotes", SqlDbType.NVarChar) { Value = salesSaveDocSetEntity.SalesREEntity.Notes ?? (object)DBNull.Value },
                            new SqlParameter("intPaidBy", SqlDbType.Int) { Value = salesSaveDocSetEntity.SalesREEntity.PaidByCode },
                            new SqlParameter("intAccount", SqlDbType.NVarChar) { Value = !string.IsNullOrEmpty(salesSaveDocSetEntity.SalesREEntity.AccountNumber) ? salesSaveDocSetEntity.SalesREEntity.AccountNumber : (object)DBNull.Value },
                            new SqlParameter("strSalesName", SqlDbType.NVarChar) { Value = !string.IsNullOrEmpty(salesSaveDocSetEntity.SalesREEntity.SalesName) ? salesSaveDocSetEntity.SalesREEntity.SalesName : (object)DBNull.Value },
                            new SqlParameter("strAddInfo", SqlDbType.NVarChar) { Value = salesSaveDocSetEntity.SalesREEntity.AdditionalInfo ?? (object)DBNull.Value },
                            new SqlParameter("decDiscPerc", SqlDbType.Decimal) { Value = salesSaveDocSetEntity.SalesREEntity.DiscountPerc },
                            new SqlParameter("decDiscAmt", SqlDbType.Decimal) { Value = salesSaveDocSetEntity.SalesREEntity.DiscountAmount },
                            new SqlParameter("strPaidBy", SqlDbType.NVarChar) { Value = salesSaveDocSetEntity.SalesREEntity.PaidBy ?? (object)DBNull.Value }
                            );

                        // Save still runs inside the transaction scope, so its work stands or
                        // falls with the procedure call when the scope is completed or abandoned.
                        _dBContext.Save();
                        #endregion
                        #endregion
                    }
                    else
                    {
                        #region Other providers - EntityFramework methods
                        #region Delete existing transactions before inserting
                        // The stored header and its lines are removed before anything is inserted.
                        // A resave therefore replaces the entry instead of adding a second copy of
                        // its rows.
                        _dBContext.Repository<Model.tblSalesRE>().Delete(salesSaveDocSetEntity.SalesREEntity.RecurringName);
                        // The delete matches lines on the header's RecurringName, but the rows
                        // inserted below take strREName from each line's own REName. Only lines
                        // whose REName equals the header name are found by a later resave.
                        _dBContext.Repository<Model.tblSalesREDT>().Delete(x => x.strREName == salesSaveDocSetEntity.SalesREEntity.RecurringName);
                        #endregion

                        #region Save SalesRE data
                        var salesREEntityData = _dBContext.Repository<Model.tblSalesRE>();

                        // Nullable header amounts default to zero on this path, while the SQL
                        // Server path passes them through as they are. For example, a null VAT is
                        // stored here as 0.
                        salesREEntityData.Insert(new Model.tblSalesRE()
                        {
                            strREName = salesSaveDocSetEntity.SalesREEntity.RecurringName,
                            dteLastProcDate = salesSaveDocSetEntity.SalesREEntity.LastProcDate,
                            strCustName = salesSaveDocSetEntity.SalesREEntity.CustomerName,
                            strSoldTo = salesSaveDocSetEntity.SalesREEntity.SoldTo,
                            strShipTo = salesSaveDocSetEntity.SalesREEntity.ShipTo,
                            strReference = salesSaveDocSetEntity.SalesREEntity.Reference,
                            decSubTotal = salesSaveDocSetEntity.SalesREEntity.SubTotal != null ? salesSaveDocSetEntity.SalesREEntity.SubTotal.Value : decimal.Zero,
                            decVAT = salesSaveDocSetEntity.SalesREEntity.VAT != null ? salesSaveDocSetEntity.SalesREEntity.VAT.Value : decimal.Zero,
                            decTotal = salesSaveDocSetEntity.SalesREEntity.Total != null ? salesSaveDocSetEntity.SalesREEntity.Total.Value : decimal.Zero,
                            strNotes = salesSaveDocSetEntity.SalesREEntity.Notes,
                            intPaidBy = salesSaveDocSetEntity.SalesREEntity.PaidByCode,
                            intAccount = salesSaveDocSetEntity.SalesREEntity.AccountNumber,
                            strSalesName = salesSaveDocSetEntity.SalesREEntity.SalesName,
                            strAddInfo = salesSaveDocSetEntity.SalesREEntity.AdditionalInfo,
                            decDiscPerc = salesSaveDocSetEntity.SalesREEntity.DiscountPerc != null ? salesSaveDocSetEntity.SalesREEntity.DiscountPerc.Value : decimal.Zero,
                            decDiscAmt = salesSaveDocSetEntity.SalesREEntity.DiscountAmount != null ? salesSaveDocSetEntity.SalesREEntity.DiscountAmount.Value : decimal.Zero,
                            strPaidBy = salesSaveDocSetEntity.SalesREEntity.PaidBy,
                        });
                        #endregion

                        #region Save SalesREDT data
                        var salesREDTRepository = _dBContext.Repository<Model.tblSalesREDT>();

                        // One row is inserted per line in input order. Line numbers are taken from
                        // the entities as given and are not renumbered.
                        foreach (var salesREDTEntity in salesSaveDocSetEntity.SalesREDTCustomEntities)
                        {
                            // Every field is copied one to one, including imgTaxObj, the six
                            // inventory fields and the twelve line fields. Unlike the header, no
                            // default values are applied to the lines.
                            salesREDTRepository.Insert(new Model.tblSalesREDT()
                            {
                                strREName = salesREDTEntity.REName,
                                intLineNo = salesREDTEntity.LineNo,
                                strPartNumber = salesREDTEntity.PartNumber,
                                strLocation = salesREDTEntity.Location,
                                strPartDesc = salesREDTEntity.PartDesc,
                                decQty = salesREDTEntity.Qty,
                                strUnit = salesREDTEntity.Unit,
                                decPriceEaInc = salesREDTEntity.PriceEaInc,
                                strTaxCode = salesREDTEntity.TaxCode,
                                decLineTaxAmt = salesREDTEntity.LineTaxAmt,
                                decLineTotInc = salesREDTEntity.LineTotInc,
                                imgTaxObj = salesREDTEntity.imgTaxObj,
                                intType = salesREDTEntity.Type,
                                bitAllowPrcChg = salesREDTEntity.IsAllowPrcChg,
                                strInvField1 = salesREDTEntity.InvField1,
                                strInvField2 = salesREDTEntity.InvField2,
                                strInvField3 = salesREDTEntity.InvField3,
                                strInvField4 = salesREDTEntity.InvField4,
                                strInvField5 = salesREDTEntity.InvField5,
                                strInvField6 = salesREDTEntity.InvField6,
                                strLineField1 = salesREDTEntity.LineField1,
                                strLineField2 = salesREDTEntity.LineField2,
                                strLineField3 = salesREDTEntity.LineField3,
                                strLineField4 = salesREDTEntity.LineField4,
                                strLineField5 = salesREDTEntity.LineField5,
                                strLineField6 = salesREDTEntity.LineField6,
                                strLineField7 = salesREDTEntity.LineField7,
                                strLineField8 = salesREDTEntity.LineField8,
                                strLineField9 = salesREDTEntity.LineField9,
                                strLineField10 = salesREDTEntity.LineField10,
                                strLineField11 = salesREDTEntity.LineField11,
                                strLineField12 = salesREDTEntity.LineField12,
                                decLineDiscPerc = salesREDTEntity.LineDiscPerc,
                                decLineDiscAmt = salesREDTEntity.LineDiscAmt,
                                decStockQty = salesREDTEntity.StockQty,
                                strStockUnit = salesREDTEntity.StockUnit,
                                decSellFromStock = salesREDTEntity.SellFromStock,
                                strSalesName = salesREDTEntity.SalesName
                            });
                        }
                        #endregion

                        #region Save InvoiceDocDimsions data
                        // Dimension rows are cleared where strInvDocID equals the recurring name,
                        // so that column ties them to this entry. As with the lines, each inserted
                        // row takes its InvDocID from its own entity.
                        _dBContext.Repository<Model.tblInvoiceDocDimension>().Delete(x => x.strInvDocID == salesSaveDocSetEntity.SalesREEntity.RecurringName);
                        var invoiceDocDimensionsRepository = _dBContext.Repository<Model.tblInvoiceDocDimension>();

                        // An empty dimension list leaves the entry with no dimension rows, because
                        // the delete above has already run.
                        foreach (var invoiceDocDimensionsEntity in salesSaveDocSetEntity.InvoiceDocDimensionsEntities)
                        {
                            invoiceDocDimensionsRepository.Insert(new Model.tblInvoiceDocDimension()
                            {
                                strInvDocID = invoiceDocDimensionsEntity.InvDocID,
                                intDocLineNo = invoiceDocDimensionsEntity.DocLineNo,
                                intDimLineNo = invoiceDocDimensionsEntity.DimLineNo,
                                intDimColNo = invoiceDocDimensionsEntity.DimColNo,
                                decValue = invoiceDocDimensionsEntity.Value,
                                strDimColHeading = invoiceDocDimensionsEntity.DimColHeading,
                                bitVisible = invoiceDocDimensionsEntity.IsVisible,
                                bitAllowEditing = invoiceDocDimensionsEntity.IsAllowEditing
                            });
                        }
                        // One Save follows all the deletes and inserts and stays inside the scope,
                        // so the replacement is applied as one unit when the scope completes.
                        _dBContext.Save();
                        #endregion
                        #endregion
                    }
                    // Complete must be the last step before the using block ends. If any earlier
                    // step throws, the scope is disposed without Complete and the transaction is
                    // rolled back.
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads rows for the document named by existingSOSQNumber. The chosen line numbers are
        /// passed to the procedure as one comma-separated string such as "1,3,4", in the
        /// SQstrLineNos parameter.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> GetOrderDocDTForLoadDoc(string existingSOSQNumber, string LineNosCommaSeparated, int gpCalcInvLevel,
            int gpCalcLPP, string defaultInvLocation, bool isConvertGRV = false, string docGRVNumber = "")
        {
            try
            {
                // isConvertGRV switches to the GRV variant of the procedure. That variant gets the
                // same five parameters plus DocGRVNumber, so docGRVNumber is only sent on that
                // path.
                if (!isConvertGRV)
                {
                    // Order matters here: set the name, call CreateParameters, add the parameters,
                    // then execute. The execute call reads _dBContext.Parameters at the moment it
                    // runs.
                    this._dBContext.ProcedureName = "GetOrderDocDTForLoadDoc";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ExistingSOSQNumber", existingSOSQNumber);
                    _dBContext.AddParameters("SQstrLineNos", LineNosCommaSeparated);
                    _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                    _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                    _dBContext.AddParameters("DefaultInvLocation", defaultInvLocation);
                    // ToArray copies the parameter list built above, so the array passed holds
                    // exactly the parameters added in this branch.
                    return this._dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                }
                else
                {
                    this._dBContext.ProcedureName = "GetOrderDocDTForLoadDocGRV";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ExistingSOSQNumber", existingSOSQNumber);
                    _dBContext.AddParameters("SQstrLineNos", LineNosCommaSeparated);
                    _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                    _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                    _dBContext.AddParameters("DefaultInvLocation", defaultInvLocation);
                    _dBContext.AddParameters("DocGRVNumber", docGRVNumber);
                    return this._dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the whole document for conversion. No line list or location is passed, and the two
        /// settings are handed to AddParameters as enum values rather than ints.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> GetOrderDocDTForLoadDocConversion(string existingSOSQNumber, GPCalcInvLevelEnum gpCalcInvLevel, GPCalcLPPEnum gpCalcLPP)
        {
            try
            {
                this._dBContext.ProcedureName = "GetOrderDocDTForLoadDocConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ExistingSOSQNumber", existingSOSQNumber);
                _dBContext.AddParameters("GPCalcInvLevel", gpCalcInvLevel);
                _dBContext.AddParameters("GPCalcLPP", gpCalcLPP);
                return this._dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the serial rows for one line of a document, found by document number and an int
        /// line number.
        /// </summary>
        public IEnumerable<OrderDocDTSerialEntity> GetOrderDocDTSerialDataForLoadDocConversion(string documentNumber, int docLineNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetOrderDocDTSerialDataForLoadDocConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", documentNumber);
                _dBContext.AddParameters("DocLineNumber", docLineNumber);
                return this._dBContext.ExecWithStoreProcedure<OrderDocDTSerialEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The procedure is chosen the same way as in GetOrderDocDTForLoadDoc. Both the plain and
        /// the GRV procedure take only DocID, filled from existingSONumber.
        /// </summary>
        public IEnumerable<PickTicketsDTEntity> GetPickTicketsDTData(string existingSONumber, bool isConvertGRV = false)
        {
            try
            {
                if (!isConvertGRV)
                {
                    this._dBContext.ProcedureName = "GetPickTicketsDTData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocID", existingSONumber);
                    return this._dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                }
                else
                {
                    this._dBContext.ProcedureName = "GetPickTicketsDTGRVData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocID", existingSONumber);
                    return this._dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls GetPickTicketsTotalData with DocID and returns its rows as PickTicketsDTEntity,
        /// the same type the detail query above returns.
        /// </summary>
        public IEnumerable<PickTicketsDTEntity> GetPickTicketsTotalData(string existingSONumber, bool isConvertGRV = false)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPickTicketsTotalData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", existingSONumber);
                return this._dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// isConvertGRV picks the GRV variant here as well, just as in GetPickTicketsDTData. Both
        /// procedures take only DocID.
        /// </summary>
        public IEnumerable<PickTicketsDTEntity> GetPickedItemsForDocConversion(string existingSONumber, bool isConvertGRV = false)
        {
            try
            {
                if (!isConvertGRV)
                {
                    this._dBContext.ProcedureName = "GetPickedItemsForDocConversion";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocID", existingSONumber);
                    return this._dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                }
                else
                {
                    this._dBContext.ProcedureName = "GetPickedItemsForDocConversionGRV";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocID", existingSONumber);
                    return this._dBContext.ExecWithStoreProcedure<PickTicketsDTEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Serial rows are looked up by document, part, location and line. Here the line number
        /// arrives as a string, unlike the int docLineNumber used by the order serial query.
        /// </summary>
        public IEnumerable<PickTicketsDTSerialEntity> GetPickTicketsDTSerialForDocConversion(string docNumber, string partNumber, string location, string lineNo)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPickTicketsDTSerialForDocConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("LineNo", lineNo);
                return this._dBContext.ExecWithStoreProcedure<PickTicketsDTSerialEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bin rows for one line are requested with SQDocNumber and SQLineNo. As in the serial
        /// lookup, the line number is passed as a string.
        /// </summary>
        public IEnumerable<InvDocDTBinEntity> GetPickTicketsDTBinForDocConversion(string docNumber, string lineNo)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPickTicketsDTBinForDocConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);
                _dBContext.AddParameters("SQLineNo", lineNo);
                return this._dBContext.ExecWithStoreProcedure<InvDocDTBinEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #endregion
    }
}
