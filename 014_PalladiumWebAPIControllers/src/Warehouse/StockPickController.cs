/*
 * Exposes stock-pick operations over Web API as thin wrappers around one StockPickService: loading
 * pick documents and their details, serial, lot and inventory data, document navigation, removal
 * and processing. Most lookups come in pairs, a GET taking route values and a POST taking a
 * positional ArrayList body, and both call the same service method. Most actions hand a lambda to
 * the inherited HandleException and return the response it builds. The exceptions are
 * ProcessDocument's short-list null return and the two ext-data actions that unpack their list
 * before that call.
 */
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    /// <summary>
    /// Qualified as Common.ApiController because System.Web.Http, also imported, has its own
    /// ApiController, so the bare name would be ambiguous.
    /// </summary>
    public class StockPickController : Common.ApiController
    {
        private readonly StockPickService _stockPickService;

        public StockPickController()
        {
            _stockPickService = new StockPickService();
        }

        /// <summary>
        /// Parameterless actions whose names start with Get are matched to GET by Web API's naming
        /// convention, even without an attribute.
        /// </summary>
        public HttpResponseMessage GetStockPickDefaultNotes()
        {
            return HandleException(() =>
            {
                return _stockPickService.GetStockPickDefaultNotes();
            });
        }

        public HttpResponseMessage GetInventorySerialTypesCount()
        {
            return HandleException(() =>
            {
                return _stockPickService.GetInventorySerialTypesCount();
            });
        }

        /// <summary>
        /// In this GET form the document id comes from the route or query string as id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage LoadDocumentForConversion(string id)
        {
            return HandleException(() =>
            {
                return _stockPickService.LoadDocumentForConversion(id);
            });
        }

        /// <summary>
        /// The POST overloads read the same values from body positions instead. Here index 0 is the
        /// document id, converted by Convert.ToString, so a null entry becomes an empty string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage LoadDocumentForConversion(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _stockPickService.LoadDocumentForConversion(Convert.ToString(paramList[0]));
            });
        }

        [HttpGet]
        public HttpResponseMessage ListPickTicketsDTBin(string id)
        {
            return HandleException(() =>
            {
                return _stockPickService.ListPickTicketsDTBin(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage ListPickTicketsDTBin(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _stockPickService.ListPickTicketsDTBin(Convert.ToString(paramList[0]));
            });
        }

        [HttpGet]
        public HttpResponseMessage LoadDocumentForConversionDetails(string id)
        {
            return HandleException(() =>
            {
                return _stockPickService.LoadDocumentForConversionDetails(id);
            });
        }

        /// <summary>
        /// id1 arrives as text, and Convert.ToBoolean accepts only true or false in any letter
        /// case. Null maps to false, and any other text throws FormatException inside
        /// HandleException.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage LoadDocumentForConversionDetails(string id, string id1)
        {
            return HandleException(() =>
            {
                return _stockPickService.LoadDocumentForConversionDetails(id, Convert.ToBoolean(id1));
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadDocumentForConversionDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _stockPickService.LoadDocumentForConversionDetails(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1]));
            });
        }

        // To GetCreditHolds.
        [HttpGet]
        public HttpResponseMessage GetCreditHoldsData(string id)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetCreditHoldsData(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCreditHoldsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetCreditHoldsData(Convert.ToString(paramList[0]));
            });
        }

        /// <summary>
        /// The single-id form fixes the flag to false, the same as calling the two-value form with
        /// id1 set to false.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPickTicketsDetailSerialData(string id)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetPickTicketsDetailSerialData(id, false);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPickTicketsDetailSerialData(string id, string id1)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetPickTicketsDetailSerialData(id, Convert.ToBoolean(id1));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPickTicketsDetailSerialData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetPickTicketsDetailSerialData(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1]));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetStockPickUserData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This is a direct cast, not a Convert call, so the entry must be a string or
                // null; anything else throws InvalidCastException inside the lambda.
                string NextId = (string)paramList[0];
                return _stockPickService.GetStockPickUserData(NextId);
            });
        }
        /// <summary>
        /// Makes the same service call as the ArrayList overload below, but binds the three values
        /// as separate parameters.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryLotExtData(string partNumber, string location, long BinId)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetInventoryLotExtData(partNumber, location, BinId);
            });
        }
        /// <summary>
        /// The two string route values, id and id1, go to the service unchanged, unlike the boolean
        /// conversions in other actions.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetFileRecordDataStockPicker(string id, string id1)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetFileRecordDataStockPicker(id, id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetFileRecordDataStockPicker(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetFileRecordDataStockPicker(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventorySerialExtData(ArrayList paramList)
        {
            // These values are unpacked before HandleException is called, so a short list or a
            // value that Convert rejects throws outside it. A null bin id becomes 0.
            string partNumber = Convert.ToString(paramList[0]);
            string location = Convert.ToString(paramList[1]);
            long binId = Convert.ToInt64(paramList[2]);
            return HandleException(() =>
            {
                return _stockPickService.GetInventorySerialExtData(partNumber, location, binId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryLotExtData(ArrayList paramList)
        {
            string partNumber = Convert.ToString(paramList[0]);
            string location = Convert.ToString(paramList[1]);
            long binId = Convert.ToInt64(paramList[2]);
            return HandleException(() =>
            {
                return _stockPickService.GetInventoryLotExtData(partNumber, location, binId);
            });
        }
        
        public HttpResponseMessage GetAllInventoryData()
        {
            return HandleException(() =>
            {
                return _stockPickService.GetAllInventoryData();
            });
        }
        /// <summary>
        /// Uses the part-number-list overload of the service's GetAllInventoryData rather than a
        /// separately named method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryStockPickData(List<String> partNumberList)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetAllInventoryData(partNumberList);
            });
        }

        public HttpResponseMessage GetAllInventoryExtData()
        {
            return HandleException(() =>
            {
                return _stockPickService.GetAllInventoryExtData();
            });
        }
        /// <summary>
        /// Likewise calls the list overload of GetAllInventoryExtData.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryExtData(List<String> partNumberList)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetAllInventoryExtData(partNumberList);
            });
        }

        /// <summary>
        /// This action has no verb attribute and its name does not start with a verb, so Web API
        /// routes it as POST by default. Positions are 0 for the document type, 1 for the customer
        /// number and 2 for the loadFrist flag.
        /// </summary>
        public HttpResponseMessage NavigateDocumentNumberByCustomerForStockPick(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docType = (string)paramList[0];
                string customerNo = (string)paramList[1];
                bool loadFrist = Convert.ToBoolean(paramList[2]);
                return _stockPickService.NavigateDocumentNumberByCustomer(docType, customerNo, loadFrist);
            });
        }

        /// <summary>
        /// Here the flag sits at index 1 and the document id at index 2, a different order from the
        /// by-customer action.
        /// </summary>
        public HttpResponseMessage NavigateDocumentNumberByNumberForStockPick(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docType = (string)paramList[0];
                bool loadFrist = Convert.ToBoolean(paramList[1]);

                string id = (string)paramList[2];
                return _stockPickService.NavigateDocumentNumberByNumber(docType, loadFrist, id);
            });
        }

        public HttpResponseMessage RemoveStockPick(ArrayList paramList)
        {
          return  HandleException(() =>
            {
                // Positions 0 to 4 use direct casts, so each entry must already have its exact
                // runtime type: string, string, bool, DateTime, string.
                string docType = (string)paramList[0];
                string docId = (string)paramList[1];
                bool isDtSaved = (bool)paramList[2];
                DateTime today = (DateTime)paramList[3];
                string User = (string)paramList[4];

                // Index 6 holds the pick-ticket detail rows and index 5 the serial numbers.
                // ToString followed by JArray.Parse accepts either a JSON string or an already
                // parsed JArray, and anything other than a JSON array throws.
                var invDt = Newtonsoft.Json.Linq.JArray.Parse(paramList[6].ToString());
                List<PickTicketsDTEntity> pickTicketDT = ((Newtonsoft.Json.Linq.JToken)invDt).ToObject<List<PickTicketsDTEntity>>();

                var pickTicketsSerialEntity = Newtonsoft.Json.Linq.JArray.Parse(paramList[5].ToString());
                List<SerialNumberAdjustEntity> pickTicketSerialNumbers = ((Newtonsoft.Json.Linq.JToken)pickTicketsSerialEntity).ToObject<List<SerialNumberAdjustEntity>>();

                return _stockPickService.RemoveStockPick(docType, docId, isDtSaved, today, User, pickTicketSerialNumbers, pickTicketDT);
            });
        }

        [HttpPost]
        public HttpResponseMessage ProcessDocument(ArrayList paramList)
        {
            // A list with fewer than nine entries returns null without calling the service or
            // HandleException. After this check, indices 9 to 12 are still read without a count
            // check, so a full call carries at least 13 entries.
            if (paramList.Count > 8)
            {
                return HandleException(() =>
                {
                    // Index 5 holds the detail-row JSON. It is parsed first, so a malformed array
                    // there fails before any other entry is read.
                    var snaEntity = Newtonsoft.Json.Linq.JArray.Parse(paramList[5].ToString());
                    List<PickTicketsDTEntity> stockPickDtEntity = ((Newtonsoft.Json.Linq.JToken)snaEntity).ToObject<List<PickTicketsDTEntity>>();

                    string docType = (string)paramList[0];
                    DateTime StartDate = (DateTime)paramList[1];
                    DateTime EndDate = (DateTime)paramList[2];
                    string PricingMethod = (string)paramList[3];
                    string DocId = (string)paramList[4];

                    string Notes = (string)paramList[6];

                    // Lot entries at index 7 are optional: a null or empty entry leaves an empty
                    // list, never null.
                    var plslInvLotEntity = new List<InvExtBinEntity>();
                    if (!string.IsNullOrEmpty(Convert.ToString(paramList[7])))
                    {
                        var palInvLotEntity = Newtonsoft.Json.Linq.JArray.Parse(Convert.ToString(paramList[7]));
                        plslInvLotEntity = ((Newtonsoft.Json.Linq.JToken)palInvLotEntity).ToObject<List<InvExtBinEntity>>();
                    }

                    // Indices 8 and 9 are cast straight to bool, so they must hold real booleans.
                    // Index 12 goes through Convert.ToBoolean and also accepts true or false text,
                    // or null.
                    bool isLotApsPart = (bool)paramList[8];

                    bool isLotChecked = (bool)paramList[9];

                    string LocationNo = (string)paramList[10];

                    var plslSerialEntity = new List<SerialNumberAdjustEntity>();
                    // Serial entries at index 11 follow the same rule as the lot list and default
                    // to an empty list.
                    if (!string.IsNullOrEmpty(Convert.ToString(paramList[11])))
                    {
                        var palSerialEntity = Newtonsoft.Json.Linq.JArray.Parse(paramList[11].ToString());
                        plslSerialEntity = ((Newtonsoft.Json.Linq.JToken)palSerialEntity).ToObject<List<SerialNumberAdjustEntity>>();
                    }

                    bool isSerialApsPart = Convert.ToBoolean(paramList[12]);

                    // Indices 13 and 14 may be absent or empty, and then these stay null rather
                    // than empty. For example, a 13-entry list passes null for both to the
                    // service.
                    List<InvBOMEntity> pickSplittedInvBomList = null;

                    if (paramList.Count > 13 && !string.IsNullOrEmpty(Convert.ToString(paramList[13])))
                    {
                        var manufactInvBomEntity = Newtonsoft.Json.Linq.JArray.Parse(Convert.ToString(paramList[13]));
                        pickSplittedInvBomList = ((Newtonsoft.Json.Linq.JToken)manufactInvBomEntity).ToObject<List<InvBOMEntity>>();
                    }

                    List<InvExtBinEntity> pickInvEntity = null;

                    if (paramList.Count > 14 && !string.IsNullOrEmpty(Convert.ToString(paramList[14])))
                    {
                        var manufactInvBinEntity = Newtonsoft.Json.Linq.JArray.Parse(Convert.ToString(paramList[14]));
                        pickInvEntity = ((Newtonsoft.Json.Linq.JToken)manufactInvBinEntity).ToObject<List<InvExtBinEntity>>();
                    }

                    // Fifteen values go to the service in its own parameter order, which differs
                    // from the list order: the detail rows from index 5 come after the document
                    // id.
                    return _stockPickService.ProcessDocument(docType, StartDate, EndDate, PricingMethod, DocId, stockPickDtEntity, Notes, plslInvLotEntity, isLotApsPart, isLotChecked, LocationNo, plslSerialEntity, isSerialApsPart, pickSplittedInvBomList, pickInvEntity);

                });
            }
            return null;
        }
                
        [HttpGet]
        public HttpResponseMessage GetInventorySerialTypeData(string id)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetInventorySerialTypeData(id);
            });
        }

        /// <summary>
        /// This action and the lookups below take at most one route id and forward it unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAllStockPickDocuments()
        {
            return HandleException(() =>
            {
                return _stockPickService.GetAllStockPickDocuments();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerInfoByCustomerNo(string id)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetCustomerInfoByCustomerNo(id);
            });
        }

        /// <summary>
        /// Passes part number and location as bound to the service's GetInvTypeForBOMFromStockpick
        /// method.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvTypeForBOM(string partNumber, string location)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetInvTypeForBOMFromStockpick(partNumber, location);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerPricelistData(string id)
        {
            return HandleException(() =>
            {
                return _stockPickService.GetCustomerPricelistData(id);
            });
        }

        // Location bin security
        [HttpGet]
        public HttpResponseMessage GetLocationBinSecurityData()
        {
            return HandleException(() =>
            {
                return _stockPickService.GetLocationBinSecurityData();
            });          
        }
    }
}
