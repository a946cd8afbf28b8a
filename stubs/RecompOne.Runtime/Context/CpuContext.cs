// Stand-in for RecompOne.Runtime's CPU context: the guest's MIPS registers by name.
namespace RecompOne.Runtime.Context;

public sealed class CpuContext
{
    public uint At, V0, V1, A0, A1, A2, A3;
    public uint T0, T1, T2, T3, T4, T5, T6, T7, T8, T9;
    public uint S0, S1, S2, S3, S4, S5, S6, S7;
    public uint K0, K1, GP, SP, FP, RA;
    public uint HI, LO, SR;
}
