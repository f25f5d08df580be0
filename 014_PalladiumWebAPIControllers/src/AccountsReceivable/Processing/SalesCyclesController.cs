/*
 * Lists, pages, counts, deletes and saves sales cycles, and fetches their customer, inventory and
 * price-list lines, all via SalesCyclesService. The read and delete actions forward values bound
 * from the URI. Saving first unpacks a positional JSON array into an entity and two picker
 * collections, then makes one service call. Each service call runs in a delegate passed to the
 * base class's HandleException.
 */
#region NameSpace
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
	public class SalesCyclesController : ApiController
	{

		readonly SalesCyclesService _salesCyclesService;
		public SalesCyclesController()
		{
			_salesCyclesService = new SalesCyclesService();
		}

		#region GET LIST

		public HttpResponseMessage GetSalesCycles()
		{
			return HandleException<IEnumerable<SalesCyclesEntity>>(() =>
			{
				return _salesCyclesService.GetSalesCycles();
			});
		}

		public HttpResponseMessage GetCustomersSalesCycles(string id)
		{
			return HandleException<IEnumerable<UserPickerSalesCyclesEntity>>(() =>
			{
				return _salesCyclesService.GetCustomersSalesCycles(id);
			});
		}

		public HttpResponseMessage GetInventorySalesCycles(string id)
		{
			return HandleException<IEnumerable<InventoryPickerSalesCyclesEntity>>(() =>
			{
				return _salesCyclesService.GetInventorySalesCycles(id);
			});
		}

		/// <summary>
		/// The page number, page size and search text come from the URI and go straight to the
		/// service, which does the paging.
		/// </summary>
		public HttpResponseMessage GetSalesCyclesData(int pageNumber, int pageSize, string searchText)
		{
			return HandleException<IEnumerable<SalesCyclesEntity>>(() =>
			{
				return _salesCyclesService.GetSalesCyclesData(pageNumber, pageSize, searchText);
			});
		}

		public HttpResponseMessage GetSalesCyclesDataCount(string SearchText)
		{
			return HandleException<int>(() =>
			{
				return _salesCyclesService.GetSalesCyclesDataCount(SearchText);
			});
		}

		#endregion

		#region DELETE

		/// <summary>
		/// The Delete name prefix maps this action to HTTP DELETE by Web API convention; the
		/// service reports a bool.
		/// </summary>
		public HttpResponseMessage DeleteSalesCycle(string id)
		{
			return HandleException<bool>(() =>
			{
				return _salesCyclesService.DeleteSalesCycle(id);
			});
		}

		#endregion

		#region SAVE

		[HttpPost]
		public HttpResponseMessage SaveSalesCycle(ArrayList paramList)
		{
			return HandleException<String>(() =>
			{
				SalesCyclesEntity salesCyclesEntity = new SalesCyclesEntity();
				// Each element is turned into text with Convert.ToString and parsed as JSON.
				// Element 0 must therefore print as the sales cycle JSON, and elements 1 and 2 as
				// JSON arrays of picker rows.
				salesCyclesEntity = Newtonsoft.Json.JsonConvert.DeserializeObject<SalesCyclesEntity>(Convert.ToString(paramList[0]));

				ObservableCollection<UserPickerSalesCyclesEntity> UserPickerCollection = new ObservableCollection<UserPickerSalesCyclesEntity>();
				UserPickerCollection = Newtonsoft.Json.JsonConvert.DeserializeObject<ObservableCollection<UserPickerSalesCyclesEntity>> (Convert.ToString(paramList[1]));

				ObservableCollection<InventoryPickerSalesCyclesEntity> InventoryPickerCollection = new ObservableCollection<InventoryPickerSalesCyclesEntity>();
				InventoryPickerCollection = Newtonsoft.Json.JsonConvert.DeserializeObject<ObservableCollection<InventoryPickerSalesCyclesEntity>>(Convert.ToString(paramList[2]));


				// The array must hold at least five elements because index 4 is read for the
				// Boolean. The raw text of element 0 is passed alongside its parsed entity, and
				// ToList throws if either collection deserialized to null.
				return _salesCyclesService.SaveSalesCycle(Convert.ToString(paramList[0]),
					salesCyclesEntity, 
					UserPickerCollection.ToList(),
					 InventoryPickerCollection.ToList(),
					(Convert.ToBoolean(paramList[4])));

			});
		}

		#endregion

		#region PRICE LIST
		public HttpResponseMessage GetPriceListSalesCycles(string id)
		{
			return HandleException<IEnumerable<InvPriceEntity>>(() =>
			{
				return _salesCyclesService.GetPriceListSalesCycles(id);
			});
		}
		#endregion

	}
}
