/*
 * Maintains trade discount matrices through TradeDiscountMatrixService. It lists them, pages and
 * counts them by active flag and search text, reads matrix types and inventory, and adds, edits,
 * deletes and copies matrices. Read actions forward their bound arguments directly, while add,
 * edit and delete take an ArrayList whose slot 0 is matrix JSON or an id. The inherited
 * HandleException wraps every result except in Get, which builds its response directly.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using System.Collections;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Maintenance
{
    public class TradeDiscountMatrixController : Common.ApiController
    {
        private readonly TradeDiscountMatrixService _tradeDiscountMatrixService;

        public TradeDiscountMatrixController()
        {
            _tradeDiscountMatrixService = new TradeDiscountMatrixService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllTradeDiscMatrix()
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.GetAllTradeDiscMatrix();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTradeDiscountMatrixes()
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.GetTradeDiscountMatrixes();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTradeDiscountMatrixesData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.GetTradeDiscountMatrixesData(isActive, pageNumber, pageSize, searchText);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTradeDiscountMatrixesDataCount(bool isActive,string SearchText)
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.GetTradeDiscountMatrixesDataCount(isActive,SearchText);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTradeDiscountMatrixTypes()
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.GetTradeDiscountMatrixTypes();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTradeDiscountMatrixTypeDT()
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.GetTradeDiscountMatrixTypeDT();
            });
        }

        [HttpPost]
        public HttpResponseMessage AddTradeDiscountMatrix(ArrayList paramList)
        {
            return HandleException(() =>
            {
               TradeDiscountMatrixEntity tradeDiscountMatrix = new TradeDiscountMatrixEntity();
               // Slot 0 is the matrix as JSON text. Slot 1 must be a boxed bool for the direct
               // cast, so a string such as "true" throws InvalidCastException.
               tradeDiscountMatrix = JsonConvert.DeserializeObject<TradeDiscountMatrixEntity>(paramList[0].ToString());
                return _tradeDiscountMatrixService.AddTradeDiscountMatrix(tradeDiscountMatrix, (bool)paramList[1]);
            });
        }

        [HttpPost]
        public HttpResponseMessage EditTradeDiscountMatrix(ArrayList paramList)
        {
            return HandleException(() =>
            {
                TradeDiscountMatrixEntity tradeDiscountMatrix = new TradeDiscountMatrixEntity();
                tradeDiscountMatrix = JsonConvert.DeserializeObject<TradeDiscountMatrixEntity>(paramList[0].ToString());
                // Reads only slot 0 and passes no flag, unlike AddTradeDiscountMatrix.
                return _tradeDiscountMatrixService.EditTradeDiscountMatrix(tradeDiscountMatrix);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteTradeDiscountMatrix(ArrayList paramList)
        {
            return HandleException(() =>
            {              
                // Convert.ToString turns a null slot 0 into an empty string, and the service then
                // receives that as the id.
                return _tradeDiscountMatrixService.DeleteTradeDiscountMatrix(Convert.ToString(paramList[0]));
            });
        }

        [HttpGet]
        public HttpResponseMessage Get()
        {
            // Returns a fixed plain-text body with the default 200 status, without calling the
            // service or HandleException.
            var resp = new HttpResponseMessage()
            {
                Content = new StringContent("GET: Test message")
            };
            return resp;
        }

        [HttpGet]
        public HttpResponseMessage GetTradeDiscountInv(Guid guid, Byte type)
        {
            return HandleException(() =>
            {
                // guid and type are forwarded together; type is a byte, so it ranges from 0 to
                // 255.
                return _tradeDiscountMatrixService.GetTradeDiscountInv(guid,type);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetTradeDiscountInventroy()
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.GetTradeDiscountInventroy();
            });
        }

        [HttpGet]
        public HttpResponseMessage DeleteTradeDiscountMatrixType(Guid id)
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.DeleteTradeDiscountMatrixType(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage CopyTradeDiscountMatrix(string id)
        {
            return HandleException(() =>
            {
                return _tradeDiscountMatrixService.CopyTradeDiscountMatrix(id);
            });
        }
    }
}
