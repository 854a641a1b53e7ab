namespace CommonLib.Enums
{
    /// <summary>
    /// The initial penetration model of the soil.
    /// </summary>
    public enum SoilModelOption
    {
        NotApplicable,
        VerleyLund,
        SafeBuck,
        Geotechnical,
        VerleySotberg
    }
}
