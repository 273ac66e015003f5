/*
 * Holds the dashboard's source address and id, which Newtonsoft serializes under camel-case names
 * such as source and id.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ValtaRa.Configuration;

[JsonObject(NamingStrategyType = typeof(CamelCaseNamingStrategy))]
public class DashboardSettings
{
    [DefaultValue(DefaultSource)]
    public string Source { get; set; } = DefaultSource;

    private const string DefaultSource = "https://dashboard-source.example/";

    [DefaultValue("")]
    public string Id { get; set; } = string.Empty;
}
