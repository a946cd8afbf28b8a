// Stand-in for Silk.NET.Windowing: a GLFW window with an OpenGL context, through Debian's libglfw3.
// The caller drives it (Initialize, then DoEvents/DoRender until IsClosing).
using Silk.NET.Core.Contexts;
using Silk.NET.GLFW;
using Silk.NET.Maths;

namespace Silk.NET.Windowing;

/// <summary>
/// There is no Update event and no DoUpdate: the caller's own loop does the update step, whereas
/// Silk.NET's windows have both.
/// </summary>
public interface IWindow : IGLContextSource, IDisposable
{
    event Action? Load;
    event Action<double>? Render;
    event Action? Closing;

    bool IsClosing { get; }
    bool IsVisible { get; set; }
    Vector2D<int> Size { get; }
    Vector2D<int> FramebufferSize { get; }

    void Initialize();
    void DoEvents();
    void DoRender();
    void Close();
}

public static class Window
{
    public static IWindow Create(WindowOptions options) => new GlfwWindow(options);
}

internal sealed class GlfwWindow(WindowOptions options) : IWindow
{
    private double _lastRender;
    private bool _closingRaised;

    public event Action? Load;
    public event Action<double>? Render;
    public event Action? Closing;

    public nint Handle { get; private set; }
    public IGLContext? GLContext { get; private set; }

    public bool IsClosing => Handle != 0 && GlfwNative.glfwWindowShouldClose(Handle) != 0;

    public bool IsVisible
    {
        get => GlfwNative.glfwGetWindowAttrib(Handle, GlfwNative.Visible) != 0;
        set
        {
            if (value)
            {
                GlfwNative.glfwShowWindow(Handle);
            }
            else
            {
                GlfwNative.glfwHideWindow(Handle);
            }
        }
    }

    public Vector2D<int> Size
    {
        get
        {
            GlfwNative.glfwGetWindowSize(Handle, out int w, out int h);
            return new Vector2D<int>(w, h);
        }
    }

    public Vector2D<int> FramebufferSize
    {
        get
        {
            GlfwNative.glfwGetFramebufferSize(Handle, out int w, out int h);
            return new Vector2D<int>(w, h);
        }
    }

    /// <summary>Creates the window and its context as the options ask, makes it current and raises Load.</summary>
    public void Initialize()
    {
        if (GlfwNative.glfwInit() == 0)
        {
            throw new InvalidOperationException(GlfwNative.LastError("GLFW could not be initialized"));
        }
        var api = options.API;
        var version = api.Version;
        GlfwNative.glfwDefaultWindowHints();
        GlfwNative.glfwWindowHint(GlfwNative.ClientApi, GlfwNative.OpenGLApi);
        GlfwNative.glfwWindowHint(GlfwNative.ContextVersionMajor, version.MajorVersion);
        GlfwNative.glfwWindowHint(GlfwNative.ContextVersionMinor, version.MinorVersion);
        // Profiles exist from OpenGL 3.2 on; GLFW refuses one for an older version.
        bool profiles = (version.MajorVersion, version.MinorVersion).CompareTo((3, 2)) >= 0;
        GlfwNative.glfwWindowHint(GlfwNative.OpenGLProfile, !profiles ? GlfwNative.OpenGLAnyProfile
            : api.Profile == ContextProfile.Core ? GlfwNative.OpenGLCoreProfile : GlfwNative.OpenGLCompatProfile);
        GlfwNative.glfwWindowHint(GlfwNative.OpenGLForwardCompat, api.Flags.HasFlag(ContextFlags.ForwardCompatible) ? 1 : 0);

        Handle = GlfwNative.glfwCreateWindow(options.Size.X, options.Size.Y, options.Title, 0, 0);
        if (Handle == 0)
        {
            throw new InvalidOperationException(GlfwNative.LastError("the window could not be created"));
        }
        GLContext = new GlfwContext(this);
        GLContext.MakeCurrent();
        GLContext.SwapInterval(options.VSync ? 1 : 0);
        _lastRender = GlfwNative.glfwGetTime();
        Load?.Invoke();
    }

    public void DoEvents()
    {
        // A hidden window shows nothing: wait for events (a tenth of a second at most) rather than spin.
        if (IsVisible)
        {
            GlfwNative.glfwPollEvents();
        }
        else
        {
            GlfwNative.glfwWaitEventsTimeout(0.1);
        }
        if (IsClosing)
        {
            RaiseClosing();
        }
    }

    /// <summary>Raises Render with the seconds since the last frame, then shows the frame; a closing window draws no more.</summary>
    public void DoRender()
    {
        if (IsClosing)
        {
            return;
        }
        double now = GlfwNative.glfwGetTime();
        Render?.Invoke(now - _lastRender);
        _lastRender = now;
        GLContext?.SwapBuffers();
    }

    public void Close()
    {
        GlfwNative.glfwSetWindowShouldClose(Handle, 1);
        RaiseClosing();
    }

    private void RaiseClosing()
    {
        if (!_closingRaised)
        {
            _closingRaised = true;
            Closing?.Invoke();
        }
    }

    public void Dispose()
    {
        if (Handle != 0)
        {
            GlfwNative.glfwDestroyWindow(Handle);
            Handle = 0;
        }
    }
}

/// <summary>The window's OpenGL context: GL.GetApi loads its functions through glfwGetProcAddress.</summary>
internal sealed class GlfwContext(GlfwWindow window) : IGLContext
{
    public nint Handle => window.Handle;
    public IGLContextSource? Source => window;
    public bool IsCurrent => GlfwNative.glfwGetCurrentContext() == window.Handle;

    public nint GetProcAddress(string proc, int? slot = null)
    {
        nint address = GlfwNative.glfwGetProcAddress(proc);
        return address != 0 ? address : throw new EntryPointNotFoundException("OpenGL function not found: " + proc);
    }

    public bool TryGetProcAddress(string proc, out nint addr, int? slot = null)
    {
        addr = GlfwNative.glfwGetProcAddress(proc);
        return addr != 0;
    }

    public void SwapInterval(int interval) => GlfwNative.glfwSwapInterval(interval);
    public void SwapBuffers() => GlfwNative.glfwSwapBuffers(window.Handle);
    public void MakeCurrent() => GlfwNative.glfwMakeContextCurrent(window.Handle);
    public void Clear() => GlfwNative.glfwMakeContextCurrent(0);

    public void Dispose()
    {
        // The window owns the context; it goes with the window.
    }
}
