// Stand-in for Silk.NET.OpenGL.Extensions.ImGui: feeds a window's mouse and keyboard to Dear ImGui
// (ImGui.NET) and draws ImGui's draw lists with Silk.NET.OpenGL, on OpenGL 3.3 core or 2.1.
using System.Numerics;
using ImGuiNET;
using Silk.NET.Input;
using Silk.NET.Windowing;

namespace Silk.NET.OpenGL.Extensions.ImGui;

using ImGui = ImGuiNET.ImGui;

/// <summary>A TrueType font file and its pixel size, loaded in place of ImGui's default font.</summary>
public readonly record struct ImGuiFontConfig(string FontPath, int FontSize);

public sealed unsafe class ImGuiController : IDisposable
{
    private const string Vertex330 = """
        #version 330 core
        layout (location = 0) in vec2 Position;
        layout (location = 1) in vec2 UV;
        layout (location = 2) in vec4 Color;
        uniform mat4 ProjMtx;
        out vec2 Frag_UV;
        out vec4 Frag_Color;
        void main() { Frag_UV = UV; Frag_Color = Color; gl_Position = ProjMtx * vec4(Position, 0, 1); }
        """;

    private const string Fragment330 = """
        #version 330 core
        in vec2 Frag_UV;
        in vec4 Frag_Color;
        uniform sampler2D Texture;
        layout (location = 0) out vec4 Out_Color;
        void main() { Out_Color = Frag_Color * texture(Texture, Frag_UV.st); }
        """;

    private const string Vertex120 = """
        #version 120
        attribute vec2 Position;
        attribute vec2 UV;
        attribute vec4 Color;
        uniform mat4 ProjMtx;
        varying vec2 Frag_UV;
        varying vec4 Frag_Color;
        void main() { Frag_UV = UV; Frag_Color = Color; gl_Position = ProjMtx * vec4(Position, 0, 1); }
        """;

    private const string Fragment120 = """
        #version 120
        varying vec2 Frag_UV;
        varying vec4 Frag_Color;
        uniform sampler2D Texture;
        void main() { gl_FragColor = Frag_Color * texture2D(Texture, Frag_UV.st); }
        """;

    private static readonly Dictionary<Key, ImGuiKey> Keys = new()
    {
        [Key.Tab] = ImGuiKey.Tab, [Key.Left] = ImGuiKey.LeftArrow, [Key.Right] = ImGuiKey.RightArrow,
        [Key.Up] = ImGuiKey.UpArrow, [Key.Down] = ImGuiKey.DownArrow, [Key.PageUp] = ImGuiKey.PageUp,
        [Key.PageDown] = ImGuiKey.PageDown, [Key.Home] = ImGuiKey.Home, [Key.End] = ImGuiKey.End,
        [Key.Insert] = ImGuiKey.Insert, [Key.Delete] = ImGuiKey.Delete, [Key.Backspace] = ImGuiKey.Backspace,
        [Key.Space] = ImGuiKey.Space, [Key.Enter] = ImGuiKey.Enter, [Key.Escape] = ImGuiKey.Escape,
        [Key.KeypadEnter] = ImGuiKey.KeypadEnter, [Key.A] = ImGuiKey.A, [Key.C] = ImGuiKey.C, [Key.V] = ImGuiKey.V,
        [Key.X] = ImGuiKey.X, [Key.Y] = ImGuiKey.Y, [Key.Z] = ImGuiKey.Z,
        [Key.ShiftLeft] = ImGuiKey.LeftShift, [Key.ShiftRight] = ImGuiKey.RightShift,
        [Key.ControlLeft] = ImGuiKey.LeftCtrl, [Key.ControlRight] = ImGuiKey.RightCtrl,
        [Key.AltLeft] = ImGuiKey.LeftAlt, [Key.AltRight] = ImGuiKey.RightAlt,
        [Key.SuperLeft] = ImGuiKey.LeftSuper, [Key.SuperRight] = ImGuiKey.RightSuper,
    };

