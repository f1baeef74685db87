namespace VelraZo;

/// <summary>
/// What the Windows Forms template's ApplicationConfiguration does on net48.
/// </summary>
internal static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
