/*
 * Lists, saves and deletes job titles by forwarding each action to a JobTitleService built in the
 * constructor, with each call run inside the inherited HandleException helper.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...
    using Palladium.BusinessService.ControlPanel;
    using Palladium.Entities;
    using Palladium.WebAPI.Controllers.Common;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Net.Http;
    using System.Web.Http;

    #endregion ...
    public class JobTitleController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private...

        private readonly JobTitleService _jobTitleService;

        #endregion

        #region constructors

        public JobTitleController()
        {
            _jobTitleService = new JobTitleService();
        }

        #endregion

        #region GET


        public HttpResponseMessage GetAllJobTitles()
        {
            return HandleException<IEnumerable<JobTitleEntity>>(() =>
            {
                return _jobTitleService.GetAllJobTitles();
            });
        }
        #endregion
        #region POST,PUT


        /// <summary>
        /// The collection binds from the JSON body; Save is not a verb prefix, so the action
        /// answers POST.
        /// </summary>
        public HttpResponseMessage SaveJobTitles(ObservableCollection<JobTitleEntity> jobTitles)
        {
            return HandleException<string>(() =>
            {
                return _jobTitleService.SaveJobTitles(jobTitles);
            });
        }

        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE, and the numeric id binds from the
        /// URI.
        /// </summary>
        public HttpResponseMessage DeleteJobTitle(long id)
        {
            return HandleException<bool>(() =>
            {
                return _jobTitleService.DeleteJobTitle(id);
            });
        }

        #endregion
    }
}
