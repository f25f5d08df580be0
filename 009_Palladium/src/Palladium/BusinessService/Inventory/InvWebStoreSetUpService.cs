/*
 * Loads inventory items for web store setup and writes back each item's web store flag. It makes
 * one stored procedure call per item on the shared database context, in the order set name, reset
 * parameters, add, execute.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Palladium.Entities.Inventory;
using Palladium.Model;

namespace Palladium.BusinessService.Inventory
{
    public class InvWebStoreSetUpService : BaseService
    {
        public InvWebStoreSetUpService() : base(false)
        {
        }

        public IEnumerable<InvWebStoreSetUpEntity> GetInvItems()
        {
            _dBContext.ProcedureName = "GetInvItems";
            _dBContext.CreateParameters();
            // Save runs after the read, and the rows are returned as the context produced them.
            var resultset = _dBContext.ExecWithStoreProcedure<InvWebStoreSetUpEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return resultset;
        }
        public string UpdateToInvItem(ObservableCollection<InvWebStoreSetUpEntity> AllWebStoreItems)
        {
            try
            {
                // Every item in the collection is sent, changed or not. This runs without a
                // TransactionScope and without a Save call, and an exception stops the loop at the
                // failing item before it is rethrown.
                foreach (InvWebStoreSetUpEntity invEntity in AllWebStoreItems)
                {
                    _dBContext.ProcedureName = "UpdateInvItems";
                    _dBContext.CreateParameters();
                    // Null part numbers are passed as DBNull.Value, the form ADO.NET expects for a
                    // database null.
                    _dBContext.AddParameters("PartNumber", invEntity.PartNumber ?? (object)System.DBNull.Value);
                    _dBContext.AddParameters("WebstoreItem", (object)invEntity.IsWebstoreItem ?? System.DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
