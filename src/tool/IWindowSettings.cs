namespace TableClock.tool
{
    /// <summary>
    /// Stored placement of a window; WindowSettings keeps it in the user settings.
    /// </summary>
    public interface IWindowSettings
    {
        WINDOWPLACEMENT? Placement { get; set; }

        void Reload();

        void Save();
    }
}
