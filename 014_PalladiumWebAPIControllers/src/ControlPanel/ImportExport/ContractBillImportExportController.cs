/*
 * Exports contract bill data for a date window and imports contract bills together with a tax code
 * set, through one ContractBillInvoiceImportExportService per controller. Both POST actions take
 * an untyped ArrayList whose items are read by position, so client and controller must agree on
 * the order and on each item's JSON shape. Each service call runs as a delegate inside the base
 * HandleException, and that method's HttpResponseMessage is returned.
 */
#region NameSpaces

using Palladium.BusinessService.ControlPanel;
using Palladium.Common.Enums;
using Palladium.Entities;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

#endregion NameSpaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class ContractBillImportExportController : WebAPI.Controllers.Common.ApiController
    {
        #region Fields

        private readonly ContractBillInvoiceImportExportService _contractBillInvoiceImportExportService;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContractBillImportExportController" /> class.
        /// </summary>
        public ContractBillImportExportController()
        {
            _contractBillInvoiceImportExportService = new ContractBillInvoiceImportExportService();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns Contract Bill List
        /// </summary>
        /// <returns> </returns>
        [HttpPost]
        public HttpResponseMessage GetContractBillData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DateTime fromDate = Convert.ToDateTime(paramList[0]);
                DateTime toDate = Convert.ToDateTime(paramList[1]);
                // Index 2 holds the numeric DateFilter value; for example, 1 becomes
                // (DateFilter)1. The cast does not check that the value is a defined member, and a
                // number outside the Int16 range throws OverflowException.
                DateFilter dateFilterEnum = (DateFilter)Convert.ToInt16(paramList[2]);
                return _contractBillInvoiceImportExportService.GetDataContractBillData(fromDate, toDate, dateFilterEnum);
            });
        }

        /// <summary>
        /// Import Contract Bill
        /// </summary>
        /// <param name="paramList"> </param>
        [HttpPost]
        public HttpResponseMessage ImportContractBillData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Json.NET leaves nested JSON arrays and objects inside an ArrayList as JArray and
                // JObject. Index 0 must therefore be a JSON array of bills and index 1 a JSON
                // object, and any other shape fails the cast with InvalidCastException.
                List<ContractBillEntity> contractBillImportData = ((Newtonsoft.Json.Linq.JArray)paramList[0]).ToObject<List<ContractBillEntity>>();
                clTaxCodes taxCodesEntity = ((Newtonsoft.Json.Linq.JObject)paramList[1]).ToObject<clTaxCodes>();
                return _contractBillInvoiceImportExportService.ImportContractBillData(contractBillImportData, taxCodesEntity);
            });
        }

        #endregion Methods
    }
}
