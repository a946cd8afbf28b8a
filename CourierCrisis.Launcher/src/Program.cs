/*
 * Runs a small desktop window that picks a PlayStation disc image and starts the game executable
 * beside it with that image, or, with --check, validates one image from the command line and
 * exits. Main settles the disc path, the music flag and the pass-through flags from arguments and
 * saved settings, then RunWindow drives a Silk.NET window whose OnRender draws the ImGui form each
 * frame. Launch validates and resolves the image, saves the choice, starts the game process and
 * hides the window. From then on OnRender only watches that process and closes the window once it
 * is gone. All state lives in static fields shared by these callbacks.
 */
namespace CourierCrisis.Launcher;

using System.Diagnostics;
using System.Numerics;
using CourierCrisis.Shared;
using ImGuiNET;
using NativeFileDialogNET;
using RecompOne.Runtime.Config;
using Silk.NET.GLFW;
using Silk.NET.Input;
using Silk.NET.Maths;
using Silk.NET.OpenGL;
using Silk.NET.OpenGL.Extensions.ImGui;
using Silk.NET.Windowing;

internal static partial class Program
{
    /// <summary>
    /// Assigned in RunWindow and OnLoad; the null-forgiving initializers stand until then, so
    /// nothing may use these earlier.
    /// </summary>
    private static IWindow _window = null!;
    private static IInputContext _input = null!;
    private static GL _gl = null!;
    private static ImGuiController _imgui = null!;

    /// <summary>
    /// The text the form edits in place: the path as the user typed or picked it, not the resolved
    /// image.
    /// </summary>
    private static string _path = "";
    /// <summary>
    /// Empty means no message; otherwise the form shows it in red until Browse or Launch replaces
    /// it.
    /// </summary>
    private static string _error = "";
    private static bool _eu;
    /// <summary>
    /// Every dash-prefixed argument except --EU, appended unchanged to the game's command line
    /// after the image and --EU.
    /// </summary>
    private static string[] _forwarded = [];

    /// <summary>
    /// Set only after the game process has started; it switches OnRender from drawing the form to
    /// waiting on _game.
    /// </summary>
    private static bool _launched;
    private static Process? _game;

    public static int Main(string[] args)
    {
        AppPaths.EnsureDataDir();

        // --check is found anywhere among the arguments and skips settings and the window. The
        // current directory is still the one the launcher started in, so a relative path given to
        // Check resolves from there.
        if (args.Contains("--check", StringComparer.OrdinalIgnoreCase))
        {
            return Check(args);
        }

        // The disc path is taken from where the user started the launcher, before the data folder becomes current.
        args = args.Select(a => a.Length == 0 || a.StartsWith("--", StringComparison.Ordinal) ? a : Path.GetFullPath(a)).ToArray();
        AppPaths.UseDataDirAsCurrent();
        Settings.EnsureLoaded();

        // The first argument not starting with "--" wins, then the launcher's own saved pick, then
        // the game's disc path. For example, after choosing game.chd, launcher.discPath holds
        // game.chd while System.DiscPath holds the extracted .cue, so the form shows the .chd
        // again.
        _path = args.FirstOrDefault(a => !a.StartsWith("--", StringComparison.Ordinal))
                ?? Settings.Get<string>("launcher.discPath", Settings.System.DiscPath)
                ?? "";
        // Either the flag, in any case, or the saved choice turns European music on; the flag
        // cannot turn a saved true off.
        _eu = args.Any(a => a.Equals("--EU", StringComparison.OrdinalIgnoreCase))
              || Settings.Get<bool>("launcher.euMusic", false);
        _forwarded = args.Where(a => a.StartsWith("--", StringComparison.Ordinal)
                                     && !a.Equals("--EU", StringComparison.OrdinalIgnoreCase)).ToArray();

        // An empty path is not validated, so a first start shows no error until Launch is pressed.
        if (_path.Length > 0)
        {
            _error = DiscValidation.Validate(_path) ?? "";
        }

        return RunWindow();
    }

    /// <summary>
    /// Exit codes: 2 when no path argument is given, 1 with the reason on stderr when validation
    /// fails, 0 with the resolved image on stdout.
    /// </summary>
    private static int Check(string[] args)
    {
        string? path = args.FirstOrDefault(a => !a.StartsWith("--", StringComparison.Ordinal));
        if (path == null)
        {
            Console.Error.WriteLine("usage: CourierCrisisLauncher --check <disc.bin|disc.cue|disc.chd>");
            return 2;
        }
        string? err = DiscValidation.Validate(path);
        if (err != null)
        {
            Console.Error.WriteLine(err);
            return 1;
        }
        // Validate has already resolved the image, so for a .chd this call finds the converted
        // .cue and .bin in the data folder instead of running chdman again.
        Console.WriteLine("OK: " + DiscSource.Resolve(path));
        return 0;
    }

