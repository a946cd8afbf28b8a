// Stand-in for the PlayStation GPU library calls: a 1024x512 16-bit VRAM kept in memory for the
// image transfers; drawing lists and display settings are taken and nothing is drawn.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibGpu
{
    private const int Width = 1024, Height = 512;
    private static readonly ushort[] Vram = new ushort[Width * Height];
    private static uint _drawSyncCallback;

    /// <summary>LoadImage(RECT *rect, u_long *p): copies the pixels at p into that VRAM rectangle.</summary>
    public static void LoadImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = ReadRect(m, c.A0);
        uint at = c.A1;
        for (int row = 0; row < h; row++)
            for (int col = 0; col < w; col++, at += 2)
                Vram[Index(x + col, y + row)] = m.ReadU16(at);
        c.V0 = 0;
    }

    /// <summary>StoreImage(RECT *rect, u_long *p): copies that VRAM rectangle to p.</summary>
    public static void StoreImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = ReadRect(m, c.A0);
        uint at = c.A1;
        for (int row = 0; row < h; row++)
            for (int col = 0; col < w; col++, at += 2)
                m.WriteU16(at, Vram[Index(x + col, y + row)]);
        c.V0 = 0;
    }

    /// <summary>MoveImage(RECT *rect, x, y): copies that VRAM rectangle to (x, y).</summary>
    public static void MoveImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = ReadRect(m, c.A0);
        var copy = new ushort[w * h];
        for (int row = 0; row < h; row++)
            for (int col = 0; col < w; col++)
                copy[row * w + col] = Vram[Index(x + col, y + row)];
        for (int row = 0; row < h; row++)
            for (int col = 0; col < w; col++)
                Vram[Index((int)c.A1 + col, (int)c.A2 + row)] = copy[row * w + col];
        c.V0 = 0;
    }

    /// <summary>ClearImage(RECT *rect, r, g, b): fills that VRAM rectangle with one colour.</summary>
    public static void ClearImage(CpuContext c, IMemory m)
    {
        var (x, y, w, h) = ReadRect(m, c.A0);
        ushort colour = (ushort)((c.A1 & 0xFF) >> 3 | (c.A2 & 0xFF) >> 3 << 5 | (c.A3 & 0xFF) >> 3 << 10);
        for (int row = 0; row < h; row++)
            for (int col = 0; col < w; col++)
                Vram[Index(x + col, y + row)] = colour;
        c.V0 = 0;
    }

    /// <summary>DrawOTag(p): the drawing list is taken; drawing ends at once and the DrawSync callback follows.</summary>
    public static void DrawOTag(CpuContext c, IMemory m)
    {
        if (_drawSyncCallback != 0)
            Interrupts.PostGuest(_drawSyncCallback, 0);
    }

    public static void DrawPrim(CpuContext c, IMemory m) { }

    public static void PutDrawEnv(CpuContext c, IMemory m) => c.V0 = c.A0;

    public static void PutDispEnv(CpuContext c, IMemory m) => c.V0 = c.A0;

    /// <summary>DrawSync(mode): the drawing queue is always empty.</summary>
    public static void DrawSync(CpuContext c, IMemory m) => c.V0 = 0;

    /// <summary>DrawSyncCallback(func): sets the callback for the end of drawing; returns the old one.</summary>
    public static void DrawSyncCallback(CpuContext c, IMemory m)
    {
        c.V0 = _drawSyncCallback;
        _drawSyncCallback = c.A0;
    }

    private static (int X, int Y, int W, int H) ReadRect(IMemory m, uint rect) =>
        ((short)m.ReadU16(rect), (short)m.ReadU16(rect + 2), (short)m.ReadU16(rect + 4), (short)m.ReadU16(rect + 6));

    private static int Index(int x, int y) => (y & (Height - 1)) * Width + (x & (Width - 1));
}
