/*
 * Serves the GAAP store setup screen through one GAAPStoreSetupService, with every call wrapped in
 * the base class's HandleException. Read actions take a store id or another simple value and
 * forward it unchanged. Post actions receive a positional ArrayList. Their entity payloads are
 * turned back into JSON text with Convert.ToString and deserialized with JsonConvert, and store
 * ids are read with Convert.ToInt32. Each post action therefore depends on the client keeping its
 * element order fixed.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities.CommonEntity.GAAP;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Mvc;
using NorreLio.Obberen.Common.Tax;
using Palladium.Entities;
using Palladium.WebAPI;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class GAAPStoreSetupController : ApiController
    {
        /// <summary>
        /// Created in the constructor and used by every action on this instance.
        /// </summary>
        private GAAPStoreSetupService _gAAPStoreSetupService;

        public GAAPStoreSetupController()
        {
            _gAAPStoreSetupService = new GAAPStoreSetupService();
        }
        [HttpGet]
        public HttpResponseMessage GetAccountDesc(string accountNumber)
        {
            return base.HandleException(() =>
            {
                return _gAAPStoreSetupService.GetAccountDesc(accountNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetGAAPStoreDetails(int storeId)
        {
            return base.HandleException(() =>
            {
                return _gAAPStoreSetupService.GetGAAPStoreDetails(storeId);
            });
        }


        [HttpGet]
        public HttpResponseMessage GetGAAPDepartments(int storeId)
        {
            return base.HandleException(() =>
            {
                return _gAAPStoreSetupService.GetGAAPDepartments(storeId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetGAAPCustomers(int storeId)
        {
            return base.HandleException(() =>
            {
                return _gAAPStoreSetupService.GetGAAPCustomers(storeId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetGAAPTenderTypes(int storeId)
        {
            return base.HandleException(() =>
            {
                return _gAAPStoreSetupService.GetGAAPTenderTypes(storeId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetGAAPSupplier(int storeId)
        {
            return base.HandleException(() =>
            {
                return _gAAPStoreSetupService.GetGAAPSupplier(storeId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInclTaxCodes(modTxFunctions.PL_TaxType taxType)
        {
            return base.HandleException(() =>
            {
                return _gAAPStoreSetupService.GetInclTaxCodes(taxType);
            });
        }

        [HttpPost]
        public HttpResponseMessage AddUpdateStore(ArrayList paramList)
        {
            // The store entity must be the first element of the posted list.
            return base.HandleException(() =>
            {
                // Convert.ToString yields JSON text whether the element arrived as a parsed token
                // or as a string already holding JSON. DeserializeObject then rebuilds the typed
                // entity from that text, so either shape works.
                GAAPStoreEntity storeEntity = JsonConvert.DeserializeObject<GAAPStoreEntity>(Convert.ToString(paramList[0]));
                return _gAAPStoreSetupService.AddUpdateStore(storeEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage StoreDepartmentTransaction(ArrayList paramList)
        {
            // Position matters: element 0 is the department collection and element 1 the store id.
            return base.HandleException(() =>
            {
                // The same round trip applies to a collection: a JSON array of department objects
                // becomes an ObservableCollection with items in posted order.
                ObservableCollection<GAAPDepartmentEntity> deptEntities = JsonConvert.DeserializeObject<ObservableCollection<GAAPDepartmentEntity>>(Convert.ToString(paramList[0]));
                // Convert.ToInt32 accepts the boxed 64-bit integer Json.NET produces for a JSON
                // number and also a numeric string, so 42 and "42" both give 42. A null element
                // gives 0, and a value outside the int range throws OverflowException inside the
                // wrapper.
                int storeId = Convert.ToInt32(paramList[1]);
                return _gAAPStoreSetupService.StoreDepartmentTransaction(deptEntities,storeId);
            });
        }

        [HttpPost]
        public HttpResponseMessage StoreCustomerTransaction(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                ObservableCollection<GAAPCustomerEntity> custEntities = JsonConvert.DeserializeObject<ObservableCollection<GAAPCustomerEntity>>(Convert.ToString(paramList[0]));
                int storeId = Convert.ToInt32(paramList[1]);
                return _gAAPStoreSetupService.StoreCustomerTransaction(custEntities, storeId);
            });
        }

        [HttpPost]
        public HttpResponseMessage StoreTenderTypeTransaction(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                // A list with only one element fails when element 1 is read, before the service is
                // ever called.
                ObservableCollection<GAAPTenderTypeEntity> ttEntities = JsonConvert.DeserializeObject<ObservableCollection<GAAPTenderTypeEntity>>(Convert.ToString(paramList[0]));
                int storeId = Convert.ToInt32(paramList[1]);
                return _gAAPStoreSetupService.StoreTenderTypeTransaction(ttEntities, storeId);
            });
        }

        [HttpPost]
        public HttpResponseMessage StoreSupplierTransaction(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                ObservableCollection<GAAPSupplierEntity> supEntities = JsonConvert.DeserializeObject<ObservableCollection<GAAPSupplierEntity>>(Convert.ToString(paramList[0]));
                int storeId = Convert.ToInt32(paramList[1]);
                return _gAAPStoreSetupService.StoreSupplierTransaction(supEntities, storeId);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateLastImportDate(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                // Here the store id sits in element 0, because this post carries no entity list;
                // the same Convert.ToInt32 rules apply.
                int sioppingCartStoreId = Convert.ToInt32(paramList[0]);
                return _gAAPStoreSetupService.UpdateLastImportDate(sioppingCartStoreId);
            });
        }
    }
}
