/*
 * Exposes inventory repacking operations as Web API actions. Each action forwards to
 * InvRepackingService inside a lambda given to the inherited HandleException, which returns the
 * HttpResponseMessage. The actions fetch document numbers, reasons and documents, look up part,
 * bill-of-materials, location and serial data, and file a completed repack document from JSON.
 * Several actions share one service method under different action names. One action builds a
 * separate opening-balances service on each call instead of using the shared field.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.Entities.Inventory;

namespace Palladium.WebAPI.Controllers.Inventory.Processing
{
    /// <summary>
    /// Fully qualified because System.Web.Http also declares an ApiController.
    /// </summary>
    public class InvRepackingController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Readonly, so the instance made in the constructor is the one every action uses.
        /// </summary>
        private readonly InvRepackingService _invRepackingService;

        public InvRepackingController()
        {
            _invRepackingService = new InvRepackingService();
        }

       
        public HttpResponseMessage GetNextDocNumber()
        {
            return HandleException(() =>
            {
                // Takes no input; the next document number comes entirely from the service.
                return _invRepackingService.GetNextDocNumber();

            });

        }
        public HttpResponseMessage GetIsAutoProjects()
        {
            return HandleException(() =>
            {
                return _invRepackingService.GetIsAutoProjects();
            });
        }
        public HttpResponseMessage GetReasons()
        {
            return HandleException(() =>
            {
                return _invRepackingService.GetReasons();
            });
        }
       

        public HttpResponseMessage GetInvRepackDoc(string id)
        {
            return HandleException(() =>
            {
                // This action and the one below both pass the same id string, to different service
                // methods.
                return this._invRepackingService.GetInvRepackDoc(id);
            });
        }
        public HttpResponseMessage GetInvRepackDocEntities(string id)
        {
            return HandleException(() =>
            {
                return this._invRepackingService.GetInvRepackDocEntities(id);
            });
        }
        [HttpPost]
        public HttpResponseMessage NavigateDocumentRepacking(ArrayList paramList)
        {
            

            return HandleException(() =>
            {
                
                // Element 0 is the document number as text; element 1 goes through
                // Convert.ToBoolean, which gives false for null and throws FormatException for
                // text other than "True" or "False".
                string documentNumber=Convert.ToString(paramList[0]);
                bool LoginStatus = Convert.ToBoolean(paramList[1]);
                return this._invRepackingService.NavigateDocumentRepacking(documentNumber,LoginStatus);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetInvRepackDocDTSerial(string id,int id1,bool id2)
        {
            return HandleException(() =>
            {
                // The three values are passed positionally as string, int and bool, in the order
                // they were bound from the query.
                return _invRepackingService.GetInvRepackDocDTSerial(id,id1,id2);
            });
        }
        public HttpResponseMessage FetchInvLocationInventoryRepack(string id, string id1)
        {
            return HandleException(() =>
            {
                // The action name differs from the service method it calls, FetchInvLocation; both
                // ids are passed positionally.
                return this._invRepackingService.FetchInvLocation(id,id1);
            });
        }

        public HttpResponseMessage GetInvDetails(string id, string id1)
        {
            return HandleException(() =>
            {
                return this._invRepackingService.GetInvDetails(id,id1);
            });
        }
        public HttpResponseMessage GetInvExtDetails(string id, string id1)
        {
            return HandleException(() =>
            {
                return this._invRepackingService.GetInvExtDetails(id,id1);
            });
        }
        public HttpResponseMessage GetInvSerialTypeData(string id)
        {
            
            return HandleException(() =>
            {
                // Calls the same service method as the GetInvRepackSerialTypeData action further
                // down, so both routes return the same data.
                return this._invRepackingService.GetInvRepackSerialTypeData(id);
            });
        }
        public HttpResponseMessage GetUserDataInvRepack(string id)
        {
            return HandleException(() =>
            {
                return this._invRepackingService.GetUserDataInvRepack(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetuFillInvRepackingData(string docNumber)
        {
            return HandleException(() =>
            {
                return this._invRepackingService.GetuFillInvRepackingData(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvRepackDocDTCount(string docNumber)
        {
            return HandleException(() =>
            {
                return this._invRepackingService.GetInvRepackDocDTCount(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetBomQtybyPartNumber(string partNumber)
        {
            return HandleException(() =>
            {
                return this._invRepackingService.GetBomQtybyPartNumber(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetItemTypeDetailsbyPartNumber(string partNumber)
        {
            return HandleException(() =>
            {
                // Keyed only by the part number string.
                return this._invRepackingService.GetItemTypeDetailsbyPartNumber(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetBomItemTypeDetailsbyPartNumber(string partNumber)
        {
            return HandleException(() =>
            {
                return this._invRepackingService.GetBomItemTypeDetailsbyPartNumber(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvRepackSerialTypeData(string id)
        {
            return HandleException(() => this._invRepackingService.GetInvRepackSerialTypeData(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInvBOMItemsForRepackage(string id)
        {
            // Calls the same service method as GetBomItemTypeDetailsbyPartNumber above, passing id
            // as the part number.
            return HandleException(() => this._invRepackingService.GetBomItemTypeDetailsbyPartNumber(id));
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultBinCodeRepack(string partNumber, string location)
        {
            // A new OpeningBalancesService is built on every call instead of using the repacking
            // service field; part number comes before location in the call.
            return HandleException(() => new Palladium.BusinessService.ControlPanel.OpeningBalancesService().GetDefaultBinCodeFromLocationAndPartNumber(partNumber, location));
        }

        /// <summary>
        /// Element 0 is the document, read from the JSON the client posts.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage FileRecordInvRepacking(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 goes through Convert.ToString and is then read as
                // InvRepackingHelperEntity JSON, so it must be JSON text for that shape.
                InvRepackingHelperEntity invRepackDocuments = JsonConvert.DeserializeObject<InvRepackingHelperEntity>(Convert.ToString(paramList[0]));

                return this._invRepackingService.FileRecordInvRepacking(invRepackDocuments);
            });
        }

    }

}
