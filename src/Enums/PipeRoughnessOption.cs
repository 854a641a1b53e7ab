namespace CommonLib.Enums
{
    /// <summary>
    /// The pipe surface roughness.
    /// </summary>
    public enum PipeRoughnessOption
    {
        Smooth,
        Rough,
        VeryRough
    }
}