    /// <summary>
    /// Tries each graphics API from ApiChain in turn. An exception anywhere, in creation, in
    /// initialization or inside the render loop, disposes input and window and moves on to the next
    /// API. Returns 0 when a window closes and 1 when every API failed.
    /// </summary>
    private static int RunWindow()
    {
        foreach (var api in ApiChain())
        {
            try
            {
                var opts = WindowOptions.Default;
                opts.Size = new Vector2D<int>(620, 300);
                opts.Title = "Courier Crisis";
                opts.VSync = true;
                // Zero turns off the window's own update and render rate limits, leaving VSync to
                // pace the manual loop below.
                opts.UpdatesPerSecond = 0;
                opts.FramesPerSecond = 0;
                opts.API = api;

                _window = Window.Create(opts);
                _window.Load += OnLoad;
                _window.Render += OnRender;
                _window.Closing += OnClosing;

                // Initialize raises Load, which builds the input context, GL and the ImGui
                // controller before the first DoRender.
                _window.Initialize();
                while (!_window.IsClosing)
                {
                    _window.DoEvents();
                    _window.DoRender();
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"[Launcher] OpenGL {api.Version} unavailable: {ex.Message}");
                // The fields are nulled so a later attempt starts without the failed window or
                // input.
                _input?.Dispose();
                _input = null!;
                _window?.Dispose();
                _window = null!;
            }
        }
        Console.Error.WriteLine("[Launcher] no usable OpenGL context was found");
        return 1;
    }

    private static GraphicsAPI[] ApiChain()
    {
        // macOS gets only a 4.1 core forward-compatible context; other systems try 3.3 core first
        // and fall back to 2.1 compatibility.
        if (OperatingSystem.IsMacOS())
        {
            return [new GraphicsAPI(ContextAPI.OpenGL, ContextProfile.Core, ContextFlags.ForwardCompatible, new APIVersion(4, 1))];
        }
        return
        [
            new GraphicsAPI(ContextAPI.OpenGL, ContextProfile.Core, ContextFlags.Default, new APIVersion(3, 3)),
            new GraphicsAPI(ContextAPI.OpenGL, ContextProfile.Compatability, ContextFlags.Default, new APIVersion(2, 1)),
        ];
    }

    private static void OnLoad()
    {
        // The ImGui controller needs the input context and GL object, so both are made first.
        _input = _window.CreateInput();
        _gl = GL.GetApi(_window);
        _imgui = new ImGuiController(_gl, _window, _input, null,
            ConfigureImGui);
    }

    /// <summary>
    /// Takes the larger of the primary monitor's horizontal and vertical content scale. No monitor,
    /// any GLFW exception, or a value outside 0.5 to 8 yields 1; for example 1.25 and 1.5 give 1.5,
    /// while 0 or 10 give 1.
    /// </summary>
    private static unsafe float QueryScale()
    {
        try
        {
            var glfw = Glfw.GetApi();
            var monitor = glfw.GetPrimaryMonitor();
            if (monitor == null)
            {
                return 1f;
            }
            glfw.GetMonitorContentScale(monitor, out float sx, out float sy);
            float scale = MathF.Max(sx, sy);
            return scale is >= 0.5f and <= 8f ? scale : 1f;
        }
        catch
        {
            return 1f;
        }
    }

    private static void OnRender(double dt)
    {
        // After launch the hidden window draws nothing; it closes once the game process has
        // exited, which ends RunWindow's loop.
        if (_launched)
        {
            // Hold the window until the game exits.
            if (_game == null || _game.HasExited)
            {
                _window.Close();
            }
            return;
        }

        // Update begins the ImGui frame and must precede every ImGui call in DrawUi; Render after
        // DrawUi submits that frame.
        _imgui.Update((float)dt);

        // The viewport uses the framebuffer size in pixels, which can differ from the window size
        // on scaled displays.
        _gl.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
        var fb = _window.FramebufferSize;
        _gl.Viewport(0, 0, (uint)fb.X, (uint)fb.Y);
        _gl.ClearColor(0.07f, 0.07f, 0.08f, 1f);
        _gl.Clear(ClearBufferMask.ColorBufferBit);

        DrawUi();

        _imgui.Render();
    }

