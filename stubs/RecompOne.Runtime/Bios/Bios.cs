// Stand-in for the PlayStation BIOS that RecompOne.Runtime provides: the A0/B0/C0 function tables
// in RAM and the functions the recompiled code calls through them. Strings, memory and the heap
// work for real; printf/puts write to standard output; events and interrupt handlers are kept and
// delivered by Interrupts.Poll; pads read "no button pressed"; there is no memory card.
using System.Text;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Bios;

public static partial class Bios
{
    // Where the tables sit in RAM, and where the kernel functions their entries point at are.
    private const uint A0Table = 0x200, B0Table = 0x874, C0Table = 0x674;
    private const uint A0Code = 0x1000, B0Code = 0x1400, C0Code = 0x1600;
    private const uint ChangeClearPadCode = B0Code + 0x5B * 4;

    /// <summary>Kernel code addresses (KSEG0) that guest code may call: the table entries and the pad routines inside ChangeClearPad's code.</summary>
    internal static readonly Dictionary<uint, Action<CpuContext, IMemory>> Kernel = BuildKernel();

    private static uint _heapNext, _heapEnd;

    /// <summary>Starts the BIOS afresh and lays out what it leaves in RAM and I/O: the function tables, VBlank enabled, interrupts on.</summary>
    public static void Init(IMemory m)
    {
        Reset();
        for (uint i = 0; i < 0xC0; i++) m.WriteU32(A0Table + i * 4, 0x80000000 | A0Code + i * 4);
        for (uint i = 0; i < 0x60; i++) m.WriteU32(B0Table + i * 4, 0x80000000 | B0Code + i * 4);
        for (uint i = 0; i < 0x20; i++) m.WriteU32(C0Table + i * 4, 0x80000000 | C0Code + i * 4);
        m.WriteU32(PSMemory.IMask, 1);
        if (Runtime.Context != null)
            Runtime.Context.SR |= Interrupts.Enabled;
    }

    /// <summary>Runs BIOS function <paramref name="number"/> of table 0xA0, 0xB0 or 0xC0.</summary>
    internal static void Vector(CpuContext c, IMemory m, uint table, uint number)
    {
        switch (table << 8 | number)
        {
            case 0xA010: c.V0 = (uint)Atoi(ReadString(m, c.A0)); break;
            case 0xA013: SetJmp(c, m); break;
            case 0xA014: LongJmp(c, m); break;
            case 0xA015: WriteString(m, c.A0 + (uint)ReadString(m, c.A0).Length, ReadString(m, c.A1) + "\0"); c.V0 = c.A0; break;
            case 0xA016: StrNCat(c, m); break;
            case 0xA017: c.V0 = (uint)Compare(m, c.A0, c.A1, int.MaxValue); break;
            case 0xA018: c.V0 = (uint)Compare(m, c.A0, c.A1, (int)c.A2); break;
            case 0xA019: WriteString(m, c.A0, ReadString(m, c.A1) + "\0"); c.V0 = c.A0; break;
            case 0xA01A: StrNCpy(c, m); break;
            case 0xA01B: c.V0 = (uint)ReadString(m, c.A0).Length; break;
            case 0xA028: Fill(m, c.A0, 0, c.A1); break;
            case 0xA02A: for (uint i = 0; i < c.A2; i++) m.WriteU8(c.A0 + i, m.ReadU8(c.A1 + i)); c.V0 = c.A0; break;
            case 0xA02B: Fill(m, c.A0, (byte)c.A1, c.A2); c.V0 = c.A0; break;
            case 0xA02E: MemChr(c, m); break;
            case 0xA033: Malloc(c); break;
            case 0xA039: _heapNext = c.A0; _heapEnd = c.A0 + c.A1; break;
            case 0xA03F: Console.Write(Printf(c, m)); break;
            case 0xA044: break; // FlushCache: recompiled code has no instruction cache.
            case 0xA049: m.WriteU32(0x1F801810, c.A0); break; // GPU_cw: the word goes to GP0.
            case 0xA051: LoadExec(c, m); break;
            case 0xA070: break; // _bu_init: no memory card to mount.
            case 0xA071: case 0xA072: break; // CD init/remove: the drive is the Sdk's LibCd.
            case 0xA0AB: c.V0 = CardRequest(); break;
            case 0xB007: DeliverEvent(c, m, c.A0, c.A1); break;
            case 0xB008: c.V0 = OpenEvent(c.A0, c.A1, c.A2, c.A3); break;
            case 0xB009: c.V0 = SetEventStatus(c.A0, EvFree); break;
            case 0xB00B: c.V0 = TestEvent(c.A0); break;
            case 0xB00C: c.V0 = SetEventStatus(c.A0, EvEnabled); break;
            case 0xB00D: c.V0 = SetEventStatus(c.A0, EvDisabled); break;
            case 0xB012: InitPad(c); break;
            case 0xB013: _padStarted = true; break;
            case 0xB014: _padStarted = false; break;
            case 0xB015: _oldPadWord = c.A1; _padStarted = true; c.V0 = 2; break;
            case 0xB016: RefreshPads(m); c.V0 = _oldPadWord == 0 ? 0xFFFFFFFF : m.ReadU32(_oldPadWord); break;
            case 0xB017: break; // ReturnFromException: Interrupts.Poll restores the interrupted registers.
            case 0xB018: _hook = 0; break;
            case 0xB019: _hook = c.A0; break;
            case 0xB032: c.V0 = 0xFFFFFFFF; break; // open("bu00:…"): no memory card.
            case 0xB034: case 0xB035: case 0xB036: c.V0 = 0xFFFFFFFF; break; // read/write/close of no file.
            case 0xB041: case 0xB042: case 0xB043: case 0xB045: c.V0 = 0; break; // format/firstfile/nextfile/erase fail.
            case 0xB03F: Console.WriteLine(ReadString(m, c.A0)); break;
            case 0xB04A: case 0xB04B: case 0xB04C: case 0xB050: break; // InitCard/StartCard/StopCard/_new_card.
            case 0xB04E: case 0xB04F: c.V0 = CardRequest(); break;
            case 0xB056: c.V0 = C0Table; break;
            case 0xB057: c.V0 = B0Table; break;
            case 0xB05B: _clearPad = c.A0 != 0; break;
            case 0xC002: EnqueueHandler(c.A0, c.A1); break;
            case 0xC003: DequeueHandler(c.A0, c.A1); break;
            case 0xC00A: c.V0 = ChangeClearRCnt(c.A0, c.A1 != 0); break;
            default: throw new InvalidOperationException($"BIOS function {table:X2}:{number:X2} is not provided");
        }
    }

