/*
 * Exposes container-picking operations over HTTP. Each action unpacks a positional ArrayList
 * posted by the client into typed arguments and passes them to the ContainerPickerService created
 * in the constructor. The work runs inside HandleException, which builds the HttpResponseMessage
 * from the lambda's result. Element positions are fixed, so client and controller must agree on
 * their order.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    public class ContainerPickerController : Common.ApiController
    {
        private readonly ContainerPickerService _containerPickerService;
        public ContainerPickerController()
        {
            _containerPickerService = new ContainerPickerService();
        }
        [HttpPost]
        public HttpResponseMessage GetContainerPickerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Direct casts need each element to hold exactly that boxed type; a missing index
                // or a different type throws inside the lambda.
                string containerNumber = (string)paramList[0];
                bool isShippedTab = (bool)paramList[1];
                bool isTransferOnlyTab = (bool)paramList[2];
                string WH = (string)paramList[3];
                string userId = (string)paramList[4];
                // ToList materializes the service's sequence before HandleException builds the
                // response.
                return _containerPickerService.GetContainerPickerData(containerNumber, isShippedTab, userId, isTransferOnlyTab, WH).ToList();
            });
        }
        public HttpResponseMessage MarkAsShippedContainer(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // ToString followed by JArray.Parse accepts element 0 either as a JSON array token
                // or as a string holding array text.
                List<ContainerEntity> containerEntityList = (JArray.Parse(paramList[0].ToString())).ToObject<List<ContainerEntity>>();
                string containerNumber = (string)paramList[1];
                string trackingNumber = (string)paramList[2];
                string userId = (string)paramList[3];
                // Convert.ToDateTime accepts a DateTime or a parsable date string, and a null
                // element yields DateTime.MinValue.
                DateTime shippedDate = Convert.ToDateTime(paramList[4]);
                return _containerPickerService.MarkAsShippedContainer(containerEntityList, containerNumber, trackingNumber, userId, shippedDate);
            });
        }
    }
}
