namespace CourierCrisis.Launcher;

using ImGuiNET;

internal static partial class Program
{
    // Handed to the ImGui controller before it builds the font texture: text and spacing follow the monitor's scale.
    private static void ConfigureImGui()
    {
        float scale = QueryScale();
        ImGui.GetIO().FontGlobalScale = scale;
        ImGui.GetStyle().ScaleAllSizes(scale);
    }
}
