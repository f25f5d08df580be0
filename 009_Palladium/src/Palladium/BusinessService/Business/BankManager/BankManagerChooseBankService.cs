/*
 * Returns the LayoutName of every tblImportLayout row as a materialized list, with duplicates kept
 * and in the order the query yields them; any exception is rethrown.
 */
using Palladium.Entities;
using Palladium.Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Business.BankManager
{
    public class BankManagerChooseBankService : BaseService
    {
        public BankManagerChooseBankService() : base() { }

        public IEnumerable<string> GetBMImoprtLayout()
        {
            try
            {
                return _dBContext.Repository<tblImportLayout>().Table().Select(a => a.LayoutName).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
