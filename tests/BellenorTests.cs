/*
 * Integration tests that start the example host in memory and fetch its pages. They check the
 * /umbraco shell's first dashboard and package files, the server variable holding the API base
 * URL, and the settings JSON.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class BellenorTests(WebApplicationFactory<Program> site) : IClassFixture<WebApplicationFactory<Program>>
{
    [Fact]
    public async Task ContentShowsTheBellenorDashboardFirstWithItsFilesAndNoGettingStarted()
    {
        var page = await site.CreateClient().GetStringAsync("/umbraco");
        // The page is sliced at its first div, so this passes only when ValtaRa is the first
        // dashboard rendered.
        Assert.StartsWith("<div id=\"ValtaRa\"", page[page.IndexOf("<div")..]);
        Assert.DoesNotContain("contentIntro", page);
        foreach (var file in new[] { "css/bellenor.css", "controllers/bellenor.controller.js", "services/bellenor.service.js" })
            Assert.Contains($"=\"/App_Plugins/Bellenor/{file}\"", page);
    }

    [Fact]
    public async Task ServerVariablesGiveTheRoutedApiBaseUrl() =>
        Assert.Contains("\"bellenorService\":\"/umbraco/backoffice/api/ValtaRaApi/\"", await site.CreateClient().GetStringAsync("/umbraco"));

    [Fact]
    public async Task GetSettingsGivesTheSettingsAndTheirDefaults() =>
        Assert.Equal("{\"source\":\"https://dashboard-source.example/\",\"id\":\"demo\"}",
            await site.CreateClient().GetStringAsync("/umbraco/backoffice/api/ValtaRaApi/GetSettings"));
}
