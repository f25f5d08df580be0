/*
 * Reads, adds and deletes form document settings and adds label document sets through a
 * FormDocsService created in the constructor. Actions taking an ArrayList read the JSON body by
 * position and convert each element before calling the service. Every call runs inside the
 * inherited HandleException helper.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...

	using System.Collections.Generic;
	using System.Net.Http;
	using System.Web.Http;

	using Palladium.BusinessService.ControlPanel;
	using Palladium.Entities;
	using Palladium.WebAPI.Controllers.Common;

    #endregion ...

    /// <summary>
    /// Form Docs controller class.
    /// </summary>
	public class FormDocsController : Palladium.WebAPI.Controllers.Common.ApiController
	{
        #region Private...
        private readonly FormDocsService _FormDocsService;

        /// <summary>
        /// Default constructor
        /// </summary>
        public FormDocsController()
        {
            _FormDocsService = new FormDocsService();
        }
        #endregion

        #region POST, PUT
        /// <summary>
        /// Get FormDocs Details.
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetFormDocs(System.Collections.ArrayList paramList)
        {
            // The HttpPost attribute overrides the Get prefix, which would otherwise make this
            // action GET-only, so the ArrayList can bind from the request body.
            return HandleException<IEnumerable<FormDocsEntity>>(() =>
            {
                // Indexes 0 and 2 must be JSON booleans or the direct casts throw.
                bool rIsInvOrder = (bool)paramList[0];
                // int.Parse accepts either a JSON number or numeric text through ToString. The
                // enum cast does not check the value, so an undefined number still yields a
                // PL_INV_SO_DocType.
                PL_INV_SO_DocType rDocType = (PL_INV_SO_DocType)int.Parse(paramList[1].ToString());
                bool rIsMainSetUpSet = (bool)paramList[2];

                return _FormDocsService.GetFormDocs(rIsInvOrder, rDocType, rIsMainSetUpSet);
            });
        }

        /// <summary>
        /// Add form docs
        /// </summary>
        /// <param name="pRequestEntity"></param>
        /// <returns></returns>
        public HttpResponseMessage AddFormDocSet(FormDocsEntity pRequestEntity)
        {
            return HandleException<string>(() =>
            {
                return _FormDocsService.AddFormDocSet(pRequestEntity);
            });
        }

        /// <summary>
        /// Delete form docs setting.
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage DeleteFormDocsSet(System.Collections.ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                bool rIsInvOrder = (bool)paramList[0];
                bool rIsMainSetUpSet = (bool)paramList[1];

                // The third service argument is always false from this action.
                return _FormDocsService.DeleteFormDocsSet(rIsInvOrder, rIsMainSetUpSet, false);
            });
        }

        [HttpPost]
        public HttpResponseMessage AddLabelDocSet(System.Collections.ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // The first element must be a JSON object token; the cast throws for arrays or
                // primitives before ToObject maps it onto FormDocsEntity.
                FormDocsEntity pRequestEntity = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<FormDocsEntity>();

                return _FormDocsService.AddLabelDocSet(pRequestEntity);
            });
        }


        #endregion
    }
}
