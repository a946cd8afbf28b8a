// Stand-in for the PlayStation's geometry coprocessor (GTE): its data and control register files,
// and its operations done as plain fixed-point arithmetic (no flag bits, no exact rounding).
namespace RecompOne.Runtime;

public static class Gte
{
    private static readonly uint[] Data = new uint[32];
    private static readonly uint[] Control = new uint[32];

    // Data registers by number.
    private const int Rgbc = 6, Otz = 7, Ir0 = 8, Sxy0 = 12, Sxy2 = 14, Sxyp = 15, Sz0 = 16, Rgb0 = 20, Rgb2 = 22,
        Mac0 = 24, Irgb = 28, Orgb = 29, Lzcs = 30, Lzcr = 31;
    // Control registers by number: matrices, translation/background/far colour, screen.
    private const int Rt = 0, Tr = 5, Llm = 8, Bk = 13, Lcm = 16, Fc = 21, Ofx = 24, Ofy = 25, H = 26, Dqa = 27, Dqb = 28,
        Zsf3 = 29, Zsf4 = 30;

    public static uint Read(int reg)
    {
        reg &= 31;
        return reg switch
        {
            1 or 3 or 5 or 8 or 9 or 10 or 11 => (uint)(short)Data[reg],
            7 or 16 or 17 or 18 or 19 => Data[reg] & 0xFFFF,
            Sxyp => Data[Sxy2],
            Irgb or Orgb => (uint)(Color5(Ir(1)) | Color5(Ir(2)) << 5 | Color5(Ir(3)) << 10),
            Lzcr => (uint)((int)Data[Lzcs] < 0 ? System.Numerics.BitOperations.LeadingZeroCount(~Data[Lzcs])
                : System.Numerics.BitOperations.LeadingZeroCount(Data[Lzcs])),
            _ => Data[reg],
        };
    }

    public static void Write(int reg, uint value)
    {
        reg &= 31;
        if (reg == Sxyp)
            PushXy(value);
        else if (reg == Irgb)
        {
            SetIr(1, (int)(value & 0x1F) << 7);
            SetIr(2, (int)(value >> 5 & 0x1F) << 7);
            SetIr(3, (int)(value >> 10 & 0x1F) << 7);
        }
        else if (reg != Orgb && reg != Lzcr)
            Data[reg] = value;
    }

    public static uint ReadControl(int reg)
    {
        reg &= 31;
        return reg is 4 or 12 or 20 or 26 or 27 or 29 or 30 ? (uint)(short)Control[reg] : Control[reg];
    }

    public static void WriteControl(int reg, uint value) => Control[reg & 31] = value;

    /// <summary>Rotates, translates and projects vector 0.</summary>
    public static void Rtps(int sf, bool lm) => Project(0, sf, lm);

    /// <summary>Rotates, translates and projects vectors 0, 1 and 2.</summary>
    public static void Rtpt(int sf, bool lm)
    {
        for (int v = 0; v < 3; v++)
            Project(v, sf, lm);
    }

    /// <summary>Matrix mx (rotation, light, light colour) times vector vx (0-2, or 3 for IR), plus vector cv (TR, BK, FC, none).</summary>
    public static void MvmvaOp(int sf, bool lm, int mx, int vx, int cv)
    {
        var v = vx == 3 ? new long[] { Ir(1), Ir(2), Ir(3) } : Vector(vx);
        int matrix = mx switch { 0 => Rt, 1 => Llm, _ => Lcm };
        int add = cv switch { 0 => Tr, 1 => Bk, 2 => Fc, _ => -1 };
        var mac = new long[3];
        for (int i = 0; i < 3; i++)
            mac[i] = ((add < 0 ? 0 : (long)(int)Control[add + i] << 12) + Row(matrix, i, v)) >> sf;
        SetMac(mac, lm);
    }

    /// <summary>The winding of the three screen points: MAC0 is twice their signed area.</summary>
    public static void Nclip()
    {
        var (x0, y0) = Xy(0);
        var (x1, y1) = Xy(1);
        var (x2, y2) = Xy(2);
        Data[Mac0] = (uint)(x0 * y1 + x1 * y2 + x2 * y0 - x0 * y2 - x1 * y0 - x2 * y1);
    }

    public static void Avsz3() => AverageZ((short)Control[Zsf3], Sz(1) + Sz(2) + Sz(3));

    public static void Avsz4() => AverageZ((short)Control[Zsf4], Sz(0) + Sz(1) + Sz(2) + Sz(3));

