/*
 * Exposes sales-person performance reports as POST actions. Each action takes a positional
 * ArrayList, converts its entries to typed values and forwards them to one
 * RptSalesPersonsPerformanceService method. The conversion and the service call both run inside a
 * lambda handed to HandleException, which turns the lambda's result into the HttpResponseMessage.
 * Every action except the grid and purchase-adjustment actions reads the same four positions:
 * sales-person OIDs string, start date, end date and exclude flag.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities.Inventory;
using System.Web.Mvc;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptSalesPersonsPerformanceController: ApiController
    {
	/// <summary>
	/// Built once per controller instance in the constructor and used by every action. No other
	/// state is shared between actions.
	/// </summary>
	private RptSalesPersonsPerformanceService _RptSalesPersonsPerformanceService;

	public RptSalesPersonsPerformanceController()
	{
	    _RptSalesPersonsPerformanceService = new RptSalesPersonsPerformanceService();
	}

        [HttpPost]    
        public HttpResponseMessage SalesPersonsPerformanceGrid(ArrayList paramList)
	{
	    // The list is read inside the lambda, so a short list or a failed conversion is thrown
	    // from within the code passed to HandleException. A short list makes ArrayList throw
	    // ArgumentOutOfRangeException.
	    return HandleException(() =>
	    {
		// Convert.ToString turns a null entry into an empty string, so the service does not get
		// null here. Entries of other types become text through their ToString.
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
		// The type argument fixes the row type the service's generic grid method produces for this
		// action.
		return _RptSalesPersonsPerformanceService.SalesPersonsPerformanceGrid<SalesPersonsPerformanceGridEntity>(SalesPersonOIDs);
	    });
	}

	[HttpPost]
	public HttpResponseMessage SalesPersonsPerfSumReport(ArrayList paramList)
	{
	    return HandleException(() =>
	    {
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
		// Convert.ToDateTime parses strings with the server's current culture, so a purely numeric
		// day-and-month string is read in that culture's order. A null entry becomes
		// DateTime.MinValue instead of failing.
		var DateFrom = Convert.ToDateTime(paramList[1]);
		var DateTo = Convert.ToDateTime(paramList[2]);
		// Convert.ToBoolean accepts a bool or the text "True" or "False" in any letter case. Any
		// other text throws FormatException, and a null entry gives false.
		var ExcludeType = Convert.ToBoolean(paramList[3]);
		
		return _RptSalesPersonsPerformanceService.SalesPersonsPerfSumReport(SalesPersonOIDs, DateFrom, DateTo, ExcludeType);
	    });
	}

	[HttpPost]
	public HttpResponseMessage SalesPersonsPrefGSumReport(ArrayList paramList)
	{
	    return HandleException(() =>
	    {
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
		var DateFrom = Convert.ToDateTime(paramList[1]);
		var DateTo = Convert.ToDateTime(paramList[2]);
		var ExcludeType = Convert.ToBoolean(paramList[3]);

		return _RptSalesPersonsPerformanceService.SalesPersonsPrefGSumReport(SalesPersonOIDs, DateFrom, DateTo, ExcludeType);
	    });
	}

	[HttpPost]
	public HttpResponseMessage SalesPersonsPrefReport(ArrayList paramList)
	{
	    return HandleException(() =>
	    {
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
		var DateFrom = Convert.ToDateTime(paramList[1]);
		var DateTo = Convert.ToDateTime(paramList[2]);
		var ExcludeType = Convert.ToBoolean(paramList[3]);

		return _RptSalesPersonsPerformanceService.SalesPersonsPrefReport(SalesPersonOIDs, DateFrom, DateTo, ExcludeType);
	    });
	}

	[HttpPost]
	public HttpResponseMessage SalesPersonsPerfGReport(ArrayList paramList)
	{
	    return HandleException(() =>
	    {
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
		var DateFrom = Convert.ToDateTime(paramList[1]);
		var DateTo = Convert.ToDateTime(paramList[2]);
		var ExcludeType = Convert.ToBoolean(paramList[3]);

		return _RptSalesPersonsPerformanceService.SalesPersonsPerfGReport(SalesPersonOIDs, DateFrom, DateTo, ExcludeType);
	    });
	}

	[HttpPost]
	public HttpResponseMessage SalesPersonsPrefAdjReport(ArrayList paramList)
	{
	    return HandleException(() =>
	    {
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
		var DateFrom = Convert.ToDateTime(paramList[1]);
		var DateTo = Convert.ToDateTime(paramList[2]);
		var ExcludeType = Convert.ToBoolean(paramList[3]);

		return _RptSalesPersonsPerformanceService.SalesPersonsPrefAdjReport(SalesPersonOIDs, DateFrom, DateTo, ExcludeType);
	    });
	}

	[HttpPost]
	public HttpResponseMessage SalesPersonsPerfPurchAdjReport(ArrayList paramList)
	{
	    return HandleException(() =>
	    {
		// This action has no sales-person or exclude arguments. The dates sit at positions 0 and
		// 1, so here the client needs only a two-entry list.
		var DateFrom = Convert.ToDateTime(paramList[0]);
		var DateTo = Convert.ToDateTime(paramList[1]);

		return _RptSalesPersonsPerformanceService.SalesPersonsPerfPurchAdjReport(DateFrom, DateTo);
	    });
	}

	[HttpPost]
	public HttpResponseMessage SalesPersonsPerfIFDrillReport(ArrayList paramList)
	{
	    return HandleException(() =>
	    {
		// The two drill-down actions take the same four-position layout as the summary reports;
		// only the service method they call differs.
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
		var DateFrom = Convert.ToDateTime(paramList[1]);
		var DateTo = Convert.ToDateTime(paramList[2]);
		var ExcludeType = Convert.ToBoolean(paramList[3]);

		return _RptSalesPersonsPerformanceService.SalesPersonsPerfIFDrillReport(SalesPersonOIDs, DateFrom, DateTo, ExcludeType);
	    });
	}

	[HttpPost]
	public HttpResponseMessage SalesPersonsPerfElseDrillReport(ArrayList paramList)
	{
	    return HandleException(() =>
	    {
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
		var DateFrom = Convert.ToDateTime(paramList[1]);
		var DateTo = Convert.ToDateTime(paramList[2]);
		var ExcludeType = Convert.ToBoolean(paramList[3]);

		return _RptSalesPersonsPerformanceService.SalesPersonsPerfElseDrillReport(SalesPersonOIDs, DateFrom, DateTo, ExcludeType);
	    });
	}
    }
}
