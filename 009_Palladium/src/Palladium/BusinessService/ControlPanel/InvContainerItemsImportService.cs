/*
 * Reads inventory container rows and writes them back through the ImportInventoryContainer stored
 * procedure. A query projects the container table into entities sorted by part number. Two
 * overloads import data: the collection version sends every row inside one transaction scope,
 * counts each reply as modified or unchanged, and stops at the first reply that contains "Error".
 * The single-item version sends one row without a scope. Both set the procedure name and rebuild
 * the parameters on the shared context before each execution.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using System.Windows;

namespace Palladium.BusinessService.ControlPanel
{
    public class InvContainerItemsImportService : BaseService
    {
        #region Contstructor
        /// <summary>
        /// InvContainerItems Service constructor.
        /// </summary>
        public InvContainerItemsImportService() : base(false)
        {
        }
        #endregion

        #region publiс methods
        /// <summary>
        /// Gets the InvContainer data from DB.
        /// </summary>
        public IEnumerable<InvContainerEntity> GetInvContainerData()
        {
            try
            {
                // Select and OrderBy are deferred, so the projection and sort run when the caller
                // enumerates the result, outside this try block.
                return _dBContext.Repository<tblInvContainer>().Table().Select(invContainer => new InvContainerEntity
                {
                    PartNumber = invContainer.strPartNumber,
                    PartItemNumber = invContainer.strPartItemNumber,
                    Quantity = invContainer.decQuantity,
                    IsRoundUp = invContainer.bitRoundUp
                }).OrderBy(v => v.PartNumber);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Import Inventory Containers to DB.
        /// </summary>
        /// <param name="invContainerItems"></param>
        /// <returns></returns>
        public string ImportInvContainers(ObservableCollection<InvContainerEntity> invContainerItems)
        {
            try
            {
                // Every procedure call below joins this ambient transaction, so returning before
                // Complete rolls back the rows already imported.
                using (TransactionScope scope = new TransactionScope())
                {
                    var ItemsCount = 0;
                    var UnchangedCount = 0;
                    var ModifiedCount = 0;
                    foreach (var invContainer in invContainerItems)
                    {
                        // This counts every item, including ones skipped for a blank part number,
                        // so it is the 1-based position in the collection; an error on the third
                        // item returns the reply followed by "3".
                        ItemsCount++;
                        // Items with a null or empty PartNumber are skipped and are added to
                        // neither tally.
                        if (!string.IsNullOrEmpty(invContainer.PartNumber))
                        {
                            _dBContext.ProcedureName = "ImportInventoryContainer";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", invContainer.PartNumber);
                            // A null PartItemNumber is sent as an empty string.
                            _dBContext.AddParameters("PartItemNumber", invContainer.PartItemNumber ?? "");
                            _dBContext.AddParameters("Quantity", invContainer.Quantity);
                            _dBContext.AddParameters("IsRoundUp", invContainer.IsRoundUp);

                            var returnValue = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                            if (returnValue.Contains("Error"))
                            {
                                return returnValue + ItemsCount.ToString();
                            }
                            else
                            {
                                // The status is the text starting two characters after the first
                                // colon; for a reply such as "X: 1", IndexOf gives 1, the
                                // substring from index 3 is "1", and the row counts as modified,
                                // while any other value counts as unchanged.
                                if (returnValue.Substring(returnValue.IndexOf(":") + 2) == "1")
                                {
                                    ModifiedCount += 1;
                                }
                                else
                                {                                   
                                        UnchangedCount += 1;
                                }
                            }
                            _dBContext.Save();
                        }
                    }
                    // This is reached only after all rows have returned without an error reply, so
                    // the whole batch commits together.
                    scope.Complete();
                    // The format is unchanged count, then modified count; four unchanged and two
                    // modified give "Success: 4, 2".
                    return "Success: " + UnchangedCount.ToString()+ ", " + ModifiedCount.ToString();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Import Inventory Containers to DB.
        /// </summary>
        /// <param name="invContainerItem"></param>
        /// <returns></returns>
        public string ImportInvContainers(InvContainerEntity invContainerItem)
        {
            try
            {
                var returnValue = "";
                // Unlike the collection overload, this one also requires PartItemNumber; if either
                // is empty, no call is made and an empty string is returned.
                if ((!string.IsNullOrEmpty(invContainerItem.PartNumber)) && (!string.IsNullOrEmpty(invContainerItem.PartItemNumber)))
                {
                    _dBContext.ProcedureName = "ImportInventoryContainer";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", invContainerItem.PartNumber);
                    _dBContext.AddParameters("PartItemNumber", invContainerItem.PartItemNumber ?? "");
                    _dBContext.AddParameters("Quantity", invContainerItem.Quantity);
                    _dBContext.AddParameters("IsRoundUp", invContainerItem.IsRoundUp);

                    // The reply is returned unparsed, so the caller must check it for error text
                    // itself.
                    returnValue = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                }
                return returnValue;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        #endregion
    }
}
