/*
 * Sets InliningMode, the MethodImpl option on every func_ method, to NoInlining.
 */
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class Courier_Crisis_game
{
    public const System.Runtime.CompilerServices.MethodImplOptions InliningMode = System.Runtime.CompilerServices.MethodImplOptions.NoInlining;
}
