/*
 * Removes Umbraco's ContentDashboard from the back-office dashboards collection at startup and
 * leaves the other dashboards registered.
 */
using Umbraco.Cms.Core.Composing;
using Umbraco.Cms.Core.Dashboards;
using Umbraco.Cms.Core.DependencyInjection;
using Umbraco.Cms.Core.Notifications;
using Umbraco.Cms.Core.Services;

namespace ValtaRa;

public class RemoveGettingStartedDashboard : IComposer
{
    public void Compose(IUmbracoBuilder builder) => builder.Dashboards().Remove<ContentDashboard>();
}
