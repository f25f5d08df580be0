/*
 * Handles file browsing and document saving requests. Every action is a POST whose body is a JSON
 * array read by position. Each element is cast to the type the FileBrowserService method needs and
 * passed on inside HandleException.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Model;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json.Linq;

namespace Palladium.WebAPI.Controllers
{
    public class FileBrowserController : Common.ApiController
    {
        private readonly FileBrowserService _fileBrowserService;

        /// <summary>
        /// With no access modifier, this constructor is private.
        /// </summary>
        FileBrowserController()
        {
            _fileBrowserService = new FileBrowserService();
        }
        [HttpPost]
        public HttpResponseMessage GetDocuments(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A direct string cast keeps a JSON null as null but throws InvalidCastException
                // for any non-string element, such as a number.
                var spName = (string)paramList[0];
                var refText = (string)paramList[1];

                return _fileBrowserService.GetDocuments(spName, refText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetVendorEmail(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string vendorExchangeId = (string)paramList[0];

                return _fileBrowserService.GetVendorEmail(vendorExchangeId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerEmail(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string customerCode = (string)paramList[0];

                return _fileBrowserService.GetCustomerEmail(customerCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveDocuments(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var exchangeServer = (string)paramList[0];
                var emailList = ((JArray)paramList[1]).ToObject<ObservableCollection<string>>();
                // Unboxing with (bool) needs an actual JSON boolean. Unlike the Convert call on
                // the next line, a string "true" throws here.
                var isSendEmail = (bool)paramList[2];
                // Convert.ToInt32 accepts a boxed integer of any width and throws
                // OverflowException for values outside the int range.
                var scope = System.Convert.ToInt32(paramList[3]);

                var isSaveAsPdf = (bool)paramList[4];
                var emailSubject = (string)paramList[5];

                var files = ((JArray)paramList[6]).ToObject<ObservableCollection<SignatureFiles>>();
                // files comes from position 6 but is passed before emailSubject, which comes from
                // position 5, to match the service's parameter order.
                return _fileBrowserService.SaveDocuments(exchangeServer, emailList, isSendEmail, scope, isSaveAsPdf, files, emailSubject);
            });
        }
  }
}
