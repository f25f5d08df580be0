/*
 * Serves reads and writes of inventory item descriptions and description auto-complete values,
 * with each action forwarding its arguments unchanged to one ItemDescriptionImportExportService.
 * Every action is marked HttpGet, including those that save, update or delete, so all arguments
 * arrive in the URI and none in a request body. Each service call is wrapped as a delegate in the
 * base HandleException. The list-returning actions name
 * IEnumerable<ItemDescriptionImportExportEntity> as its type argument, while the others let it be
 * inferred from the service's return type.
 */
#region Namespaces

using Palladium.BusinessService.ControlPanel;
using Palladium.Entities.ControlPanel;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

#endregion Namespaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class ItemDescriptionImportExportController : WebAPI.Controllers.Common.ApiController
    {
        #region Fields

        /// <summary>
        /// The field is not readonly, but it is assigned only in the constructor, so every action
        /// of an instance uses the same service object.
        /// </summary>
        private ItemDescriptionImportExportService _itemDescriptionImportExportService;

        #endregion Fields

        #region Constructor

        public ItemDescriptionImportExportController()
        {
            _itemDescriptionImportExportService = new ItemDescriptionImportExportService();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// UpdateInvDescriptionValue
        /// </summary>
        /// <param name="PartNum"></param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage UpdateInvDescriptionValue(string PartNum, string NewDescription)
        {
            // Both values come from the query string. If either is left out of the URL, Web API's
            // action selection does not match this method at all, rather than passing null.
            return HandleException(() => _itemDescriptionImportExportService.UpdateInvDescriptionValue(PartNum, NewDescription));
        }

        /// <summary>
        /// SaveInvDescriptionList
        /// </summary>
        /// <param name="Description">Description.</param>
        [HttpGet]
        public HttpResponseMessage SaveInvDescriptionList(string PartNum, string Description, string DescriptionValue)
        {
            // The description text travels in the query string, so callers must percent-encode any
            // reserved URL characters in it.
            return HandleException(() => _itemDescriptionImportExportService.SaveInvDescriptionList(PartNum, Description, DescriptionValue));
        }

        /// <summary>
        /// SaveInvDescriptionAutoComplete
        /// </summary>
        /// <param name="Value">Value.</param>
        /// <param name="Description">Description.</param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage SaveInvDescriptionAutoComplete(string Value, string Description)
        {
            // This action shares its verb and parameter names with
            // UpdateInvDescriptionAutoCompleteData, so the two can be told apart only by action
            // name.
            return HandleException(() => _itemDescriptionImportExportService.SaveInvDescriptionAutoComplete(Value, Description));
        }

        /// <summary>
        /// UpdateInvDescriptionAutoCompleteData
        /// </summary>
        /// <param name="Value">Value.</param>
        /// <param name="Description">Description.</param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage UpdateInvDescriptionAutoCompleteData(string Value, string Description)
        {
            return HandleException(() => _itemDescriptionImportExportService.UpdateInvDescriptionAutoCompleteData(Value, Description));
        }

        /// <summary>
        /// GetInvPartNumberData
        /// </summary>
        /// <param name="PartNum">PartNum.</param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage GetInvPartNumberData(string PartNum)
        {
            // The explicit type argument treats the delegate's result as
            // IEnumerable<ItemDescriptionImportExportEntity>, so the service's return value must
            // convert to that type for this to compile.
            return HandleException<IEnumerable<ItemDescriptionImportExportEntity>>(() =>
            {
                return _itemDescriptionImportExportService.GetInvPartNumberData(PartNum);
            });
        }

        /// <summary>
        /// GetDescriptionCount
        /// </summary>
        /// <param name="Description">Description.</param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage GetDescriptionCount(string Description)
        {
            // The description is passed through without trimming or checks, so the count depends
            // only on how the service matches it.
            return HandleException(() => _itemDescriptionImportExportService.GetDescriptionCount(Description));
        }

        /// <summary>
        /// GetPartNumberCount
        /// </summary>
        /// <param name="PartNumber">PartNumber.</param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage GetPartNumberCount(string PartNumber)
        {
            return HandleException(() => _itemDescriptionImportExportService.GetPartNumberCount(PartNumber));
        }

        /// <summary>
        /// DeleteInvDescriptionList
        /// </summary>
        /// <param name="PartNumber">PartNumber.</param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage DeleteInvDescriptionList(string PartNumber)
        {
            // Only the part number is sent, and what gets removed for it is decided entirely
            // inside the service's DeleteInvDescriptionList.
            return HandleException(() => _itemDescriptionImportExportService.DeleteInvDescriptionList(PartNumber));
        }

        /// <summary>
        /// GetInvDescriptionListByPartNum
        /// </summary>
        /// <param name="PartNum">PartNum.</param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage GetInvDescriptionListByPartNum(string PartNum)
        {
            return HandleException<IEnumerable<ItemDescriptionImportExportEntity>>(() =>
            {
                return _itemDescriptionImportExportService.GetInvDescriptionListByPartNum(PartNum);
            });
        }

        /// <summary>
        /// The two parameterless list actions differ only in the service method they call:
        /// GetInvDescriptionList here and GetInvDescriptionData below.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvDescriptionList()
        {
            return HandleException<IEnumerable<ItemDescriptionImportExportEntity>>(() =>
            {
                return _itemDescriptionImportExportService.GetInvDescriptionList();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvDescriptionData()
        {
            return HandleException<IEnumerable<ItemDescriptionImportExportEntity>>(() =>
            {
                return _itemDescriptionImportExportService.GetInvDescriptionData();
            });
        }

        #endregion Methods
    }
}
