namespace CommonLib.Enums
{
    /// <summary>
    /// The wave spectrum.
    /// </summary>
    public enum WaveSpectrumOption
    {
        Jonswap,
        NotApplicable
    }
}
