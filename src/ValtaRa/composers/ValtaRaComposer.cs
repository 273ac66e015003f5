/*
 * Adds the Bellenor manifest filter and binds DashboardSettings from the Bellenor:Dashboard
 * configuration section, so the API controller can read those options.
 */
using Microsoft.Extensions.DependencyInjection;
using Umbraco.Cms.Core.Composing;
using Umbraco.Cms.Core.DependencyInjection;
using Umbraco.Cms.Core.Manifest;
using ValtaRa.Configuration;

namespace ValtaRa;

public class ValtaRaComposer : IComposer
{
    public void Compose(IUmbracoBuilder builder)
    {
        builder.ManifestFilters().Append<BellenorManifestFilter>();
        builder
            .Services
            .AddOptions<DashboardSettings>()
            .Bind(builder.Config.GetSection("Bellenor:Dashboard"));
    }
}
