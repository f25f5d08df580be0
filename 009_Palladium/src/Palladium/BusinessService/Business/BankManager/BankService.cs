/*
 * Saves a list of banks into tblYodleeBanks as one unit of work. Each bank is looked up by BankId:
 * new ones are inserted as non-manual, and a single Save followed by completing the scope comes
 * after the loop.
 */
using Palladium.Entities.Yodlee;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Web.UI.WebControls;

namespace Palladium.BusinessService.Business.BankManager
{
    public class BankService : BaseService
    {
        public BankService()
            : base(false)
        {

        }

        public string SaveBankDetails(List<BankEntity> entity)
        {
            try
            {
                // RequiresNew starts a transaction of its own with a 30-minute timeout. If
                // anything throws before Complete, disposing the scope rolls the work back.
                using (var scope = new TransactionScope(TransactionScopeOption.RequiresNew, new TimeSpan(0, 30, 0)))
                {

                    foreach (var be in entity)
                    {

                        var data = _dBContext.Repository<tblYodleeBanks>().Table().Where(b => b.BankId == be.BankId).FirstOrDefault();
                        if (data != null)
                        {
                            // The stored row is passed to Update as it was loaded. The input's
                            // BankName and CountryISOCode are used only when inserting.
                            _dBContext.Repository<tblYodleeBanks>().Update(data);
                           
                        }
                        else
                        {
                            _dBContext.Repository<tblYodleeBanks>().Insert(new tblYodleeBanks()
                            {
                                BankId = be.BankId,
                                BankName = be.BankName,
                                CountryISOCode = be.CountryISOCode,
                                IsManual = false
                            });
                        }
                      
                        
                    }
                    // An empty list still saves, completes the scope and returns "Done".
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
