/*
 * Exposes bank manager mapping operations over HTTP. Each action forwards its query-string
 * arguments unchanged to one BankManagerMappingService call. It hands that call, as a delegate, to
 * the inherited HandleException, and the action returns that method's HttpResponseMessage.
 * Mappings are addressed by mappingName, and their add/edit rows by mappingName together with
 * documentType. That is why the read and delete actions for add/edit data both take that pair.
 */
using System.Web.Mvc;
using System.Net.Http;
using Palladium.Entities;
using Palladium.Entities.Business;
using Palladium.BusinessService.Business.BankManager;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class BankManagerMappingController : Common.ApiController
    {
        /// <summary>
        /// Created by the constructor and used by every action, so each request handled by this
        /// controller goes through this one service instance.
        /// </summary>
        BankManagerMappingService _bankManagerMappingService;

        public BankManagerMappingController()
        {
            _bankManagerMappingService = new BankManagerMappingService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBankAccountData(int index, string accountName)
        {
            return HandleException(() => _bankManagerMappingService.GetBankAccountData(index, accountName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetDepartmentID(int dept)
        {
            return HandleException(() => _bankManagerMappingService.GetDepartmentID(dept));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBMMappingData()
        {
            return HandleException(() => _bankManagerMappingService.GetBMMappingData());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBankManagerMappingAddEditData(string mappingName, string documentType)
        {
            return HandleException(() => _bankManagerMappingService.GetBankManagerMappingAddEditData(mappingName, documentType));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteBMMpping(string mappingName)
        {
            return HandleException(() => _bankManagerMappingService.DeleteBMMpping(mappingName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteBMMppingAddEdit(string mappingName, string documentType)
        {
            return HandleException(() => _bankManagerMappingService.DeleteBMMppingAddEdit(mappingName, documentType));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage InsertBankManagerMappingAddEditData(string mappingName, string documentType, string accountType, string accountName, string comment, string taxCode, long priority, bool isImportComment)
        {
            return HandleException(() => _bankManagerMappingService.InsertBankManagerMappingAddEditData(mappingName, documentType, accountType, accountName, comment, taxCode, priority, isImportComment));
        }
    }
}
