/*
 * Handles the database side of shipment containers. It loads a container header with its detail
 * lines, steps between container document numbers, and writes a container through a fixed series
 * of stored procedures. Every database step goes through the inherited _dBContext in the same
 * order: set ProcedureName, call CreateParameters, add named parameters, then execute. Because
 * those steps share one procedure name and parameter list, each call must finish before the next
 * is set up. ProcessDocument writes a whole container inside one transaction scope, and
 * TwoShipUpdateShipmentData reads tracking and package figures back through
 * _2ShipIntegrationHelperService and rewrites the header as an adjustment.
 */
using Palladium.Common.Helper._2ShipIntegration;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Entities.Warehouse;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.Warehouse
{
    /// <summary>
    /// Container service built on BaseService; every member uses the _dBContext it inherits, and
    /// none keeps state of its own between calls.
    /// </summary>
    public class ShipmentContainersService : BaseService
    {
        public ShipmentContainersService()
            : base(false)
        {
        }

        /// <summary>
        /// Returns the largest lngMSNumber in tblLastID as the last number handed out;
        /// ProcessDocument moves it forward through UpdateLastMSNumber with the caller's
        /// NextDocNumber when a new document is saved.
        /// </summary>
        public long GetLastMSNumber()
        {
            try
            {
                return _dBContext.Repository<tblLastID>().Table().Max(l => l.lngMSNumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds one container from two procedure calls: LoadContainer gives the header row and
        /// LoadContainerDT gives its detail lines, both keyed by the same document ID.
        /// </summary>
        public ShipmentPartialEntity LoadContainer(string documentId)
        {
            try
            {
                _dBContext.ProcedureName = "LoadContainer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                // Only the first header row is kept. The document ID must name an existing
                // container, because the detail list is assigned onto this result next.
                ShipmentPartialEntity container = _dBContext.ExecWithStoreProcedure<ShipmentPartialEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.ProcedureName = "LoadContainerDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                // The detail lines are materialised with ToList so ContainerDetailList is a plain
                // List, which ProcessDocument later walks or streams back.
                container.ContainerDetailList = _dBContext.ExecWithStoreProcedure<ContainerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                return container;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string GetCustomerDescription(string customerName)
        {
            try
            {
                // Matches strCustName exactly and takes the first match; the customer must exist,
                // since strCustDesc is read straight from the result.
                return _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == customerName).FirstOrDefault().strCustDesc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Asks NavigateContainerByCustomer for a neighbouring document number among that
        /// customer's containers, with isPrevious choosing the direction; FirstOrDefault gives null
        /// when the procedure returns no row.
        /// </summary>
        public string NavigateDocumentNumberByCustomer(string customerName, string documentId, bool isPrevious)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateContainerByCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same stepping as the customer version, but by document number alone; userName and
        /// isBPToolsMode go to NavigateContainerByNumber as they stand, and null comes back when
        /// there is no row.
        /// </summary>
        public string NavigateDocumentNumberByNumber(string documentId, bool isPrevious, string userName, bool isBPToolsMode)
        {
            try
            {
                _dBContext.ProcedureName = "NavigateContainerByNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsBPToolsMode", isBPToolsMode);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Saves a container in one transaction. It writes the header, then clears old detail lines
        /// when adjusting, writes the detail lines, advances the last number for new documents,
        /// renames the temporary document number and, when a WS_Key is present, records a
        /// _2ShipIntegrationHelperService call. It returns the primary key message, the URL from
        /// that call, or "Success".
        /// </summary>
        public string ProcessDocument(ShipmentPartialEntity containerData)
        {
            try
            {
                // ReadUncommitted applies to the ambient transaction that every step below joins;
                // leaving this block without reaching ts.Complete() rolls all of those steps back.
                using (TransactionScope ts = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    try
                    {
                        _dBContext.ProcedureName = "ContainerProcessHeaders";
                        _dBContext.CreateParameters();
                        // IsAdjusting is passed to ContainerProcessHeaders, and the same flag
                        // later decides whether detail lines are deleted first and whether the
                        // last number moves.
                        _dBContext.AddParameters("IsAdjusting", containerData.IsAdjusting);
                        _dBContext.AddParameters("CntDocID", containerData.DocumentID);
                        _dBContext.AddParameters("SystemDate", DateTime.Today);
                        _dBContext.AddParameters("JournalDate", containerData.JournalDate);
                        _dBContext.AddParameters("Required", containerData.Required);
                        _dBContext.AddParameters("UserName", containerData.UserName);
                        // A null customer name is sent as DBNull so the parameter still carries a
                        // database null rather than being left without a value.
                        _dBContext.AddParameters("CustName", containerData.CustomerName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("SoldTo", containerData.SoldTo);
                        _dBContext.AddParameters("ShipTo", containerData.ShipTo);
                        _dBContext.AddParameters("Reference", containerData.Reference);
                        _dBContext.AddParameters("Notes", containerData.Notes);
                        _dBContext.AddParameters("TrackingNo", containerData.TrackingNo);
                        _dBContext.AddParameters("WayBillNo", containerData.WayBillNo);
                        _dBContext.AddParameters("TotalValue", containerData.TotalValue);
                        _dBContext.AddParameters("Width", containerData.Width);
                        _dBContext.AddParameters("Height", containerData.Height);
                        _dBContext.AddParameters("Deep", containerData.Depth);
                        _dBContext.AddParameters("Cube", containerData.CubeVolume);
                        _dBContext.AddParameters("Weight", containerData.Weight);
                        _dBContext.AddParameters("Type", containerData.Type);
                        _dBContext.AddParameters("CustMultiple", containerData.IsCustomerMultiple);
                        // Empty strings count as missing here: a route, vehicle or driver code of
                        // "" or null is stored as DBNull alike.
                        _dBContext.AddParameters("DelRouteCode", !string.IsNullOrEmpty(containerData.DeliveryRouteCode) ? containerData.DeliveryRouteCode : (object)DBNull.Value);
                        _dBContext.AddParameters("DelVehicleCode", !string.IsNullOrEmpty(containerData.DeliveryVehicleCode) ? containerData.DeliveryVehicleCode : (object)DBNull.Value);
                        _dBContext.AddParameters("DelDriverCode", !string.IsNullOrEmpty(containerData.DeliveryDriverCode) ? containerData.DeliveryDriverCode : (object)DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                    }
                    catch (SqlException sqlEx)
                    {
                        // Only SQL error number 2627 is turned into a returned message; any other
                        // SQL error is rethrown and leaves the scope without completing it.
                        if (sqlEx.Number == 2627)
                        {
                            containerData.IsRollBack = true;
                            // Returning here exits the using block before ts.Complete(), so the
                            // scope is disposed uncommitted and the header write is rolled back;
                            // IsRollBack on the passed entity tells the caller this happened.
                            return "2627-Primary Key Violation";
                        }
                        else
                        {
                            throw sqlEx;
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // When adjusting, the existing detail rows for the document are deleted first,
                    // so the lines written next replace the old set instead of adding to it.
                    if (containerData.IsAdjusting)
                    {
                        _dBContext.ProcedureName = "DeleteContainersDTData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentID", containerData.DocumentID);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // On SQL Server all detail lines go in one call as a table-valued parameter of
                    // type ContainersTableType; other providers fall to one procedure call per
                    // line.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter parameter = new SqlParameter();
                        parameter.ParameterName = "ContainerList";
                        parameter.SqlDbType = System.Data.SqlDbType.Structured;
                        // CreateSqlDataRecords is an iterator, so its rows are produced only while
                        // the command sends the parameter, not when this property is assigned.
                        parameter.Value = CreateSqlDataRecords(containerData.ContainerDetailList, containerData.DocumentID);
                        parameter.TypeName = "ContainersTableType";
                        _dBContext.ExecuteWithStoreProcedure("ContainerProcessDetailLines @ContainerList", new object[] { parameter });
                        _dBContext.Save();
                    }
                    else
                    {
                        // Each line is sent with the container's DocumentID plus its own values
                        // and saved before the next; with an empty list, nothing is written.
                        foreach (var detailItem in containerData.ContainerDetailList)
                        {
                            _dBContext.ProcedureName = "ContainerProcessDetailLines";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("CntDocID", containerData.DocumentID);
                            _dBContext.AddParameters("ShpDocID", detailItem.ShpDocID);
                            _dBContext.AddParameters("TotalValue", detailItem.TotalValue);
                            _dBContext.AddParameters("Width", detailItem.Width);
                            _dBContext.AddParameters("Height", detailItem.Height);
                            _dBContext.AddParameters("Depth", detailItem.Depth);
                            _dBContext.AddParameters("CubeVolume", detailItem.CubeVolume);
                            _dBContext.AddParameters("Weight", detailItem.Weight);
                            _dBContext.AddParameters("SeqNo", detailItem.SequenceNo);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    try
                    {
                        // Only new documents advance the last number to NextDocNumber; an
                        // adjustment keeps the number it already has.
                        if (!containerData.IsAdjusting)
                        {
                            _dBContext.ProcedureName = "UpdateLastMSNumber";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("MSNumber", containerData.NextDocNumber);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    catch (Exception) { }

                    // SaveDocuments gets the entity's TempGuid as the old number and DocumentID as
                    // the new one, so anything filed under the temporary number follows the saved
                    // document.
                    _dBContext.ProcedureName = "SaveDocuments";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumberOld", containerData.TempGuid);
                    _dBContext.AddParameters("DocumentNumberNew", containerData.DocumentID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    var _2ShipUrl = "";
                    // The integration step runs only when an integration record is attached and
                    // its WS_Key is not empty; otherwise the method completes with "Success".
                    if (containerData._2ShipIntegrationRecordEntity != null && !string.IsNullOrEmpty(containerData._2ShipIntegrationRecordEntity.WS_Key))
                    {
                        try
                        {
                            _2ShipIntegrationHelperService _2ShipHelperService = new _2ShipIntegrationHelperService();
                            // The helper call is made while the transaction scope is still open,
                            // so a throw from it also abandons every database step above.
                            var _2ShipStatusResponse = _2ShipHelperService._2ShipIntegrationRecord(containerData._2ShipIntegrationRecordEntity);
                            if(_2ShipStatusResponse != null)
                            {
                                try
                                {
                                    _2ShipUrl = _2ShipStatusResponse.TwoShipURL;
                                    _dBContext.ProcedureName = "Add2ShipShipmentTransactions";
                                    _dBContext.CreateParameters();
                                    // Each response field that is null is stored as DBNull, so a
                                    // partial response can still be recorded.
                                    _dBContext.AddParameters("OrderNumber", _2ShipStatusResponse.OrderNumber ?? (object)DBNull.Value);
                                    _dBContext.AddParameters("RequestData", _2ShipStatusResponse.Request ?? (object)DBNull.Value);
                                    _dBContext.AddParameters("ResponseData", _2ShipStatusResponse.Response ?? (object)DBNull.Value);
                                    _dBContext.AddParameters("ResponseDateTime", (object)_2ShipStatusResponse.ResponseDateTime ?? DBNull.Value);
                                    // The IPAddress parameter is filled from TwoShipURL, the same
                                    // value that is returned to the caller.
                                    _dBContext.AddParameters("IPAddress", _2ShipStatusResponse.TwoShipURL ?? (object)DBNull.Value);
                                    _dBContext.AddParameters("DocumentNumber", containerData.DocumentID ?? (object)DBNull.Value);
                                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                            }
                            else
                            {
                                // A null response is treated as failure: the exception leaves the
                                // scope uncompleted, so the header, detail lines and renaming are
                                // all rolled back.
                                throw new Exception("Shipment Transaction Failed!");
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                    // Every write is committed here, only after all the steps above have
                    // succeeded.
                    ts.Complete();
                    // Same test as the integration step, so the URL is returned exactly when that
                    // step ran; it holds whatever TwoShipURL contained.
                    if (containerData._2ShipIntegrationRecordEntity != null && !string.IsNullOrEmpty(containerData._2ShipIntegrationRecordEntity.WS_Key))
                    {
                        return _2ShipUrl;
                    }
                    else
                    {
                        return "Success";
                    }
                }


            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Refreshes a shipment from _2ShipIntegrationHelperService and rewrites its header. It
        /// fetches the order status for OrderNumber and, when a tracking number comes back, fetches
        /// the order details and copies their figures onto shipmentData. It then runs
        /// ContainerProcessHeaders as an adjustment and returns the same updated object.
        /// </summary>
        public ShipmentPartialEntity TwoShipUpdateShipmentData(ShipmentPartialEntity shipmentData, string OrderNumber)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Forcing IsAdjusting makes ContainerProcessHeaders treat the call as an
                    // update of an existing container; it is set back to false only on success, so
                    // after an exception the entity still reads true.
                    shipmentData.IsAdjusting = true;
                    try
                    {
                        _2ShipIntegrationHelperService _2ShipHelperService = new _2ShipIntegrationHelperService();
                        _2ShipIntegrationHelperService _2ShipHelperServiceForOrderDetails = new _2ShipIntegrationHelperService();

                        //Do request for order status
                        Palladium.Entities.Warehouse._2ShipIntegrationRecordEntity.WS2ShipGetOrderStatusEntity _2ShipOrderStatus = new Palladium.Entities.Warehouse._2ShipIntegrationRecordEntity.WS2ShipGetOrderStatusEntity();
                        _2ShipOrderStatus.WS_Key = shipmentData.WSKey;
                        // The status request carries a one-item list holding just this order
                        // number.
                        _2ShipOrderStatus.OrderNumbers = new List<string> { OrderNumber };
                        string TrackingNo = "";
                        var _2ShipOrderStatusResponse = _2ShipHelperServiceForOrderDetails._2ShipGetShipmentOrderStatus(_2ShipOrderStatus);
                        if (_2ShipOrderStatusResponse != null)
                        {
                            TrackingNo = _2ShipOrderStatusResponse.TrackingNumber;
                        }
                        // With no tracking number, the details request is skipped and the header
                        // below is rewritten with the values shipmentData already had.
                        if (!string.IsNullOrWhiteSpace(TrackingNo))
                        {
                            //Do request for order details
                            Palladium.Entities.Warehouse._2ShipIntegrationRecordEntity.WS2ShipRequetsGetOrderDetailsEntity _2ShipOrderDetails = new Palladium.Entities.Warehouse._2ShipIntegrationRecordEntity.WS2ShipRequetsGetOrderDetailsEntity();
                            _2ShipOrderDetails.FindBy = 0;
                            _2ShipOrderDetails.WS_Key = shipmentData.WSKey;
                            _2ShipOrderDetails.OrderNumber = OrderNumber;
                            var _2ShipOrderDetailsResponse = _2ShipHelperService._2ShipGetShipmentOrderDetails(_2ShipOrderDetails);
                            if (_2ShipOrderDetailsResponse != null)
                            {
                                shipmentData.TrackingNo = TrackingNo;
                                // WayBillNo takes the OrderNumber from the details response, and
                                // TrackingNo takes the value from the status response.
                                shipmentData.WayBillNo = _2ShipOrderDetailsResponse.OrderNumber;
                                // Only the first package's Width, Height and Weight are used,
                                // converted with Convert.ToDecimal; Depth, CubeVolume and
                                // TotalValue keep their incoming values.
                                shipmentData.Width = Convert.ToDecimal(_2ShipOrderDetailsResponse.Packages.FirstOrDefault().Width);
                                shipmentData.Height = Convert.ToDecimal(_2ShipOrderDetailsResponse.Packages.FirstOrDefault().Height);
                                shipmentData.Weight = Convert.ToDecimal(_2ShipOrderDetailsResponse.Packages.FirstOrDefault().Weight);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    try
                    {
                        // Same parameter list and null handling as the header step in
                        // ProcessDocument, without its 2627 handling: any SQL error is rethrown
                        // and the scope is not completed.
                        _dBContext.ProcedureName = "ContainerProcessHeaders";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("IsAdjusting", shipmentData.IsAdjusting);
                        _dBContext.AddParameters("CntDocID", shipmentData.DocumentID);
                        _dBContext.AddParameters("SystemDate", DateTime.Today);
                        _dBContext.AddParameters("JournalDate", shipmentData.JournalDate);
                        _dBContext.AddParameters("Required", shipmentData.Required);
                        _dBContext.AddParameters("UserName", shipmentData.UserName);
                        _dBContext.AddParameters("CustName", shipmentData.CustomerName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("SoldTo", shipmentData.SoldTo);
                        _dBContext.AddParameters("ShipTo", shipmentData.ShipTo);
                        _dBContext.AddParameters("Reference", shipmentData.Reference);
                        _dBContext.AddParameters("Notes", shipmentData.Notes);
                        _dBContext.AddParameters("TrackingNo", shipmentData.TrackingNo);
                        _dBContext.AddParameters("WayBillNo", shipmentData.WayBillNo);
                        _dBContext.AddParameters("TotalValue", shipmentData.TotalValue);
                        _dBContext.AddParameters("Width", shipmentData.Width);
                        _dBContext.AddParameters("Height", shipmentData.Height);
                        _dBContext.AddParameters("Deep", shipmentData.Depth);
                        _dBContext.AddParameters("Cube", shipmentData.CubeVolume);
                        _dBContext.AddParameters("Weight", shipmentData.Weight);
                        _dBContext.AddParameters("Type", shipmentData.Type);
                        _dBContext.AddParameters("CustMultiple", shipmentData.IsCustomerMultiple);
                        _dBContext.AddParameters("DelRouteCode", !string.IsNullOrEmpty(shipmentData.DeliveryRouteCode) ? shipmentData.DeliveryRouteCode : (object)DBNull.Value);
                        _dBContext.AddParameters("DelVehicleCode", !string.IsNullOrEmpty(shipmentData.DeliveryVehicleCode) ? shipmentData.DeliveryVehicleCode : (object)DBNull.Value);
                        _dBContext.AddParameters("DelDriverCode", !string.IsNullOrEmpty(shipmentData.DeliveryDriverCode) ? shipmentData.DeliveryDriverCode : (object)DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                    }
                    catch (SqlException sqlEx)
                    {
                        throw sqlEx;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // The header change is committed before IsAdjusting is cleared and the
                    // refreshed entity is returned.
                    ts.Complete();
                    shipmentData.IsAdjusting = false;
                    return shipmentData;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Streams detail lines as rows for the ContainersTableType parameter; every row's CntDocID
        /// is containerID rather than a value taken from the line.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(List<ContainerEntity> containerList, string containerID)
        {
            // The column order, names and SQL types set here must match ContainersTableType,
            // because values below are set by position 0 to 8.
            SqlDataRecord sqlRow = new SqlDataRecord(
                new SqlMetaData("CntDocID", SqlDbType.NVarChar, 100),
                new SqlMetaData("ShpDocID", SqlDbType.NVarChar, 100),
                new SqlMetaData("TotalValue", SqlDbType.Money),
                new SqlMetaData("Width", SqlDbType.Money),
                new SqlMetaData("Height", SqlDbType.Money),
                new SqlMetaData("Depth", SqlDbType.Money),
                new SqlMetaData("CubeVolume", SqlDbType.Money),
                new SqlMetaData("Weight", SqlDbType.Money),
                new SqlMetaData("SequenceNo", SqlDbType.Int));


            // One SqlDataRecord is refilled and yielded for each line, so the reader must consume
            // each row before asking for the next; collecting the sequence into a list would leave
            // every entry showing the last line.
            foreach (ContainerEntity item in containerList)
            {
                // Fill sql record here
                sqlRow.SetSqlString(0, containerID);
                // ShpDocID ties the row to its shipment, and SequenceNo at position 8 carries the
                // line order.
                sqlRow.SetSqlString(1, item.ShpDocID);
                sqlRow.SetSqlMoney(2, item.TotalValue);
                sqlRow.SetSqlMoney(3, item.Width);
                sqlRow.SetSqlMoney(4, item.Height);
                sqlRow.SetSqlMoney(5, item.Depth);
                sqlRow.SetSqlMoney(6, item.CubeVolume);
                sqlRow.SetSqlMoney(7, item.Weight);
                sqlRow.SetSqlInt32(8, item.SequenceNo);

                yield return sqlRow;
            }
        }

        /// <summary>
        /// Runs RemoveContainer for one document number through ExecuteWithStoreProc. There is no
        /// transaction scope or Save call here, and "Done" is returned once the call does not
        /// throw.
        /// </summary>
        public string RemoveContainer(string documentNumber)
        {
            try
            {
                _dBContext.ProcedureName = "RemoveContainer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("documentNumber", documentNumber);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Reads the stored header fields of one container straight from tblContainer; returns null
        /// when no row has that strCntDocID.
        /// </summary>
        public ShipmentEntity GetContainerUserData(string documentNumber)
        {
            try
            {
                // The decVolW, decVolH, decVolD and decCuVol columns map to VolW, VolH, VolD and
                // CuVol, and the projection runs in the query so only these columns are read.
                return _dBContext.Repository<tblContainer>()
                    .Table()
               .Where(s => s.strCntDocID == documentNumber)
               .Select(item => new ShipmentEntity()
               {
                   SystemDate = item.dteSystemDate,
                   UserName = item.strUserName,
                   TrackingNo = item.strTrackingNo,
                   WayBillNo = item.strWayBillNo,
                   Type = item.strType,
                   Reference = item.strReference,
                   DelVehicleCode = item.strDelVehicleCode,
                   DelRouteCode = item.strDelRouteCode,
                   DelDriverCode = item.strDelDriverCode,
                   JournalDate = item.dteJournalDate,
                   Required = item.dteRequired,
                   Notes = item.strNotes,
                   VolW = item.decVolW,
                   VolH = item.decVolH,
                   VolD = item.decVolD,
                   CuVol = item.decCuVol,
                   Weight = item.decWeight
               }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the result of GetContainerMultiCustomer as given by ExecWithStoreProcedure.
        /// </summary>
        public IEnumerable<ContainerEntity> GetContainerMultiCustomer(string documentNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetContainerMultiCustomer";
                _dBContext.CreateParameters();
                // The document number is passed under the parameter name ShpDocID.
                _dBContext.AddParameters("ShpDocID", documentNumber);
                return _dBContext.ExecWithStoreProcedure<ContainerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Sets the printed flag for one document through UpdatePrintedFlagForShipmentContainer,
        /// with isEmail passed along; it returns "Done" after the scope commits.
        /// </summary>
        public string UpdatePrintedFlagForShipmentContainer(string docNumber, bool isEmail)
        {
            try
            {
                // The update and Save are committed only when ts.Complete() is reached; an
                // exception leaves the scope uncompleted and nothing is kept.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdatePrintedFlagForShipmentContainer";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocID", docNumber);
                    _dBContext.AddParameters("IsEmail", isEmail);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