    private static Dictionary<uint, Action<CpuContext, IMemory>> BuildKernel()
    {
        var kernel = new Dictionary<uint, Action<CpuContext, IMemory>>();
        foreach (var (table, code, count) in new[] { (0xA0u, A0Code, 0xC0u), (0xB0u, B0Code, 0x60u), (0xC0u, C0Code, 0x20u) })
            for (uint i = 0; i < count; i++)
            {
                uint number = i;
                kernel[0x80000000 | code + i * 4] = (c, m) => Vector(c, m, table, number);
            }
        // The pad library patches ChangeClearPad's code and calls into it at these offsets.
        kernel[0x80000000 | ChangeClearPadCode + 1952] = (c, m) => RefreshPads(m);
        kernel[0x80000000 | ChangeClearPadCode + 2180] = (c, m) => _padStarted = true;
        kernel[0x80000000 | ChangeClearPadCode + 2196] = (c, m) => _padStarted = false;
        return kernel;
    }

    // LoadExec(name, stackbase, stackoffset): loads a PS-X EXE from the disc and runs it; the caller's
    // registers come back when it returns.
    private static void LoadExec(CpuContext c, IMemory m)
    {
        var fs = m.Cd?.Fs ?? throw new InvalidOperationException("LoadExec: no disc is mounted");
        string name = ReadString(m, c.A0);
        string path = name.StartsWith("cdrom:", StringComparison.OrdinalIgnoreCase) ? name[6..] : name;
        byte[] exe = fs.ReadFile(path);
        if (exe.Length < 2048 || Encoding.ASCII.GetString(exe, 0, 8) != "PS-X EXE")
            throw new InvalidDataException(name + " is not a PS-X EXE");
        uint pc = Word(exe, 0x10), destination = Word(exe, 0x18), size = Word(exe, 0x1C);
        for (uint i = 0; i < size && 2048 + i < exe.Length; i++)
            m.WriteU8(destination + i, exe[2048 + i]);
        if (fs.TryFind(path, out int lba, out _))
            Dispatcher.LoadAtLba(lba);
        uint sp = c.A1 != 0 ? c.A1 + c.A2 : Word(exe, 0x30) + Word(exe, 0x34);
        uint gp = Word(exe, 0x14);
        Interrupts.Preserving(c, () =>
        {
            c.GP = gp;
            if (sp != 0) c.SP = c.FP = sp;
            c.RA = 0;
            Dispatcher.Call(c, m, pc);
        });
    }

    private static uint Word(byte[] b, int at) => BitConverter.ToUInt32(b, at);

    // setjmp/longjmp buffer: RA, SP, FP, S0–S7, GP.
    private static void SetJmp(CpuContext c, IMemory m)
    {
        uint[] regs = [c.RA, c.SP, c.FP, c.S0, c.S1, c.S2, c.S3, c.S4, c.S5, c.S6, c.S7, c.GP];
        for (int i = 0; i < regs.Length; i++) m.WriteU32(c.A0 + (uint)i * 4, regs[i]);
        c.V0 = 0;
    }

