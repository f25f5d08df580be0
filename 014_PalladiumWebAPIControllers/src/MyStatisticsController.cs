/*
 * Provides statistics over a date range, either for one named user or for all users. Both actions
 * forward their request arguments unchanged to MyStatisticsService inside HandleException.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers
{
    public class MyStatisticsController : Common.ApiController
    {
        private readonly MyStatisticsService _myStatisticsService;

        public MyStatisticsController()
        {
            _myStatisticsService = new MyStatisticsService();
        }
        [HttpGet]
        public HttpResponseMessage GetMyStatisticsDataForCurrentUser(DateTime startDate, DateTime finishDate, string currentUserName)
        {
            return HandleException(() => _myStatisticsService.GetMyStatisticsDataForCurrentUser(startDate, finishDate, currentUserName));
        }
        [HttpGet]
        public HttpResponseMessage GetMyStatisticsDataForAllUser(DateTime startDate, DateTime finishDate)
        {
            return HandleException(() => _myStatisticsService.GetMyStatisticsDataForAllUser(startDate, finishDate));
        }

    }
}
