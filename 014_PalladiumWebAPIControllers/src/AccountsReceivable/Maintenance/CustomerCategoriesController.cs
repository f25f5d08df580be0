/*
 * Serves customer category maintenance: category lookups, paged listings with counts, insert and
 * update of categories, and the per-user access rows, which are shown as "CustSec" and "no access"
 * lists. Each action hands its CustomerCategoriesService call to the inherited HandleException and
 * returns the response it builds. Entity payloads arrive as element 0 of a posted array and are
 * deserialized with Json.NET. InsertToCustomerCatSec is the one action that parses its payload
 * before entering HandleException.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;



namespace Palladium.WebAPI.Controllers.AccountsReceivable.Maintenance
{
    public class CustomerCategoriesController : ApiController
    {

        /// <summary>
        /// Initialized inline instead of in a constructor; each controller instance gets its own
        /// service.
        /// </summary>
        private readonly CustomerCategoriesService _customerCategoriesService = new CustomerCategoriesService();

        /// <summary>
        /// AllowAnonymous applies only to this GET overload. The POST overload below reaches the
        /// same service method without it.
        /// </summary>
        [HttpGet]
        [AllowAnonymous]
        public HttpResponseMessage GetCustomerCategories(bool id)
        {
            return HandleException(() => _customerCategoriesService.GetCustomerCategories(id));
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerCategories(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A JSON true or the string "true" gives true and a null element gives false. An
                // empty array throws ArgumentOutOfRangeException inside the delegate.
                var lBoolIsActive = Convert.ToBoolean(paramList[0]);
                return _customerCategoriesService.GetCustomerCategories(lBoolIsActive);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetUserList()
        {
            return HandleException(() => _customerCategoriesService.GetUserList());
        }

        [HttpGet]
        public HttpResponseMessage DeleteCategory(string id)
        {
            return HandleException(() => _customerCategoriesService.DeleteCategory(id));
        }
        [HttpGet]
        public HttpResponseMessage DeleteCustomerCatSec(string id)
        {
            return HandleException(() => _customerCategoriesService.DeleteCustomerCatSec(id));
        }

        [HttpPost]
        public HttpResponseMessage InsertToCustomerCat(ArrayList paramList)
        {
           
             return this.HandleException(() =>
           {

               CustomerCategoriesEntity listCntrEntity = new CustomerCategoriesEntity();
               // The element is stringified before deserializing, so a JSON string or a nested
               // object both produce the entity.
               listCntrEntity = JsonConvert.DeserializeObject<CustomerCategoriesEntity>(Convert.ToString(paramList[0]));

               return _customerCategoriesService.InsertToCustomerCat(listCntrEntity);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerCategoriesData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() => _customerCategoriesService.GetCustomerCategoriesData(isActive, pageNumber, pageSize, searchText));
        }
        [HttpGet]
        public HttpResponseMessage GetCategoriesDataCount(bool isActive, string searchText)
        {
            return HandleException(() => _customerCategoriesService.GetCategoriesDataCount(isActive, searchText));
        }
        /// <summary>
        /// Takes the same parameters as GetCategoriesDataCount but calls a separate service method,
        /// GetCategoriesDataCount1.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCategoriesDataCount1(bool isActive, string searchText)
        {
            return HandleException(() => _customerCategoriesService.GetCategoriesDataCount1(isActive, searchText));
        }

        [HttpPost]
        public HttpResponseMessage UpdateCustomerCategories(ArrayList paramList)
        {
            return this.HandleException(() =>
            {

                CustomerCategoriesEntity listCntrEntity = new CustomerCategoriesEntity();
                // This uses the same deserialization path as InsertToCustomerCat, with element 0
                // holding the whole entity.
                listCntrEntity = JsonConvert.DeserializeObject<CustomerCategoriesEntity>(Convert.ToString(paramList[0]));

                return _customerCategoriesService.UpdateCustomerCategories(listCntrEntity);
            });
        }

        /// <summary>
        /// The insert is exposed on GET, with only a URI string as input.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage InsertToDiscountMatrix(string id)
        {
            return HandleException(() => _customerCategoriesService.InsertToDiscountMatrix(id));
        }

        [HttpPost]
        public HttpResponseMessage InsertToCustomerCatSec(ArrayList paramList)
        {

            // Parsing runs before HandleException is called, so a malformed or non-array element 0
            // throws from this method itself, not inside the delegate. The element may be a JSON
            // string or an already parsed array, since both ToString to JSON text.
            JArray aArray = JArray.Parse(paramList[0].ToString());
            var lObjList = ((JArray)aArray).ToObject<IEnumerable<CustomerCatSecEntity>>();

            return this.HandleException(() =>
            {
                return _customerCategoriesService.InsertToCustomerCatSec(lObjList);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTexCodesWithDescription()
        {
            return HandleException(() => _customerCategoriesService.GetTexCodesWithDescription());
        }
        [HttpGet]
        public HttpResponseMessage GetCustomerCat(string id)
        {
            return HandleException(() => _customerCategoriesService.GetCustomerCat(id));
        }
        [HttpGet]
        public HttpResponseMessage GetUserNoAccessList(string id)
        {
            return HandleException(() => _customerCategoriesService.GetUserNoAccessList(id));
        }

        [HttpGet]
        public HttpResponseMessage GetUserName(string id)
        {
            return HandleException(() => _customerCategoriesService.GetUserName(id));
        }


        [HttpPost]
        public HttpResponseMessage SelectJournalDateForCustCategories(ArrayList paramList)
        {
            // Expects three elements: a string and two dates. Convert.ToDateTime parses string
            // dates with the server's current culture, and a null element becomes
            // DateTime.MinValue.
            return HandleException(() => _customerCategoriesService.SelectJournalDateForCustCategories(Convert.ToString(paramList[0]),Convert.ToDateTime(paramList[1]), Convert.ToDateTime(paramList[2])));
        }

    }
}
