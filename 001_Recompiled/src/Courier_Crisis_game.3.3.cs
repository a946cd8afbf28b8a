using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class Courier_Crisis_game
    {
        
    }
}
