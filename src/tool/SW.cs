namespace TableClock.tool
{
    /// <summary>
    /// ShowWindow commands used for WINDOWPLACEMENT.showCmd.
    /// </summary>
    public enum SW
    {
        SHOWNORMAL = 1,
        SHOWMINIMIZED = 2,
        SHOWMAXIMIZED = 3,
    }
}
