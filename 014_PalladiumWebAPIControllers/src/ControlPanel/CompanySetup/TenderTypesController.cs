using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    /// <summary>
    /// Exposes tender types together with their EFT and MGA settings, reference counts and counts
    /// of documents and tenders.
    /// </summary>
    public class TenderTypesController : ApiController
    {
        private readonly TenderTypesService _tenderTypeService;
        /// <summary>
        /// Private constructor: unless the controller activator can call non-public constructors,
        /// the framework cannot create this controller.
        /// </summary>
        private TenderTypesController()
        {
            _tenderTypeService = new TenderTypesService();
        }

        /// <summary>
        /// This function is used to GetAllTender Types
        /// </summary>
        /// <returns>IEnumerable<TenderTypesEntity></returns>
        public HttpResponseMessage GetAllTenderTypes()
        {
            return HandleException<IEnumerable<TenderTypesEntity>>(() =>
            {
                // Both arguments are fixed at zero; what zero means is decided by
                // TenderTypesService.GetAllTenderTypes.
                return _tenderTypeService.GetAllTenderTypes(0, 0);
            });
        }

        /// <summary>
        /// This function is used to Get tender type references
        /// </summary>
        /// <returns>interger Count</returns>
        public HttpResponseMessage GetTenderTypeReferences(string id)
        {
            return HandleException<int>(() =>
            {
                return _tenderTypeService.GetTenderTypeReferenceCount(id);

            });
        }

        /// <summary>
        /// This function is used to Get EFT Settings
        /// </summary>
        /// <returns>IEnumerable<TenderTypesEntity></returns>
        public HttpResponseMessage GetEFTSettings()
        {
            return HandleException<IEnumerable<TenderTypesEntity>>(() =>
            {
                return _tenderTypeService.GetEFTSettings();
            });
        }

        /// <summary>
        /// This function is used to Get MGA Settings
        /// </summary>
        /// <returns>IEnumerable<TenderTypesEntity></returns>
        [HttpGet]
        public HttpResponseMessage GetMGASettings()
        {
            return HandleException<IEnumerable<TenderTypesEntity>>(() =>
            {
                return _tenderTypeService.GetMGASettings();
            });
        }

        /// <summary>
        /// This function is used to Get SIAndLbCount.
        /// </summary>
        /// <returns>long</returns>
        [HttpGet]
        public HttpResponseMessage GetSIAndLbCount(string docType)
        {
            return HandleException<long>(() =>
            {
                return _tenderTypeService.GetSIAndLbCount(docType);
            });
        }

        /// <summary>
        /// This function is used to IsTenderTypeAssignedInPOSDrs
        /// </summary>
        /// <returns>bool Value</returns>
        [HttpGet]
        public HttpResponseMessage IsTenderTypeAssignedInPOSDrs(string tenderType)
        {
            return HandleException<bool>(() =>
            {
                return _tenderTypeService.IsTenderTypeAssignedInPOSDrs(tenderType);
            });
        }

        /// <summary>
        /// This function is used to Get Account Currency
        /// </summary>
        /// <returns>CurrencyEntity</returns>
        [HttpGet]
        public HttpResponseMessage GetAccountCurrency(string accountNumber)
        {
            return HandleException<CurrencyEntity>(() =>
            {
                return _tenderTypeService.GetAccountCurrency(accountNumber);
            });
        }

        /// <summary>
        /// This function is used to Get Tender Data Count
        /// </summary>
        /// <returns>int Value</returns>
        [HttpGet]
        public HttpResponseMessage GetTendorsDataCount(bool isActive, string SearchText)
        {
            return HandleException<int>(() =>
            {
                return _tenderTypeService.GetTendorsDataCount(isActive, SearchText);
            });
        }

        /// <summary>
        /// Despite the name, only paramList[0] is read, as a tender code, and a PED id string is
        /// returned; any extra elements are ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // Convert.ToString gives an empty string for null and for a missing JSON value, so
                // the service never receives null here.
                var v_TendorsCode = Convert.ToString(paramList[0]);
               
                    return _tenderTypeService.GetPEDId(v_TendorsCode);
                
            });
        }





        /// <summary>
        /// This function is used to Add the Tender Types
        /// </summary>
        /// <returns>Tender Type ID</returns>
        public HttpResponseMessage AddTenderTypes(TenderTypesEntity tenderTypesEntity)
        {
            return HandleException<string>(() =>
            {
                return _tenderTypeService.AddTenderType(tenderTypesEntity);
            });
        }

        /// <summary>
        /// This function is used to Edit the Tender Types
        /// </summary>
        /// <returns>Tender Type ID</returns>
        public HttpResponseMessage EditTenderTypes(TenderTypesEntity tenderTypesEntity)
        {
            return HandleException<string>(() =>
            {
                return _tenderTypeService.EditTenderTypes(tenderTypesEntity);
            });
        }

        /// <summary>
        /// This function is used to Delete the Tender Type
        /// </summary>
        /// <returns>True or False</returns>
        public HttpResponseMessage DeleteTenderType(string id)
        {
            return HandleException<bool>(() =>
            {
                return _tenderTypeService.DeleteTenderTypes(id);
            });
        }







    }
}
