/*
 * Supports running a sales cycle: reading its delivery-method rows and invoice items, then
 * recording the run time and each document's delivery method. Stored procedure calls go through
 * the shared context's name-then-parameters sequence, while invoice items come from a LINQ query
 * on the tblCyclesI repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesCycleRunService : BaseService
    {
        public SalesCycleRunService() : base(false)
        {
        }

        public IEnumerable<SalesCycleRunEntity> GetDelMethods(string cycName)
        {
            try
            {
                _dBContext.ProcedureName = "SalesCycleRunOutputField";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CycName", cycName);
                return _dBContext.ExecWithStoreProcedure<SalesCycleRunEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InventoryPickerSalesCyclesEntity> GetInvoiceItems(string cycName)
        {
            try
            {
                // Where and Select are deferred, so the filter and projection run only when the
                // caller enumerates the result, after this method has returned; errors raised then
                // are not caught by this try block.
                return _dBContext.Repository<tblCyclesI>().Table()
                    .Where(a => a.strCycName == cycName).Select(invCycles => new InventoryPickerSalesCyclesEntity
                    {
                        Number = invCycles.strPartNumber,
                        Description = invCycles.strDesc,
                        Qty = invCycles.decQty,
                        Price = invCycles.decPrice,
                        Unit = invCycles.strUnit
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the literal "Done" only when ExecuteWithStoreProcedure did not throw; any result
        /// from the procedure itself is discarded.
        /// </summary>
        public string UpdateRunTime(string cycName)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateSalesCycleLastRun";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CycName", cycName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdateDeliveryMethod(string docID, bool doPrint)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateSalesCycleRunDeliveryMethod";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docID);
                // The Boolean doPrint is sent under the parameter name Method, so the procedure
                // reads the print choice from that name.
                _dBContext.AddParameters("Method", doPrint);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
