using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Common
{
    /// <summary>
    /// Contractor to handle all the web API calls releted to Eft Transaction Details

    /// </summary>
    /// <seealso cref="Palladium.WebAPI.Controllers.Common.ApiController" />
    public class EFTTransactionDetailsController : ApiController
    {
        /// <summary>
        /// The eft transaction details service
        /// </summary>
        private EFTTransactionDetailsService _eFTTransactionDetailsService;

        /// <summary>
        /// Initializes a new instance of the <see cref="EFTTransactionDetailsController"/> class.
        /// </summary>
        public EFTTransactionDetailsController()
        {
            _eFTTransactionDetailsService = new EFTTransactionDetailsService();
        }

        #region Post

        /// <summary>
        /// Adds the eft transaction details.
        /// </summary>
        /// <param name="paramList">The parameter list.</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage AddEFTTransactionDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The payload travels as the first element of the list. It is converted to its
                // JSON text and deserialized into the entity. Further elements are ignored, and an
                // empty list throws ArgumentOutOfRangeException before the service is reached.
                EFTTransactionDetailsEntity eFTTransactionDetailsEntity = JsonConvert.DeserializeObject<EFTTransactionDetailsEntity>(Convert.ToString(paramList[0]));
                return _eFTTransactionDetailsService.AddEFTTransactionDetails(eFTTransactionDetailsEntity);
            });
        }
        #endregion
    }
}
