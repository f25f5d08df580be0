/*
 * These PurchasesService methods are the database calls for purchase documents. Most of them set
 * _dBContext.ProcedureName, build a new parameter list with CreateParameters and AddParameters,
 * and then run the procedure through one of the context's helpers. Depending on the caller's need,
 * the result comes back as a single value, a typed list, a DataTable or a DataSet. A few query
 * repository tables with LINQ and take the first matching row instead. Every method uses the same
 * _dBContext, whose procedure name and parameters change from call to call, so naming, adding
 * parameters and executing must stay together in that order. RemovePurchasesDocument chains up to
 * three procedures inside one TransactionScope.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using System.Data;

using GrapeCity.ActiveReports;
using System.Data.Entity;
using Palladium.Model.DBContext;

#endregion


namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {
        /// <summary>
        /// Marks a purchase document as removed by running UpdatePurchasesOrderDocument, stamped
        /// with the current time and the caller's user name. If updateOnOrderCall is set, it then
        /// re-syncs on-order data and refreshes the vendor. If deleteEntriesCall is set, it then
        /// deletes the document's budget entries. The steps run in this order inside one
        /// TransactionScope, and "Done" is returned only after the scope has been completed.
        /// </summary>
        public string RemovePurchasesDocument(string userName, PurchasesType transactionType, string vendorNumber, string docNumber, bool updateOnOrderCall, bool deleteEntriesCall)
        {
            try
            {
                // The scope wraps all three steps so they commit or abort together. If any call
                // throws before Complete, leaving the using block disposes the scope without a
                // commit, and work enlisted in the ambient transaction is rolled back.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // Calling UpdatePurchasesOrderDocument Stored Procedure
                    _dBContext.ProcedureName = "UpdatePurchasesOrderDocument";
                    // This is the first procedure on the shared context in this method. Each later
                    // step calls ClearParameters before CreateParameters, so every procedure gets
                    // only its own argument list.
                    _dBContext.CreateParameters();
                    // DateTime.Now is the local clock of the machine running this service, not the
                    // database server's time.
                    _dBContext.AddParameters("SystemDate", DateTime.Now);
                    _dBContext.AddParameters("UserName", userName);
                    _dBContext.AddParameters("DocNumber", docNumber);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();


                    if (updateOnOrderCall)
                    {
                        // Sync On Order
                        InvOnOrder invOnOrderService = new InvOnOrder();
                        // Runs inside the open scope, so any database work it does through an
                        // enlisting connection joins the same transaction as the surrounding
                        // procedures.
                        invOnOrderService.SyncOnOrder(false, docNumber, null, false);


                        // The UpdateVendors call reuses the context after
                        // UpdatePurchasesOrderDocument, so the earlier SystemDate, UserName and
                        // DocNumber arguments are cleared first.
                        _dBContext.ClearParameters();
                        // Calling UpdateVendors Stored Procedure                
                        _dBContext.ProcedureName = "UpdateVendors";
                        _dBContext.CreateParameters();
                        // The same vendor number is passed for both Vendor1 and Vendor2, so only
                        // that one vendor is covered here.
                        _dBContext.AddParameters("Vendor1", vendorNumber);
                        _dBContext.AddParameters("Vendor2", vendorNumber);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }


                    // Calling DeleteInvPurchasesBudget Stored Procedure
                    if (deleteEntriesCall)
                    {
                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "DeleteInvPurchasesBudget";
                        _dBContext.CreateParameters();
                        // The enum maps to a string code. For example,
                        // PurchasesType.GoodsReceivedVoucher sends "PURQ", and every other
                        // PurchasesType value sends "PUOR".
                        _dBContext.AddParameters("TransactionType", transactionType == PurchasesType.GoodsReceivedVoucher ? "PURQ" : "PUOR");
                        _dBContext.AddParameters("DocNumber", docNumber);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    // Complete is the commit vote and must be the last statement inside the scope.
                    // Any exception thrown before it leaves the transaction uncommitted.
                    transactionScope.Complete();
                }
                // The return value is always the fixed string "Done". A failure reaches the caller
                // only as an exception rethrown by the catch block.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads journal header fields for one invoice document, matched on strInvPDocID. The
        /// projection runs in the database query, and a null lngJourID comes back as JourID 0. If
        /// no row matches, FirstOrDefault returns null, so callers must handle a null entity.
        /// </summary>
        public InvoiceDocPEntity GetInvDocPJournalData(string documentId)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocP>().Table()
                                .Where(i => i.strInvPDocID == documentId)
                                .Select(invDoc => new InvoiceDocPEntity()
                                {
                                    JourID = invDoc.lngJourID ?? 0,
                                    JournalDate = invDoc.dteJournalDate,
                                    SystemDate = invDoc.dteSystemDate,
                                    UserName = invDoc.strUserName,
                                    Printed = invDoc.bitPrinted
                                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Matches the vendor by strVendName, so the argument must be the vendor's name rather than
        /// its number. The method returns that vendor's strTenderType, or null when no vendor has
        /// that name. The query has no ordering, so if several vendors share a name, which row is
        /// taken is not defined.
        /// </summary>
        public string GetVendorTenderType(string vendorName)
        {
            try
            {
                return _dBContext.Repository<tblVendor>().Table()
                        .Where(c => c.strVendName == vendorName)
                        .Select(s => s.strTenderType).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetGLExpAcctByPartNumber and takes the first string it returns. If the procedure
        /// returns no rows, the result is null.
        /// </summary>
        public string GetExpAccNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetGLExpAcctByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists asset rows from prAssets_Select. Null values for assetCode or VendInvNumber are
        /// converted to DBNull.Value, so the procedure receives SQL NULL for those parameters.
        /// intLineNo is always sent as 0.
        /// </summary>
        public List<AssetEntity> GetAssetEntity(string assetCode,string VendInvNumber)
        {
            try
            {
                _dBContext.ProcedureName = "prAssets_Select";
                _dBContext.CreateParameters();
                // The cast to object is needed so both branches of the conditional share a type:
                // DBNull.Value when the code is null, otherwise the string itself.
                _dBContext.AddParameters("strAssetCode", assetCode == null ? (object)DBNull.Value : assetCode);
                _dBContext.AddParameters("intLineNo", 0);
                _dBContext.AddParameters("strVendorInvoiceNumber", VendInvNumber == null ? (object)DBNull.Value : VendInvNumber);                
                return _dBContext.ExecWithStoreProcedure<AssetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike the neighbouring asset lookups, PIDocID is passed as given, with no conversion
        /// from null to DBNull.Value.
        /// </summary>
        public List<AssetRepairEntity> GetAssetRepairEntityData(string PIDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetAssetRepiarDataByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PIDocID", PIDocID);


                return _dBContext.ExecWithStoreProcedure<AssetRepairEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RepairAccNo is a string here but is sent to the parameter named intRepairAccNo. A null
        /// value is sent as DBNull.Value. The method returns every matching asset type as a list.
        /// </summary>
        public List<AssetTypeEntity> GetAssetTypeEntity(string RepairAccNo)
        {
            try
            {
                _dBContext.ProcedureName = "prAssetTypes_Search";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intRepairAccNo", RepairAccNo == null ? (object)DBNull.Value : RepairAccNo);               

                return _dBContext.ExecWithStoreProcedure<AssetTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first InvEntity row from GetInvoiceDocPDT for the part, or null when the
        /// procedure returns nothing. The catch rethrows with a bare throw.
        /// </summary>
        public InvEntity GetInvoiceDocPDT(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocPDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The DataTable helpers receive the procedure name and the Parameters collection itself,
        /// not the SQL command string and array used by the typed ExecWithStoreProcedure calls.
        /// </summary>
        public DataTable GetInvoiceDocPDTVendor(string vendorNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvoiceDocPDTVendor";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Five filters are passed unchanged. Note that vendorNumber is bound to the parameter
        /// named VendName and partNumber to Part. The result is returned as an untyped DataTable,
        /// so callers read columns by name.
        /// </summary>
        public DataTable GetInvVendorDetails(string unit, string vendorNumber, string partNumber, string barCode, DateTime docDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvVendorDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Unit", unit);
                _dBContext.AddParameters("VendName", vendorNumber);
                _dBContext.AddParameters("Part", partNumber);
                _dBContext.AddParameters("BarCode", barCode);
                _dBContext.AddParameters("Date", docDate);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Looks up the email address of the user whose strUserName equals userName. If there is no
        /// such user, the result is null.
        /// </summary>
        public string GetApproverEmailAddress(string userName)
        {
            try
            {
                return _dBContext.Repository<tblUser>().Table().Where(s => s.strUserName == userName).Select(a => a.strEmail).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// vendorNumber is sent under the parameter name "venderName", spelled that way. The limit
        /// figures come back as a DataTable.
        /// </summary>
        public DataTable GetPOVendorLimitCalculation(string vendorNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPOVendorLimitCalculation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("venderName", vendorNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs the purchase-document version of the approval limit query. GetApprovalsDocLimitJE
        /// below runs a separate procedure with the same single DocNumber argument.
        /// </summary>
        public DataTable GetApprovalsDocLimit(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalsDocLimit";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetApprovalsDocLimitJE(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalsDocLimitJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Starts with an empty list and replaces it with the procedure's rows. If the procedure
        /// returns nothing, the caller gets an empty list, not null.
        /// </summary>
        public List<PQApprovalsDocLimit> GetCurrentUserPriority(string docId)
        {
            List<PQApprovalsDocLimit> lstUPD = new List<PQApprovalsDocLimit>();

            try
            {
                _dBContext.ProcedureName = "GetCurrentUserPriority";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docId);
                // ToList reads all rows into memory before Save runs on the same context.
                lstUPD = _dBContext.ExecWithStoreProcedure<PQApprovalsDocLimit>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                // Save runs after a read-only call. Any changes already tracked by the shared
                // context are saved here as well.
                _dBContext.Save();
            }
            catch (Exception)
            {
                throw;
            }
            return lstUPD;
        }

        /// <summary>
        /// Same pattern as GetCurrentUserPriority, but it calls the JE procedure. The result list
        /// is never null.
        /// </summary>
        public List<PQApprovalsDocLimit> GetCurrentUserPriorityJE(string docId)
        {
            List<PQApprovalsDocLimit> lstUPD = new List<PQApprovalsDocLimit>();

            try
            {
                _dBContext.ProcedureName = "GetCurrentUserPriorityJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docId);
                lstUPD = _dBContext.ExecWithStoreProcedure<PQApprovalsDocLimit>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
            }
            catch (Exception)
            {
                throw;
            }
            return lstUPD;
        }

        /// <summary>
        /// Same read, ToList and Save sequence as the current-priority lookups, but it calls
        /// GetLastUserPriority. The result is empty when there are no rows.
        /// </summary>
        public List<PQApprovalsDocLimit> GetLastUserPriority(string docId)
        {
            List<PQApprovalsDocLimit> lstUPD = new List<PQApprovalsDocLimit>();

            try
            {
                _dBContext.ProcedureName = "GetLastUserPriority";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docId);
                lstUPD = _dBContext.ExecWithStoreProcedure<PQApprovalsDocLimit>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
            }
            catch (Exception)
            {
                throw;
            }
            return lstUPD;
        }

        /// <summary>
        /// JE counterpart of GetLastUserPriority, with the same empty-list and Save behaviour.
        /// </summary>
        public List<PQApprovalsDocLimit> GetLastUserPriorityJE(string docId)
        {
            List<PQApprovalsDocLimit> lstUPD = new List<PQApprovalsDocLimit>();

            try
            {
                _dBContext.ProcedureName = "GetLastUserPriorityJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docId);
                lstUPD = _dBContext.ExecWithStoreProcedure<PQApprovalsDocLimit>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
            }
            catch (Exception)
            {
                throw;
            }
            return lstUPD;
        }

        /// <summary>
        /// Builds the data behind a purchase document printout, returning every table the procedure
        /// produces in one DataSet. tempTransType is sent as TransactionType and location as
        /// LocationCriteria. The two flags are sent as booleans.
        /// </summary>
        public DataSet FillDataPurchases(string docNumber, bool isVendStockCodes, string tempTransType, string vendName, bool isDisplayLogo, string location)
        {
            try
            {
                _dBContext.ProcedureName = "FillPurchasesData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsVendStockCodes", isVendStockCodes);
                _dBContext.AddParameters("TransactionType", tempTransType);
                _dBContext.AddParameters("Vendor", vendName);
                _dBContext.AddParameters("BitDisplayLogo", isDisplayLogo);
                _dBContext.AddParameters("LocationCriteria", location);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Invoice version of FillDataPurchases. It sends no transaction type and no location
        /// criteria, only the document, vendor and two flags.
        /// </summary>
        public DataSet FillDataPurchasesInvoice(string docNumber, bool isVendStockCodes, string vendName, bool isDisplayLogo)
        {
            try
            {
                _dBContext.ProcedureName = "FillPurchasesInvoiceData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsVendStockCodes", isVendStockCodes);
                _dBContext.AddParameters("Vendor", vendName);
                _dBContext.AddParameters("BitDisplayLogo", isDisplayLogo);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copying the procedure result into a new List means the rows are read before the method
        /// returns, so the caller gets an already-filled collection.
        /// </summary>
        public IEnumerable<OrderDocPEntity> GetOrderDocP(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPForLoadDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new List<OrderDocPEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// isConvertGRV only chooses which procedure runs: the GRV one when true, the load-document
        /// one when false. Both take just DocNumber and return OrderDocPDTEntity rows, so callers
        /// handle either result the same way.
        /// </summary>
        public IEnumerable<OrderDocPDTEntity> GetOrderDocPDT(string docNumber, bool isConvertGRV)
        {
            try
            {
                if (!isConvertGRV)
                {
                    _dBContext.ProcedureName = "GetOrderDocPDTForLoadDoc";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    return new List<OrderDocPDTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                }
                else
                {
                    _dBContext.ProcedureName = "GetOrderDocPDTForLoadDocGRV";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", docNumber);
                    return new List<OrderDocPDTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the serial rows for one document line. The GRV branch calls a different procedure
        /// and also sends IsPurchases = true. Unlike the other order lookups, both branches return
        /// the helper's result directly, without copying it into a list. isConvertGRV defaults to
        /// false.
        /// </summary>
        public IEnumerable<PurchaseOrderDocDTSerialEntity> GetOrderDocPDTForConversion(string documentNumber, int docLineNumber, bool isConvertGRV = false)
        {
            try
            {
                if (!isConvertGRV)
                {
                    _dBContext.ProcedureName = "GetOrderDocPDTForConversion";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", documentNumber);
                    _dBContext.AddParameters("DocLineNumber", docLineNumber);
                    return _dBContext.ExecWithStoreProcedure<PurchaseOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                else
                {
                    _dBContext.ProcedureName = "GetOrderDocDTForConversionGRV";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", documentNumber);
                    _dBContext.AddParameters("DocLineNumber", docLineNumber);
                    _dBContext.AddParameters("IsPurchases", true);
                    return _dBContext.ExecWithStoreProcedure<PurchaseOrderDocDTSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Header lookup for the GRV load path, paired with the GRV branch of GetOrderDocPDT. The
        /// rows are copied into a list before returning.
        /// </summary>
        public IEnumerable<OrderDocPEntity> GetOrderDocPGRV(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocPGForLoadDocGRV";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new List<OrderDocPEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Header rows for a reorder of the given document, read into a list.
        /// </summary>
        public IEnumerable<OrderDocPEntity> GetReOrderDocP(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetReOrderDocP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new List<OrderDocPEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reorder detail lines for one document. The vendor name is sent under the parameter
        /// spelled "VenderName".
        /// </summary>
        public IEnumerable<OrderDocPDTEntity> GetReOrderDocPDT(string docNumber, string venderName)
        {
            try
            {
                _dBContext.ProcedureName = "GetReOrderDocPDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("VenderName", venderName);
                return new List<OrderDocPDTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the row matching all three keys: document ID, line number and bin ID. It returns
        /// its decQty. When no row matches, FirstOrDefault on a decimal gives 0m, which looks the
        /// same as a stored zero quantity.
        /// </summary>
        public decimal GetOrderDocPGDTBinQty(string ordPGDocID, int lineNo, long binId)
        {
            try
            {
                return _dBContext.Repository<tblOrderDocPGDTBin>().Table()
                       .Where(b => b.strOrdPGDocID == ordPGDocID && b.intLineNo == lineNo && b.lngBinID == binId)
                       .Select(a => a.decQty).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get OrderDocPO data for multiple GRV
        /// </summary>
        public IEnumerable<OrderDocPEntity> GetOrderDocPMultiGRV(string docNumber)
        {
            try
            {
                // The multi-GRV header procedure takes one DocNumber string. Its rows are read
                // into a list before returning.
                _dBContext.ProcedureName = "GetOrderDocPGForLoadDocMultiGRV";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new List<OrderDocPEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get OrderDocPDT data for multiple GRV
        /// </summary>
        public IEnumerable<OrderDocPDTEntity> GetOrderDocPDTMultiGRV(string docNumber)
        {
            try
            {
                // Detail-line counterpart of GetOrderDocPMultiGRV, with the same single DocNumber
                // argument and list copy.
                _dBContext.ProcedureName = "GetOrderDocPDTMultiGRV";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new List<OrderDocPDTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns OrderDocPEntity header rows for the documents that
        /// GetMultipleDocPORQsForConversion yields for the given DocNumber.
        /// GetMultipleDocDTPORQsForConversion returns the matching detail lines.
        /// </summary>
        public IEnumerable<OrderDocPEntity> GetMultipleDocPORQsForConversion(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetMultipleDocPORQsForConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new List<OrderDocPEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get OrderDocPDT data of multiple documents for conversion
        /// </summary>
        public IEnumerable<OrderDocPDTEntity> GetMultipleDocDTPORQsForConversion(string docNumber)
        {
            try
            {
                // The detail lines come back as OrderDocPDTEntity rows, read into a list.
                _dBContext.ProcedureName = "GetMultipleDocDTPORQsForConversion";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new List<OrderDocPDTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the part numbers for one location and bin code as a List&lt;string&gt;. Both the
        /// inner and the outer catch rethrow, so the nesting does not change what the caller
        /// receives.
        /// </summary>
        public List<string> GetInvExtPartNumberList(string location, string binCode)
        {
            try
            {
                try
                {
                    _dBContext.ProcedureName = "GetInvExtPartNumberList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Location", location);
                    _dBContext.AddParameters("BinCode", binCode);
                    return new List<string>(_dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The third argument is sent as the PartNumber parameter. The matching InvEntity rows are
        /// copied into a new list.
        /// </summary>
        public List<InvEntity> GetInvExtPartNumberDataList(string location, string binCode,string puarchaseEntPartNumber)
        {
            try
            {
                try
                {
                    _dBContext.ProcedureName = "GetInvExtPartNumberDataList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Location", location);
                    _dBContext.AddParameters("BinCode", binCode);
                    _dBContext.AddParameters("PartNumber", puarchaseEntPartNumber);
                    return new List<InvEntity>(_dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Despite its name, this method runs GetInvDataByPartNumber, sending the part number as
        /// the SQstritem parameter. It returns the helper's InvEntity sequence directly, without
        /// copying it into a list.
        /// </summary>
        public IEnumerable<InvEntity> GetInvCategory(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvDataByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstritem", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
