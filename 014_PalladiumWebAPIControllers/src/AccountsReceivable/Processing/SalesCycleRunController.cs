/*
 * Exposes delivery-method and invoice-item lookups and two update calls for a sales cycle run.
 * Each forwards its string key to SalesCycleRunService inside a delegate given to the base class's
 * HandleException. The two lookups are GET by their Get name prefix.
 */
#region NameSpace
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
	public class SalesCycleRunController : ApiController
	{
		
		readonly SalesCycleRunService _salesCycleRunService;
		public SalesCycleRunController()
		{
			_salesCycleRunService = new SalesCycleRunService();
		}

		#region GET LIST

		public HttpResponseMessage GetDelMethods(string id)
		{
			return HandleException<IEnumerable<SalesCycleRunEntity>>(() =>
			{
				return _salesCycleRunService.GetDelMethods(id);
			});
		}

		public HttpResponseMessage GetInvoiceItems(string id)
		{
			return HandleException<IEnumerable<InventoryPickerSalesCyclesEntity>>(() =>
			{
				return _salesCycleRunService.GetInvoiceItems(id);
			});
		}

		#endregion

		#region UPDATE

		/// <summary>
		/// Has no verb attribute and no verb name prefix, so Web API's convention makes this action
		/// POST-only; id still binds from the URI.
		/// </summary>
		public HttpResponseMessage UpdateRunTime(string id)
		{
			return HandleException<String>(() =>
			{
				return _salesCycleRunService.UpdateRunTime(id);
			});
		}
		/// <summary>
		/// POST-only for the same reason. It calls UpdateDeliveryMethod, a different name from the
		/// action, and id1 is a Boolean read from the URI, such as true or false in the query.
		/// </summary>
		public HttpResponseMessage UpdateDelivery(string id, Boolean id1)
		{
			return HandleException<String>(() =>
			{
				return _salesCycleRunService.UpdateDeliveryMethod(id,id1);
			});
		}

		#endregion
	}
}
