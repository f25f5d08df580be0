/*
 * Loads candidate lines for shipping and records shipped lines through stored procedures on the
 * shared _dBContext. GetShipmentPickerData passes the selection filters to its procedure and
 * returns the rows. MarkAsShipped writes one shipment record per picked line, each with a newly
 * generated document ID. It then stores the highest number used so later batches continue from it,
 * all inside one TransactionScope.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Warehouse
{
    public class ShipmentPickerService : BaseService
    {
        public ShipmentPickerService() : base(false)
        {

        }

        /// <summary>
        /// Get Records based on the selected Invoice or Sales Order
        /// </summary>
        public IEnumerable<ShipmentPickEntity> GetShipmentPickerData(string id, bool isCustomer, DateTime startDate, DateTime endDate, bool isShipmentsFromSO, bool isAdjusting = false, string adjustingDocnumber = "", string userName = "", bool isBPToolsMode = false)
        {
            try
            {
                _dBContext.ProcedureName = "GetShipmentPickerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", id);
                _dBContext.AddParameters("IsCustomer", isCustomer);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                _dBContext.AddParameters("IsShipmentsFromSO", isShipmentsFromSO);
                _dBContext.AddParameters("IsAdjusting", isAdjusting);
                // An empty or null adjustingDocnumber is sent as DBNull, while userName is passed
                // as given, empty string by default.
                _dBContext.AddParameters("AdjustingDocnumber", !string.IsNullOrEmpty(adjustingDocnumber) ? adjustingDocnumber : (object)DBNull.Value);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsBPToolsMode", isBPToolsMode);
                return _dBContext.ExecWithStoreProcedure<ShipmentPickEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Insert shipment records
        /// </summary>
        public string MarkAsShipped(List<ShipmentPickEntity> shipmentList, string userSHNumber, string userName, string customerName, DateTime sessionDate)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    var shDocID = string.Empty;
                    // Numbering starts from the largest lngSHNumber in tblLastID and rises by one
                    // per shipment line, so each line gets its own document ID.
                    long SHNumber = _dBContext.Repository<tblLastID>().Table().Max(l => l.lngSHNumber);

                    foreach (var shipment in shipmentList)
                    {
                        SHNumber++;
                        shDocID = SHNumber.ToString();
                        var remNumbers = string.Empty;
                        // Zero-pads the number to nine digits and adds an optional user prefix:
                        // number 42 with userSHNumber null gives SH-000000042, and with
                        // userSHNumber A gives SH-A-000000042. A number of nine or more digits
                        // gets no padding.
                        for (int i = 0; i < (9 - shDocID.Length); i++)
                        {
                            remNumbers += "0";
                        }

                        if (userSHNumber != null)
                        {
                            remNumbers = userSHNumber + "-" + remNumbers;
                        }

                        shDocID = "SH-" + remNumbers + shDocID;

                        //Insert shipment record
                        _dBContext.ProcedureName = "ShipmentsInsert";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ShpDocID", shDocID);
                        // SystemDate is today's date on the machine running this code, while
                        // SessionDate is the caller's value.
                        _dBContext.AddParameters("SystemDate", DateTime.Today);
                        _dBContext.AddParameters("SessionDate", sessionDate);
                        _dBContext.AddParameters("UserName", userName);
                        _dBContext.AddParameters("CustName", customerName);
                        _dBContext.AddParameters("InvDocID", shipment.InvoiceID);
                        _dBContext.AddParameters("LineNo", shipment.LineNo);
                        _dBContext.AddParameters("PartNumber", shipment.PartNumber);
                        _dBContext.AddParameters("PartDesc", shipment.PartDescription);
                        _dBContext.AddParameters("InvQty", shipment.Quantity);
                        // The remaining quantity is the invoice quantity less the quantity shipped
                        // now, for example 10 - 4 = 6.
                        _dBContext.AddParameters("InvRemQty", shipment.Quantity - shipment.QuantityToShip);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // Update last generated Shipment Number. A failure here rolls back the
                    // inserted shipments too, so no batch commits without moving the counter.
                    _dBContext.ProcedureName = "UpdateLastSHNumber";
                    _dBContext.CreateParameters();
                    // SHNumber now holds the last number used; with an empty list it is the
                    // unchanged maximum.
                    _dBContext.AddParameters("SHNumber", SHNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // Complete runs only after every insert and the counter update have succeeded.
                    transaction.Complete();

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
