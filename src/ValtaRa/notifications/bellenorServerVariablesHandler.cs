/*
 * Adds a bellenor entry to the back-office server variables whose bellenorService key holds
 * ValtaRaApiController's base URL, so client scripts can reach the API.
 */
using Microsoft.AspNetCore.Routing;
using System.Collections.Generic;
using Umbraco.Cms.Core.Events;
using Umbraco.Cms.Core.Notifications;
using Umbraco.Extensions;
using ValtaRa.Controllers;

namespace ValtaRa.Notifications;

internal class bellenorServerVariablesHandler : INotificationHandler<ServerVariablesParsingNotification>
{
    private readonly LinkGenerator _linkGenerator;
    public bellenorServerVariablesHandler(LinkGenerator linkGenerator) => _linkGenerator = linkGenerator;

    public void Handle(ServerVariablesParsingNotification notification)
    {
        // The lambda is never run; the generator reads GetApi from the expression and returns the
        // URL with the action name trimmed off.
        notification.ServerVariables.Add("bellenor", new Dictionary<string, object>
        {
            { "bellenorService", _linkGenerator.GetUmbracoApiServiceBaseUrl<ValtaRaApiController>(controller => controller.GetApi()) }
        });
    }
}
