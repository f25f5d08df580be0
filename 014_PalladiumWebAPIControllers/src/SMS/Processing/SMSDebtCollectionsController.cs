/*
 * Exposes debt-collection SMS operations over HTTP. Each action passes a call on the controller's
 * SMSDebtCollectionsService to the inherited HandleException helper, which returns the
 * HttpResponseMessage.
 */
using Palladium.BusinessService.SMS;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.SMS.Processing
{
    public class SMSDebtCollectionsController : ApiController
    {
        private readonly SMSDebtCollectionsService _smsDebtCollectionsService;

        public SMSDebtCollectionsController()
        {
            _smsDebtCollectionsService = new SMSDebtCollectionsService();
        }

        public HttpResponseMessage GetAllDebtCollections()
        {
            return HandleException(() => _smsDebtCollectionsService.GetAllDebtCollections());
        }

        public HttpResponseMessage GetDebtCollectionPeriods()
        {
            return HandleException(() => _smsDebtCollectionsService.GetDebtCollectionPeriods());
        }

        /// <summary>
        /// The controller does no checking of the posted message list. It goes to the service
        /// exactly as received.
        /// </summary>
        public HttpResponseMessage AddDebtMessages(List<SMSMessagesEntity> smsMessagesEntity)
        {
            return HandleException(() => _smsDebtCollectionsService.AddDebtMessages(smsMessagesEntity));
        }
    }
}