    private readonly GL _gl;
    private readonly IWindow _window;
    private readonly IInputContext _input;
    private readonly IntPtr _context;
    private readonly bool _modern;
    private readonly uint _program;
    private readonly int _projection;
    private readonly int _texture;
    private readonly uint _vao;
    private readonly uint _vbo;
    private readonly uint _ebo;
    private readonly uint _fontTexture;

    public ImGuiController(GL gl, IWindow window, IInputContext input, ImGuiFontConfig? fontConfig, Action onConfigureIO)
    {
        _gl = gl;
        _window = window;
        _input = input;
        _context = ImGui.CreateContext();
        ImGui.SetCurrentContext(_context);
        ImGui.StyleColorsDark();
        var io = ImGui.GetIO();
        if (fontConfig is { } font)
        {
            io.Fonts.AddFontFromFileTTF(font.FontPath, font.FontSize);
        }
        // This is invoked with no null check, so a null action throws here; Silk.NET's controller
        // takes this argument as optional and skips it when it is null.
        onConfigureIO();

        // GLSL 3.30 with a vertex array object from OpenGL 3.3 on; GLSL 1.20 before it.
        string version = _gl.GetStringS(StringName.Version);
        _modern = Version.TryParse(version.Split(' ')[0], out var v) && v >= new Version(3, 3);
        _program = CreateProgram(_modern ? Vertex330 : Vertex120, _modern ? Fragment330 : Fragment120);
        _projection = _gl.GetUniformLocation(_program, "ProjMtx");
        _texture = _gl.GetUniformLocation(_program, "Texture");
        _vao = _modern ? _gl.GenVertexArray() : 0;
        _vbo = _gl.GenBuffer();
        _ebo = _gl.GenBuffer();
        _fontTexture = CreateFontTexture(io);

        foreach (var mouse in input.Mice)
        {
            mouse.MouseMove += OnMouseMove;
            mouse.MouseDown += OnMouseDown;
            mouse.MouseUp += OnMouseUp;
            mouse.Scroll += OnScroll;
        }
        foreach (var keyboard in input.Keyboards)
        {
            keyboard.KeyDown += OnKeyDown;
            keyboard.KeyUp += OnKeyUp;
            keyboard.KeyChar += OnKeyChar;
        }
    }

    /// <summary>Starts an ImGui frame for the window's present size, <paramref name="deltaSeconds"/> after the last.</summary>
    public void Update(float deltaSeconds)
    {
        ImGui.SetCurrentContext(_context);
        var io = ImGui.GetIO();
        var size = _window.Size;
        var fb = _window.FramebufferSize;
        io.DisplaySize = new Vector2(size.X, size.Y);
        if (size.X > 0 && size.Y > 0)
        {
            io.DisplayFramebufferScale = new Vector2((float)fb.X / size.X, (float)fb.Y / size.Y);
        }
        io.DeltaTime = deltaSeconds > 0 ? deltaSeconds : 1f / 60f;
        ImGui.NewFrame();
    }

    /// <summary>Ends the ImGui frame and draws it into the current framebuffer.</summary>
    public void Render()
    {
        ImGui.SetCurrentContext(_context);
        ImGui.Render();
        Draw(ImGui.GetDrawData());
    }

    public void Dispose()
    {
        foreach (var mouse in _input.Mice)
        {
            mouse.MouseMove -= OnMouseMove;
            mouse.MouseDown -= OnMouseDown;
            mouse.MouseUp -= OnMouseUp;
            mouse.Scroll -= OnScroll;
        }
        foreach (var keyboard in _input.Keyboards)
        {
            keyboard.KeyDown -= OnKeyDown;
            keyboard.KeyUp -= OnKeyUp;
            keyboard.KeyChar -= OnKeyChar;
        }
        _gl.DeleteBuffer(_vbo);
        _gl.DeleteBuffer(_ebo);
        if (_modern)
        {
            _gl.DeleteVertexArray(_vao);
        }
        _gl.DeleteTexture(_fontTexture);
        _gl.DeleteProgram(_program);
        ImGui.DestroyContext(_context);
    }

