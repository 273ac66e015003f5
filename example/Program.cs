// The Umbraco host's part: Umbraco's builder composes the package; /umbraco is a plain backoffice.
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Logging.Abstractions;
using Umbraco.Cms.Core;
using Umbraco.Cms.Core.Composing;
using Umbraco.Cms.Core.Dashboards;
using Umbraco.Cms.Core.DependencyInjection;
using Umbraco.Cms.Core.Events;
using Umbraco.Cms.Core.Manifest;
using Umbraco.Cms.Core.Notifications;

// Starts a bare ASP.NET Core host whose services come from the package's composers, run through an
// UmbracoBuilder over the app's own service collection, and serves one page at /umbraco that
// imitates the backoffice shell. Static files come from node_modules as web root and from the
// package's App_Plugins folder. The page handler publishes the server-variables notification so
// registered handlers can add entries. It then renders those variables, the manifests' stylesheets
// and scripts, and the content-section dashboards. Controllers are mapped to answer the package's
// API calls.
var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, WebRootPath = "node_modules" });
// Turning off build-time validation means registered services are resolved only when first
// requested, not all checked when Build runs.
builder.Host.UseDefaultServiceProvider(options => options.ValidateOnBuild = false);
var loggerFactory = NullLoggerFactory.Instance;
// Composers are found by scanning assemblies reached from this program's assembly; the null logger
// factory discards their logging.
var typeFinder = new TypeFinder(loggerFactory.CreateLogger<TypeFinder>(), new DefaultUmbracoAssemblyProvider(typeof(Program).Assembly, loggerFactory), []);
// AddComposers runs each composer found, and Build registers the collections they filled,
// including the dashboards and manifest filters the page reads.
new UmbracoBuilder(builder.Services, builder.Configuration, new TypeLoader(typeFinder, loggerFactory.CreateLogger<TypeLoader>())).AddComposers().Build();
builder.Services.AddSingleton<IManifestParser, ManifestParser>().AddControllers();

var app = builder.Build();
// The first call serves node_modules, so /angular/angular.min.js resolves; the second maps
// /App_Plugins onto the package folder.
app.UseStaticFiles().UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.GetFullPath("../src/ValtaRa/App_Plugins", app.Environment.ContentRootPath)),
    RequestPath = "/App_Plugins"
});
app.MapControllers();
app.MapGet("/umbraco", async (IEventAggregator eventAggregator, IManifestParser manifestParser, DashboardCollection dashboards) =>
{
    // The dictionary starts empty and is filled by notification handlers during PublishAsync, so
    // it is serialized only after the await.
    var notification = new ServerVariablesParsingNotification(new Dictionary<string, object>());
    await eventAggregator.PublishAsync(notification);
    var manifests = manifestParser.GetManifests();
    // With $$, double braces interpolate and single braces stay literal JavaScript.
    return Results.Content($$"""
        <html ng-app="umbraco"><script src="/angular/angular.min.js"></script>
        <script>var Umbraco = { Sys: { ServerVariables: {{System.Text.Json.JsonSerializer.Serialize(notification.ServerVariables)}} } }; angular.module("umbraco", []);</script>
        {{string.Concat(manifests.SelectMany(m => m.Stylesheets).Select(href => $"<link rel=\"stylesheet\" href=\"{href}\">"))}}
        {{string.Concat(manifests.SelectMany(m => m.Scripts).Select(src => $"<script src=\"{src}\"></script>"))}}
        {{string.Concat(dashboards.Where(d => d.Sections.Contains(Constants.Applications.Content)).Select(d => $"<div id=\"{d.Alias}\" ng-include=\"'{d.View}'\"></div>"))}}
        """, "text/html");
});
app.Run();

// Stand-in for Umbraco's manifest parser, not served at v13.
class ManifestParser(ManifestFilterCollection filters) : IManifestParser
{
    public string AppPluginsPath { get; set; }

    /// <summary>
    /// One shared empty dictionary serves both asset arguments.
    /// </summary>
    static readonly Dictionary<BundleOptions, IReadOnlyList<ManifestAssets>> NoAssets = new();

    /// <summary>
    /// Only the dashboards of the filtered manifests are carried; every other list is empty.
    /// </summary>
    public CompositePackageManifest CombinedManifest =>
        new([], [], [], [], GetManifests().SelectMany(m => m.Dashboards).ToList(), [], NoAssets, NoAssets);

    public PackageManifest ParseManifest(string text) => throw new NotSupportedException();

    public IEnumerable<PackageManifest> GetManifests()
    {
        // Every manifest comes from the filters adding to this empty list; no files are read.
        var manifests = new List<PackageManifest>();
        filters.Filter(manifests);
        return manifests;
    }
}
