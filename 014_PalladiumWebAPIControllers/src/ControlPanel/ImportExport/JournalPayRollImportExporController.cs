/*
 * Answers two lookups, one by GL number and one by account plus department, through a
 * JournalPayRollImportExporService created in the constructor. Each action forwards its arguments
 * to the service inside the base HandleException and names an explicit result type.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class JournalPayRollImportExporController : WebAPI.Controllers.Common.ApiController
    {
        private JournalPayRollImportExporService _journalPayRollImportExporService;
        public JournalPayRollImportExporController()
        {
            _journalPayRollImportExporService = new JournalPayRollImportExporService();
        }

        [HttpGet]
        public HttpResponseMessage GetAccountsByGLNumber(string gLNumber)
        {
            // HandleException<int> fixes the delegate's result as an int, so the service's
            // GetAccountsByGLNumber must return an int or a type that converts to it implicitly.
            return HandleException<int>(() =>
            {
                return _journalPayRollImportExporService.GetAccountsByGLNumber(gLNumber);
            });
        }

        /// <summary>
        /// GetDataByAccDpt
        /// </summary>
        /// <param name="Account">Account.</param>
        /// <param name="Dept">Dept.</param>
        /// <returns> </returns>
        [HttpGet]
        public HttpResponseMessage GetDataByAccDpt(string Account, string Dept)
        {
            return HandleException<IEnumerable<DepartmentEntity>>(() =>
            {
                return _journalPayRollImportExporService.GetDataByAccDpt(Account, Dept);
            });
        }
    }
}
