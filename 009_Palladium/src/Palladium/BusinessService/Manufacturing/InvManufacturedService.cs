/*
 * Sends manufactured inventory to the database through one of two stored procedures, each run
 * inside a transaction. SyncManufactured chooses the procedure by useDataSet. The data-set path
 * flattens the given detail lines into two comma-separated lists whose entries match by position.
 * The other path passes a criteria string instead. Both paths send the document id, the allocation
 * source and the same four fixed integers, and they commit only after the call and Save succeed.
 */
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Manufacturing
{
    public class InvManufacturedService : BaseService
    {
        public InvManufacturedService() : base(false)
        { }

        /// <summary>
        /// Returns "Done" once the chosen procedure has run and been saved, and any failure is
        /// rethrown from the catch. With useDataSet false, invManDets is never read; with it true,
        /// SQCriteria is never sent.
        /// </summary>
        public string SyncManufactured(String docId, int allocationSource, bool useDataSet, List<InvManDet> invManDets = default(List<InvManDet>), String SQCriteria="")
        {
            try
            {
                if (useDataSet)
                {
                    String listPartNumber = "";
                    String listLocations = "";
                    // Builds two lists that match by position. For example, lines (P1, L1) and
                    // (P2, L2) give "P1,P2," and "L1,L2," before trimming. A null list throws at
                    // this foreach.
                    foreach (InvManDet im in invManDets)
                    {
                        listPartNumber += im.PartNumber + ",";
                        listLocations += im.Location + ",";
                    }
                    // Drops the trailing comma. With an empty list both strings are still empty,
                    // so Remove(-1, 1) throws ArgumentOutOfRangeException before any database call
                    // is made.
                    listPartNumber = listPartNumber.Remove(listPartNumber.Length - 1, 1);
                    listLocations = listLocations.Remove(listLocations.Length - 1, 1);

                    using (TransactionScope ts = new TransactionScope())
                    {
                        this._dBContext.ProcedureName = "SyncManufacturedDataSet";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("strDocID", docId);
                        this._dBContext.AddParameters("intTypePartClosed", 2); // Fixed Value
                        this._dBContext.AddParameters("intTypeWIP", 3); // Fixed Value
                        this._dBContext.AddParameters("intTypeOpen", 0); // Fixed Value
                        this._dBContext.AddParameters("intTypeWIPReturn", 1); // Fixed Value
                        this._dBContext.AddParameters("intAllocationSource", allocationSource);
                        this._dBContext.AddParameters("listPartNumber", listPartNumber);
                        this._dBContext.AddParameters("listLocations", listLocations);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        this._dBContext.Save();
                        // Complete is reached only after the procedure call and Save; if either
                        // throws, the scope is disposed uncompleted and the ambient transaction
                        // rolls back.
                        ts.Complete();
                    }
                }
                else
                {
                    using (TransactionScope ts = new TransactionScope())
                    {
                        this._dBContext.ProcedureName = "SyncManufactured";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("strDocID", docId);
                        this._dBContext.AddParameters("intTypePartClosed", 2); // Fixed Value
                        this._dBContext.AddParameters("intTypeWIP", 3); // Fixed Value
                        this._dBContext.AddParameters("intTypeOpen", 0); // Fixed Value
                        this._dBContext.AddParameters("intTypeWIPReturn", 1); // Fixed Value
                        this._dBContext.AddParameters("intAllocationSource", allocationSource);
                        this._dBContext.AddParameters("SQCriteria", SQCriteria);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        this._dBContext.Save();
                        ts.Complete();
                    }
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    /// <summary>
    /// One detail line; SyncManufactured reads its PartNumber and Location only in the data-set
    /// path.
    /// </summary>
    public class InvManDet
    {
        public String PartNumber { get; set; }
        public String Location { get; set; }
        public decimal ManufacturedQty { get; set; }
    }
}
