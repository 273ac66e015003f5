/*
 * Registers the handler that adds the Bellenor API base URL to the back-office server variables
 * when Umbraco parses them.
 */
using Umbraco.Cms.Core.Composing;
using Umbraco.Cms.Core.DependencyInjection;
using Umbraco.Cms.Core.Notifications;
using ValtaRa.Notifications;

namespace ValtaRa;

public class BellenorComposer : IComposer
{
    public void Compose(IUmbracoBuilder builder)
    {
        builder.AddNotificationHandler<ServerVariablesParsingNotification, bellenorServerVariablesHandler>();
    }
}
