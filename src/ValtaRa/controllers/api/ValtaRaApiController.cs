/*
 * An authorized back-office JSON controller: the server-variables handler targets GetApi to build
 * its base URL, and GetSettings returns the bound DashboardSettings.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Umbraco.Cms.Web.BackOffice.Controllers;
using Umbraco.Cms.Web.Common.Attributes;
using ValtaRa.Configuration;

namespace ValtaRa.Controllers;

public class ValtaRaApiController : UmbracoAuthorizedJsonController
{
    private readonly IOptions<DashboardSettings> _dashboardSettings;
    public ValtaRaApiController(IOptions<DashboardSettings> dashboardSettings) => _dashboardSettings = dashboardSettings;
    public bool GetApi() => true;

    [HttpGet]
    public IActionResult GetSettings() => Ok(_dashboardSettings.Value);
}
