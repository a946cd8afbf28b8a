// Stand-in for RecompOne.Runtime's settings: settings.json in the current folder (the data folder).
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace RecompOne.Runtime.Config;

[JsonConverter(typeof(JsonStringEnumConverter<PadKind>))]
public enum PadKind
{
    Digital,
}

public sealed class PadSettings
{
    public PadKind Kind { get; set; }
}

public sealed class SystemSettings
{
    public string? DiscPath { get; set; }
    public PadSettings[] Input { get; set; } = [new(), new()];
}

public static class Settings
{
    private const string FileName = "settings.json";
    private static readonly JsonSerializerOptions Options = new() { WriteIndented = true };
    private static JsonObject _values = new();
    private static SystemSettings _system = new();
    private static bool _loaded;

    public static SystemSettings System
    {
        get
        {
            EnsureLoaded();
            return _system;
        }
    }

    /// <summary>Reads settings.json once, if it is there; the first use of the settings does so too.</summary>
    public static void EnsureLoaded()
    {
        if (_loaded) return;
        _loaded = true;
        if (!File.Exists(FileName)) return;
        var file = JsonNode.Parse(File.ReadAllText(FileName))?.AsObject() ?? new JsonObject();
        _system = file["System"]?.Deserialize<SystemSettings>() ?? new SystemSettings();
        _values = file["Values"]?.DeepClone().AsObject() ?? new JsonObject();
    }

    public static void Save()
    {
        var file = new JsonObject { ["System"] = JsonSerializer.SerializeToNode(System), ["Values"] = _values.DeepClone() };
        File.WriteAllText(FileName, file.ToJsonString(Options));
    }

    public static T? Get<T>(string key, T? fallback)
    {
        EnsureLoaded();
        return _values.TryGetPropertyValue(key, out var node) && node != null ? node.Deserialize<T>() : fallback;
    }

    public static void Set<T>(string key, T value)
    {
        EnsureLoaded();
        _values[key] = JsonSerializer.SerializeToNode(value);
    }
}
