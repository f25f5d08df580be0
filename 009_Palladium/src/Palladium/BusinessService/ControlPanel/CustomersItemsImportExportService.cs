/*
 * Reads and imports customer item records through stored procedures run on the _dBContext
 * inherited from the base service. Each call sets the procedure name, resets the parameters, adds
 * its own and then executes, so these steps must stay in that order because the context holds one
 * procedure and one parameter set at a time. The collection import runs every row in one
 * transaction and tallies the per-row results, while the single-item overload returns the
 * procedure's raw result.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;


namespace Palladium.BusinessService.ControlPanel
{
    public class CustomersItemsImportExportService : BaseService
    {
        public CustomersItemsImportExportService() : base(false)
        {

        }
      
        /// <summary>
        /// Runs CustomerItemsGet for one customer name and materializes the rows into a list.
        /// </summary>
        public IEnumerable<CustomerItemEntity> GetCustomerItemsData(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "CustomerItemsGet";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);

                return _dBContext.ExecWithStoreProcedure<CustomerItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns either a procedure error with the one-based row position appended, or "Success:
        /// " followed by the failed and imported counts.
        /// </summary>
        public string ImportCustomerItems(ObservableCollection<CustomerItemEntity> customerItems)
        {
            try
            {
                // Complete is reached only after every row, so the early error return disposes the
                // scope uncompleted and the rows already sent are rolled back.
                using (TransactionScope scope = new TransactionScope())
                {
                    var itemsCount = 0;
                    var importedRecords = 0;
                    var failedRecords = 0;

                    foreach (CustomerItemEntity item in customerItems)
                    {
                        itemsCount++;

                        _dBContext.ProcedureName = "ImportCustomerItems";
                        // Reset for each row so the call carries only this item's four parameters.
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ItemCode", item.ItemCode);
                        _dBContext.AddParameters("ItemDesc", item.ItemDesc);
                        _dBContext.AddParameters("PartNumber", item.PartNumber);
                        _dBContext.AddParameters("CustName", item.CustomerName);

                        var returnString = _dBContext.ExecWithStoreProcedure<string>(
                                            _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                        // itemsCount is already incremented here, so an error on the third row
                        // returns the message followed by 3.
                        if (returnString.Contains("Error"))
                            return returnString + itemsCount;

                        // Takes the text two characters past the first colon: for "Result: 1" the
                        // colon is at index 6, so the substring from index 8 is "1" and the row
                        // counts as imported; any other value counts as failed.
                        if (returnString.Substring(returnString.IndexOf(":") + 2) == "1")
                            importedRecords++;
                        else
                            failedRecords++;

                        _dBContext.Save();
                    }
                    scope.Complete();
                    // The failed count comes before the imported count.
                    return "Success: " + failedRecords + ", " + importedRecords;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends one item without a transaction or result parsing, returning the procedure's first
        /// string, or null if it returns no rows.
        /// </summary>
        public string ImportCustomerItems(CustomerItemEntity item)
        {
            try
            {
                _dBContext.ProcedureName = "ImportCustomerItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemCode", item.ItemCode);
                _dBContext.AddParameters("ItemDesc", item.ItemDesc);
                _dBContext.AddParameters("PartNumber", item.PartNumber);
                _dBContext.AddParameters("CustName", item.CustomerName);

                var returnString = _dBContext.ExecWithStoreProcedure<string>(
                                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.Save();
                return returnString;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
