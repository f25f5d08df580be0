/*
 * Manages inventory part images through one InvImportImagesService. Its actions list all part
 * numbers, fetch the images for one part, save a batch, and delete either by image ID or by part
 * name. Each action only forwards its argument to the service inside HandleException and returns
 * the response that wrapper produces.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class InvImportImagesController : Common.ApiController
    {
        /// <summary>
        /// Readonly, so the service instance set in the constructor is the one used for the
        /// controller's whole lifetime.
        /// </summary>
        readonly InvImportImagesService _invImportImagesService;

        public InvImportImagesController()
        {
            _invImportImagesService = new InvImportImagesService();
        }

        /// <summary>
        /// Takes no input yet is marked HttpPost, unlike GetImagesByPartNumber, so callers must
        /// send this read as a POST.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllInventoryPartNumber()
        {
            return HandleException(() =>
            {
                return _invImportImagesService.GetAllInventoryPartNumber();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetImagesByPartNumber(string partNumber)
        {
            return HandleException(() =>
            {
                return _invImportImagesService.GetImagesByPartNumber(partNumber);
            });
        }

        /// <summary>
        /// The whole collection goes to the service in one call; the controller does not check it
        /// for null or for being empty.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveInventoryImages(ObservableCollection<InventoryImagesEntity> inventoryImages)
        {
            return HandleException(() =>
            {
                return _invImportImagesService.SaveInventoryImages(inventoryImages);
            });
        }

        /// <summary>
        /// Deletes the images associated to the id
        /// </summary>
        /// <param name="imgId">ImageId to be deletd</param>
        [HttpPost]
        public HttpResponseMessage DeleteImagesById(long imgId)
        {
            return HandleException(() =>
            {
                return _invImportImagesService.DeleteImagesById(imgId);
            });
        }

        /// <summary>
        /// Deletes the images associated to the PartNumber
        /// </summary>
        /// <param name="strPartName">PartName</param>
        [HttpPost]
        public HttpResponseMessage DeleteImagesByPartName(string strPartName)
        {
            return HandleException(() =>
            {
                return _invImportImagesService.DeleteImagesByPartName(strPartName);
            });
        }
    }

}
