/*
 * Runs the on-order sync stored procedures for inventory, either for one document or for a set of
 * parts and locations. Each overload sets the procedure and parameters on the shared context, runs
 * it and saves inside a TransactionScope, and returns "Done" only after Complete.
 */
using System;
using System.Transactions;
using Palladium.Entities;


namespace Palladium.BusinessService
{
    public class InvOnOrderService:BaseService
    {
        public InvOnOrderService() : base(false)
        {

        }

        public string SyncOnOrder(string docNumber,bool isFromIBT = false, string SQCriteria = "")
        {
            try
            {
                // If the procedure or Save throws, Complete is skipped and disposing the scope
                // rolls back the work enlisted in it.
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SyncInvOnOrder";
                    _dBContext.CreateParameters();

                    // The document number goes in as OrdPDocID, alongside the IBT flag and
                    // criteria exactly as the caller passed them.
                    _dBContext.AddParameters("OrdPDocID", docNumber);
                    _dBContext.AddParameters("IsFromIBT", isFromIBT);
                    _dBContext.AddParameters("SQCriteria", SQCriteria);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    tranScope.Complete();
                    return ("Done");
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }
        public string SyncOnOrder(string partNumbers, string locations)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    // This overload sends no document ID; the part numbers and locations each
                    // travel as one string parameter.
                    _dBContext.ProcedureName = "SyncInvOnOrderDataSet";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("PartNumbers", partNumbers);
                    _dBContext.AddParameters("Locations", locations);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    tranScope.Complete();
                    return ("Done");
                }

            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
