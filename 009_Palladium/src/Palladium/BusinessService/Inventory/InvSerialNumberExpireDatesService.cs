/*
 * Reads and updates expiry dates for lot or serial numbered inventory through two stored
 * procedures on the inherited _dBContext. The read passes optional part-number and search filters.
 * The update runs its procedure and Save inside a TransactionScope, so both commit together or not
 * at all.
 */
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Inventory
{
    public class InvSerialNumberExpireDatesService : BaseService
    {
        public InvSerialNumberExpireDatesService() : base(false)
        {
        }

        public IEnumerable<InvSerialNumberExpireDatesEntity> GetInvLotExtData(string item, string itemSearch)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvLotExtData";
                _dBContext.CreateParameters();

                // A null argument is sent as DBNull.Value, so the procedure receives SQL NULL for
                // that filter.
                _dBContext.AddParameters("PartNumber", item == null ? (object)DBNull.Value : (object)item);
                _dBContext.AddParameters("ItemSearch", itemSearch == null ? (object)DBNull.Value : (object)itemSearch);

                return _dBContext.ExecWithStoreProcedure<InvSerialNumberExpireDatesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public string UpdateSerialNumberExpiryDateTables(string itemName, string lotNumber, DateTime expiryDate)
        {

            try
            {
                // If anything throws before Complete, disposing the scope rolls the transaction
                // back.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateSerialNumberExpiryDateTables";
                    _dBContext.CreateParameters();
                    // The item name goes to the PartNumber parameter and the lot number to
                    // SerialNumber.
                    _dBContext.AddParameters("PartNumber", itemName);
                    _dBContext.AddParameters("SerialNumber", lotNumber);
                    _dBContext.AddParameters("ExpiryDate", expiryDate);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    scope.Complete();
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
