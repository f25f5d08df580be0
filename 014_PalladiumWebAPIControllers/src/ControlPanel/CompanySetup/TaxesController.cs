using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;



namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    /// <summary>
    /// Exposes tax definitions, tax codes and tax code extensions, plus the bulk customer and
    /// vendor default updates, all handed to TaxesService.
    /// </summary>
    public class TaxesController : ApiController
    {
        private readonly TaxesService _taxesService;
        public TaxesController()
        {
            _taxesService = new TaxesService();
        }

        /// <summary>
        /// Reached by GET, though the name suggests an update; the int returned by the service goes
        /// back to the caller.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdateCustDefault()
        {
            return HandleException<int>(() =>
            {
                return _taxesService.UpdateCustDefault();
            });
        }

        /// <summary>
        /// Same shape as UpdateCustDefault, applied to vendors.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdateVendorsDefault()
        {
            return HandleException<int>(() =>
            {
                return _taxesService.UpdateVendorsDefault();
            });
        }

        /// <summary>
        /// This function is used to Get All Tax Defination Data - SP Stream 9
        /// </summary>
        /// <returns>IEnumerable<TaxDefEntity></returns>
        public HttpResponseMessage GetAllTaxDefination()
        {
            return HandleException<IEnumerable<TaxDefEntity>>(() =>
            {
                return _taxesService.GetAllTaxDef();
            });
        }

        /// <summary>
        /// This function is used to Get TaxDef Reference Count
        /// </summary>
        /// <returns>int Value</returns>
        public HttpResponseMessage GetTaxDefinationReferences(string id)
        {
            return HandleException<int>(() =>
            {
                return _taxesService.GetTaxDefReferenceCount(id);

            });
        }

        /// <summary>
        /// This function is used to Add the Tax Defination
        /// </summary>
        /// <returns>Tax Defination ID</returns>
        public HttpResponseMessage AddTaxDefination(TaxDefEntity taxDefEntity)
        {
            return HandleException<string>(() =>
            {
                return _taxesService.AddTaxDef(taxDefEntity);
            });
        }

        /// <summary>
        /// This function is used to Edit the Tax Defination
        /// </summary>
        /// <returns>Tax Defination ID</returns>
        public HttpResponseMessage EditTaxDefination(TaxDefEntity taxDefEntity, string id)
        {
            return HandleException<string>(() =>
            {
                return _taxesService.EditTaxDef(taxDefEntity, id);
            });
        }

        /// <summary>
        /// This function is used to Delete the Tax Defination
        /// </summary>
        /// <returns>True or False</returns>
        public HttpResponseMessage DeleteTaxDefination(string id)
        {
            return HandleException<bool>(() =>
            {
                return _taxesService.DeleteTaxDef(id);
            });
        }

        /// <summary>
        /// This function is used to Get Tax Defination for customer From Customer Master
        /// </summary>
        /// <returns>IEnumerable<string></returns>
        public HttpResponseMessage GetTaxDefForCustomer()
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _taxesService.GetTaxDefForCustomer();
            });
        }

        /// <summary>
        /// This function is used to Get All Tax Code Data
        /// </summary>
        /// <returns>IEnumerable<TaxCodeEntity></returns>
        public HttpResponseMessage GetAllTaxCode()
        {
            return HandleException<IEnumerable<TaxCodeEntity>>(() =>
            {
                return _taxesService.GetAllTaxCode();
            });
        }

        /// <summary>
        /// This function is used to Add the Tax Code
        /// </summary>
        /// <returns>Tax Code ID</returns>
        public HttpResponseMessage AddTaxCode(TaxCodeEntity taxCodeEntity)
        {
            return HandleException<string>(() =>
            {
                return _taxesService.AddTaxCode(taxCodeEntity);
            });
        }

        /// <summary>
        /// This function is used to Edit the Tax Code
        /// </summary>
        /// <returns>Tax Code ID</returns>
        public HttpResponseMessage EditTaxCode(TaxCodeEntity taxCodeEntity)
        {
            return HandleException<string>(() =>
            {
                return _taxesService.EditTaxCode(taxCodeEntity);
            });
        }

        /// <summary>
        /// This function is used to Delete the Tax Code
        /// </summary>
        /// <returns>True or False</returns>
        public HttpResponseMessage DeleteTaxCode(string id)
        {
            return HandleException<bool>(() =>
            {
                return _taxesService.DeleteTaxCode(id);
            });
        }

        /// <summary>
        /// The only action here marked AllowAnonymous, so it is reachable without the authorization
        /// applied to the other actions.
        /// </summary>
        [AllowAnonymous]
        [HttpGet]
        public HttpResponseMessage GetAllTaxCodeExt()
        {
            // Declared as List rather than IEnumerable, unlike GetTaxCodeExt, so the generic
            // argument must match what the service returns.
            return HandleException<List<TaxCodeExtEntity>>(() =>
            {
                return _taxesService.GetAllTaxCodeExt();
            });
        }

        /// <summary>
        /// This function is used to Get All Tax Code Ext Data
        /// </summary>
        /// <returns>IEnumerable<TaxCodeExtEntity></returns>
        public HttpResponseMessage GetTaxCodeExt(string id)
        {
            return HandleException<IEnumerable<TaxCodeExtEntity>>(() =>
            {
                return _taxesService.GetTaxCodeExt(id);
            });
        }

        /// <summary>
        /// This function is used to Add the Tax Code Extension
        /// </summary>
        /// <returns>Updated two parameters as string builder</returns>
        public HttpResponseMessage AddTaxCodeExt(TaxCodeExtEntity taxCodeExtEntity)
        {
            return HandleException<string>(() =>
            {
                return _taxesService.AddTaxCodeExt(taxCodeExtEntity);
            });
        }

        /// <summary>
        /// This function is used to Edit the Tax Code Extension
        /// </summary>
        /// <returns>Update two parameters as string builder</returns>
        public HttpResponseMessage EditTaxCodeExt(TaxCodeExtEntity taxCodeExtEntity)
        {
            return HandleException<string>(() =>
            {
                return _taxesService.EditTaxCodeExt(taxCodeExtEntity);
            });
        }

        /// <summary>
        /// This function is used to Delete the Tax Code Extension
        /// </summary>
        /// <returns>True or False</returns>
        public HttpResponseMessage DeleteTaxCodeExt(string id, string id1)
        {
            return HandleException<bool>(() =>
            {
                return _taxesService.DeleteTaxCodeExt(id, id1);
            });
        }
      
        /// <summary>
        /// Takes a single id, unlike DeleteTaxCodeExt, which takes two.
        /// </summary>
        public HttpResponseMessage DeleteTaxCodeExtRecord(string id)
        {
            return HandleException<bool>(() =>
            {
                return _taxesService.DeleteTaxCodeExtRecord(id);
            });
        }

        /// <summary>
        /// This function is used to Get the Tax Code Data
        /// </summary>
        /// <returns>IEnumerable<TaxCodeEntity></returns>
        [HttpGet]
        public HttpResponseMessage GetTaxCodeData()
        {
            return HandleException<IEnumerable<TaxCodeEntity>>(() =>
            {
                return _taxesService.GetTaxCodeData();
            });
        }
        /// <summary>
        /// Hands the whole update-process set to the service and returns its int result unchanged.
        /// </summary>
        public HttpResponseMessage TaxCodeUpdateProcess(TaxCodeUpdateProcessSetEntity taxCodeUpdateProcessSetEntity)
        {
            return HandleException<int>(() =>
            {
                return _taxesService.TaxCodeUpdateProcess(taxCodeUpdateProcessSetEntity);
            });
        }

        /// <summary>
        /// This function is used to Get the record By TaxName
        /// </summary>
        public HttpResponseMessage GetTaxDefByTaxName(string TaxName)
        {
            // The parameter name TaxName is the query-string key that Web API binds from.
            return HandleException<TaxDefEntity>(() =>
            {
                return _taxesService.GetTaxDefByTaxName(TaxName);
            });
        }
    }
}