    private static void DrawUi()
    {
        var vp = ImGui.GetMainViewport();
        // One undecorated ImGui window fills the viewport's work area, so the form takes up the
        // whole OS window.
        ImGui.SetNextWindowPos(vp.WorkPos);
        ImGui.SetNextWindowSize(vp.WorkSize);
        ImGui.Begin("##launcher", ImGuiWindowFlags.NoDecoration
                              | ImGuiWindowFlags.NoMove
                              | ImGuiWindowFlags.NoResize
                              | ImGuiWindowFlags.NoSavedSettings
                              | ImGuiWindowFlags.NoBringToFrontOnFocus);

        ImGui.Spacing();
        ImGui.TextWrapped("Select your Courier Crisis (USA) disc image. Raw .bin, .cue and .chd are supported.");
        ImGui.TextDisabled("USA disc only: SLUS-00442.");
        ImGui.Spacing();

        // Leaves 110 pixels on the right for the 100-pixel Browse button and the gap before it.
        ImGui.SetNextItemWidth(ImGui.GetContentRegionAvail().X - 110);
        // Typing changes _path directly, up to 4096 bytes, without validation; a stale error stays
        // until Browse or Launch runs.
        ImGui.InputText("##disc", ref _path, 4096);
        ImGui.SameLine();
        if (ImGui.Button("Browse...", new Vector2(100, 0)))
        {
            Browse();
        }

        ImGui.Spacing();
        // The checkbox changes only _eu; Launch saves it once validation and the executable check
        // have passed.
        ImGui.Checkbox("Use European music selection", ref _eu);

        if (_error.Length > 0)
        {
            ImGui.Spacing();
            ImGui.PushStyleColor(ImGuiCol.Text, new Vector4(1f, 0.38f, 0.38f, 1f));
            ImGui.TextWrapped(_error);
            ImGui.PopStyleColor();
        }

        ImGui.Spacing();
        ImGui.Separator();
        ImGui.Spacing();

        if (ImGui.Button("Launch", new Vector2(140, 0)))
        {
            Launch();
        }

        ImGui.End();
    }

    private static void Browse()
    {
        try
        {
            string? dir = null;
            // The dialog opens in the current file's folder when that file exists; otherwise dir
            // stays null and the dialog picks its own start folder.
            if (_path.Length > 0 && File.Exists(_path))
            {
                dir = Path.GetDirectoryName(Path.GetFullPath(_path));
            }
            using var dlg = new NativeFileDialog().SelectFile().AddFilter("Disc image", "bin,cue,chd");
            // Cancelling or an empty result leaves path and error unchanged; a new pick is
            // validated at once.
            if (dlg.Open(out string? file, dir, null) == DialogResult.Okay && !string.IsNullOrWhiteSpace(file))
            {
                _path = file;
                _error = DiscValidation.Validate(_path) ?? "";
            }
        }
        catch (Exception ex)
        {
            _error = "Failed to open the file picker: " + ex.Message;
        }
    }

    private static void Launch()
    {
        // Validation runs first, so a .chd is already converted when Resolve runs below.
        string? err = DiscValidation.Validate(_path);
        if (err != null)
        {
            _error = err;
            return;
        }
        string actual;
        try
        {
            actual = DiscSource.Resolve(_path);
        }
        catch (Exception ex)
        {
            _error = ex.Message;
            return;
        }

        // The game binary is looked for in the launcher's own folder, with the .exe suffix only on
        // Windows.
        string exe = Path.Combine(AppContext.BaseDirectory,
            OperatingSystem.IsWindows() ? "CourierCrisis.exe" : "CourierCrisis");
        if (!File.Exists(exe))
        {
            _error = "Game executable not found next to the launcher: " + exe;
            return;
        }

        try
        {
            // Persist the selection before the game starts.
            Settings.System.DiscPath = actual;
            // The launcher's key keeps the user's pick, while System.DiscPath above gets the
            // resolved image.
            Settings.Set<string>("launcher.discPath", _path);
            Settings.Set<bool>("launcher.euMusic", _eu);
            Settings.Save();

            // The working directory is the launcher's folder, not the data folder the launcher
            // itself runs in.
            var psi = new ProcessStartInfo(exe)
            {
                UseShellExecute = false,
                WorkingDirectory = AppContext.BaseDirectory,
                CreateNoWindow = true,
            };
            // Argument order is the resolved image, then --EU if chosen, then the forwarded flags.
            psi.ArgumentList.Add(actual);
            if (_eu)
            {
                psi.ArgumentList.Add("--EU");
            }
            foreach (string a in _forwarded)
            {
                psi.ArgumentList.Add(a);
            }

            _game = Process.Start(psi);
            if (_game == null)
            {
                _error = "The game process could not be started.";
                return;
            }

            // Reached only when the process started; the window is hidden rather than closed so
            // OnRender can keep watching the game.
            _launched = true;
            _window.IsVisible = false;
        }
        catch (Exception ex)
        {
            _error = "Failed to launch the game: " + ex.Message;
        }
    }

    private static void OnClosing()
    {
        // Disposes the ImGui controller before the GL object it draws with.
        _imgui?.Dispose();
        _gl?.Dispose();
    }
}
