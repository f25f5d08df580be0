/*
 * Runs the two stored procedures for merging one general-ledger account number into another. One
 * returns AccountPickerDisplayEntity rows for a from/to pair of GL numbers; the other performs the
 * merge and also sends a description for the "to" number. Both methods set ProcedureName on the
 * inherited _dBContext, reset its parameters with CreateParameters, add the from and to numbers,
 * execute, then call Save.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger
{
    public class AccountMergeService : BaseService
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public AccountMergeService()
            : base(false)
        {
        }
        /// <summary>
        /// A null or empty string keeps the context set up by the base constructor; any other value
        /// replaces it with one bound to that connection string. A call with no arguments resolves
        /// to the parameterless constructor, so this one runs only when an argument is passed.
        /// </summary>
        public AccountMergeService(string connectionString = "")
            : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }
        #endregion

        #region Account Merge
        /// <summary>
        /// Get Account Merge Validate Department
        /// </summary>
        /// <returns>AccountPickerDisplayEntity</returns>
        public IEnumerable<AccountPickerDisplayEntity> GetAccountsMergeValidateDept(string gLNumberFrom, string gLNumberTo)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountsMergeValidateDept";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumberFrom", gLNumberFrom);
                _dBContext.AddParameters("GLNumberTo", gLNumberTo);
                var accountPickerDisplay = _dBContext.ExecWithStoreProcedure<AccountPickerDisplayEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return accountPickerDisplay;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
        /// <summary>
        /// Merge Accounts  
        /// </summary>
        /// <returns>string</returns>
        public string AccountsMerges(string gLNumberFrom, string gLNumberTo, string gLDescTo)
        {
            try
            {
                _dBContext.ProcedureName = "AccountsMerge";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumberFrom", gLNumberFrom);
                _dBContext.AddParameters("GLNumberTo", gLNumberTo);
                _dBContext.AddParameters("GLDescTo", gLDescTo);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            // Reached only when no exception was thrown; any failure leaves through the rethrow
            // and returns no value.
            return "success";
        }        
        #endregion
    }
}
