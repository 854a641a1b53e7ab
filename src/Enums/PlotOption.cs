namespace CommonLib.Enums
{
    /// <summary>
    /// Whether plots use the default or the user-defined settings.
    /// </summary>
    public enum PlotOption
    {
        Default,
        UserDefined
    }
}
