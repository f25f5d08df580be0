/*
 * Reads and writes delivery advice data through the shared _dBContext, either by LINQ queries over
 * repository tables or by stored procedures. Each procedure call sets ProcedureName, calls
 * CreateParameters, adds its own parameters and then executes, so one call's settings don't leak
 * into the next on the same context. Loading a sales order for a delivery advice runs a load
 * procedure and then SaveDocuments, which receives the loaded document number and a temporary
 * GUID. Removing a document runs the serial and lot tracking procedure and then
 * InvEntriesOperations inside one transaction. Errors are rethrown, except in RemoveDocumentDML,
 * which stores them on the entity it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Palladium.Common.Helpers;
using Palladium.Entities;
using System.Data.SqlClient;
using Palladium.BusinessService.ControlPanel;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class DeliveryAdviceService : BaseService
    {
        private readonly CommonService _objCommonService = new CommonService("", false);
        CommonService _commonService;
        SalesService _salesService;
        Palladium.BusinessService.ControlPanel.DataIntegrityService _dataIntegrityService;
        CustomerService _customerService;
        /// <summary>
        /// Start dates of the current and the last financial year, filled by the constructor from
        /// the system variables.
        /// </summary>
        public DateTime mSysVariablesdteCurrentYearBegan;
        public DateTime mSysVariablesdteLYStarted;
        MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// Builds the helper services and reads the year start dates once, when the service is
        /// created.
        /// </summary>
        public DeliveryAdviceService()
            : base(false)
        {
            _commonService = new CommonService("", false);
            _salesService = new SalesService();
            _dataIntegrityService = new DataIntegrityService();
            _customerService = new CustomerService();
            var getSysVariablesData = _commonService.GetmSysAndSystemVariables();
            // With no system variable data, both dates keep their default of DateTime.MinValue.
            if (getSysVariablesData != null)
            {
                mSysVariablesdteCurrentYearBegan = getSysVariablesData.SysVariableEntitys.dteCurrentYearBegan;
                mSysVariablesdteLYStarted = getSysVariablesData.SysVariableEntitys.dteLYStarted;
            }
        }

        /// <summary>
        /// Counts delivery advice header rows whose strOrdDADocID equals documentId and returns the
        /// count as text, so no match gives "0" and one match gives "1".
        /// </summary>
        public string GetOrdDADocIDCount(string documentId)
        {
            try
            {
                var retValue = _dBContext.Repository<Model.tblOrderDocDA>().Table()
                    .Where(i => i.strOrdDADocID == documentId)
                    .Select(i => i.strOrdDADocID).Count();
                if (retValue == null)
                {
                    retValue = 0;

                }
                return retValue.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the journal ID of the first delivery advice header with the given document ID.
        /// </summary>
        public long GetJourID(string documentId)
        {
            try
            {
                var retValue = _dBContext.Repository<Model.tblOrderDocDA>().Table()
                    .Where(i => i.strOrdDADocID == documentId)
                    .Select(i => i.lngJourID).FirstOrDefault();

                // A missing row or a null lngJourID gives 0.
                return retValue != null ? (long)retValue : 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts only dimension profiles whose bitInactive is false and returns the number as
        /// text, for example "4" when four profiles are active.
        /// </summary>
        public string GetDimensionProfilesCount()
        {
            try
            {
                var retValue = _dBContext.Repository<Model.tblDimensionProfile>().Table()
                    .Where(i => i.bitInactive == false)
                    .Select(i => i.strDimProCode).Count();
                if (retValue == null)
                {
                    retValue = 0;

                }
                return retValue.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The next delivery advice number is one above the highest lngDANumber in tblLastID: a
        /// stored maximum of 120 gives 121. The number is only read and computed here; nothing is
        /// written to tblLastID.
        /// </summary>
        public long GetDeliveryAdviceNumber()
        {
            var getDeliveryAdviceNumber = _dBContext.Repository<Model.tblLastID>().Table().Select(a => a.lngDANumber).Max() + 1;

            return getDeliveryAdviceNumber;
        }
        /// <summary>
        /// Maps the first tblCoOpt row to a CoOptEntity and returns null when the table has no
        /// rows.
        /// </summary>
        public CoOptEntity GetCompanyInformation()
        {
            try
            {
                // Some property names differ from their columns: IsCustStockCodes comes from
                // bitCustStockCodes, IsDeliveryAdvice from bitARDeliveryAdvice and
                // intDAAccrualType from intSalesAccrualProcess.
                var coOpt = _dBContext.Repository<Model.tblCoOpt>().Table().Select(item =>
                                     new CoOptEntity
                                     {
                                         ARAutoPrintInv = item.bitARAutoPrintInv,
                                         ARClearDocs = item.bitARClearDocs,
                                         ProjDelAdvice = item.bitProjDelAdvice,
                                         ARShowPricesDAProcess = item.bitARShowPricesDAProcess,
                                         ARShowPricesDAPrint = item.bitARShowPricesDAPrint,
                                         ActivateProcessingDocument = item.bitActivateProcessingDocument,                                         IsCustStockCodes = item.bitCustStockCodes,
                                         AllowBin = item.bitAllowBin,
                                         ARDefSP = item.bitARDefSP,
                                         IsDeliveryAdvice = item.bitARDeliveryAdvice,
                                         ConfirmDeliveryDateOnSaleDocumentRequired = item.intARConfirmDelDtOnSaleDoc,
                                         intDAAccrualType = item.intSalesAccrualProcess
                                     }).FirstOrDefault();

                return coOpt;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the total number of serial or lot types, with no filter.
        /// </summary>
        public int GetSerialLotTypes()
        {
            try
            {
                return _dBContext.Repository<Model.tblInvSerialType>().Table().Select(a => a.strInvSerialType).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the delivery advice detail lines of one document, as the GetOrderDocDADTData
        /// procedure produces them.
        /// </summary>
        public IEnumerable<OrderDocDADTEntity> GetOrderDocDADTData(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDADTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches BOM serial rows for one line of a document, picked by the pair of line number
        /// and main line number.
        /// </summary>
        public IEnumerable<InvoiceDocDTBOMSerialEntity> GetOrderDocDADTBOMSerialData(string docNumber, int lineNumber,
            int mainLineNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDADTBOMSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("LineNumber", lineNumber);
                _dBContext.AddParameters("MainLineNumber", mainLineNumber);
                // The procedure result is copied into a new List before it is returned.
                var getOrderDocDADTData = new List<InvoiceDocDTBOMSerialEntity>(_dBContext.ExecWithStoreProcedure<InvoiceDocDTBOMSerialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                return getOrderDocDADTData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads a sales order for a delivery advice and then passes its document number to
        /// SaveDocuments as the old number and tempGuid as the new one.
        /// </summary>
        public OrderDocEntity GetOrderDocLoadSO(string docNumber, string tempGuid)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocLoadSO";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNum", docNumber);
                // The load procedure must return a row, because its DocumentNumber is read for the
                // second call.
                var orderDocLoadSo = _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Parameters are rebuilt for SaveDocuments because the context still holds the
                // DocNum parameter of the load call.
                _dBContext.ProcedureName = "SaveDocuments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumberOld", orderDocLoadSo.DocumentNumber);
                _dBContext.AddParameters("DocumentNumberNew", tempGuid);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                return orderDocLoadSo;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Does the same work as GetOrderDocLoadSO through the mobile procedure, which also takes
        /// the delivery advice flag.
        /// </summary>
        public OrderDocEntity GetOrderDocLoadSOMobile(string docNumber, bool isDeliveryAdvice, string tempGuid)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocLoadSOMobile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNum", docNumber);
                _dBContext.AddParameters("IsDeliveryAdvice", isDeliveryAdvice);
                var orderDocLoadSo = _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.ProcedureName = "SaveDocuments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentNumberOld", orderDocLoadSo.DocumentNumber);
                _dBContext.AddParameters("DocumentNumberNew", tempGuid);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return orderDocLoadSo;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Loads the sales order together with a GRV document number. Unlike the other load
        /// methods, it makes no SaveDocuments call and writes nothing.
        /// </summary>
        public OrderDocEntity GetOrderDocLoadSOForGRV(string docNumber, string grvDocNumber, string tempGuid)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocLoadSOForGRV";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNum", docNumber);
                _dBContext.AddParameters("GRVDocNumber", grvDocNumber);
                var orderDocLoadSo = _dBContext.ExecWithStoreProcedure<OrderDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return orderDocLoadSo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the detail lines used when a sales order is loaded into a delivery advice.
        /// </summary>
        public IEnumerable<OrderDocDADTEntity> GetOrderDocDADTForLoadSO(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDADTForLoadSO";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mobile form of GetOrderDocDADTForLoadSO; the procedure also receives the delivery advice
        /// flag.
        /// </summary>
        public IEnumerable<OrderDocDADTEntity> GetOrderDocDADTForLoadSOMobile(string docNumber, bool isDeliveryAdvice)
        {
            try
            {
                _dBContext.ProcedureName = "GetOrderDocDADTForLoadSOMobile";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsDeliveryAdvice", isDeliveryAdvice);
                return _dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the system date and user name saved on the first delivery advice header with
        /// this document ID, or null when there is none.
        /// </summary>
        public OrderDocDAEntity GetUserData(string docNumber)
        {
            try
            {
                var getUserData = _dBContext.Repository<Model.tblOrderDocDA>().Table().Where(i => i.strOrdDADocID == docNumber)
                    .Select(contractBill => new OrderDocDAEntity
                    {
                        SystemDate = contractBill.dteSystemDate,
                        UserName = contractBill.strUserName
                    })
                    .FirstOrDefault();

                return getUserData;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string OptDocLinesUpdate(List<OptDocLinesGridDataFillEntity> optDocLinesGridDataFillEntities)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    var obj = new OptDocLinesGridDataFillEntity();
                    _dBContext.CreateParameters();
                    // An empty OptDocLinesGridDataFillEntity is passed to CreateSqlTableTypePara
                    // next to the list it converts.
                    _dBContext.ExecuteWithStoreProcedure(@"DeliveryAdviceOptDocLineUpdate @tblOrderDocDADT",
                  CommonGeneric<OptDocLinesGridDataFillEntity>.CreateSqlTableTypePara(optDocLinesGridDataFillEntities, obj, "@tblOrderDocDADT"));
                    _dBContext.Save();
                    // "Done" is returned only after the scope is completed. If the procedure or
                    // Save throws, the scope is disposed without completing, so the transaction
                    // rolls back and the exception reaches the caller.
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads decStockQtyRemain for one detail line of a delivery advice, or returns null when
        /// no line matches.
        /// </summary>
        public OrderDocDADTEntity GetStockQtyRemaining(string docNumber, string lineNumber)
        {
            try
            {
                // The line number arrives as text: "3" gives 3, a null string gives 0 and text
                // that isn't a number throws FormatException.
                int lineNo = Convert.ToInt32(lineNumber);
                return _dBContext.Repository<Model.tblOrderDocDADT>().Table()
               .Where(i => i.strOrdDADocID == docNumber && i.intLineNo == lineNo)
               .Select(item => new OrderDocDADTEntity
               {
                   StockQtyRemain = item.decStockQtyRemain

               }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first inventory row the GetInvTypeForBOM procedure gives for the part and
        /// location, or null when there is none.
        /// </summary>
        public InvEntity GetInvTypeForBOM(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvTypeForBOM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Passes the part number and location name to GetDataFromInvInvExt and returns every row
        /// it produces.
        /// </summary>
        public IEnumerable<GetInvInvExtDataEntity> GetDataFromInvInvExt(string partNumber, string locName)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataFromInvInvExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("partNumber", partNumber);
                _dBContext.AddParameters("locName", locName);
                return _dBContext.ExecWithStoreProcedure<GetInvInvExtDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs InvTrackIDCount for the given document and returns its rows as removal entities.
        /// </summary>
        public IEnumerable<CustomSetDARemoveDocumentEntity> InvTrackIDCount(string SQDoc)
        {
            try
            {
                _dBContext.ProcedureName = "InvTrackIDCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDoc", SQDoc);
                return _dBContext.ExecWithStoreProcedure<CustomSetDARemoveDocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Runs COGSCount for one inventory tracking ID and one document line, given by location,
        /// line number and main line number.
        /// </summary>
        public IEnumerable<CustomSetDARemoveDocumentEntity> COGSCount(long SQInvTrackID, string SQNumber, string SQLocation, int SQLineNo, int SQMainLineNo)
        {
            try
            {
                _dBContext.ProcedureName = "COGSCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQInvTrackID", SQInvTrackID);
                _dBContext.AddParameters("SQNumber", SQNumber);
                _dBContext.AddParameters("SQLocation", SQLocation);
                _dBContext.AddParameters("SQLineNo", SQLineNo);
                _dBContext.AddParameters("SQMainLineNo", SQMainLineNo);
                return _dBContext.ExecWithStoreProcedure<CustomSetDARemoveDocumentEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Gets the cost of goods for a part at a location within a transaction scope.
        /// </summary>
        public decimal GetCOG(string partNumber, string locName)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCOG";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("partNumber", partNumber);
                    _dBContext.AddParameters("locName", locName);
                    // FirstOrDefault on decimals gives 0 when the procedure returns no row, so a
                    // missing cost reads as 0.
                    var retCOG = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    transactionScope.Complete();
                    return retCOG;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Removes a delivery advice in two steps that share one transaction: serial and lot
        /// tracking first, then InvEntriesOperations, each step receiving the entity the previous
        /// one returned.
        /// </summary>
        public CustomSetDARemoveDocumentEntity RemoveDocumentDML(CustomSetDARemoveDocumentEntity customSetDARemoveDocumentEntity)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    customSetDARemoveDocumentEntity = InsertingContraSerialLotNumberTracking(customSetDARemoveDocumentEntity);
                    customSetDARemoveDocumentEntity = InvEntriesOperations(customSetDARemoveDocumentEntity);
                    // If either step throws, Complete is skipped, so disposing the scope rolls
                    // back both steps together.
                    transaction.Complete();
                }
                return customSetDARemoveDocumentEntity;
            }
            catch (Exception ex)
            {
                // Failures are not rethrown. The exception goes into ExceptionData, and callers
                // must check that field to tell success from failure.
                customSetDARemoveDocumentEntity.ExceptionData = ex;
                return customSetDARemoveDocumentEntity;
            }
        }

        /// <summary>
        /// Calls the RemoveDocumentDML procedure with the user, document number, reason code and
        /// the serial numbers the user entered, then saves.
        /// </summary>
        public CustomSetDARemoveDocumentEntity InsertingContraSerialLotNumberTracking(CustomSetDARemoveDocumentEntity customSetDARemoveDocumentEntity)
        {
            try
            {
                var serialNumbers = new CustomDASerialNumberEntity();
                SqlParameter tblAutoSerialUserData = new SqlParameter();
                //Setting Table Type Parameters for tblSerialUserData
                tblAutoSerialUserData.ParameterName = "@tblSerialUserData";
                tblAutoSerialUserData.SqlDbType = SqlDbType.Structured;
                // The structured parameter is given a value only when the serial list has entries.
                // A null or empty list sets the value to null.
                tblAutoSerialUserData.Value = (customSetDARemoveDocumentEntity.SerialUserDataEntity != null &&
                                                         customSetDARemoveDocumentEntity.SerialUserDataEntity.Count() > 0)
                     ? CreateSqlDataRecordsForSerialNumbersList(customSetDARemoveDocumentEntity.SerialUserDataEntity)
                     : null;
                // TypeName must match the user defined table type on the server, or SQL Server
                // rejects the structured parameter.
                tblAutoSerialUserData.TypeName = "SerialNumberTrackingDATableType";

                _dBContext.CreateParameters();
                // Null strings are sent as empty strings. The parameter sizes are 40 for the user
                // name and reason code and 100 for the document number.
                _dBContext.ExecuteWithStoreProcedure("RemoveDocumentDML @userName, @docNumber, @sOReasonCode,@tblSerialUserData", new SqlParameter("userName", SqlDbType.NVarChar, 40) { Value = customSetDARemoveDocumentEntity.UserName == null ? string.Empty : customSetDARemoveDocumentEntity.UserName },
                  new SqlParameter("docNumber", SqlDbType.NVarChar, 100) { Value = customSetDARemoveDocumentEntity.DocNumber == null ? string.Empty : customSetDARemoveDocumentEntity.DocNumber },
                  new SqlParameter("sOReasonCode", SqlDbType.NVarChar, 40) { Value = customSetDARemoveDocumentEntity.SOReasonCode == null ? string.Empty : customSetDARemoveDocumentEntity.SOReasonCode },
                  tblAutoSerialUserData);
                _dBContext.Save();

                return customSetDARemoveDocumentEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
