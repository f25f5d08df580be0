/*
 * Exposes list, add, edit and delete operations over SMS reminders, plus a count and a page query
 * for paged views. Every action forwards directly to the SMSRemindersService built in the
 * constructor and wraps the call in HandleException. No argument is unpacked or converted here;
 * entities, the id and the paging values are passed on exactly as the action receives them.
 */
using Palladium.BusinessService.SMS;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.SMS.Maintenance
{
    public class SMSRemindersController : ApiController
    {
        private readonly SMSRemindersService _smsRemindersService;
        public SMSRemindersController()
        {
            _smsRemindersService = new SMSRemindersService();
        }

        public HttpResponseMessage GetAllReminders()
        {
            return HandleException(() =>
            {
                return _smsRemindersService.GetAllReminders();
            });
        }
        public HttpResponseMessage AddReminders(SMSRemindersEntity smsRemindersEntity)
        {
            return HandleException(() =>
            {
                return _smsRemindersService.AddReminders(smsRemindersEntity);
            });
        }

        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAllRemindersDataCount()
        {
            return HandleException(() =>
            {
                return _smsRemindersService.GetAllRemindersDataCount();
            });
        }
        /// <summary>
        /// pageNumber and pageSize go to the service unchanged, and zero or negative values are not
        /// checked here. GetAllRemindersDataCount supplies the total that a caller needs to work
        /// out how many pages exist.
        /// </summary>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAllRemindersData(int pageNumber, int pageSize)
        {
            return HandleException(() =>
            {
                return _smsRemindersService.GetAllRemindersData(pageNumber, pageSize);
            });
        }
         
        public HttpResponseMessage EditReminders(SMSRemindersEntity smsRemindersEntity)
        {
            return HandleException(() =>
            {
                return _smsRemindersService.EditReminders(smsRemindersEntity);
            });
        }

        public HttpResponseMessage DeleteReminders(long id)
        {
            return HandleException(() =>
            {
                return _smsRemindersService.DeleteReminders(id);
            });
        }
    }
}
