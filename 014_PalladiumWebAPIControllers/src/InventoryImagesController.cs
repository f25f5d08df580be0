/*
 * Returns inventory image lists and single images. The single-image action writes the stored image
 * to a PNG file under ~/ImagesPath and answers with raw bytes typed image/png. When no record is
 * found, it falls back to ~/Images/noimage.png.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers
{
    public class InventoryImagesController : Common.ApiController
    {
        private readonly InventoryImagesService _inventoryImagesService;

        public InventoryImagesController()
        {
            // A non-empty "d" query value is stored in session as dbName before the service is
            // built. An absent or empty value leaves any earlier session value in place.
            var dbName = HttpContext.Current.Request.QueryString["d"];

            if (!string.IsNullOrEmpty(dbName))
            {
                HttpContext.Current.Session["dbName"] = dbName;
            }

            _inventoryImagesService = new InventoryImagesService();
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryImages(string id)
        {
            return HandleException(() => _inventoryImagesService.GetInventoryImages(id));
            
        }

        [AllowAnonymous]
        [HttpGet]
        public HttpResponseMessage GetInventoryImage(int id)
        {
            // This action is not wrapped in HandleException, so any failure here escapes the
            // action.
            var result = new HttpResponseMessage(HttpStatusCode.OK);
            MemoryStream memoryStream = null;

            InventoryImagesEntity image = _inventoryImagesService.GetInventoryImage(id);

            var dir = "~/ImagesPath";
            var path = HttpContext.Current.Server.MapPath(dir);
            //if the directory doesn't exist, create it!
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            
            if (image != null)
            {
                 
                // For ImageID 7 and PartNumber "A B/1" this gives "7_A+B%2F1.png". UrlEncode turns
                // spaces into + and slashes into %2F, so the part number stays inside one file
                // name.
                var fileName = path + '/' + image.ImageID + '_' + WebUtility.UrlEncode(image.PartNumber) + ".png";
                if (File.Exists(fileName))
                    File.Delete(fileName);

                memoryStream = new MemoryStream(image.ImageData);
                Image.FromStream(memoryStream).Save(fileName, ImageFormat.Png);
            }
            else
            {
                using (var fileStream = new FileStream(HttpContext.Current.Server.MapPath("~/Images/noimage.png"), FileMode.Open, FileAccess.Read))
                using (var lImage = Image.FromStream(fileStream))
                {
                    memoryStream = new MemoryStream();
                    lImage.Save(memoryStream, ImageFormat.Png);
                }
            }

            // For a found record, this sends the stored ImageData bytes as they were loaded, not
            // the PNG written to disk. Only the fallback path re-encodes the image to PNG.
            result.Content = new ByteArrayContent(memoryStream.ToArray());
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("image/png");
            return result;

        }
    }
}
