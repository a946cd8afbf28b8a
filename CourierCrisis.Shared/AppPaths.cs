namespace CourierCrisis.Shared;

/// <summary>The data folder: settings, mods and converted disc images live in it.</summary>
public static class AppPaths
{
    /// <summary>Creates the data folder (CourierCrisis under the user's application data) and returns its path.</summary>
    public static string EnsureDataDir()
    {
        string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "CourierCrisis");
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>Creates the data folder and makes it the current directory.</summary>
    public static void UseDataDirAsCurrent()
    {
        Directory.SetCurrentDirectory(EnsureDataDir());
    }
}
