// Stand-in for Silk.NET.Windowing's window options and graphics API description.
using Silk.NET.Maths;

namespace Silk.NET.Windowing;

public enum ContextAPI
{
    /// <summary>
    /// Only OpenGL is defined, whereas Silk.NET also names none, OpenGL ES and Vulkan. Initialize
    /// requests an OpenGL context whatever this holds.
    /// </summary>
    OpenGL,
}

public enum ContextProfile
{
    Core,
    Compatability,
}

[Flags]
public enum ContextFlags
{
    Default = 0,
    ForwardCompatible = 1,
}

public readonly record struct APIVersion(int MajorVersion, int MinorVersion)
{
    public override string ToString() => $"{MajorVersion}.{MinorVersion}";
}

public readonly record struct GraphicsAPI(ContextAPI API, ContextProfile Profile, ContextFlags Flags, APIVersion Version);

public struct WindowOptions
{
    public Vector2D<int> Size { get; set; }
    public string Title { get; set; }
    public bool VSync { get; set; }
    // The caller drives the loop (DoEvents/DoRender): the rates are kept, not used.
    public double UpdatesPerSecond { get; set; }
    public double FramesPerSecond { get; set; }
    public GraphicsAPI API { get; set; }

    public static WindowOptions Default => new()
    {
        Size = new Vector2D<int>(1280, 720),
        Title = "Window",
        VSync = true,
        API = new GraphicsAPI(ContextAPI.OpenGL, ContextProfile.Core, ContextFlags.Default, new APIVersion(3, 3)),
    };
}
