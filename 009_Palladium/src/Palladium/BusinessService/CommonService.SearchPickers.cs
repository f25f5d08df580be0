/*
 * Runs stored-procedure lookups for pickers, advanced searches, asset types and reason lists, and
 * returns their rows as entities. Nearly every method follows the same sequence on the shared
 * _dBContext: set ProcedureName, call CreateParameters, add named parameters, then execute with
 * GetExecuteSqlCommand and the Parameters array, usually followed by Save. The procedure name and
 * parameter list live on that shared context, so the steps of one call must run in this order and
 * must not interleave with another call's setup. Most optional inputs are sent as DBNull.Value
 * when null. Some searches add parameters only for certain paging values or once
 * MobileDatabaseVersion reaches a threshold. The invoice-location and advanced-search methods run
 * inside a TransactionScope that is completed just before they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model.DBContext;
namespace Palladium.BusinessService
{
    public partial class CommonService : BaseService
    {
        /// <summary>
        /// Runs CheckItemIsBOMGetCount with the part number passed straight through, without the
        /// null-to-DBNull mapping used elsewhere, and returns every row as a list rather than a
        /// single number.
        /// </summary>
        public IEnumerable<CheckItemIsBOMEntity> CheckItemIsBOMGetCount(string SQPartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CheckItemIsBOMGetCount";
                // CreateParameters comes after ProcedureName and before any AddParameters call,
                // because the Parameters array read at execution is the one built by these calls
                // on the shared context.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", SQPartNumber);
              
                // ToList reads every row here, so the procedure has fully run before Save is
                // called and before the list is returned.
                var result = _dBContext.ExecWithStoreProcedure<CheckItemIsBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                // A failure in setup, execution or Save reaches the caller as an exception, and no
                // partial result is returned.
                throw ex;
            }
        }

        /// <summary>
        /// Passes the twelve filter values from the set entity to GetPurchaseDocumentsNew, sending
        /// each null value as DBNull.Value, so the procedure receives all twelve parameters on
        /// every call whether or not the caller set them.
        /// </summary>
        public IEnumerable<PurchaseDocPickerCustomEntity> GetPurchaseDocuments(GetPurchaseDocumentSetEntity getPurchaseDocumentSetEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchaseDocumentsNew";
                _dBContext.CreateParameters();
                // The cast to object comes before ??, so a nullable value with no value boxes to
                // null and becomes DBNull.Value. For example, a null DocumentStartDate is sent as
                // DBNull, while a set date is sent as that date.
                _dBContext.AddParameters("typePOPIToFind", (object)getPurchaseDocumentSetEntity.TypePOPIToFindEnumValue ?? System.DBNull.Value);
                _dBContext.AddParameters("quotesSelectedIndex", (object)getPurchaseDocumentSetEntity.QuotesSelectedIndex ?? System.DBNull.Value);
                _dBContext.AddParameters("locationSelectedIndex", (object)getPurchaseDocumentSetEntity.LocationSelectedIndex ?? System.DBNull.Value);
                _dBContext.AddParameters("departmentSelectedIndex", (object)getPurchaseDocumentSetEntity.DepartmentSelectedIndex ?? System.DBNull.Value);
                _dBContext.AddParameters("sqDept", (object)getPurchaseDocumentSetEntity.SqDept ?? System.DBNull.Value);
                _dBContext.AddParameters("sqLocation", (object)getPurchaseDocumentSetEntity.SqLocation ?? System.DBNull.Value);
                _dBContext.AddParameters("isCriteriaWorkflow", (object)getPurchaseDocumentSetEntity.IsCriteriaWorkflow ?? System.DBNull.Value);
                _dBContext.AddParameters("documentStartDate", (object)getPurchaseDocumentSetEntity.DocumentStartDate ?? System.DBNull.Value);
                _dBContext.AddParameters("documentEndDate", (object)getPurchaseDocumentSetEntity.DocumentEndDate ?? System.DBNull.Value);
                _dBContext.AddParameters("isFilter", (object)getPurchaseDocumentSetEntity.IsFilter ?? System.DBNull.Value);
                _dBContext.AddParameters("createReturn", (object)getPurchaseDocumentSetEntity.CreateReturn ?? System.DBNull.Value);
                _dBContext.AddParameters("vendorNameLabel", (object)getPurchaseDocumentSetEntity.VendorNameLabel ?? System.DBNull.Value);
                var result = _dBContext.ExecWithStoreProcedure<PurchaseDocPickerCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one OptionFieldsEntity for the module type, or the type's default when the
        /// procedure yields no rows.
        /// </summary>
        public OptionFieldsEntity GetOptionFields(int moduleType)
        {
            try
            {
                _dBContext.ProcedureName = "GetOptionFields";
                _dBContext.CreateParameters();
                // moduleType is a plain int, so the boxed value is never null and the DBNull
                // branch is never taken; the integer, including 0, is always sent.
                _dBContext.AddParameters("moduleType", (object)moduleType ?? System.DBNull.Value);
                // FirstOrDefault runs after ToList, so all rows are read first and only the first
                // row is kept.
                var result = _dBContext.ExecWithStoreProcedure<OptionFieldsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up by part number through GetHSCodeByPartNumber and keeps only the first row; any
        /// extra rows are dropped, and no rows gives the default InvEntity value.
        /// </summary>
        public InvEntity GetHSCodeByPartNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetHSCodeByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPartNumber", partNumber);
                var result = _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Runs GetInvoiceLocations for the given user inside a TransactionScope; a null userName
        /// is sent as DBNull.Value.
        /// </summary>
        public IEnumerable<InvLocEntity> GetInvoiceLocations(string userName)
        {
            try
            {
                // The default TransactionScope creates or joins an ambient transaction. If
                // anything throws before Complete, disposing the scope on leaving the using block
                // rolls the transaction back.
                using (var transactionScope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetInvoiceLocations";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQUserName", (object)userName ?? System.DBNull.Value);
                    var result = _dBContext.ExecWithStoreProcedure<InvLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    // Complete is called only after the rows are read and Save has run, so the
                    // scope commits only when both succeed. Returning inside the using block still
                    // disposes the scope afterwards.
                    transactionScope.Complete();
                    return result;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Builds the advanced document search call. Type filters are sent only when non-negative,
        /// paging only when both values are positive, and some parameters only for newer database
        /// versions, so the parameter list varies with both input and version.
        /// </summary>
        public IEnumerable<PurchaseDocPickerCustomEntity> GetAdvanceSearchData(GetAdvanceSearchFormDataSetEntity getAdvanceSearchFormDataSetEntity)
        {
            try
            {
                using (var transactionScope = new TransactionScope())
                {
                    // The version is read once, inside the scope, and reused for every threshold
                    // check below, so all checks within one call see the same value.
                    int dbVersion = this.MobileDatabaseVersion;

                    _dBContext.ProcedureName = "GetAdvanceSearchData";
                    _dBContext.CreateParameters();
                    // A negative ModuleType, PurchaseType, SalesType or SelectedIndexDocumentShort
                    // is sent as DBNull.Value. For example, PurchaseType -1 is sent as DBNull,
                    // while 0 is sent as 0.
                    _dBContext.AddParameters("ModuleType", getAdvanceSearchFormDataSetEntity.ModuleType >= 0 ? (object)getAdvanceSearchFormDataSetEntity.ModuleType : System.DBNull.Value);
                    _dBContext.AddParameters("PurchaseType", getAdvanceSearchFormDataSetEntity.PurchaseType >= 0 ? (object)getAdvanceSearchFormDataSetEntity.PurchaseType : System.DBNull.Value);
                    _dBContext.AddParameters("SalesType", getAdvanceSearchFormDataSetEntity.SalesType >= 0 ? (object)getAdvanceSearchFormDataSetEntity.SalesType : System.DBNull.Value);
                    _dBContext.AddParameters("SelectedIndexDocumentShort", getAdvanceSearchFormDataSetEntity.SelectedIndexDocumentShort >= 0 ? (object)getAdvanceSearchFormDataSetEntity.SelectedIndexDocumentShort : System.DBNull.Value);
                    _dBContext.AddParameters("FieldName", (object)getAdvanceSearchFormDataSetEntity.CheckedFilterFieldName ?? System.DBNull.Value);
                    _dBContext.AddParameters("SearchText", (object)getAdvanceSearchFormDataSetEntity.SearchText ?? System.DBNull.Value);
                    _dBContext.AddParameters("StartDate", (object)getAdvanceSearchFormDataSetEntity.StartDate ?? System.DBNull.Value);
                    _dBContext.AddParameters("EndDate", (object)getAdvanceSearchFormDataSetEntity.EndDate ?? System.DBNull.Value);
                    // Paging parameters are added only as a pair and only when both values are
                    // above zero. PageIndex 2 with PageSize 0 adds neither, so the call then
                    // carries no PageIndex or PageSize parameter at all.
                    if (getAdvanceSearchFormDataSetEntity.PageIndex > 0 && getAdvanceSearchFormDataSetEntity.PageSize > 0)
                    {
                        // Inside this branch both values are already known to be positive, so the
                        // DBNull fallback here is not reached.
                        _dBContext.AddParameters("PageIndex", (object)getAdvanceSearchFormDataSetEntity.PageIndex ?? System.DBNull.Value);
                        _dBContext.AddParameters("PageSize", (object)getAdvanceSearchFormDataSetEntity.PageSize ?? System.DBNull.Value);
                       
                    }
                    _dBContext.AddParameters("PutAwayCompleted", (object)getAdvanceSearchFormDataSetEntity.PutAwayCompleted ?? System.DBNull.Value);
                    // UserName and FromDAModule are added only when MobileDatabaseVersion is 1344
                    // or higher, and SystemDate only at 1402 or higher. With version 1400, the
                    // first two are sent and SystemDate is not.
                    if (dbVersion >= 1344)
                    {
                        _dBContext.AddParameters("UserName", (object)getAdvanceSearchFormDataSetEntity.UserName ?? System.DBNull.Value);
                    }
                    if (dbVersion >= 1344)
                    {
                        _dBContext.AddParameters("FromDAModule", (object)getAdvanceSearchFormDataSetEntity.FromDAModule ?? System.DBNull.Value);
                    }
                    if (dbVersion >= 1402)
                    {
                        _dBContext.AddParameters("SystemDate", (object)getAdvanceSearchFormDataSetEntity.SystemDate ?? System.DBNull.Value);
                    }
                    // The three customer-related parameters are added, with fixed values, only
                    // when SalesType is exactly 0. Any other SalesType omits them, including a
                    // negative one that was sent above as DBNull.
                    if (getAdvanceSearchFormDataSetEntity.SalesType == 0)
                    {
                        _dBContext.AddParameters("CustName", "");
                        _dBContext.AddParameters("PickedCustName", "");
                        _dBContext.AddParameters("IsARCreateReturnIcon", false);
                    }

                    // The array passed here holds whatever the branches above added, in the order
                    // they were added.
                    var result = _dBContext.ExecWithStoreProcedure<PurchaseDocPickerCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return result;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Vendor advanced search: field name and search text are always sent, with null sent as
        /// DBNull, and paging is sent only when both PageIndex and PageSize are non-zero.
        /// </summary>
        public IEnumerable<VendorAdvSearchPickerCustomEntity> GetVendorAdvanceSearchData(GetVendorAdvSearchPickerSetEntity getVendorAdvSearchPickerSetEntity)
        {
            try
            {
                using (var transactionScope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetVendorAdvanceSearchData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("FieldName", (object)getVendorAdvSearchPickerSetEntity.CheckedFilterFieldName ?? System.DBNull.Value);
                    _dBContext.AddParameters("SearchText", (object)getVendorAdvSearchPickerSetEntity.SearchText ?? System.DBNull.Value);
                    // This test is != 0 rather than the > 0 used in GetAdvanceSearchData, so
                    // negative values still pass. For example, PageIndex -1 with PageSize 20 adds
                    // both parameters.
                    if (getVendorAdvSearchPickerSetEntity.PageIndex != 0 && getVendorAdvSearchPickerSetEntity.PageSize != 0)
                    {
                        _dBContext.AddParameters("PageIndex", (object)getVendorAdvSearchPickerSetEntity.PageIndex ?? System.DBNull.Value);
                        _dBContext.AddParameters("PageSize", (object)getVendorAdvSearchPickerSetEntity.PageSize ?? System.DBNull.Value);
                    }
                    var result = _dBContext.ExecWithStoreProcedure<VendorAdvSearchPickerCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return result;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same shape as the vendor search but against GetCustomerAdvanceSearchData, plus UserName
        /// once the database version reaches a threshold.
        /// </summary>
        public IEnumerable<CustomerAdvSearchPickerCustomEntity> GetCustomerAdvanceSearchData(GetCustomerAdvSearchPickerSetEntity getCustomerAdvSearchPickerSetEntity)
        {
            try
            {
                // The version is read before the TransactionScope is opened, whereas
                // GetAdvanceSearchData reads it inside its scope.
                int dbVersion = MobileDatabaseVersion;
                using (var transactionScope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetCustomerAdvanceSearchData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("FieldName", (object)getCustomerAdvSearchPickerSetEntity.CheckedFilterFieldName ?? System.DBNull.Value);
                    _dBContext.AddParameters("SearchText", (object)getCustomerAdvSearchPickerSetEntity.SearchText ?? System.DBNull.Value);
                    if (getCustomerAdvSearchPickerSetEntity.PageIndex != 0 && getCustomerAdvSearchPickerSetEntity.PageSize != 0)
                    {
                        _dBContext.AddParameters("PageIndex", (object)getCustomerAdvSearchPickerSetEntity.PageIndex ?? System.DBNull.Value);
                        _dBContext.AddParameters("PageSize", (object)getCustomerAdvSearchPickerSetEntity.PageSize ?? System.DBNull.Value);
                    }
                    // With version 1381, UserName is omitted; with 1382 or above it is sent, as
                    // DBNull if null.
                    if (dbVersion >= 1382)
                    {
                        _dBContext.AddParameters("UserName", (object)getCustomerAdvSearchPickerSetEntity.UserName ?? System.DBNull.Value);
                    }
                    var result = _dBContext.ExecWithStoreProcedure<CustomerAdvSearchPickerCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return result;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Web store variant of the customer search: same non-zero paging rule, no version check,
        /// and an extra LastUpdated filter sent as DBNull when null.
        /// </summary>
        public IEnumerable<CustomerAdvSearchPickerCustomEntity> GetCustomerAdvanceSearchDataWebStore(GetCustomerAdvSearchPickerSetEntity getCustomerAdvSearchPickerSetEntity)
        {
            try
            {
                using (var transactionScope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetCustomerAdvanceSearchDataWebStore";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("FieldName", (object)getCustomerAdvSearchPickerSetEntity.CheckedFilterFieldName ?? System.DBNull.Value);
                    _dBContext.AddParameters("SearchText", (object)getCustomerAdvSearchPickerSetEntity.SearchText ?? System.DBNull.Value);
                    _dBContext.AddParameters("LastUpdated", (object)getCustomerAdvSearchPickerSetEntity.LastUpdated ?? System.DBNull.Value);
                    if (getCustomerAdvSearchPickerSetEntity.PageIndex != 0 && getCustomerAdvSearchPickerSetEntity.PageSize != 0)
                    {
                        _dBContext.AddParameters("PageIndex", (object)getCustomerAdvSearchPickerSetEntity.PageIndex ?? System.DBNull.Value);
                        _dBContext.AddParameters("PageSize", (object)getCustomerAdvSearchPickerSetEntity.PageSize ?? System.DBNull.Value);
                    }
                    var result = _dBContext.ExecWithStoreProcedure<CustomerAdvSearchPickerCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return result;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Takes the customer search set entity but calls GetEmployeeAdvanceSearchData and maps
        /// rows to EmployeeAdvSearchPickerCustomEntity; only FieldName, SearchText and the paging
        /// pair are read from the entity.
        /// </summary>
        public IEnumerable<EmployeeAdvSearchPickerCustomEntity> GetEmployeeAdvanceSearchData(GetCustomerAdvSearchPickerSetEntity getCustomerAdvSearchPickerSetEntity)
        {
            try
            {
                using (var transactionScope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetEmployeeAdvanceSearchData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("FieldName", (object)getCustomerAdvSearchPickerSetEntity.CheckedFilterFieldName ?? System.DBNull.Value);
                    _dBContext.AddParameters("SearchText", (object)getCustomerAdvSearchPickerSetEntity.SearchText ?? System.DBNull.Value);
                    if (getCustomerAdvSearchPickerSetEntity.PageIndex != 0 && getCustomerAdvSearchPickerSetEntity.PageSize != 0)
                    {
                        _dBContext.AddParameters("PageIndex", (object)getCustomerAdvSearchPickerSetEntity.PageIndex ?? System.DBNull.Value);
                        _dBContext.AddParameters("PageSize", (object)getCustomerAdvSearchPickerSetEntity.PageSize ?? System.DBNull.Value);
                    }
                    var result = _dBContext.ExecWithStoreProcedure<EmployeeAdvSearchPickerCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return result;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs prAssetTypes_Delete for one code through ExecuteWithStoreProcedure, whose result is
        /// not used, and then calls Save. The fixed string "Done" is the only normal return, and
        /// any failure comes back as an exception instead.
        /// </summary>
        public string DeleteAssetType(string code)
        {
            try
            {
                _dBContext.ProcedureName = "prAssetTypes_Delete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strCode", code);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Returns the first integer the procedure yields for the asset type; FirstOrDefault turns
        /// an empty result into 0.
        /// </summary>
        public int GetAssestTypeCodeCount(string assetType)
        {
            try
            {
                _dBContext.ProcedureName = "GetAssestTypeCodeCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AssetType", assetType);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Sends every AssetTypeEntity property as a parameter, null ones as DBNull.Value, and
        /// returns the resulting rows as a list; the same entity type serves as both criteria and
        /// result.
        /// </summary>
        public IEnumerable<AssetTypeEntity> GetAssetType(AssetTypeEntity assetType)
        {
            try
            {
                _dBContext.ProcedureName = "GetAssetTypes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strCode", (object)assetType.Code ?? System.DBNull.Value);
                _dBContext.AddParameters("strDescription", (object)assetType.Description ?? System.DBNull.Value);
                _dBContext.AddParameters("intDepAccNo", (object)assetType.DepAccNo ?? System.DBNull.Value);
                _dBContext.AddParameters("intExpAccNo", (object)assetType.ExpAccNo ?? System.DBNull.Value);
                _dBContext.AddParameters("intAssetAccNo", (object)assetType.AssetAccNo ?? System.DBNull.Value);
                _dBContext.AddParameters("intRepairAccNo", (object)assetType.RepairAccNo ?? System.DBNull.Value);
                _dBContext.AddParameters("strProfitLossOnSaleAccNo", (object)assetType.ProfitLossOnSaleAccNo ?? System.DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode1", (object)assetType.DepreciationCode1 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnUpdateGLCode1", (object)assetType.UpdateGLCode1 ?? System.DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode2", (object)assetType.DepreciationCode2 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnUpdateGLCode2", (object)assetType.UpdateGLCode2 ?? System.DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode3", (object)assetType.DepreciationCode3 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnUpdateGLCode3", (object)assetType.UpdateGLCode3 ?? System.DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode4", (object)assetType.DepreciationCode4 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnUpdateGLCode4", (object)assetType.UpdateGLCode4 ?? System.DBNull.Value);
                _dBContext.AddParameters("strDepreciationCode5", (object)assetType.DepreciationCode5 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnUpdateGLCode5", (object)assetType.UpdateGLCode5 ?? System.DBNull.Value);
                _dBContext.AddParameters("bitInactive", (object)assetType.Inactive ?? System.DBNull.Value);
                _dBContext.AddParameters("blnNBVDisplay1", (object)assetType.NBVDisplay1 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnNBVDisplay2", (object)assetType.NBVDisplay2 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnNBVDisplay3", (object)assetType.NBVDisplay3 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnNBVDisplay4", (object)assetType.NBVDisplay4 ?? System.DBNull.Value);
                _dBContext.AddParameters("blnNBVDisplay5", (object)assetType.NBVDisplay5 ?? System.DBNull.Value);
                var result = _dBContext.ExecWithStoreProcedure<AssetTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Returns the first bool the procedure yields for this user and day name, or false when it
        /// yields no rows. Both strings are passed without DBNull mapping.
        /// </summary>
        public bool GetUserLocationTrackingPreferenceByDay(string userName, string day)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserLocationTrackingPreferenceByDay";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("DayName", day);
                return _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Maps the authorization criteria onto GetCreditNoteReasons using prefixed parameter names
        /// such as strAuthReasonCode and bitInactive, sending null values as DBNull.Value.
        /// </summary>
        public IEnumerable<CreditNoteReasonEntity> GetCreditNoteReasons(AuthorizationFilterCriteria authorizationCriteria)
        {
            try
            {
                _dBContext.ProcedureName = "GetCreditNoteReasons";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", (object)authorizationCriteria.Id ?? System.DBNull.Value);
                _dBContext.AddParameters("strAuthReasonCode", (object)authorizationCriteria.AuthReasonCode ?? System.DBNull.Value);
                _dBContext.AddParameters("strAuthReasonDesc", (object)authorizationCriteria.AuthReasonDesc ?? System.DBNull.Value);
                _dBContext.AddParameters("bitInactive", (object)authorizationCriteria.Inactive ?? System.DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<CreditNoteReasonEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Uses the same criteria type as GetCreditNoteReasons, but three of the parameters carry
        /// unprefixed names (AuthReasonCode, AuthReasonDesc, Inactive). Each name has to match the
        /// parameter name that GetRequisitionReasons declares.
        /// </summary>
        public IEnumerable<RequisitionReasonEntity> GetRequisitionReasons(AuthorizationFilterCriteria authorizationCriteria)
        {
            try
            {
                _dBContext.ProcedureName = "GetRequisitionReasons";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", (object)authorizationCriteria.Id ?? System.DBNull.Value);
                _dBContext.AddParameters("AuthReasonCode", (object)authorizationCriteria.AuthReasonCode ?? System.DBNull.Value);
                _dBContext.AddParameters("AuthReasonDesc", (object)authorizationCriteria.AuthReasonDesc ?? System.DBNull.Value);
                _dBContext.AddParameters("Inactive", (object)authorizationCriteria.Inactive ?? System.DBNull.Value);

                var result = _dBContext.ExecWithStoreProcedure<RequisitionReasonEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