    private void Draw(ImDrawDataPtr data)
    {
        int fbWidth = (int)(data.DisplaySize.X * data.FramebufferScale.X);
        int fbHeight = (int)(data.DisplaySize.Y * data.FramebufferScale.Y);
        if (fbWidth <= 0 || fbHeight <= 0)
        {
            return;
        }

        // These settings stay in force after Draw returns: blending stays on, culling and depth
        // testing stay off, and the program, buffers and font texture stay bound. Only the scissor
        // test is switched off again at the end. Silk.NET's controller saves the GL state it finds
        // and restores it after drawing.
        _gl.Enable(EnableCap.Blend);
        _gl.BlendEquation(BlendEquationModeEXT.FuncAdd);
        _gl.BlendFunc(BlendingFactor.SrcAlpha, BlendingFactor.OneMinusSrcAlpha);
        _gl.Disable(EnableCap.CullFace);
        _gl.Disable(EnableCap.DepthTest);
        _gl.Enable(EnableCap.ScissorTest);
        _gl.Viewport(0, 0, (uint)fbWidth, (uint)fbHeight);

        // Orthographic projection of ImGui's display rectangle onto clip space.
        float l = data.DisplayPos.X, r = l + data.DisplaySize.X, t = data.DisplayPos.Y, b = t + data.DisplaySize.Y;
        Span<float> projection =
        [
            2f / (r - l), 0, 0, 0,
            0, 2f / (t - b), 0, 0,
            0, 0, -1, 0,
            (r + l) / (l - r), (t + b) / (b - t), 0, 1,
        ];
        _gl.UseProgram(_program);
        _gl.Uniform1(_texture, 0);
        _gl.UniformMatrix4(_projection, 1, false, projection);
        _gl.ActiveTexture(TextureUnit.Texture0);
        if (_modern)
        {
            _gl.BindVertexArray(_vao);
        }
        _gl.BindBuffer(BufferTargetARB.ArrayBuffer, _vbo);
        _gl.BindBuffer(BufferTargetARB.ElementArrayBuffer, _ebo);
        uint stride = (uint)sizeof(ImDrawVert);
        _gl.EnableVertexAttribArray(0);
        _gl.EnableVertexAttribArray(1);
        _gl.EnableVertexAttribArray(2);
        _gl.VertexAttribPointer(0, 2, VertexAttribPointerType.Float, false, stride, (void*)0);
        _gl.VertexAttribPointer(1, 2, VertexAttribPointerType.Float, false, stride, (void*)8);
        _gl.VertexAttribPointer(2, 4, VertexAttribPointerType.UnsignedByte, true, stride, (void*)16);

        for (int n = 0; n < data.CmdListsCount; n++)
        {
            var list = data.CmdListsRange[n];
            _gl.BufferData(BufferTargetARB.ArrayBuffer, (nuint)(list.VtxBuffer.Size * sizeof(ImDrawVert)),
                (void*)list.VtxBuffer.Data, BufferUsageARB.StreamDraw);
            _gl.BufferData(BufferTargetARB.ElementArrayBuffer, (nuint)(list.IdxBuffer.Size * sizeof(ushort)),
                (void*)list.IdxBuffer.Data, BufferUsageARB.StreamDraw);
            for (int i = 0; i < list.CmdBuffer.Size; i++)
            {
                var cmd = list.CmdBuffer[i];
                // Clip rectangle in framebuffer pixels, GL's origin at the bottom left.
                var clip = (cmd.ClipRect - new Vector4(data.DisplayPos, data.DisplayPos.X, data.DisplayPos.Y))
                           * new Vector4(data.FramebufferScale, data.FramebufferScale.X, data.FramebufferScale.Y);
                if (clip.X >= fbWidth || clip.Y >= fbHeight || clip.Z <= clip.X || clip.W <= clip.Y)
                {
                    continue;
                }
                _gl.Scissor((int)clip.X, (int)(fbHeight - clip.W), (uint)(clip.Z - clip.X), (uint)(clip.W - clip.Y));
                _gl.BindTexture(TextureTarget.Texture2D, (uint)cmd.TextureId);
                _gl.DrawElements(PrimitiveType.Triangles, cmd.ElemCount, DrawElementsType.UnsignedShort,
                    (void*)(cmd.IdxOffset * sizeof(ushort)));
            }
        }
        _gl.Disable(EnableCap.ScissorTest);
    }

