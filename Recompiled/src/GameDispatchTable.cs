/*
 * Gives the "game" overlay its fixed IOverlay placement values.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public sealed partial class GameDispatchTable : IOverlay
{
    public string Name => "game";

    public int LbaStart => 98;

    public uint Base => 0x80010000;

    /// <summary>
    /// Together with Base, the overlay ends just below 0x800CF800.
    /// </summary>
    public uint Size => 0xBF800;
}
