/*
 * Serves web-store lookups, and the class-level AllowAnonymous lets every action run without an
 * authenticated user. Five of the seven actions forward to a MagentoWebStoreService created in the
 * constructor. GetCategoryHierarchy and GetHomeCurrency instead build an InvCategoryService or a
 * CurrencyService on each call. Actions with no HTTP attribute are routed as GET through Web API's
 * Get-prefix naming convention.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;


namespace Palladium.WebAPI.Controllers.Inventory
{
    [AllowAnonymous]

    public class MagentoWebStoreController : Common.ApiController
    {
        private readonly MagentoWebStoreService _magentoWebStoreService;

        public MagentoWebStoreController()
        {
            _magentoWebStoreService = new MagentoWebStoreService();
        }
        
        public HttpResponseMessage GetUsersList()
        {
            return HandleException(() => _magentoWebStoreService.GetUsersList());
        }

        public HttpResponseMessage GetWebStoreType()
        {
            return HandleException(() => _magentoWebStoreService.GetWebStoreType());
        }

        public HttpResponseMessage GetNextDocSalesOrder(string id)
        {
            return HandleException(() => _magentoWebStoreService.GetNextDocSalesOrder(id));
        }

        /// <summary>
        /// Reads the company name and the database name from positions 0 and 1 of the string list.
        /// A list with fewer than two entries throws inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCompanyDBList(List<string> paramList)
        {
            return HandleException(() => 
            {
                var compName= paramList[0];
                var dbName = paramList[1];
              return  _magentoWebStoreService.GetCompanyDBList(compName, dbName);
            });           
        }

        [HttpGet]
        public HttpResponseMessage GetCategoryHierarchy()
        {
            InvCategoryService _invCategoryService = new InvCategoryService();
            return HandleException(() => _invCategoryService.GetCategoryHierarchy());
        }

        /// <summary>
        /// GetAllCurrencies and the Count() check run before HandleException; only the
        /// home-currency filter runs inside it. If currencies exist but none has IsHomeCurrency
        /// set, FirstOrDefault yields null. A null or empty list yields a new, default
        /// CurrencyEntity instead.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetHomeCurrency()
        {
            CurrencyService currencyService = new CurrencyService();
            var currencyList = currencyService.GetAllCurrencies();
            if (currencyList != null && currencyList.Count() > 0)
            {
                return HandleException(() => currencyList.Where(c => c.IsHomeCurrency == true).FirstOrDefault());
            }
            else
            {
                return HandleException(() => new CurrencyEntity());
            }            
        }

        [HttpGet]
        public HttpResponseMessage GetAllCategories()
        {
            return HandleException(() => _magentoWebStoreService.GetAllCategories());
        }
    }
}
