namespace Recompiled {
}
