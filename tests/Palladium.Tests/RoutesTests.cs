/*
 * Checks that client addresses from SharedURL, one for each of several areas, select an action
 * named like the address's last segment. The addresses go through Web API's own route table,
 * controller selector and action selector, with no request sent. The shared host address is
 * swapped for the local one and restored afterwards.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using Palladium.Common;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class RoutesTests
    {
        [Fact]
        public void ClientAddresses_OnePerArea_ReachTheirActionThroughTheStartsSelectors()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            // EnsureInitialized must run before the routes and selectors are used directly,
            // because no HttpServer here initializes the configuration.
            config.EnsureInitialized();
            string host = SharedConstants.WebAPIHostURL;
            // WebAPIHostURL is static and shared by the whole run, so the finally block puts the
            // earlier value back even when an assertion fails.
            SharedConstants.WebAPIHostURL = "http://localhost/api";
            try
            {
                foreach (var url in new[] { SharedURL.GetCashGuardSettingsList, SharedURL.ProjectsNewcmd2, SharedURL.GetRptCancelledSalesDocumentsReportData,
                    SharedURL.GetTaxInvNameForPartNumbers, SharedURL.GetRptAssetRegisterReportData, SharedURL.AddEFTTransactionDetails, SharedURL.GetRptInvSynLocSumBinReportData,
                    SharedURL.GetCustPricelistReportData, SharedURL.DeleteGAAPStore })
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, url);
                    request.SetConfiguration(config);
                    var routeData = config.Routes.GetRouteData(request);
                    request.SetRouteData(routeData);
                    var controller = config.Services.GetHttpControllerSelector().SelectController(request);
                    var action = config.Services.GetActionSelector().SelectAction(new HttpControllerContext(config, routeData, request) { ControllerDescriptor = controller });

                    // Case is ignored in the comparison, so an address ending in "DeleteGAAPStore"
                    // must select an action whose name matches that text.
                    Assert.Equal(url.Split('/').Last(), action.ActionName, StringComparer.OrdinalIgnoreCase);
                }
            }
            finally
            {
                SharedConstants.WebAPIHostURL = host;
            }
        }
    }
}