    private uint CreateProgram(string vertexSource, string fragmentSource)
    {
        uint vertex = CompileShader(ShaderType.VertexShader, vertexSource);
        uint fragment = CompileShader(ShaderType.FragmentShader, fragmentSource);
        uint program = _gl.CreateProgram();
        _gl.AttachShader(program, vertex);
        _gl.AttachShader(program, fragment);
        _gl.BindAttribLocation(program, 0, "Position");
        _gl.BindAttribLocation(program, 1, "UV");
        _gl.BindAttribLocation(program, 2, "Color");
        _gl.LinkProgram(program);
        _gl.GetProgram(program, ProgramPropertyARB.LinkStatus, out int linked);
        if (linked == 0)
        {
            throw new InvalidOperationException("ImGui shader program did not link: " + _gl.GetProgramInfoLog(program));
        }
        _gl.DetachShader(program, vertex);
        _gl.DetachShader(program, fragment);
        _gl.DeleteShader(vertex);
        _gl.DeleteShader(fragment);
        return program;
    }

    private uint CompileShader(ShaderType type, string source)
    {
        uint shader = _gl.CreateShader(type);
        _gl.ShaderSource(shader, source);
        _gl.CompileShader(shader);
        _gl.GetShader(shader, ShaderParameterName.CompileStatus, out int compiled);
        if (compiled == 0)
        {
            throw new InvalidOperationException($"ImGui {type} did not compile: " + _gl.GetShaderInfoLog(shader));
        }
        return shader;
    }

    private uint CreateFontTexture(ImGuiIOPtr io)
    {
        io.Fonts.GetTexDataAsRGBA32(out IntPtr pixels, out int width, out int height);
        uint texture = _gl.GenTexture();
        _gl.BindTexture(TextureTarget.Texture2D, texture);
        _gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
        _gl.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, (int)TextureMagFilter.Linear);
        _gl.PixelStore(PixelStoreParameter.UnpackAlignment, 1);
        _gl.TexImage2D(TextureTarget.Texture2D, 0, InternalFormat.Rgba, (uint)width, (uint)height, 0,
            PixelFormat.Rgba, PixelType.UnsignedByte, (void*)pixels);
        io.Fonts.SetTexID((IntPtr)texture);
        io.Fonts.ClearTexData();
        return texture;
    }

    private void OnMouseMove(IMouse mouse, Vector2 position) => ImGui.GetIO().AddMousePosEvent(position.X, position.Y);
    private void OnMouseDown(IMouse mouse, MouseButton button) => ImGui.GetIO().AddMouseButtonEvent((int)button, true);
    private void OnMouseUp(IMouse mouse, MouseButton button) => ImGui.GetIO().AddMouseButtonEvent((int)button, false);
    private void OnScroll(IMouse mouse, Vector2 wheel) => ImGui.GetIO().AddMouseWheelEvent(wheel.X, wheel.Y);
    private void OnKeyDown(IKeyboard keyboard, Key key, int scancode) => OnKey(keyboard, key, true);
    private void OnKeyUp(IKeyboard keyboard, Key key, int scancode) => OnKey(keyboard, key, false);
    private void OnKeyChar(IKeyboard keyboard, char c) => ImGui.GetIO().AddInputCharacterUTF16(c);

    private static void OnKey(IKeyboard keyboard, Key key, bool down)
    {
        var io = ImGui.GetIO();
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Ctrl, keyboard.IsKeyPressed(Key.ControlLeft) || keyboard.IsKeyPressed(Key.ControlRight));
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Shift, keyboard.IsKeyPressed(Key.ShiftLeft) || keyboard.IsKeyPressed(Key.ShiftRight));
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Alt, keyboard.IsKeyPressed(Key.AltLeft) || keyboard.IsKeyPressed(Key.AltRight));
        io.AddKeyEvent(ImGuiKey.ImGuiMod_Super, keyboard.IsKeyPressed(Key.SuperLeft) || keyboard.IsKeyPressed(Key.SuperRight));
        if (Keys.TryGetValue(key, out var imguiKey))
        {
            io.AddKeyEvent(imguiKey, down);
        }
    }
}
