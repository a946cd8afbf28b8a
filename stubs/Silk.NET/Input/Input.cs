// Stand-in for Silk.NET.Input: the mouse and keyboard of a GLFW window (see Windowing/Window.cs),
// reported through GLFW's callbacks as events.
using System.Numerics;
using System.Runtime.InteropServices;
using Silk.NET.GLFW;
using Silk.NET.Windowing;

namespace Silk.NET.Input;

/// <summary>GLFW's key codes for the keys that text fields and navigation use.</summary>
public enum Key
{
    /// <summary>
    /// Only these keys have names. GLFW codes for other keys still arrive in KeyDown and KeyUp,
    /// cast to Key values that have no name, whereas Silk.NET's Key names the whole keyboard.
    /// </summary>
    Space = 32,
    A = 65, C = 67, V = 86, X = 88, Y = 89, Z = 90,
    Escape = 256, Enter, Tab, Backspace, Insert, Delete, Right, Left, Down, Up, PageUp, PageDown, Home, End,
    KeypadEnter = 335,
    ShiftLeft = 340, ControlLeft, AltLeft, SuperLeft, ShiftRight, ControlRight, AltRight, SuperRight,
}

public enum MouseButton
{
    Left,
    Right,
    Middle,
}

public interface IMouse
{
    event Action<IMouse, Vector2>? MouseMove;
    event Action<IMouse, MouseButton>? MouseDown;
    event Action<IMouse, MouseButton>? MouseUp;
    /// <summary>The wheel's horizontal and vertical steps.</summary>
    event Action<IMouse, Vector2>? Scroll;
}

public interface IKeyboard
{
    bool IsKeyPressed(Key key);
    /// <summary>A key went down (or repeats): the key and its scancode.</summary>
    event Action<IKeyboard, Key, int>? KeyDown;
    event Action<IKeyboard, Key, int>? KeyUp;
    event Action<IKeyboard, char>? KeyChar;
}

public interface IInputContext : IDisposable
{
    IReadOnlyList<IMouse> Mice { get; }
    IReadOnlyList<IKeyboard> Keyboards { get; }
}

public static class InputWindowExtensions
{
    public static IInputContext CreateInput(this IWindow window) => new GlfwInput((GlfwWindow)window);
}

internal sealed unsafe class GlfwInput : IInputContext, IMouse, IKeyboard
{
    private static readonly Dictionary<nint, GlfwInput> Inputs = [];
    private readonly nint _window;

    public GlfwInput(GlfwWindow window)
    {
        _window = window.Handle;
        Inputs[_window] = this;
        GlfwNative.glfwSetKeyCallback(_window, &OnKey);
        GlfwNative.glfwSetCharCallback(_window, &OnChar);
        GlfwNative.glfwSetMouseButtonCallback(_window, &OnMouseButton);
        GlfwNative.glfwSetCursorPosCallback(_window, &OnCursorPos);
        GlfwNative.glfwSetScrollCallback(_window, &OnScroll);
    }

    public event Action<IMouse, Vector2>? MouseMove;
    public event Action<IMouse, MouseButton>? MouseDown;
    public event Action<IMouse, MouseButton>? MouseUp;
    public event Action<IMouse, Vector2>? Scroll;
    public event Action<IKeyboard, Key, int>? KeyDown;
    public event Action<IKeyboard, Key, int>? KeyUp;
    public event Action<IKeyboard, char>? KeyChar;

    public IReadOnlyList<IMouse> Mice => [this];
    public IReadOnlyList<IKeyboard> Keyboards => [this];

    public bool IsKeyPressed(Key key) => GlfwNative.glfwGetKey(_window, (int)key) == GlfwNative.Press;

    public void Dispose()
    {
        GlfwNative.glfwSetKeyCallback(_window, null);
        GlfwNative.glfwSetCharCallback(_window, null);
        GlfwNative.glfwSetMouseButtonCallback(_window, null);
        GlfwNative.glfwSetCursorPosCallback(_window, null);
        GlfwNative.glfwSetScrollCallback(_window, null);
        Inputs.Remove(_window);
    }

    [UnmanagedCallersOnly]
    private static void OnKey(nint window, int key, int scancode, int action, int mods)
    {
        var input = Inputs[window];
        if (action == GlfwNative.Release)
        {
            input.KeyUp?.Invoke(input, (Key)key, scancode);
        }
        else
        {
            input.KeyDown?.Invoke(input, (Key)key, scancode);
        }
    }

    [UnmanagedCallersOnly]
    private static void OnChar(nint window, uint codepoint)
    {
        var input = Inputs[window];
        foreach (char c in char.ConvertFromUtf32((int)codepoint))
        {
            input.KeyChar?.Invoke(input, c);
        }
    }

    [UnmanagedCallersOnly]
    private static void OnMouseButton(nint window, int button, int action, int mods)
    {
        var input = Inputs[window];
        // Buttons past the middle one are dropped here, whereas Silk.NET reports them as further
        // MouseButton values.
        if (button > (int)MouseButton.Middle)
        {
            return;
        }
        if (action == GlfwNative.Press)
        {
            input.MouseDown?.Invoke(input, (MouseButton)button);
        }
        else
        {
            input.MouseUp?.Invoke(input, (MouseButton)button);
        }
    }

    [UnmanagedCallersOnly]
    private static void OnCursorPos(nint window, double x, double y)
    {
        var input = Inputs[window];
        input.MouseMove?.Invoke(input, new Vector2((float)x, (float)y));
    }

    [UnmanagedCallersOnly]
    private static void OnScroll(nint window, double x, double y)
    {
        var input = Inputs[window];
        input.Scroll?.Invoke(input, new Vector2((float)x, (float)y));
    }
}
