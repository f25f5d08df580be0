/*
 * Reads the vendor purchase-price rows for one part number and unit through the
 * GetPurchasePriceData stored procedure on the inherited _dBContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Common.Enums;

namespace Palladium.BusinessService.Inventory
{
    public class PurchasePriceService : BaseService
    {
        /// <summary>
        /// Get data for Purchase Price list
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public IEnumerable<InvVendorTabEntity> GetPurchasePriceData(string partNumber, string unit)
        {
            try
            {
                _dBContext.ProcedureName = "GetPurchasePriceData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", partNumber);
                _dBContext.AddParameters("SQstrUnit", unit);
                // ToList reads every row before _dBContext.Save is called, so the list is complete
                // by the time Save runs.
                var objLocations = _dBContext.ExecWithStoreProcedure<InvVendorTabEntity>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();

                return objLocations;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public PurchasePriceService():base(false)
        {

        }
    }
}
