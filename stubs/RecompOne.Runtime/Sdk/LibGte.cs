// Stand-in for the PlayStation GTE library calls, done through the Gte stand-in.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk;

public static class LibGte
{
    /// <summary>
    /// RotTransPers4(v0, v1, v2, v3, sxy0, sxy1, sxy2, sxy3, p, flag): projects four SVECTORs to
    /// screen points, stores the depth cue of the last in p and the flags in flag, and returns the
    /// average Z for the ordering table.
    /// </summary>
    public static void RotTransPers4(CpuContext c, IMemory m)
    {
        uint[] vectors = [c.A0, c.A1, c.A2, c.A3];
        for (int i = 0; i < 4; i++)
        {
            Gte.Write(0, m.ReadU32(vectors[i]));
            Gte.Write(1, m.ReadU16(vectors[i] + 4));
            Gte.Rtps(12, false);
            m.WriteU32(m.ReadU32(c.SP + 16 + (uint)i * 4), Gte.Read(14));
        }
        m.WriteU32(m.ReadU32(c.SP + 32), Gte.Read(8));
        m.WriteU32(m.ReadU32(c.SP + 36), Gte.ReadControl(31));
        Gte.Avsz4();
        c.V0 = Gte.Read(7);
    }
}
