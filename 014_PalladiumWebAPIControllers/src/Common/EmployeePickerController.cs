using Palladium.BusinessService;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Common
{
    /// <summary>
    /// Contractor to handle all the web API calls releted to Employee Picker

    /// </summary>
    /// <seealso cref="Palladium.WebAPI.Controllers.Common.ApiController" />
    public class EmployeePickerController :  ApiController
    {
        /// <summary>
        /// The employee picker service
        /// </summary>
        private EmployeePickerService _employeePickerService;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeePickerController"/> class.
        /// </summary>
        public EmployeePickerController()
        {
            _employeePickerService = new EmployeePickerService();
        }

        #region HTTPGET
        /// <summary>
        /// Gets the employees for picker.
        /// </summary>
        /// <param name="SearchText">The search text.</param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetEmployeesForPicker(string SearchText)
        {
            // SearchText is forwarded unchanged and is null when the query omits it. No trimming
            // or validation happens here.
            return HandleException(() =>
            {
                return _employeePickerService.GetEmployeesForPicker(SearchText);
            });
        }
        #endregion
    }
}
