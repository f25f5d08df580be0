/*
 * Exposes SMS message handling over HTTP: listing, adding, editing, deleting and clearing
 * messages, and looking up phone numbers by user, vendor or customer. It also marks a batch of
 * messages as sent and updates a message's receive id. Each action forwards to the one
 * SMSMessagesService created in the constructor, inside HandleException. The two POST lookups
 * unpack a positional ArrayList, and they do so before calling HandleException.
 */
using Palladium.BusinessService.SMS;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.SMS.Processing
{
    public class SMSMessagesController : ApiController
    {
        private readonly SMSMessagesService _smsMessagesService;
        public SMSMessagesController()
        {
            _smsMessagesService = new SMSMessagesService();
        }

        public HttpResponseMessage GetAllSMSMessages()
        {
            return HandleException(() =>
            {
                return _smsMessagesService.GetAllSMSMessages();
            });
        }
        public HttpResponseMessage AddSMSMessages(SMSMessagesEntity smsMessagesEntity)
        {
            return HandleException(() =>
            {
                return _smsMessagesService.AddSMSMessages(smsMessagesEntity);
            });
        }
        public HttpResponseMessage EditSMSMessages(SMSMessagesEntity smsMessagesEntity)
        {
            return HandleException(() =>
            {
                return _smsMessagesService.EditSMSMessages(smsMessagesEntity);
            });
        }
        public HttpResponseMessage DeleteSMSMessages(long id)
        {
            return HandleException(() =>
            {
                return _smsMessagesService.DeleteSMSMessages(id);
            });
        }

        [System.Web.Http.HttpGet]
        public HttpResponseMessage ClearSMSMessages()
        {
            return HandleException(() =>
            {
                return _smsMessagesService.ClearSMSMessages();
            });
        }
        [System.Web.Http.HttpPost]
        public HttpResponseMessage SearchSMSNumber(ArrayList paramlist)
        {
            // Elements are cast with (string), so a null element stays null instead of becoming
            // empty, and a non-string element throws InvalidCastException. Because this code runs
            // before HandleException, that exception and any index error are raised by the action
            // itself rather than inside the wrapped call.
            string CellNumber = (string)paramlist[0];
            string vendorName = (string)paramlist[1];
            string customerName = (string)paramlist[2];
            return HandleException(() =>
            {
                return _smsMessagesService.SearchSMSNumber(CellNumber,vendorName, customerName);
            });
        }
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetSMSNumberLookupData(ArrayList paramlist)
        {
            // Flags are read in the order user, vendor, customer, and a null element converts to
            // false.
            var isUser = Convert.ToBoolean(paramlist[0]);
            var isVendor = Convert.ToBoolean(paramlist[1]);
            var isCustomer = Convert.ToBoolean(paramlist[2]);
            return HandleException(() =>
            {
                return _smsMessagesService.GetSMSNumberLookupData(isUser, isVendor, isCustomer);
            });
        }

        /// <summary>
        /// Takes the whole batch in one call, and the sequence goes to the service as received,
        /// with no filtering here.
        /// </summary>
        public HttpResponseMessage UpdateSentMessages(IEnumerable<SMSMessagesEntity> smsMessagesEntities)
        {
            return HandleException(() =>
            {
                return _smsMessagesService.UpdateSentMessages(smsMessagesEntities);
            });
        }

        public HttpResponseMessage UpdateSMSReceiveId(long id)
        {
            return HandleException(() =>
            {
                return _smsMessagesService.UpdateSMSReceiveId(id);
            });
        }

    }
}
