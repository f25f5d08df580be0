/*
 * Lists shipments still waiting for a packing slip and marks chosen shipments as printed. The list
 * is a LINQ projection over the tblShipment repository. The marking is a stored procedure call on
 * the shared _dBContext, wrapped in a TransactionScope.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Transactions;
using static Palladium.Model.DBContext.DbContext;

namespace Palladium.BusinessService.Warehouse
{
    public class PrintPackingSlipsService : BaseService
    {
        public PrintPackingSlipsService() : base(false) { }
        public IEnumerable<ShipmentEntity> GetShipmentPackingSlipData()
        {
            try
            {
                // Only rows that are neither printed nor flagged as history qualify. No ToList is
                // applied, so the query runs when the caller enumerates the result.
                return _dBContext.Repository<tblShipment>().Table()
                 .Where(s => !s.bitPrinted && !s.bitHistoryTrans)
                 .Select(shipment => new ShipmentEntity
                 {
                     ShipDocID = shipment.strShpDocID,
                     JournalDate = shipment.dteJournalDate,
                     Required = shipment.dteRequired,
                     UserName = shipment.strUserName,
                     CustomerName = shipment.bitCustMultiple == true ? "<MULTIPLE>" : shipment.strCustName,
                     Reference = shipment.strReference,
                     TrackingNo = shipment.strTrackingNo
                 });
            }
            catch (Exception ex)
            { throw ex; }
        }

        public string SetShipmentAsPrinted(string shipmentsIDs)
        {
            try
            {
                // Save follows the procedure inside the scope, and Complete runs only if both
                // succeed. A failure therefore leaves nothing committed when the scope is
                // disposed.
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SetShipmentAsPrinted";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentIDs", shipmentsIDs);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            { throw ex; }
        }
    }
}
