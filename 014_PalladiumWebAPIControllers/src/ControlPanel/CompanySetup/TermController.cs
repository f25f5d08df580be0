using Newtonsoft.Json;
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
    /// Exposes payment terms, with paging and a count for the company list.
    /// </summary>
    public class TermController : ApiController
    {
        private readonly TermService _termService;
        public TermController()
        {
            _termService = new TermService();
        }

        /// <summary>
        /// This function is used to GetAllTerms - SP Stream 9
        /// </summary>
        /// <returns>IEnumerable<TermEntity></returns>
        public HttpResponseMessage GetAllTerms()
        {
            return HandleException<IEnumerable<TermEntity>>(() =>
            {
                return _termService.GetAllTerms();
            });
        }

        public HttpResponseMessage GetCompanyTermsCount()
        {
            return HandleException<int>(() =>
            {
                return _termService.GetCompanyTermsCount();
            });
        }

        /// <summary>
        /// pageNumber and pageSize are passed unchecked; their base and limits are left to
        /// TermService.
        /// </summary>
        public HttpResponseMessage GetCompanyTermList(int pageNumber, int pageSize)
        {
            return HandleException<IEnumerable<TermEntity>>(() =>
            {
                return _termService.GetCompanyTermList(pageNumber, pageSize);
            });
        }

        public HttpResponseMessage GetARReciptsOnSalesOrder()
        {
            return HandleException<bool>(() =>
            {
                return _termService.GetARReciptsOnSalesOrder();
            });
        }

        /// <summary>
        /// This function is used to AddTerm
        /// </summary>
        /// <returns>Term ID</returns>
        public HttpResponseMessage AddTerm(ArrayList paramList)
        {
            // Deserialized outside HandleException, so a short list or an element that does not
            // deserialize as a TermEntity throws before HandleException can build its error
            // response.
            var termEntity = JsonConvert.DeserializeObject<TermEntity>(Convert.ToString(paramList[0]));

            return HandleException<string>(() =>
            {
                // paramList[1] is a flag passed to the service; Convert.ToBoolean reads a null
                // element as false.
                return _termService.AddTerm(termEntity, Convert.ToBoolean(paramList[1]));
            });
        }




        /// <summary>
        /// This function is used to EditTerm
        /// </summary>
        /// <returns>Term ID</returns>
        public HttpResponseMessage EditTerm(ArrayList paramList)
        {
            // Same deserialization as in AddTerm, also outside HandleException.
            var termEntity = JsonConvert.DeserializeObject<TermEntity>(Convert.ToString(paramList[0]));
            return HandleException<string>(() =>
            {
                return _termService.EditTerm(termEntity, Convert.ToBoolean(paramList[1]));
            });
        }

        /// <summary>
        /// This function is used to DeleteTerm
        /// </summary>
        /// <returns>True or False</returns>
        public HttpResponseMessage DeleteTerm(string id)
        {
            return HandleException<bool>(() =>
            {
                return _termService.DeleteTerm(id);
            });
        }


    }
}