    /// <summary>The outer product of the rotation matrix's diagonal and IR.</summary>
    public static void Cross(int sf, bool lm)
    {
        long d1 = (short)Control[0], d2 = (short)Control[2], d3 = (short)Control[4];
        SetMac([(d2 * Ir(3) - d3 * Ir(2)) >> sf, (d3 * Ir(1) - d1 * Ir(3)) >> sf, (d1 * Ir(2) - d2 * Ir(1)) >> sf], lm);
    }

    public static void Sqr(int sf, bool lm) => SetMac([(long)Ir(1) * Ir(1) >> sf, (long)Ir(2) * Ir(2) >> sf, (long)Ir(3) * Ir(3) >> sf], lm);

    /// <summary>RGBC moved toward the far colour by IR0.</summary>
    public static void Dpcs(int sf, bool lm) => DepthCue(Colour(Data[Rgbc]), sf, lm);

    /// <summary>Dpcs for each of the three colours in the RGB queue.</summary>
    public static void Dpct(int sf, bool lm)
    {
        for (int i = 0; i < 3; i++)
            DepthCue(Colour(Data[Rgb0]), sf, lm);
    }

    /// <summary>RGBC times IR, moved toward the far colour by IR0.</summary>
    public static void Dcpl(int sf, bool lm) => DepthCue(TimesIr(Data[Rgbc]), sf, lm);

    /// <summary>IR moved toward the far colour by IR0.</summary>
    public static void Intpl(int sf, bool lm) => DepthCue([(long)Ir(1) << 12, (long)Ir(2) << 12, (long)Ir(3) << 12], sf, lm);

    /// <summary>Background plus light colour matrix times IR, times RGBC.</summary>
    public static void Cc(int sf, bool lm)
    {
        LightColour(sf, lm);
        SetMac(Shift(TimesIr(Data[Rgbc]), sf), lm);
        PushColour();
    }

    /// <summary>Cc, then moved toward the far colour by IR0.</summary>
    public static void Cdp(int sf, bool lm)
    {
        LightColour(sf, lm);
        DepthCue(TimesIr(Data[Rgbc]), sf, lm);
    }

    public static void NcsOp(int sf, bool lm) => Normal(0, sf, lm, 0);

    public static void NctOp(int sf, bool lm)
    {
        for (int v = 0; v < 3; v++)
            Normal(v, sf, lm, 0);
    }

    public static void NcdsOp(int sf, bool lm) => Normal(0, sf, lm, 2);

    public static void NcdtOp(int sf, bool lm)
    {
        for (int v = 0; v < 3; v++)
            Normal(v, sf, lm, 2);
    }

    public static void NccsOp(int sf, bool lm) => Normal(0, sf, lm, 1);

    public static void NcctOp(int sf, bool lm)
    {
        for (int v = 0; v < 3; v++)
            Normal(v, sf, lm, 1);
    }

    /// <summary>IR times IR0, into MAC, IR and the RGB queue.</summary>
    public static void Gpf(int sf, bool lm)
    {
        long ir0 = (short)Data[Ir0];
        SetMac([ir0 * Ir(1) >> sf, ir0 * Ir(2) >> sf, ir0 * Ir(3) >> sf], lm);
        PushColour();
    }

    private static void Project(int v, int sf, bool lm)
    {
        var vector = Vector(v);
        var mac = new long[3];
        for (int i = 0; i < 3; i++)
            mac[i] = (((long)(int)Control[Tr + i] << 12) + Row(Rt, i, vector)) >> sf;
        SetMac(mac, lm);
        long z = Math.Clamp(mac[2] >> (12 - sf), 0, 0xFFFF);
        for (int i = 0; i < 3; i++)
            Data[Sz0 + i] = Data[Sz0 + i + 1];
        Data[Sz0 + 3] = (uint)z;
        long h = Control[H] & 0xFFFF;
        long div = z > h / 2 ? Math.Min(h * 0x10000 / z, 0x1FFFF) : 0x1FFFF;
        long x = ((int)Control[Ofx] + Ir(1) * div) >> 16, y = ((int)Control[Ofy] + Ir(2) * div) >> 16;
        PushXy((uint)(ushort)Math.Clamp(x, -0x400, 0x3FF) | (uint)(ushort)Math.Clamp(y, -0x400, 0x3FF) << 16);
        long mac0 = (short)Control[Dqb] + (short)Control[Dqa] * div;
        Data[Mac0] = (uint)mac0;
        Data[Ir0] = (uint)Math.Clamp(mac0 >> 12, 0, 0x1000);
    }