    internal static void RestoreJmp(CpuContext c, IMemory m, uint buffer)
    {
        uint R(int i) => m.ReadU32(buffer + (uint)i * 4);
        (c.RA, c.SP, c.FP, c.S0, c.S1, c.S2, c.S3, c.S4, c.S5, c.S6, c.S7, c.GP) =
            (R(0), R(1), R(2), R(3), R(4), R(5), R(6), R(7), R(8), R(9), R(10), R(11));
    }

    // Recompiled code cannot resume in the middle of the function that called setjmp, so the jump
    // ends the run with the place it would have gone to.
    private static void LongJmp(CpuContext c, IMemory m)
    {
        uint buffer = c.A0, value = c.A1;
        RestoreJmp(c, m, buffer);
        c.V0 = value;
        throw new InvalidOperationException($"longjmp to 0x{c.RA:X8} (buffer 0x{buffer:X8}) cannot resume recompiled code");
    }

    private static void Malloc(CpuContext c)
    {
        uint size = c.A0 + 7 & ~7u;
        if (_heapNext == 0 || size > _heapEnd - _heapNext)
        {
            c.V0 = 0;
            return;
        }
        c.V0 = _heapNext;
        _heapNext += size;
    }

    internal static string ReadString(IMemory m, uint address, int max = int.MaxValue)
    {
        var s = new StringBuilder();
        for (byte b; s.Length < max && (b = m.ReadU8(address)) != 0; address++)
            s.Append((char)b);
        return s.ToString();
    }

    private static void WriteString(IMemory m, uint address, string s)
    {
        foreach (char ch in s) m.WriteU8(address++, (byte)ch);
    }

    private static void StrNCat(CpuContext c, IMemory m)
    {
        uint end = c.A0 + (uint)ReadString(m, c.A0).Length;
        WriteString(m, end, ReadString(m, c.A1, (int)c.A2) + "\0");
        c.V0 = c.A0;
    }

    private static void StrNCpy(CpuContext c, IMemory m)
    {
        string s = ReadString(m, c.A1, (int)c.A2);
        WriteString(m, c.A0, s);
        Fill(m, c.A0 + (uint)s.Length, 0, c.A2 - (uint)s.Length);
        c.V0 = c.A0;
    }

    private static int Compare(IMemory m, uint a, uint b, int n)
    {
        for (int i = 0; i < n; i++, a++, b++)
        {
            int x = m.ReadU8(a), y = m.ReadU8(b);
            if (x != y || x == 0) return x - y;
        }
        return 0;
    }

    private static void Fill(IMemory m, uint address, byte value, uint count)
    {
        for (uint i = 0; i < count; i++) m.WriteU8(address + i, value);
    }

    private static void MemChr(CpuContext c, IMemory m)
    {
        c.V0 = 0;
        for (uint i = 0; i < c.A2; i++)
            if (m.ReadU8(c.A0 + i) == (byte)c.A1) { c.V0 = c.A0 + i; return; }
    }

    private static int Atoi(string s)
    {
        int i = 0, sign = 1, value = 0;
        while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        if (i < s.Length && s[i] is '-' or '+') sign = s[i++] == '-' ? -1 : 1;
        while (i < s.Length && char.IsAsciiDigit(s[i])) value = value * 10 + s[i++] - '0';
        return sign * value;
    }

    // printf: the format in A0, its arguments in A1–A3 and then on the stack from SP+16.
    private static string Printf(CpuContext c, IMemory m)
    {
        string format = ReadString(m, c.A0);
        int next = 0;
        uint Arg() => ++next switch { 1 => c.A1, 2 => c.A2, 3 => c.A3, _ => m.ReadU32(c.SP + (uint)next * 4) };
        var s = new StringBuilder();
        for (int i = 0; i < format.Length; i++)
        {
            if (format[i] != '%' || i + 1 == format.Length) { s.Append(format[i]); continue; }
            int start = ++i;
            while (i < format.Length && "-0123456789.lh".Contains(format[i])) i++;
            string spec = format[start..i].Replace("l", "").Replace("h", "");
            bool left = spec.StartsWith('-'), zero = spec.TrimStart('-').StartsWith('0');
            int width = int.TryParse(spec.TrimStart('-').Split('.')[0], out int w) ? w : 0;
            string text = i == format.Length ? "" : format[i] switch
            {
                'd' or 'i' => ((int)Arg()).ToString(),
                'u' => Arg().ToString(),
                'x' => Arg().ToString("x"),
                'X' => Arg().ToString("X"),
                'p' => Arg().ToString("x8"),
                'c' => ((char)(byte)Arg()).ToString(),
                's' => ReadString(m, Arg()),
                _ => format[i].ToString(),
            };
            if (left) s.Append(text.PadRight(width));
            else if (zero && text.StartsWith('-')) s.Append('-').Append(text[1..].PadLeft(width - 1, '0'));
            else s.Append(text.PadLeft(width, zero ? '0' : ' '));
        }
        return s.ToString();
    }
}
