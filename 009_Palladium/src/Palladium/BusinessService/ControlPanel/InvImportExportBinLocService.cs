/*
 * Reads and imports inventory bin-location rows by calling stored procedures on the `_dBContext`
 * inherited from `BaseService`. Every call follows the same order: set `ProcedureName`, call
 * `CreateParameters` to start a fresh parameter set, add the parameters, then execute with
 * `GetExecuteSqlCommand` and the parameter array. A second call must not start before the first
 * has executed, because both share that one context. The batch import runs every row inside one
 * `TransactionScope` and tallies a result per row. The single-row import also updates either the
 * part's default bin or the global `PL_BinAllow` flag.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class InvImportExportBinLocService : BaseService
    {
        public InvImportExportBinLocService() : base(false)
        {

        }

        /// <summary>
        /// Returns the rows that `InvBinSearchLocation` yields for one location. They are copied
        /// into a list so the results are read before the method returns.
        /// </summary>
        public IEnumerable<InvBinLocEntity> GetInventoryBinLocData(string location)
        {
            try
            {
                _dBContext.ProcedureName = "InvBinSearchLocation";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("Location", location);

                return _dBContext.ExecWithStoreProcedure<InvBinLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string ImportInvBinLoc(ObservableCollection<InvBinLocEntity> invBinLocList, string selectedLocation)
        {
            try
            {
                // `Complete` is reached only after every row has passed. Any early return or
                // exception leaves the scope without `Complete`, so the work done inside it is not
                // committed.
                using (var transaction = new TransactionScope())
                {
                    var counter = 0;
                    var successCount = 0;
                    var failCount = 0;
                    var result = "";
                    foreach (var item in invBinLocList)
                    {
                        // The counter is incremented before the row runs, so row numbers in
                        // messages start at 1. For example, a failure on the third row reports 3.
                        counter++;

                        _dBContext.ProcedureName = "ImportInvBinLocation";

                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("PartNumber", item.PartNumber);
                        _dBContext.AddParameters("BinCode", item.BinCode);
                        _dBContext.AddParameters("BinDesc", item.BinDesc);
                        _dBContext.AddParameters("MaximumQty", item.MaximumQty);
                        _dBContext.AddParameters("IsAllowed", item.IsAllowed);
                        _dBContext.AddParameters("Location", selectedLocation);

                        result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                        if (result.Contains("Error"))
                        {
                            // Stops the whole batch at the first error, with the row number
                            // appended to the procedure's message.
                            return result + counter;
                        }
                        else if (result.Contains("Success") == false && result.Contains("Part Number not found on row"))
                        {
                            // A part that is missing (and not reported as a success) also stops
                            // the batch, using the shared `PartNotFound` template filled with the
                            // row number.
                            return result = string.Format(Common.Shared.ExceptionMessage.PartNotFound, counter);
                        }
                        else
                        {
                            // Reads the text two characters after the first colon. For "Success:
                            // 1" the colon is at index 7, the substring starts at 9 and gives "1",
                            // so the row counts as a success. Any other value counts as a failure.
                            if (result.Substring(result.IndexOf(":") + 2) == "1")
                            {
                                successCount++;
                            }
                            else
                            {
                                failCount++;
                            }
                        }

                        _dBContext.Save();
                    }
                    transaction.Complete();
                    // Failures come first and successes second. For example, two rows returning
                    // "1" and one returning "0" give "Success: 1, 2".
                    return "Success: " + failCount + ", " + successCount;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Imports one row outside any transaction scope. Null part number, bin code and
        /// description are sent as empty strings. On error or a missing part, the procedure's
        /// message is returned before `Save` and before the follow-up procedures run.
        /// </summary>
        public string ImportInvBinLoc(InvBinLocEntity item, string selectedLocation)
        {
            try
            {
                _dBContext.ProcedureName = "ImportInvBinLocation";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", item.PartNumber ?? "");
                _dBContext.AddParameters("BinCode", item.BinCode ?? "");
                _dBContext.AddParameters("BinDesc", item.BinDesc ?? "");
                _dBContext.AddParameters("MaximumQty", item.MaximumQty);
                _dBContext.AddParameters("IsAllowed", item.IsAllowed);
                _dBContext.AddParameters("Location", selectedLocation);

                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                if (result.Contains("Error"))
                {
                    return result;
                }
                else if (result.Contains("Success") == false && result.Contains("Part Number not found on row"))
                {
                    return result;
                }

                _dBContext.Save();

                // While `PL_BinAllow` is false, the procedure is given that flag for this part. A
                // positive returned count sets the global flag to true, so later calls take the
                // default-bin branch instead.
                if (Common.Shared.SystemVariables.PL_BinAllow == false)
                {
                    _dBContext.ProcedureName = "UpdatetblCoOptsbitAllowBin";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", item.PartNumber);
                    _dBContext.AddParameters("IsPLBinAllow", Common.Shared.SystemVariables.PL_BinAllow);

                    var intResult = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                    _dBContext.Save();

                    if (intResult > 0)
                    {
                        Common.Shared.SystemVariables.PL_BinAllow = true;
                    }
                }
                else
                {
                    // Once bins are allowed, sets the part's default bin for the chosen location.
                    // This is the same procedure that `UpdatetblInvExtBinDefaultBin` calls.
                    _dBContext.ProcedureName = "UpdatetblInvExtBinDefaultBin";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrPartNumber", item.PartNumber);
                    _dBContext.AddParameters("SQstrLocName", selectedLocation);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the default-bin procedure on its own. It returns true whenever no exception is
        /// thrown, and exceptions are rethrown.
        /// </summary>
        public bool UpdatetblInvExtBinDefaultBin(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "UpdatetblInvExtBinDefaultBin";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", partNumber);
                _dBContext.AddParameters("SQstrLocName", location);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