    // Normal colour: light matrix times the normal, then background plus light colour matrix;
    // then (with) 1 times RGBC, or 2 times RGBC moved toward the far colour.
    private static void Normal(int v, int sf, bool lm, int with)
    {
        var n = Vector(v);
        SetMac([Row(Llm, 0, n) >> sf, Row(Llm, 1, n) >> sf, Row(Llm, 2, n) >> sf], lm);
        LightColour(sf, lm);
        if (with == 2)
            DepthCue(TimesIr(Data[Rgbc]), sf, lm);
        else
        {
            if (with == 1)
                SetMac(Shift(TimesIr(Data[Rgbc]), sf), lm);
            PushColour();
        }
    }

    private static void LightColour(int sf, bool lm)
    {
        long[] ir = [Ir(1), Ir(2), Ir(3)];
        var mac = new long[3];
        for (int i = 0; i < 3; i++)
            mac[i] = (((long)(int)Control[Bk + i] << 12) + Row(Lcm, i, ir)) >> sf;
        SetMac(mac, lm);
    }

    // Colour (already scaled by 4096) moved toward the far colour by IR0, into the RGB queue.
    private static void DepthCue(long[] colour, int sf, bool lm)
    {
        long ir0 = (short)Data[Ir0];
        var mac = new long[3];
        for (int i = 0; i < 3; i++)
        {
            long far = (long)(int)Control[Fc + i] << 12;
            mac[i] = (colour[i] + ((far - colour[i]) >> 12) * ir0) >> sf;
        }
        SetMac(mac, lm);
        PushColour();
    }

    private static long[] Colour(uint rgb) => [(long)(rgb & 0xFF) << 16, (long)(rgb >> 8 & 0xFF) << 16, (long)(rgb >> 16 & 0xFF) << 16];

    private static long[] TimesIr(uint rgb) =>
        [(long)(rgb & 0xFF) * Ir(1) << 4, (long)(rgb >> 8 & 0xFF) * Ir(2) << 4, (long)(rgb >> 16 & 0xFF) * Ir(3) << 4];

    private static long[] Shift(long[] v, int sf) => [v[0] >> sf, v[1] >> sf, v[2] >> sf];

    private static void PushColour()
    {
        Data[Rgb0] = Data[Rgb0 + 1];
        Data[Rgb0 + 1] = Data[Rgb2];
        uint r = (uint)Math.Clamp((int)Data[25] >> 4, 0, 255), g = (uint)Math.Clamp((int)Data[26] >> 4, 0, 255),
            b = (uint)Math.Clamp((int)Data[27] >> 4, 0, 255);
        Data[Rgb2] = r | g << 8 | b << 16 | (Data[Rgbc] & 0xFF000000);
    }

    private static void SetMac(long[] mac, bool lm)
    {
        for (int i = 0; i < 3; i++)
        {
            Data[25 + i] = (uint)mac[i];
            Data[Ir0 + 1 + i] = (uint)Math.Clamp(mac[i], lm ? 0 : -0x8000, 0x7FFF);
        }
    }

    private static void SetIr(int i, int value) => Data[Ir0 + i] = (uint)value;

    private static void AverageZ(long scale, long sum)
    {
        long mac0 = scale * sum;
        Data[Mac0] = (uint)mac0;
        Data[Otz] = (uint)Math.Clamp(mac0 >> 12, 0, 0xFFFF);
    }

    private static void PushXy(uint xy)
    {
        Data[Sxy0] = Data[Sxy0 + 1];
        Data[Sxy0 + 1] = Data[Sxy2];
        Data[Sxy2] = xy;
    }

    // Row i of a 3x3 matrix of signed 16-bit entries (five control registers from first) times v.
    private static long Row(int first, int i, long[] v)
    {
        long sum = 0;
        for (int j = 0; j < 3; j++)
        {
            int k = i * 3 + j;
            sum += (short)(Control[first + k / 2] >> (k % 2 * 16)) * v[j];
        }
        return sum;
    }

    private static long[] Vector(int v) =>
        [(short)Data[v * 2], (short)(Data[v * 2] >> 16), (short)Data[v * 2 + 1]];

    private static int Ir(int i) => (short)Data[Ir0 + i];

    private static long Sz(int i) => Data[Sz0 + i] & 0xFFFF;

    private static (long X, long Y) Xy(int i) => ((short)Data[Sxy0 + i], (short)(Data[Sxy0 + i] >> 16));

    private static int Color5(int ir) => Math.Clamp(ir >> 7, 0, 0x1F);
}
