/*
 * Adds a Bellenor package manifest in code, registering one stylesheet, two scripts and one
 * dashboard view under App_Plugins/Bellenor.
 */
using System.Collections.Generic;
using Umbraco.Cms.Core.Manifest;

namespace ValtaRa;

internal class BellenorManifestFilter : IManifestFilter
{
    public void Filter(List<PackageManifest> manifests)
    {
        // Appends to the list rather than replacing it, so the manifests already found stay in
        // place.
        manifests.Add(new PackageManifest
        {
            PackageName = "Bellenor",
            Stylesheets = new[]
            {
                 "/App_Plugins/Bellenor/css/bellenor.css"
            },
            Scripts = new[]
            {
                "/App_Plugins/Bellenor/controllers/bellenor.controller.js",
                "/App_Plugins/Bellenor/services/bellenor.service.js"
            },
            Dashboards = new[]
            {
                new ManifestDashboard
                {
                    // The dashboard appears only in the Content section; weight -10 sorts it
                    // before dashboards with higher weights.
                    Alias = "ValtaRa",
                    View = "/App_Plugins/Bellenor/dashboard/ValtaRa.html",
                    Sections = new[]
                    {
                        Umbraco.Cms.Core.Constants.Applications.Content
                    },
                    Weight = -10
                }
            }
        });
    }
}
