// Stand-in for Silk.NET.GLFW's bindings: the calls into Debian's libglfw3 (libglfw.so.3) that the
// window, input and monitor stand-ins make.
using System.Runtime.InteropServices;

namespace Silk.NET.GLFW;

internal static unsafe partial class GlfwNative
{
    /// <summary>
    /// Binds only the library name libglfw.so.3, so each call throws when that library cannot be
    /// loaded; Silk.NET.GLFW picks the GLFW library name for each platform.
    /// </summary>
    private const string Lib = "libglfw.so.3";

    public const int Press = 1;
    public const int Release = 0;
    public const int Visible = 0x00020004;
    public const int ClientApi = 0x00022001;
    public const int ContextVersionMajor = 0x00022002;
    public const int ContextVersionMinor = 0x00022003;
    public const int OpenGLForwardCompat = 0x00022006;
    public const int OpenGLProfile = 0x00022008;
    public const int OpenGLApi = 0x00030001;
    public const int OpenGLAnyProfile = 0;
    public const int OpenGLCoreProfile = 0x00032001;
    public const int OpenGLCompatProfile = 0x00032002;

    [LibraryImport(Lib)] public static partial int glfwInit();
    [LibraryImport(Lib)] public static partial int glfwGetError(byte** description);
    [LibraryImport(Lib)] public static partial void glfwDefaultWindowHints();
    [LibraryImport(Lib)] public static partial void glfwWindowHint(int hint, int value);
    [LibraryImport(Lib, StringMarshalling = StringMarshalling.Utf8)]
    public static partial nint glfwCreateWindow(int width, int height, string title, nint monitor, nint share);
    [LibraryImport(Lib)] public static partial void glfwDestroyWindow(nint window);
    [LibraryImport(Lib)] public static partial int glfwWindowShouldClose(nint window);
    [LibraryImport(Lib)] public static partial void glfwSetWindowShouldClose(nint window, int value);
    [LibraryImport(Lib)] public static partial void glfwShowWindow(nint window);
    [LibraryImport(Lib)] public static partial void glfwHideWindow(nint window);
    [LibraryImport(Lib)] public static partial int glfwGetWindowAttrib(nint window, int attrib);
    [LibraryImport(Lib)] public static partial void glfwGetWindowSize(nint window, out int width, out int height);
    [LibraryImport(Lib)] public static partial void glfwGetFramebufferSize(nint window, out int width, out int height);
    [LibraryImport(Lib)] public static partial void glfwPollEvents();
    [LibraryImport(Lib)] public static partial void glfwWaitEventsTimeout(double timeout);
    [LibraryImport(Lib)] public static partial double glfwGetTime();

    [LibraryImport(Lib)] public static partial void glfwMakeContextCurrent(nint window);
    [LibraryImport(Lib)] public static partial nint glfwGetCurrentContext();
    [LibraryImport(Lib)] public static partial void glfwSwapBuffers(nint window);
    [LibraryImport(Lib)] public static partial void glfwSwapInterval(int interval);
    [LibraryImport(Lib, StringMarshalling = StringMarshalling.Utf8)]
    public static partial nint glfwGetProcAddress(string name);

    [LibraryImport(Lib)] public static partial nint glfwGetPrimaryMonitor();
    [LibraryImport(Lib)] public static partial void glfwGetMonitorContentScale(nint monitor, out float xscale, out float yscale);

    [LibraryImport(Lib)] public static partial int glfwGetKey(nint window, int key);
    [LibraryImport(Lib)] public static partial nint glfwSetKeyCallback(nint window, delegate* unmanaged<nint, int, int, int, int, void> callback);
    [LibraryImport(Lib)] public static partial nint glfwSetCharCallback(nint window, delegate* unmanaged<nint, uint, void> callback);
    [LibraryImport(Lib)] public static partial nint glfwSetMouseButtonCallback(nint window, delegate* unmanaged<nint, int, int, int, void> callback);
    [LibraryImport(Lib)] public static partial nint glfwSetCursorPosCallback(nint window, delegate* unmanaged<nint, double, double, void> callback);
    [LibraryImport(Lib)] public static partial nint glfwSetScrollCallback(nint window, delegate* unmanaged<nint, double, double, void> callback);

    /// <summary>GLFW's last error as one line, or the fallback when it has none.</summary>
    public static string LastError(string fallback)
    {
        byte* description;
        return glfwGetError(&description) != 0 && description != null
            ? Marshal.PtrToStringUTF8((nint)description)!
            : fallback;
    }
}
