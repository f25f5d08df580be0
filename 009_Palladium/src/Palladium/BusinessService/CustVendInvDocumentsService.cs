/*
 * Builds three ranked top-20 lists from the customer, vendor and inventory tables with the same
 * query chain. Each query drops inactive rows and rows whose year-to-date figure is not positive,
 * sorts by that figure descending, projects to a display entity and keeps the first 20. ToList
 * runs each query before the method returns, so database errors surface inside the try block and
 * are rethrown.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Palladium.BusinessService
{
    public class CustVendInvDocumentsService : BaseService
    {
        public CustVendInvDocumentsService() : base(false) { }

        public IEnumerable<CustomerEntity> GetTop20Customers()
        {
            try
            {
                // Ordering happens before Take, so the 20 rows kept are the largest YTD purchases.
                // A table with fewer qualifying rows yields a shorter list, and one with none
                // yields an empty list.
                return _dBContext.Repository<tblCustomer>().Table().Where(x => x.bitInactive == false && x.decYTDPurch > 0)
                    .OrderByDescending(x => x.decYTDPurch).Select(x => new CustomerEntity
                    {
                        CustomerName = x.strCustName,
                        CustomerDesc = x.strCustDesc,
                        Phone = x.strPhone,
                        YTDPurch = x.decYTDPurch,
                        Currency = x.strCurrency,
                        YTDPurchF = x.decYTDPurchF
                    })
                    .Take(20).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<VendorEntity> GetTop20Vendors()
        {
            try
            {
                return _dBContext.Repository<tblVendor>().Table().Where(x => x.bitInactive == false && x.decYTDPurch > 0)
                    .OrderByDescending(x => x.decYTDPurch).Select(x => new VendorEntity
                    {
                        VendorName = x.strVendName,
                        VendDesc = x.strVendDesc,
                        Phone = x.strPhone,
                        YTDPurch = x.decYTDPurch,
                        Currency = x.strCurrency,
                        YTDPurchF = x.decYTDPurchF
                    })
                    .Take(20).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvEntity> GetTop20Inventory()
        {
            try
            {
                // Besides inactive rows, items with intType 5 are left out, and ranking uses
                // decSumAmtSoldYTD rather than a purchase total.
                return _dBContext.Repository<tblInv>().Table().Where(x => x.bitInactive == false && x.intType != 5 && x.decSumAmtSoldYTD > 0)
                    .OrderByDescending(x => x.decSumAmtSoldYTD).Select(x => new InvEntity
                    {
                        PartNumber = x.strPartNumber,
                        Desc = x.strDesc,
                        SumAmtSoldYTD = x.decSumAmtSoldYTD
                    })
                    .Take(20).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
