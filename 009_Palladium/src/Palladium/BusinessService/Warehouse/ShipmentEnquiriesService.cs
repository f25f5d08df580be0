using Palladium.Entities;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.Warehouse
{
    public class ShipmentEnquiriesService : BaseService
    {
        public ShipmentEnquiriesService() : base(false)
        {

        }

        /// <summary>
        /// Get Shipment Enquiry Data
        /// </summary>
        /// <param name="id">ID can be either CUSTCODE or DelNumber depending on isShipment and isCustomer</param>
        /// <param name="isShipment">true if it is from dtlShip</param>
        /// <param name="isCustomer">true if it is CustCode</param>
        public IEnumerable<ShipmentEnquiryEntity> GetShipmentEnquiryData(DateTime startDate, DateTime endDate, string id, bool isShipment, bool isCustomer)
        {
            try 
            {
                _dBContext.ProcedureName = "ShippingEnquiryData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                // Whether id is read as a customer code or a delivery number depends on the two
                // flags passed with it.
                _dBContext.AddParameters("ID", id);
                _dBContext.AddParameters("IsShipment", isShipment);
                _dBContext.AddParameters("IsCustomer", isCustomer);
                // The result comes straight from the stored procedure, and its date filtering and
                // the meaning of the flags are decided there.
                return _dBContext.ExecWithStoreProcedure<ShipmentEnquiryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }
    }
}
