/*
 * Reads purchase-document view data from stored procedures and returns each result as a DataTable.
 * Every query method drives the shared _dBContext in the same order: set ProcedureName, call
 * CreateParameters, add the named parameters, then pass that name and parameter list to
 * ExecWithStoreProcedureDataTable. Both constructors create a CommonService and load company
 * settings through it. Only the connection-string overload replaces _dBContext. Exceptions are
 * caught and thrown again, so callers receive the database error unchanged in type.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Data;
using static NorreLio.Obberen.Common.Settings.mEntEnums;

namespace Palladium.BusinessService.AccountPayable
{
    public class PurchaseViewService : BaseService
    {
        /// <summary>
        /// Company settings loaded once at construction through CommonService.GetCompanySetttings.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        /// <summary>
        /// Stays empty unless the second constructor is used, and it decides whether a new
        /// DbContext is built.
        /// </summary>
        private string _connectionString = string.Empty;

        public PurchaseViewService() : base(false)
        {
            // With no connection string, CommonService gets an empty string and _dBContext is left
            // as the base constructor set it.
            _commonService = new CommonService("", false);
            // The field is passed before it has been assigned, so the call receives null, and the
            // settings it returns replace it.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// Builds both CommonService and _dBContext on the given connection string, so settings and
        /// queries use the same database.
        /// </summary>
        public PurchaseViewService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty string skips this, leaving _dBContext from the base constructor.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }


        /// <summary>
        /// Returns rows for one vendor. The vendor name is sent under the parameter name SQVendID,
        /// which the procedure must accept.
        /// </summary>
        public DataTable GetPurchaseViewVendorData(string vendorname)
        {
            try
            {
                // The name is set before CreateParameters, and the execute call passes the name
                // back explicitly.
                _dBContext.ProcedureName = "GetPurchaseViewVendorData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQVendID", vendorname);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception; no method in this class handles or logs database
                // errors itself.
                throw ex;
            }
        }

        /// <summary>
        /// Reads user rows for one revision of a document. The document is sent as SQDocID here,
        /// while GetDocViewData and the other methods use SQDocNumber.
        /// </summary>
        public DataTable GetPurchaseViewUserData(string DocNumber, int revNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseViewUserData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocNumber);
                _dBContext.AddParameters("SQRevisionNumber", revNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no arguments, but CreateParameters still runs before executing, in the same order
        /// as the methods that do add parameters.
        /// </summary>
        public DataTable GetPurchaseViewRecDocData()
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseViewRecDocData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetDocViewData(string DocNumber, int revNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetDocViewData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocNumber);
                _dBContext.AddParameters("SQRevisionNumber", revNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the document, revision and module number as three separate parameters, each passed
        /// through unchanged.
        /// </summary>
        public DataTable GetPurchaseViewGrid(string DocNumber, int RevisionNumber, int intModule)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseViewGrid";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocNumber);
                _dBContext.AddParameters("SQRevisionNumber", RevisionNumber);
                _dBContext.AddParameters("SQModule", intModule);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetPurchaseViewDepartment()
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseViewDepartment";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Both calculation enums are cast to int, so the procedure receives their numeric values;
        /// changing the enum member values changes what is sent.
        /// </summary>
        public DataTable GetPurchaseInvoiceDocRevData(string docNumber, mEntEnums.PL_GPCalcLPP gPCalcLPP, mEntEnums.PL_GPCalcInvLevel gPCalcInvLevel, int revisionNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseInvoiceDocRevData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);
                _dBContext.AddParameters("SQGPCalcLPP", (int)gPCalcLPP);
                _dBContext.AddParameters("SQGPCalcInvLevel", (int)gPCalcInvLevel);
                _dBContext.AddParameters("SQRevisionNumber", revisionNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same four parameters and casts as GetPurchaseInvoiceDocRevData but runs the
        /// order-side procedure, so a parameter added to one usually belongs in both.
        /// </summary>
        public DataTable GetPurchaseOrderDocRevData(string docNumber, mEntEnums.PL_GPCalcLPP gPCalcLPP, mEntEnums.PL_GPCalcInvLevel gPCalcInvLevel, int revisionNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseOrderDocRevData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", docNumber);
                _dBContext.AddParameters("SQGPCalcLPP", (int)gPCalcLPP);
                _dBContext.AddParameters("SQGPCalcInvLevel", (int)gPCalcInvLevel);
                _dBContext.AddParameters("SQRevisionNumber", revisionNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The parameter order here is document, module, revision, which differs from the document,
        /// revision, module order of GetPurchaseViewGrid, so callers must follow each signature.
        /// </summary>
        public DataTable GetPurchaseInvoiceLoadDocInv(string DocNumber, int intModule, int revNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseInvoiceLoadDocInv";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocNumber);
                _dBContext.AddParameters("SQModule", intModule);
                _dBContext.AddParameters("SQRevisionNumber", revNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes the same three values as GetPurchaseInvoiceLoadDocInv and differs only in the
        /// procedure it runs.
        /// </summary>
        public DataTable GetPurchaseInvoiceLoadDocVen(string DocNumber, int intModule, int revNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseInvoiceLoadDocVen";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", DocNumber);
                _dBContext.AddParameters("SQModule", intModule);
                _dBContext.AddParameters("SQRevisionNumber", revNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
