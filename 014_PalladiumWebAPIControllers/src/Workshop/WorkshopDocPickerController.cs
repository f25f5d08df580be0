/*
 * Feeds the workshop document pickers: serviceable items, owners, job templates, process
 * documents, open invoice job documents and work-in-progress data. Owners come from OwnersService,
 * using the paging and search fields of the posted search entity. Every other action goes to
 * WorkshopDocPickerService, some passing that entity whole and others simple values. Each action
 * runs its service call inside a lambda passed to the inherited HandleException.
 */
using Palladium.BusinessService.Workshop;
using Palladium.Entities;
using Palladium.Entities.Workshop;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class WorkshopDocPickerController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly WorkshopDocPickerService _workshopDocPickerService;
        private readonly Palladium.BusinessService.Workshop.OwnersService _ownersService;

        public WorkshopDocPickerController()
        {
            _workshopDocPickerService = new WorkshopDocPickerService();
            // Both services are created per controller instance, and only GetOwnersList uses the
            // owners service.
            _ownersService = new OwnersService();
        }

        [HttpPost]
        public HttpResponseMessage GetServiceableItemList(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            return HandleException<IEnumerable<ServiceableItemsEntity>>(() =>
            {
                return _workshopDocPickerService.GetServiceableItemList(workshopAdvSearchPickerEntity);
            }
            );
        }

        [HttpPost]
        public HttpResponseMessage GetOwnersList(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            return HandleException<IEnumerable<OwnerEntity>>(() =>
            {
                // Only PageSize, PageIndex and SearchText are read from the search entity. A
                // missing body leaves it null, and this dereference then throws inside the lambda.
                return _ownersService.GetOwnersList(workshopAdvSearchPickerEntity.PageSize, 
                    workshopAdvSearchPickerEntity.PageIndex, workshopAdvSearchPickerEntity.SearchText);
            }
            );
        }

        /// <summary>
        /// The two values bind from the request by the names id and id1 and are forwarded unchanged
        /// in that order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetServiceableItems(Boolean id, string id1)
        {
            return HandleException<IEnumerable<ServiceableItemsEntity>>(() =>
            {
                return _workshopDocPickerService.GetServiceableItems(id, id1);
            }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetJobTemplates(Boolean id)
        {
            return HandleException<IEnumerable<JobTemplateEntity>>(() =>
            {
                return _workshopDocPickerService.GetJobTemplates(id);
            }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetJobTemplatesByServiceableItemCode(string id)
        {
            return HandleException<IEnumerable<JobTemplateEntity>>(() =>
            {
                return _workshopDocPickerService.GetJobTemplatesByServiceableItemCode(id);
            }
           );
        }

        /// <summary>
        /// POST twin of the GET overload above, reading the serviceable item code from element 0 of
        /// the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetJobTemplatesByServiceableItemCode(ArrayList paramList)
        {
            return HandleException<IEnumerable<JobTemplateEntity>>(() =>
            {
                return _workshopDocPickerService.GetJobTemplatesByServiceableItemCode(Convert.ToString(paramList[0]));
            }
           );
        }

        [HttpGet]
        public HttpResponseMessage GetProcessDoc(int id, Boolean id1, Boolean id2)
        {
            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                return _workshopDocPickerService.GetProcessDoc(id, id1, id2);
            }
            );
        }

        /// <summary>
        /// Takes the same three values as the GET overload, by position: element 0 an integer,
        /// elements 1 and 2 flags. A fractional number in element 0 rounds to even, so 3.5 becomes
        /// 4.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetProcessDoc(ArrayList paramList)
        {
            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                return _workshopDocPickerService.GetProcessDoc(Convert.ToInt32(paramList[0]), Convert.ToBoolean(paramList[1]), Convert.ToBoolean(paramList[2]));
            }
            );
        }

        /// <summary>
        /// The list variant passes the whole search entity, unlike GetProcessDoc, which takes three
        /// scalar values.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetProcessDocList(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                return _workshopDocPickerService.GetProcessDocList(workshopAdvSearchPickerEntity);
            }
          );
        }

        [HttpGet]
        public HttpResponseMessage GetWSOpenInvoiceJobDoc(Boolean id)
        {
            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                return _workshopDocPickerService.GetWSOpenInvoiceJobDoc(id);
            }
            );
        }

        /// <summary>
        /// Takes no input and returns the WIP entities from the picker service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetWorkshopWIPData()
        {
            return HandleException<IEnumerable<WorkshopWIPEntity>>(() =>
            {
                return _workshopDocPickerService.GetWorkshopWIPData();
            }
            );
        }

    }
}
