namespace CommonLib.Enums
{
    /// <summary>
    /// Which set-up of the program a case runs under.
    /// </summary>
    public enum GuiSetupOption
    {
        Commercial,
        Research
    }
}
