/*
 * Boots the game on the recompilation runtime. Run sets up the runtime, opens the disc, attaches a
 * CD controller to memory, refuses European discs, registers the "main" and "game" dispatch tables
 * and loads mods. It then enters the game through RunNormal or RunDirect. PsxExeInfo reads entry,
 * globals, load and stack fields from an executable header, and the patch hooks read PortOptions
 * each time they run.
 */
using System.Text;
using RecompOne.Runtime;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static class PortOptions
{
    /// <summary>When set, music selection uses the European playlist.</summary>
    public static bool UseEuMusic { get; set; }
}

public static class Entry
{
    /// <summary>
    /// Only the US executable is loaded; the European name is only tested for existence.
    /// </summary>
    private const string UsBootExe = "SLUS_004.42";
    private const string EuBootExe = "SLES_003.26";

    public static void Run(IMemory m, string? cuePath = null, string? title = null, bool direct = false)
    {
        Runtime.Initialize(title ?? "Courier Crisis");
        Runtime.WaitForValidDisc();
        using var fs = DiscFs.Open(CourierCrisis.Shared.DiscSource.Resolve(cuePath ?? Runtime.CdPath));
        var cd = new CdController(fs, m);
        m.SetCd(cd);
        // Throws NotSupportedException before mods load or any game code runs.
        RejectEuropeanDisc(fs);
        RegisterOverlays();
        // Loads any installed mods.
        ModLoader.LoadAll(null);
        if (direct)
            RunDirect(m, fs, cd);
        else
            RunNormal(m, fs, cd);
    }

    // Loads the boot executable and enters it with the register state taken from its header.
    private static void RunNormal(IMemory m, DiscFs fs, CdController cd)
    {
        var exe = PsxExeInfo.Read(fs, UsBootExe);
        // The text is read from byte 2048 of the file, just past the header.
        cd.LoadToMemory(UsBootExe, exe.Destination, 2048, (int)exe.TextSize);
        // Selects the table that RegisterOverlays stored under "main", so registration must come
        // first.
        Dispatcher.Load("main");
        var c = new CpuContext { GP = exe.InitialGp };
        // A zero stack in the header falls back to 0x801ffff0; otherwise SP is the header's stack
        // plus its offset.
        c.SP = exe.InitialSp != 0 ? exe.InitialSp + exe.SpOffset : 0x801ffff0u;
        c.FP = 0;
        c.RA = 0u;
        c.FP = c.SP;
        Runtime.SetContext(c, m);
        // Same peripheral init boot would have done.
        RecompOne.Runtime.Bios.Bios.Init(m);
        Dispatcher.Call(c, m, exe.InitialPc);
    }

    // Debug shortcut: places MASTER.BIN and GAME.EXE straight into RAM and enters GAME.EXE.
    private static void RunDirect(IMemory m, DiscFs fs, CdController cd)
    {
        var exe = PsxExeInfo.Read(fs, "GAME.EXE");
        var master = fs.ReadFile("MASTER.BIN");
        for (int i = 0; i < master.Length; i++)
            m.WriteU8((uint)(0x80180004u + i), master[i]);
        m.WriteU32(0x80180000, (uint)master.Length);
        // Unlike RunNormal, the load address is fixed at 0x80010000 rather than taken from the
        // header.
        cd.LoadToMemory("GAME.EXE", 0x80010000, 2048, (int)exe.TextSize);
        Dispatcher.Load("game");
        var c = new CpuContext { GP = 0, SP = 0x801fff00, FP = 0x801fff00, RA = 0 };
        Runtime.SetContext(c, m);
        RecompOne.Runtime.Bios.Bios.Init(m);
        Dispatcher.Call(c, m, exe.InitialPc);
    }

    private static void RejectEuropeanDisc(DiscFs fs)
    {
        bool european = false;
        try
        {
            string system = Encoding.ASCII.GetString(fs.ReadFile("SYSTEM.CNF"));
            // Matches the four prefixes anywhere in the text, ignoring case; a failed read is
            // swallowed and the file test below decides.
            european = system.Contains("SLES", StringComparison.OrdinalIgnoreCase)
                || system.Contains("SCES", StringComparison.OrdinalIgnoreCase)
                || system.Contains("SLED", StringComparison.OrdinalIgnoreCase)
                || system.Contains("SCED", StringComparison.OrdinalIgnoreCase);
        }
        catch { }
        if (!european)
            european = fs.Exists(EuBootExe);
        if (european)
            throw new NotSupportedException("European discs are not supported on this branch. The EU port and 60 Hz/demo fixes are archived in branch eu-support-archive.");
    }

    private static void RegisterOverlays()
    {
        Dispatcher.Register("main", new MainDispatchTable());
        Dispatcher.Register("game", new GameDispatchTable());
    }
}

internal readonly record struct PsxExeInfo(uint InitialPc, uint InitialGp, uint Destination, uint TextSize, uint InitialSp, uint SpOffset)
{
    public static PsxExeInfo Read(DiscFs fs, string name)
    {
        byte[] data = fs.ReadFile(name);
        // Requires a full 2048-byte header that starts with the ASCII magic; fields come from
        // offsets 16, 20, 24, 28, 48 and 52.
        if (data.Length < 2048 || Encoding.ASCII.GetString(data, 0, 8) != "PS-X EXE")
            throw new InvalidDataException(name + " is not a PS-X EXE");
        return new PsxExeInfo(ReadU32(data, 16), ReadU32(data, 20), ReadU32(data, 24), ReadU32(data, 28), ReadU32(data, 48), ReadU32(data, 52));
    }

    private static uint ReadU32(byte[] data, int offset)
    {
        // Little-endian: bytes 00 00 01 80 give 0x80010000.
        return data[offset] | (uint)data[offset + 1] << 8 | (uint)data[offset + 2] << 16 | (uint)data[offset + 3] << 24;
    }
}
