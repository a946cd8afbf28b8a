// Stand-in for Silk.NET.GLFW's Glfw API: the primary monitor and its content scale, through libglfw3.
namespace Silk.NET.GLFW;

/// <summary>A GLFW monitor; only ever seen through a pointer.</summary>
public struct Monitor;

public sealed unsafe class Glfw
{
    private static readonly Glfw Api = new();

    private Glfw()
    {
    }

    public static Glfw GetApi() => Api;

    /// <summary>The primary monitor, or null when GLFW has none (or is not initialized yet).</summary>
    public Monitor* GetPrimaryMonitor() => (Monitor*)GlfwNative.glfwGetPrimaryMonitor();

    public void GetMonitorContentScale(Monitor* monitor, out float xscale, out float yscale) =>
        GlfwNative.glfwGetMonitorContentScale((nint)monitor, out xscale, out yscale);
}
