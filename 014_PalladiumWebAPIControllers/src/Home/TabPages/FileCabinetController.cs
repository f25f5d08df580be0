/*
 * Exposes file cabinet operations as HTTP actions that forward to one FileCabinetService held per
 * controller instance. Each action passes its service call as a lambda to HandleException, which
 * returns the HttpResponseMessage.
 */
using System.Collections.Generic;
using System.Net.Http;
using Palladium.BusinessService.Home;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;


namespace Palladium.WebAPI.Controllers.Home.TabPages
{
    public class FileCabinetController : ApiController
    {
        private FileCabinetService _fileCabinetService;
        public FileCabinetController()
        {
            _fileCabinetService = new FileCabinetService();
        }



        public HttpResponseMessage GetFiles()
        {
            return HandleException(() =>
            {
                return _fileCabinetService.GetFiles();
            });
        }

        /// <summary>
        /// The parameter named id carries the whole FileEntity collection, which goes to SaveFiles.
        /// </summary>
        public HttpResponseMessage FileDataList(IEnumerable<FileEntity> id)
        {
            return HandleException(() =>
            {
                return _fileCabinetService.SaveFiles(id);
            });
        }

        /// <summary>
        /// The string id goes unchanged to DeleteFile.
        /// </summary>
        public HttpResponseMessage DeleteFileFromTable(string id)
        {

            return HandleException(() =>
            {
                return _fileCabinetService.DeleteFile(id);
            });
        }
    }
}
