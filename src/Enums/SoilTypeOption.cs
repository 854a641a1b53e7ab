namespace CommonLib.Enums
{
    /// <summary>
    /// The soil model type.
    /// </summary>
    public enum SoilTypeOption
    {
        Coulomb,
        Sand,
        Clay
    }
}
