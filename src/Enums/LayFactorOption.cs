namespace CommonLib.Enums
{
    /// <summary>
    /// Whether the lay factor is calculated or given by the user.
    /// </summary>
    public enum LayFactorOption
    {
        Pilss,
        UserDefined
    }
}
