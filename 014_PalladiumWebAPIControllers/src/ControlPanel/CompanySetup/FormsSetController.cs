namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...

    using Palladium.BusinessService.ControlPanel;
    using Palladium.WebAPI.Controllers.Common;
    using Palladium.Entities;
    using System.Net.Http;
    using System.Collections.Generic;
    using System.Web.Http;
    using System.Collections;

    #endregion ...

    /// <summary>
    /// Match Forms controller class.
    /// </summary>
    public class FormsSetController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private...
        private readonly FormsSetsService _FormSetService;


        /// <summary>
        /// Default constructor
        /// </summary>
        public FormsSetController()
        {
            _FormSetService = new FormsSetsService();
        }

        /// <summary>
        /// Connection string parameterised constructor
        /// </summary>
        /// <param name="connectionString">DB connection string</param>
        public FormsSetController(string connectionString)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _FormSetService = new FormsSetsService(connectionString);
            }
            else
            {
                _FormSetService = new FormsSetsService();
            }
        }
        #endregion


        #region GET
        /// <summary>
        /// Get global form set.
        /// </summary>
        /// <returns>FormsEntity</returns>
        public HttpResponseMessage GetGlobalFormsSets()
        {
            // Global and local sets are read by separate service calls; global is shared, local
            // belongs to the current set.
            return HandleException<FormsEntity>(() =>
            {
                return _FormSetService.GetGlobalFormsSets();
            });
        }

        /// <summary>
        /// Get Local Forms Sets.
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetLocalFormsSets()
        {
            return HandleException<FormsEntity>(() =>
            {
                return _FormSetService.GetLocalFormsSets();
            });
        }

        /// <summary>
        /// Retrieve POS Setup to Match data
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetLocalFormsPSets()
        {
            return HandleException<FormsPEntity>(() =>
            {
                return _FormSetService.GetLocalFormsPSets();
            });
        }

        /// <summary>
        /// Get form ptbl data.
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetFormPTBLData(System.Collections.ArrayList paramList)
        {
            return HandleException<IEnumerable<FormsPTBLEntity>>(() =>
            {
                // The set name is read from the first element of the posted list.
                string pOffSetName = paramList[0].ToString();

                return _FormSetService.GetFormPTBLData(pOffSetName);
            });
        }

        /// <summary>
        /// Update form pbtl.
        /// </summary>
        /// <param name="pDataList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdatePTBLSettings(List<FormsPTBLEntity> pDataList)
        {
            return HandleException<bool>(() =>
            {
                return _FormSetService.UpdatePTBLSettings(pDataList);
            });
        }

        /// <summary>
        /// Method to Get AP_To_MDaP Value to be Shown or Not for Windows Forms.
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetAPToMDaPValue()
        {
            return HandleException<bool>(() =>
            {
                return _FormSetService.GetAPToMDaPValue();
            });
        }
        #endregion

        #region POST, PUT

        /// <summary>
        /// To delete all local set.
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage DeleteAllLocalSet()
        {
            return HandleException<string>(() =>
            {
                return _FormSetService.DeleteAllLocalSet();
            });
        }

        /// <summary>
        /// To delete current local set.
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage DeleteCurrentLocalSet()
        {
            return HandleException<string>(() =>
            {
                return _FormSetService.DeleteCurrentLocalSet();
            });
        }

        /// <summary>
        /// To delete all set.
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage DeleteAllSet()
        {
            return HandleException<string>(() =>
            {
                return _FormSetService.DeleteAllSet();
            });
        }

        /// <summary>
        /// To save local form set details.
        /// </summary>
        /// <param name="pRequestEntity">FormSetsSaveRequestEntity</param>
        /// <returns></returns>
        public HttpResponseMessage SaveFormsSet(FormSetsSaveRequestEntity pRequestEntity)
        {
            return HandleException<string>(() =>
            {
                return _FormSetService.SaveFormsSet(pRequestEntity);
            });
        }

        /// <summary>
        /// Get customer Inv. Doc.
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetCustomerInvDocList(System.Collections.ArrayList paramList)
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                string pCurrentSOFormDocName = paramList[0].ToString();

                return _FormSetService.GetCustomerInvDocList(pCurrentSOFormDocName);
            });
        }

        /// <summary>
        /// Get customer SO Doc.
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetCustomerSODocList(System.Collections.ArrayList paramList)
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                string pCurrentName = paramList[0].ToString();

                return _FormSetService.GetCustomerSODocList(pCurrentName);
            });
        }

        /// <summary>
        /// Get customer so doc list.
        /// </summary>
        /// <param name="pCurrentSOFormDocName"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetCustomerSODocList(string pCurrentSOFormDocName)
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _FormSetService.GetCustomerSODocList(pCurrentSOFormDocName);
            });
        }
        #endregion
    }
}
