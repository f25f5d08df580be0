/*
 * Reads delivery methods, customers, parcel rows and audit trail data, and marks invoice and order
 * documents as updated, all through the shared _dBContext from BaseService. Stored procedure calls
 * follow a fixed order on that context: set ProcedureName, call CreateParameters to reset the
 * list, add named parameters, then execute with GetExecuteSqlCommand and the collected Parameters.
 * Repository reads instead query a table and materialise the result with ToList. Updates take one
 * of two paths by provider: on SQL Server both ID lists go in one call as table-valued parameters,
 * otherwise each ID is sent in its own procedure call and saved at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using System.Data.SqlClient;
using System.Data;
using Palladium.Model;
using Palladium.Model.DBContext;
using Microsoft.SqlServer.Server;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class ShipmentsAuditTrailService : BaseService
    {
        public ShipmentsAuditTrailService() : base(false)
        {
        }

        public IEnumerable<string> GetDeliveryMethodsCodeList()
        {
            try
            {
                // Only delivery methods flagged as enabled are returned, as their codes alone,
                // sorted by code.
                var delList = _dBContext.Repository<tblDeliveryMethod>().Table().Where(a => a.bitEnableEnviron == true).OrderBy(a => a.strDelMethodCode).Select(a => a.strDelMethodCode).ToList();
                return delList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvoiceOrderDetailsEntity> GetShipmentsAuditTrailData(bool isInvoice, bool isDisplayAllChecked, DateTime fromDate, DateTime toDate, bool isShipmentsAuditTrail, bool isAvailableDelMethodCode, string delMethodDesc)
        {
            try
            {
                // Every argument is passed by name, so these names must match the parameters of
                // the GetShipmentsAuditTrailData procedure.
                _dBContext.ProcedureName = "GetShipmentsAuditTrailData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInvoice", isInvoice);
                _dBContext.AddParameters("IsDisplayAllChecked", isDisplayAllChecked);
                _dBContext.AddParameters("FromDate", fromDate);
                _dBContext.AddParameters("ToDate", toDate);
                _dBContext.AddParameters("IsShipmentsAuditTrail", isShipmentsAuditTrail);
                _dBContext.AddParameters("IsAvailableDelMethodCode", isAvailableDelMethodCode);
                _dBContext.AddParameters("DelMethodDesc", delMethodDesc);

                return _dBContext.ExecWithStoreProcedure<InvoiceOrderDetailsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<DeliveryMethodsEntity> GetAllDeliveryMethods()
        {
            try
            {
                // Unlike the code list above, this returns every delivery method row with no
                // filter, copying the courier and sender fields into DeliveryMethodsEntity.
                var list = _dBContext.Repository<tblDeliveryMethod>().Table().Select(item => new DeliveryMethodsEntity
                {
                    IsEnableEnvironment = item.bitEnableEnviron,
                    IsMethod = item.bitMethod,
                    CourierOption = item.strCourierOpt,
                    CourierSenderAccNo = item.strCourierSenderAccNo,
                    CourierSenderContactPerson = item.strCourierSenderContactPerson,
                    CourierSenderCompany = item.strCourierSenderCompany,
                    CourierSenderAdd1 = item.strCourierSenderAdd1,
                    CourierSenderAdd4 = item.strCourierSenderAdd4,
                    CourierSenderAdd5 = item.strCourierSenderAdd5,
                    CourierSenderWebsite = item.strCourierSenderWebsite,
                    CourierSenderWorkTel = item.strCourierSenderWorkTel,
                    CourierServiceType = item.strCourierServiceType,
                    CourierStoreCode = item.strCourierStoreCode,
                    CourierPrefix = item.strCourierPrefix,
                    DelMethodCode = item.strDelMethodCode
                }).ToList();
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<CustomerEntity> GetAllCustomerInfo()
        {
            try
            {
                // CreateParameters still runs with nothing added after it, so the procedure is
                // called with an empty parameter list rather than whatever a previous call left
                // behind.
                _dBContext.ProcedureName = "GetAllCustomerInfo";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvoiceDocParcelsEntity> GetAllOrderDocParcelsID()
        {
            try
            {
                // The whole order document parcel table is loaded into memory; the order document
                // ID is exposed as InvDocID.
                var list = _dBContext.Repository<tblOrderDocParcel>().Table().Select(invDocParcel => new InvoiceDocParcelsEntity {
                    InvDocID = invDocParcel.strOrdDocID,
                    WaybillNo = invDocParcel.strWaybillNo,
                    ServiceType = invDocParcel.strServiceType,
                    NoOfParcel = invDocParcel.decNoOfParcel,
                    Mass = invDocParcel.decMass,
                    Height = invDocParcel.decHeight,
                    Length = invDocParcel.decLength,
                    Width = invDocParcel.decWidth,
                    ReceiverAddr1 = invDocParcel.strReceiverAddr1,
                    ReceiverAddr2 = invDocParcel.strReceiverAddr2,
                    ReceiverAddr3 = invDocParcel.strReceiverAddr3,
                    ReceiverAddr4 = invDocParcel.strReceiverAddr4,
                    ReceiverAddr5 = invDocParcel.strReceiverAddr5
                }).ToList();
                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string UpdateShipmentAuditTrailData(List<string> invoiceIDList, List<string> orderIDList)
        {
            try
            {
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    /* For invoice doc */
                    SqlParameter InvListPk = new SqlParameter();
                    InvListPk.ParameterName = "@InvoiceIDListData";
                    InvListPk.SqlDbType = SqlDbType.Structured;
                    // ADO.NET does not accept a structured parameter whose record sequence yields
                    // no rows, so an empty list is sent as null instead.
                    InvListPk.Value = invoiceIDList.Count > 0 ? CreateSqlDataRecords(invoiceIDList) : null;
                    // Both parameters use the same table type, whose single column is filled by
                    // CreateSqlDataRecords below.
                    InvListPk.TypeName = "InvoiceOrderDetailsTableType";

                    /* For order doc */
                    SqlParameter OrdListPk = new SqlParameter();
                    OrdListPk.ParameterName = "@OrderIDListData";
                    OrdListPk.SqlDbType = SqlDbType.Structured;
                    OrdListPk.Value = orderIDList.Count > 0 ? CreateSqlDataRecords(orderIDList) : null;
                    OrdListPk.TypeName = "InvoiceOrderDetailsTableType";

                    // The command text lists both parameters in order, invoices first, and Save
                    // runs only after the single call returns.
                    _dBContext.ExecuteWithStoreProcedure("UpdateShipmentAuditTrailData @InvoiceIDListData,@OrderIDListData ", InvListPk, OrdListPk);

                    _dBContext.Save();
                }
                else
                {
                    // Without SQL Server there are no table-valued parameters, so every invoice ID
                    // gets its own InvoiceIDUpdate call and Save; a failure part way leaves the
                    // IDs before it already saved.
                    foreach (var id in invoiceIDList)
                    {
                        _dBContext.ProcedureName = "InvoiceIDUpdate";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvDocID", id);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    foreach (var id in orderIDList)
                    {
                        _dBContext.ProcedureName = "OrderIDUpdate";
                        _dBContext.CreateParameters();
                        // The order loop also passes its ID under the name InvDocID, to
                        // OrderIDUpdate.
                        _dBContext.AddParameters("InvDocID", id);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // "Done" is returned only when no exception was thrown; any failure propagates to the
            // caller instead.
            return "Done";
        }

        /// <summary>
        /// Yields one row per ID in list order, reusing a single record, so the rows must be read
        /// one at a time as the parameter streams them; the column name and width must match the
        /// table type named above.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<string> idList)
        {   // Yield each row          
            var lineRow = new SqlDataRecord(new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50));
            foreach (var item in idList)
            {
                lineRow.SetSqlString(0, item);
                yield return lineRow;
            }
        }

        public IEnumerable<InvoiceDocParcelsEntity> GetShipmentAuditTrailReportData(string docType, bool isDisplayAllChecked, DateTime startDate, DateTime endDate)
        {
            try
            {
                // Returns the report rows as parcel entities; the date range and display flag are
                // passed straight through to the ShipmentAuditTrailReport procedure by name.
                _dBContext.ProcedureName = "ShipmentAuditTrailReport";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocType", docType);
                _dBContext.AddParameters("IsDisplayChecked", isDisplayAllChecked);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                return _dBContext.ExecWithStoreProcedure<InvoiceDocParcelsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
