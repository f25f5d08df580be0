/*
 * Reads purchasing data for the accounts-payable screens: next document numbers, allowed terms,
 * buyers, tender types, stepping to the previous or next document, vendor e-commerce settings, and
 * purchase order and invoice headers and lines for electronic submission. Methods use one of three
 * data paths. Some set ProcedureName on the shared _dBContext, call CreateParameters, add
 * parameters, build the command and run it. Some run LINQ queries over repository tables. Others
 * pass their own SqlParameter list to ADONetOperations with the connection string. Because the
 * procedure name and parameter list are held on the shared context, each procedure call must
 * finish its set-up and execution before another call reuses the context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common;
using Palladium.Common.Shared;

using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using Palladium.Model.DBContext;

using Palladium.Common.Enums;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.Inventory;

namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {

        bool _isProjNotAllocAllInvoiceConvert;
        string gRVDocNumber = string.Empty;

        #region Member Variables

        readonly List<InvEntity> InventoryItemList = new List<InvEntity>();
        readonly List<InvTrackingDTEntity> InvTrackingDTList = new List<InvTrackingDTEntity>();
        /// <summary>
        /// Set only in the constructor, from the result of CommonService.GetCompanySetttings.
        /// </summary>
        readonly MSysVariablesEntity _mSysVariablesEntity;
        readonly CommonService _commonService = new CommonService("", false);
        readonly SalesService _salesService = new SalesService();
        readonly InvPricelistUpdaterSetService _invPricelistUpdaterSetService = new InvPricelistUpdaterSetService(false);
        #endregion

        #region Constructors
        public PurchasesService() : base(false)
        {
            // When this runs, the readonly field has not yet been assigned, so it is passed as
            // null, and the returned value becomes its only value.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        #endregion

        #region Public methods

        GLEntryHelperEntity _glHelper = new GLEntryHelperEntity();

        /// <summary>
        /// Runs GetAllFormNumbers with no parameters and maps the rows to LastIDEntity. Only the
        /// first row is returned, or null if the procedure returns none.
        /// </summary>
        public LastIDEntity GetNextDocNumbersPurchases()
        {
            try
            {
                List<SqlParameter> parameters = new List<SqlParameter>();
                return ADONetOperations.ConvertToList<LastIDEntity>(ADONetOperations
                    .GetDataInDataTable(_dBContext.ConnectionString, "GetAllFormNumbers", parameters)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<string> GetTermsPurchases()
        {
            try
            {
                // Keeps terms whose intAllowedIn is 1 or 2, removes duplicate names, and calls
                // ToList so the query runs inside the try block rather than later in the caller.
                return _dBContext.Repository<tblTerm>().Table().Where(a => a.intAllowedIn == 1 || a.intAllowedIn == 2).Select(a => a.strTerm).Distinct().ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        readonly List<string> _docNumbers = new List<string>();

        public IEnumerable<BuyersEntity> GetBuyersList()
        {
            // The context's parameter list is reset even though this procedure takes no
            // parameters, so values left over from an earlier call are not sent.
            _dBContext.ProcedureName = "SelectBuyers";
            _dBContext.CreateParameters();

            var cmd = _dBContext.GetExecuteSqlCommand();
            // Inactive buyers are dropped and the rest sorted by BuyerName from the procedure's
            // rows. Both steps are LINQ operators on the returned sequence, not part of the
            // procedure.
            var result = _dBContext.ExecWithStoreProcedure<BuyersEntity>(cmd, _dBContext.Parameters.ToArray()).Where(a => a.Inactive == false).OrderBy(a => a.BuyerName);
            _dBContext.Save();
            return result;
        }

        public int GetSerialLotTypesAP()
        {
            try
            {
                // The Select does not change the row count, so this returns the number of rows in
                // the serial-type table. Duplicate or null type names are each counted.
                return _dBContext.Repository<tblInvSerialType>().Table().Select(a => a.strInvSerialType).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<TenderTypesEntity> GetTenderTypesAP()
        {
            try
            {
                // The procedure takes no parameters, so an empty list is passed.
                List<SqlParameter> parameters = new List<SqlParameter>();
                return ADONetOperations.ConvertToList<TenderTypesEntity>(ADONetOperations
                    .GetDataInDataTable(_dBContext.ConnectionString, "GetTenderTypesAP", parameters)).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks NavigatePurchasesByVendor for the document next to documentId among this vendor's
        /// documents, going backward when isPrevious is true. A null first result is turned into an
        /// InvalidOperationException, which the catch block throws again to the caller.
        /// </summary>
        public string NavigateDocumentNumberByVendor(PurchasesType transactionType, string VendorName, string documentId, bool isPrevious, bool isAPReturnIcon)
        {
            try
            {
                _dBContext.ProcedureName = "NavigatePurchasesByVendor";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAPReturnIcon", isAPReturnIcon);
                // The enum value is added as is here, while the by-number method adds it cast to
                // int.
                _dBContext.AddParameters("TransactionType", transactionType);
                _dBContext.AddParameters("VendorName", VendorName);
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);

                var cmd = _dBContext.GetExecuteSqlCommand();
                var result = _dBContext.ExecWithStoreProcedure<string>(cmd, _dBContext.Parameters.ToArray()).FirstOrDefault();
                if (result == null)
                {
                    throw new InvalidOperationException("Unable to retrieve the Document Number.");
                }
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the CompanyLocEntity rows that GetHSCodeByVendorNumber produces for the vendor
        /// number. Save is called on the context before the rows are returned.
        /// </summary>
        public IEnumerable<CompanyLocEntity> GetHSCodeByVendorNumber(string vendNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetHSCodeByVendorNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", vendNumber);

                var cmd = _dBContext.GetExecuteSqlCommand();
                var result = _dBContext.ExecWithStoreProcedure<CompanyLocEntity>(cmd, _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Like the by-vendor method but not filtered by vendor. It also sends the global BP-tools
        /// and PO-approval flags from SystemVariables with the user name and approver flag, so the
        /// procedure can take them into account when choosing the next document.
        /// </summary>
        public string NavigateDocumentNumberByNumber(PurchasesType transactionType, string documentId, bool isPrevious, bool isAPReturnIcon, string UserName, bool IsUserPOApprover)
        {
            try
            {
                _dBContext.ProcedureName = "NavigatePurchasesByNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAPReturnIcon", isAPReturnIcon);
                _dBContext.AddParameters("TransactionType", (int)transactionType);
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                _dBContext.AddParameters("IsBPToolsMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", UserName);
                _dBContext.AddParameters("IsUsingPOApprovals", SystemVariables.IsUsingPOApprovals);
                _dBContext.AddParameters("IsUserPOApprover", IsUserPOApprover);

                var cmd = _dBContext.GetExecuteSqlCommand();
                var result = _dBContext.ExecWithStoreProcedure<string>(cmd, _dBContext.Parameters.ToArray()).FirstOrDefault();
                if (result == null)
                {
                    throw new InvalidOperationException("Unable to retrieve the Document Number.");
                }
                // The result is already a string, so ToString returns the same value.
                return result.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Projects the vendor's e-commerce row inside the query, including the stored account and
        /// password fields. Returns null when no row matches the vendor name, and the first match
        /// when several do.
        /// </summary>
        public VendEComEntity GetVendEComData(string vendorName)
        {
            try
            {
                return _dBContext.Repository<tblVendECom>()
                .Table()
                .Where(a => a.strVendName == vendorName).Select(VendECom => new VendEComEntity
                {
                    URL = VendECom.strURL,
                    ERPAccountNo = VendECom.strERPAccountNo,
                    ERPPassword = VendECom.strERPPassword,
                    CustPassword = VendECom.strCustPassword,
                    ERPSystem = VendECom.intERPSystem,
                    CustName = VendECom.strCustName,
                    CompanyName = VendECom.strCompanyName,
                    EnablePOeSubmit = VendECom.bitEnablePOeSubmit,
                    EnablePReSubmit = VendECom.bitEnablePReSubmit
                }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region ESubmit

        /// <summary>
        /// Header rows for one purchase order, read for electronic submission. Lines for the same
        /// order come from GetPurchaseOrderDocDTForESubmit.
        /// </summary>
        public IEnumerable<OrderDocPEntity> GetPurchaseOrderDataForESubmit(string docNumber)
        {
            _dBContext.ProcedureName = "GetPurchaseOrderDataForESubmit";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);

            var cmd = _dBContext.GetExecuteSqlCommand();
            var result = _dBContext.ExecWithStoreProcedure<OrderDocPEntity>(cmd, _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return result;
        }

        public IEnumerable<OrderDocPDTEntity> GetPurchaseOrderDocDTForESubmit(string docNumber)
        {
            _dBContext.ProcedureName = "GetPurchaseOrderDocDTForESubmit";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);

            var cmd = _dBContext.GetExecuteSqlCommand();
            var result = _dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(cmd, _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Counts order lines for the document whose bitDiscountTax flag is false; lines with the
        /// flag set are not counted.
        /// </summary>
        public int GetImportCount(string docNumber)
        {
            try
            {
                return _dBContext.Repository<tblOrderDocPDT>()
                    .Table()
                    .Where(x => x.strOrdPDocID == docNumber && x.bitDiscountTax == false)
                    .Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string GetCustomerPassword(string custName)
        {
            try
            {
                // The null-coalescing operator makes the result an empty string both when no
                // customer matches and when the matched password column is null.
                return _dBContext.Repository<tblCustomer>()
                .Table().Where(x => x.strCustName == custName).Select(x => x.streComPassword).FirstOrDefault() ?? "";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs UpdateSalesDocNo with the order and sales document numbers. The fixed "Done" is
        /// returned only after execution succeeds; any exception goes to the caller instead.
        /// </summary>
        public string UpdateSalesDocNo(string docNumber, string salesDocNo)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateSalesDocNo";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("SalesDocNo", salesDocNo);

                var cmd = _dBContext.GetExecuteSqlCommand();
                _dBContext.ExecuteWithStoreProcedure(cmd, _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion ESubmit

        /// <summary>
        /// Invoice counterpart of the order read above, with the same parameter and context steps.
        /// </summary>
        public IEnumerable<InvoiceDocPEntity> GetPurchaseInvoiceDataForESubmit(string docNumber)
        {
            _dBContext.ProcedureName = "GetPurchaseInvoiceDataForESubmit";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);

            var cmd = _dBContext.GetExecuteSqlCommand();
            var result = _dBContext.ExecWithStoreProcedure<InvoiceDocPEntity>(cmd, _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return result;
        }

        public IEnumerable<InvoiceDocPDTEntity> GetPurchaseInvoiceDocDTForESubmit(string docNumber)
        {
            _dBContext.ProcedureName = "GetPurchaseInvoiceDocDTForESubmit";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);

            var cmd = _dBContext.GetExecuteSqlCommand();
            var result = _dBContext.ExecWithStoreProcedure<InvoiceDocPDTEntity>(cmd, _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Same rule as GetImportCount, applied to invoice lines: rows with bitDiscountTax set are
        /// left out of the count.
        /// </summary>
        public int GetImportCountForInvoiceDocPDT(string docNumber)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocPDT>()
                            .Table().Where(x => x.strInvPDocID == docNumber && x.bitDiscountTax == false).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Matches on strOrdPDocID, so docNumber is an order number here, and the result is how
        /// many invoice headers carry it. Zero means no invoice row refers to it.
        /// </summary>
        public int GetPurchaseInvoiceDocCount(string docNumber)
        {
            try
            {
                return _dBContext.Repository<tblInvoiceDocP>()
                            .Table().Where(x => x.strOrdPDocID == docNumber).Count();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<PurchaseInvoiceDocDTSerialEntity> GetSerialInvoiceDocPDTData(string docNumber)
        {
            // Returns the serial rows that GetserialInvoiceDocPDTData produces for the invoice
            // number.
            _dBContext.ProcedureName = "GetserialInvoiceDocPDTData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);

            var cmd = _dBContext.GetExecuteSqlCommand();
            var result = _dBContext.ExecWithStoreProcedure<PurchaseInvoiceDocDTSerialEntity>(cmd, _dBContext.Parameters.ToArray());

            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// The parameters are added to the shared context like the other procedure calls, but
        /// unlike them no Save is called before the rows are returned.
        /// </summary>
        public IEnumerable<JournalIdEntity> GetJournalIdAP(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalIdAP";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                var cmd = _dBContext.GetExecuteSqlCommand();
                return _dBContext.ExecWithStoreProcedure<JournalIdEntity>(cmd, _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Filters serial data to one invoice line. ToArray collects the rows before returning, so
        /// the caller gets a fixed array.
        /// </summary>
        public IEnumerable<PurchaseInvoiceDocDTSerialEntity> GetPurchaseInvoiceDocDTSerialDataForAdjust(string docNumber,int lineNumber)
        {
            _dBContext.ProcedureName = "GetPurchaseInvoiceDocDTSerialData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DocNumber", docNumber);
            _dBContext.AddParameters("LineNumber", lineNumber);
            var cmd = _dBContext.GetExecuteSqlCommand();
            return _dBContext.ExecWithStoreProcedure<PurchaseInvoiceDocDTSerialEntity>(cmd, _dBContext.Parameters.ToArray()).ToArray();
        }

        /// <summary>
        /// Returns total and remaining stock quantity for a single order line. Returns null if that
        /// document and line number pair does not exist.
        /// </summary>
        public OrderDocPDTEntity GetRemainingQtyForPurchaseOrderDoc(string docNumber, int lineNumber)
        {
            try
            {
              return _dBContext.Repository<tblOrderDocPDT>()
                   .Table()
                   .Where(x => x.strOrdPDocID == docNumber && x.intLineNo == lineNumber)
                   .Select(order => new OrderDocPDTEntity()
                   {
                       StockQty = order.decStockQty,
                       StockQtyRemain = order.decStockQtyRemain
                   }).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// A null lngJourID is returned as JourID 0, so callers test for 0, not null, when the
        /// invoice has no journal. Returns null if no invoice matches documentId.
        /// </summary>
        public InvoiceDocPEntity GetPurchaseInvDocJournalData(string documentId)
        {
          try
          {
            return _dBContext.Repository<tblInvoiceDocP>()
            .Table()
            .Where(i => i.strInvPDocID == documentId).Select(invDoc => new InvoiceDocPEntity
            {
              JourID = invDoc.lngJourID ?? 0,
              JournalDate = invDoc.dteJournalDate,
              SystemDate = invDoc.dteSystemDate,
              UserName = invDoc.strUserName,
              Printed = invDoc.bitPrinted
            }).FirstOrDefault();
          }
          catch (Exception e)
          {
            throw e;
          }
        }

        /// <summary>
        /// Uses ADONetOperations with its own parameter list instead of the shared context, so it
        /// does not change the context's procedure name or parameters.
        /// </summary>
        public IEnumerable<InvoiceDocPDTEntity> GetPurchaseInvoiceDocDTData(string docNumber)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            parameters.Add(new SqlParameter { ParameterName = "DocNumber", Value = docNumber });
            return ADONetOperations.ConvertToList<InvoiceDocPDTEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetPurchaseInvoiceDocDTData", parameters));
        }

        #endregion
    }
}
