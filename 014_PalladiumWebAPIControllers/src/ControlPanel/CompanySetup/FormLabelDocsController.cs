/*
 * Reads, adds and deletes form document sets through FormLabelDocsService. Every action takes an
 * ArrayList of positional values. Those values are unpacked in order inside the lambda given to
 * the base class's HandleException, so the client must send them in the order read here.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class FormLabelDocsController : ApiController
    {
        private FormLabelDocsService _formLabelDocsService;


        public FormLabelDocsController()
        {
            _formLabelDocsService = new FormLabelDocsService();
        }

        [HttpPost]
        public HttpResponseMessage GetFormDocs(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Position 0 is the active flag and position 1 the sync-batch flag.
                // Convert.ToBoolean yields false for a null element and accepts "true" or "false"
                // text in any letter case. Any other text throws FormatException.
                bool isActive = Convert.ToBoolean(paramList[0]);
                bool syncBatchDone = Convert.ToBoolean(paramList[1]);
                return _formLabelDocsService.GetFormDocs(isActive, syncBatchDone);
            });
        }

        [HttpPost]
        public HttpResponseMessage AddFormDocSet(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The entity comes from position 0 as JSON text parsed with Json.NET, and any
                // further list elements are ignored.
                FormLabelDocsEntity FormLabelDocsEntity = JsonConvert.DeserializeObject<FormLabelDocsEntity>(Convert.ToString(paramList[0]));
                return _formLabelDocsService.AddFormDocSet(FormLabelDocsEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteFormDocsSet(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Deletion takes two flags and no key. Position 0 feeds IsPalonline and position 1
                // syncBatchDone, the same order as GetFormDocs.
                bool IsPalonline = Convert.ToBoolean(paramList[0]);
                bool syncBatchDone = Convert.ToBoolean(paramList[1]);
                return _formLabelDocsService.DeleteFormDocsSet(IsPalonline, syncBatchDone);
            });
        }
    }
}
