/*
 * Manages profit-center templates through a CentersTemplatesService created with the controller.
 * GET actions page and search templates, or fetch the center rows linked to a template name. POST
 * actions read the template name from slot 0 of a positional ArrayList. For adds and updates they
 * read further slots for profile text, a custom-type flag, a replacement name, or a center id and
 * item order. All work runs inside HandleException, which builds the HTTP response from the
 * service result.
 */
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.ProfitCenters
{
public class CentersTemplatesController : ApiController
{
    /// <summary>
    /// A single service instance shared by every action here.
    /// </summary>
    private Palladium.BusinessService.GeneralLedger.ProfitCenters.CentersTemplatesService _centersTemplatesService;

    public CentersTemplatesController()
    {
        _centersTemplatesService = new Palladium.BusinessService.GeneralLedger.ProfitCenters.CentersTemplatesService();
    }

    #region DataFetch

    /// <summary>
    /// pageNumber and pageSize are passed on unchecked, so the service decides how zero or negative
    /// values behave.
    /// </summary>
    [HttpGet]
    public HttpResponseMessage GetTemplates(int pageNumber, int pageSize, string searchText)
    {
        return HandleException(() =>
        {
            return _centersTemplatesService.GetTemplates(pageNumber, pageSize, searchText);
        });
    }

    [HttpGet]
    public HttpResponseMessage GetTblCentersTByTemplate(string template)
    {
        return HandleException(() =>
        {
            return _centersTemplatesService.GetTblCentersTByTemplate(template);
        });
    }

    [HttpGet]
    public HttpResponseMessage GetTblCentersByTemplate(string template)
    {
        return HandleException(() =>
        {
            return _centersTemplatesService.GetTblCentersByTemplate(template);
        });
    }

    #endregion

    [HttpPost]
    public HttpResponseMessage GetCentreTemplateDataCount(ArrayList paramList)
    {
        return HandleException(() =>
        {
            // The count is requested by POST with the template name in slot 0.
            string template = Convert.ToString(paramList[0]);
            return _centersTemplatesService.GetCentreTemplateDataCount(template);
        });
    }

    [HttpPost]
    public HttpResponseMessage DeleteTblCentersTByTempName(ArrayList paramList)
    {
        return HandleException(() =>
        {
            string template = Convert.ToString(paramList[0]);
            return _centersTemplatesService.DeleteTblCentersTByTempName(template);
        });
    }

    [HttpPost]
    public HttpResponseMessage DeleteTblCentersTDT(ArrayList paramList)
    {
        return HandleException(() =>
        {
            string template = Convert.ToString(paramList[0]);
            // Deletes by template name only, like DeleteTblCentersTByTempName, but through a
            // different service method.
            return _centersTemplatesService.DeleteTblCentersTDT(template);
        });
    }
    [HttpPost]
    public HttpResponseMessage AddTblCentersT(ArrayList paramList)
    {
        return HandleException(() =>
        {
            string template = Convert.ToString(paramList[0]);
            string profileInfo = Convert.ToString(paramList[1]);
            // Convert.ToBoolean accepts true or false text in any case and throws FormatException
            // on other text.
            bool centreTypeCustom = Convert.ToBoolean(paramList[2]);
            return _centersTemplatesService.AddTblCentersT(template, profileInfo, centreTypeCustom);
        });
    }

    [HttpPost]
    public HttpResponseMessage UpdateTblCentersT(ArrayList paramList)
    {
        return HandleException(() =>
        {
            string template = Convert.ToString(paramList[0]);
            string profileInfo = Convert.ToString(paramList[1]);
            bool centreTypeCustom = Convert.ToBoolean(paramList[2]);
            // Slot 3 is updTemplate, passed after the same three values that AddTblCentersT takes
            // from slots 0 to 2.
            string updTemplate = Convert.ToString(paramList[3]);
            return _centersTemplatesService.UpdateTblCentersT(template, profileInfo, centreTypeCustom, updTemplate);
        });
    }

    [HttpPost]
    public HttpResponseMessage AddTblCentersTDT(ArrayList paramList)
    {
        return HandleException(() =>
        {
            string template = Convert.ToString(paramList[0]);
            // Slot 1 must be GUID text, parsed with Guid.Parse. Slot 2 is the item order as a
            // decimal, so a fractional order such as 1.5 is accepted.
            Guid centreID = Guid.Parse(Convert.ToString(paramList[1]));
            decimal itemOrder = Convert.ToDecimal(paramList[2]);
            return _centersTemplatesService.AddTblCentersTDT(template, centreID, itemOrder);
        });
    }
}
}
