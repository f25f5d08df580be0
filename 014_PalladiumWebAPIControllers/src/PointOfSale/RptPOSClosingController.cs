/*
 * Serves POS closing report data through an RptPOSClosingService created in the constructor.
 * LoadPOSClosingData takes a from/to date pair posted as the first two ArrayList elements.
 * GetRptPOSClosingData reads by an SQSession GUID, and GetPOSDrsData looks up by an inventory
 * document id string. Each call runs inside the inherited HandleException.
 */
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class RptPOSClosingController : ApiController
    {
        #region Fields
        RptPOSClosingService _rptPOSClosingService;
        #endregion
        #region Constructor

        public RptPOSClosingController()
        {
            _rptPOSClosingService = new RptPOSClosingService();
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Loads the POS closing data.
        /// </summary>
        /// <param name="paramList">
        /// Parameters:
        /// From date, To date
        /// </param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage LoadPOSClosingData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the from date and index 1 the to date. Both go through
                // Convert.ToDateTime, which parses strings in the current culture and maps null to
                // DateTime.MinValue.
                DateTime fromDate = Convert.ToDateTime(paramList[0]);
                DateTime toDate = Convert.ToDateTime(paramList[1]);
                return _rptPOSClosingService.LoadPOSClosingData(fromDate, toDate);

            });
        }

        [HttpGet]
        public HttpResponseMessage GetRptPOSClosingData(Guid SQSession)
        {
            return HandleException(() =>
            {
                // The session GUID is passed straight to the service with no check here.
                return _rptPOSClosingService.GetRptPOSClosingData(SQSession);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPOSDrsData(string strInvDocID)
        {
            return HandleException(() =>
            {
                // strInvDocID stays a string; the controller does no parsing or validation of it.
                return _rptPOSClosingService.GetPOSDrsData(strInvDocID);
            });
        }

        #endregion
    }
}
