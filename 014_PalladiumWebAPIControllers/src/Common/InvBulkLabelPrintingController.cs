using System.Net.Http;
using System.Web.Mvc;
using Palladium.BusinessService;
using System;

namespace Palladium.WebAPI.Controllers.Common
{
    /// <summary>
    /// This controller serves bulk label printing. Every action forwards its values unchanged to
    /// the one InvBulkLabelPrintingService created for this controller instance.
    /// </summary>
    public class InvBulkLabelPrintingController :  ApiController
    {
        /// <summary>
        /// The inv bulk label printing service
        /// </summary>
        InvBulkLabelPrintingService _invBulkLabelPrintingService;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="InvBulkLabelPrintingController"/> class.
        /// </summary>
        public InvBulkLabelPrintingController()
        {
            _invBulkLabelPrintingService = new InvBulkLabelPrintingService();
        }

        #endregion

        #region HTTPGET

        /// <summary>
        /// Gets the bulk label printing items.
        /// </summary>
        /// <param name="sessionDate">The session date.</param>
        /// <param name="applyOnHand">if set to <c>true</c> [apply on hand].</param>
        /// <param name="category">The category.</param>
        /// <param name="subCategory">The sub category.</param>
        /// <param name="location">The location.</param>
        /// <param name="searchText">The search text.</param>
        /// <param name="priceList">The price list.</param>
        /// <param name="priceListId">The price list identifier.</param>
        /// <param name="ispricelist">The ispricelist.</param>
        /// <param name="isShowprices">The is showprices.</param>
        /// <param name="afterDate">The after date.</param>
        /// <param name="isShowOnHandQtyOnly">set true to show only on hand qty</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetBulkLabelPrintingItemsSerial(System.DateTime sessionDate, bool applyOnHand, string category, string subCategory, string location, string searchText, string priceList, string priceListId, bool ispricelist, bool isShowprices, System.DateTime afterDate, bool isShowOnHandQtyOnly, string binLocation, string partNumbers, int pageSize = 25, int pageNum = 1)
        {
            // Arguments are forwarded positionally in the same order as the service call, so
            // adding or reordering a parameter here must be matched there. pageSize and pageNum
            // fall back to 25 and 1 when the query omits them. No other parameter has a default.
            return HandleException(() =>
            {
                return _invBulkLabelPrintingService.GetBulkLabelPrintingItemsSerial(sessionDate, applyOnHand, category, subCategory, location, searchText, priceList, priceListId, ispricelist, isShowprices, afterDate, isShowOnHandQtyOnly,binLocation,partNumbers, pageSize, pageNum);
            });
        }

        /// <summary>
        /// Unlike the Serial variant, this takes no partNumbers and adds IsOptItemChecked, which is
        /// true when omitted. pageSize and pageNum again default to 25 and 1, and the shared
        /// parameters keep the same order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetBulkLabelPrintingItems(System.DateTime sessionDate, bool applyOnHand, string category, string subCategory, string location, string searchText, string priceList, string priceListId, bool ispricelist, bool isShowprices, System.DateTime afterDate, bool isShowOnHandQtyOnly, string binLocation, int pageSize = 25, int pageNum = 1, bool IsOptItemChecked = true)
        {
            return HandleException(() =>
            {
                return _invBulkLabelPrintingService.GetBulkLabelPrintingItems(sessionDate, applyOnHand, category, subCategory, location, searchText, priceList, priceListId, ispricelist, isShowprices, afterDate, isShowOnHandQtyOnly, binLocation, pageSize, pageNum, IsOptItemChecked);
            });
        }

        /// <summary>
        /// Gets the price list for price data.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPriceListForPriceData()
        {
            return HandleException(() =>
            {
                return _invBulkLabelPrintingService.GetPriceListForPriceData();
            });
        }

        /// <summary>
        /// Gets the bin location.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetBinLocation(string location)
        {
            return HandleException(() =>
            {
                // location is passed through as given, with no default or check applied here.
                return _invBulkLabelPrintingService.GetBinLocation(location);
            });
        }

        /// <summary>
        /// Gets the location for bulk printing.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetLocationForBulkPrinting()
        {
            return HandleException(() =>
            {
                return _invBulkLabelPrintingService.GetLocationForBulkPrinting();
            });
        }
        /// <summary>
        /// Gets the category for bulk printing.
        /// </summary>
        /// <param name="currentUser">The current user.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCategoryForBulkPrinting(string currentUser)
        {
            return HandleException(() =>
            {
                return _invBulkLabelPrintingService.GetCategoryForBulkPrinting(currentUser);
            });
        }
        /// <summary>
        /// Gets the sub category.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetSubCategory(string category)
        {
            return HandleException(() =>
            {
                // Only category is sent, so no location or user narrows this request here.
                return _invBulkLabelPrintingService.GetSubCategory(category);
            });
        }
        /// <summary>
        /// Fills the data prod labels.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="isPrintPrice">if set to <c>true</c> [is print price].</param>
        /// <param name="price">The price.</param>
        /// <param name="priceBasedID">The price based identifier.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage FillDataProdLabels(string location, bool isPrintPrice, string price, string priceBasedID, string partNumber)
        {
            return HandleException(() =>
            {
                // price and priceBasedID arrive as strings and are not parsed here, so any number
                // format is left to the service call. partNumber is the last argument, after the
                // price values.
                return _invBulkLabelPrintingService.FillDataProdLabels(location, isPrintPrice, price, priceBasedID, partNumber);
            });
        }

        /// <summary>
        /// Gets the serial types details.
        /// </summary>
        /// <param name="serialType">Serial Type.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetSerialTypesDetails(string serialType)
        {
            return HandleException(() =>
            {
                return _invBulkLabelPrintingService.GetSerialTypesDetails(serialType);
            });
        }

        /// <summary>
        /// Gets the company data for company.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCompanyDataForCompany(string company)
        {
            return HandleException(() =>
            {
                return _invBulkLabelPrintingService.GetCompanyDataForCompany(company);
            });
        }
        #endregion
    }
}
