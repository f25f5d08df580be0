/*
 * Exposes the company-setup data-integrity checks and repairs as HTTP actions over one
 * DataIntegrityService. All actions except FixInventory pass their bound parameters straight into
 * a single service method. That call runs inside a lambda given to the base class's
 * HandleException, which turns the result into the HttpResponseMessage. FixInventory alone
 * reshapes its input: it unpacks a posted ArrayList of JSON tokens into typed entities before the
 * call. The controller holds no state besides the service reference set in its constructor, so the
 * controller itself needs no call order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Entities.Business;
using Palladium.WebAPI;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class DataIntegrityController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and readonly afterwards, so every action on this
        /// instance uses the same service object.
        /// </summary>
        private readonly DataIntegrityService _dataIntegrityService;

        /// <summary>
        /// The service is built with new rather than passed in, so each controller instance gets
        /// its own service and the service type can only be swapped by editing this line.
        /// </summary>
        public DataIntegrityController()
        {
            _dataIntegrityService = new DataIntegrityService();
        }
        public HttpResponseMessage GetAllAccounts()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetAllAccounts();
            });

        }
        [HttpGet]
        public HttpResponseMessage GetDocuments(DateTime StartDate, DateTime EndDate, string SearchText)
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetDocuments(StartDate, EndDate, SearchText);
            });

        }
        [HttpGet]
        public HttpResponseMessage GetAllSalesDeposite()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetAllSalesDeposite();
            });

        }
        public HttpResponseMessage GetAccountSummary()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetAccountSummary();
            });

        }
        public HttpResponseMessage GetOpenRecInv()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetOpenRecInv();
            });

        }
        public HttpResponseMessage GetOpenRecInvSeparate()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetOpenRecInvSeparate();
            });

        }
        public HttpResponseMessage GetSalesDeposite()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetSalesDeposite();
            });

        }
        public HttpResponseMessage GetOpenPayInv()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetOpenPayInv();
            });

        }
        [HttpGet]
        public HttpResponseMessage GetAllPurchasePrepayments()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetAllPurchasePrepayments();
            });

        }
        [HttpGet]
        public HttpResponseMessage CorrectInventoryStockAndFillMissingDocumentBinEntries(string userName)
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.CorrectInventoryStockAndFillMissingDocumentBinEntries(userName);
            });

        }
        public HttpResponseMessage GetOpenPayInvSeparate()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetOpenPayInvSeparate();
            });

        }
        public HttpResponseMessage GetPurchasePrepayments()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetPurchasePrepayments();
            });

        }
        public HttpResponseMessage GetAccountWithLYBal()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetAccountWithLYBal();
            });

        }
        public HttpResponseMessage GetAccountWithJournalVariance()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetAccountWithJournalVariance();
            });

        }
        public HttpResponseMessage GetDuplicateStatusMove()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetDuplicateStatusMove();
            });

        }
        public HttpResponseMessage GetLocationVariance()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetLocationVariance();
            });

        }
        public HttpResponseMessage GetQuantityVariance()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetQuantityVariance();
            });

        }
        public HttpResponseMessage GetNegInvMovingAvg()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetNegInvMovingAvg();
            });

        }
        public HttpResponseMessage GetUnbalancedInvCount()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetUnbalancedInvCount();
            });

        }
        public HttpResponseMessage GetInvEntity()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetInvEntity();
            });

        }
        public HttpResponseMessage GetOrphanedValuesCount()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetOrphanedValuesCount();
            });

        }
        public HttpResponseMessage GetInvTrackingDataCount()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetInvTrackingDataCount();
            });

        }
        public HttpResponseMessage GetConnection()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetConnection();
            });

        }

        [HttpPost]
        public HttpResponseMessage FixInventory(ArrayList paramList)
        {
            return base.HandleException(() =>
            {
                // The explicit JArray cast expects element 0 to arrive as a nested JSON array. A
                // JSON object or string there fails the cast, a null element fails at ToObject,
                // and a list with no element 0 fails at the indexer, all inside the
                // HandleException lambda.
                var accountSummaryTempEntity = ((Newtonsoft.Json.Linq.JArray)paramList[0]).ToObject<List<InvSummaryEntity>>();
                // Element 1 must likewise be a JSON object. Its properties map onto
                // GLEntryHelperEntity by Json.NET's usual name matching, with unmatched properties
                // skipped.
                var _helperEntity = ((Newtonsoft.Json.Linq.JObject)paramList[1]).ToObject<GLEntryHelperEntity>();
                // ToObject keeps array order, so the service receives the summary rows in the
                // order the client posted them.
                return _dataIntegrityService.FixInventory(accountSummaryTempEntity,_helperEntity);
            });

        }
        public HttpResponseMessage GetCheckIntegrityLocations()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetCheckIntegrityLocations();
            });

        }
        /// <summary>
        /// This id is a string, while the items action below takes a long, so the two lookups
        /// accept ids of different shapes.
        /// </summary>
        public HttpResponseMessage GetCheckIntegrityBinLocations(string id)
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetCheckIntegrityBinLocations(id);
            });

        }
        /// <summary>
        /// The id must bind as a 64-bit whole number before the service can be called.
        /// </summary>
        public HttpResponseMessage GetCheckIntegrityBinLocationsItems(long id)
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetCheckIntegrityBinLocationsItems(id);
            });

        }
        public HttpResponseMessage GetCheckIntegrityBankTransactionIncorrectEntries()
        {
            return base.HandleException(() =>
            {
                return _dataIntegrityService.GetCheckIntegrityBankTransactionIncorrectEntries();
            });

        }
        public HttpResponseMessage RecalculateOnHandQuantitiesAndValuesClick()
        {
            return base.HandleException(() =>
            {
                // Takes no input; the scope of the recalculation is set entirely inside the
                // service.
                return _dataIntegrityService.RecalculateOnHandQuantitiesAndValuesClick();
            });

        }
    }
}
