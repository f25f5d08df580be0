/*
 * Returns the codes of active sales order reasons, sorted by code, as a query built over the
 * repository table that the inherited _dBContext provides.
 */
namespace Palladium.BusinessService.AccountsReceivable
{
    #region namespace

    using Palladium.Model;
    using Palladium.Model.DBContext;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    #endregion namespace
public class BackOrdersService : BaseService
    {
		public IEnumerable<string> GetSOReasons()
        {
            try
            {
                // The Where, OrderBy and Select calls are deferred, so the query runs when the
                // caller enumerates it, after this try block has already returned.
                return _dBContext.Repository<tblSalesOrderReason>().Table()
                                    .Where(s => s.bitInactive == false)
                                    .OrderBy(s => s.strSOReasonCode)
                                    .Select(s => (s.strSOReasonCode));
            }
            catch (Exception ex) { throw ex; }

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackOrdersService" /> class.
        /// </summary>
        public BackOrdersService() : base(false)
        {
        }
    }
}
