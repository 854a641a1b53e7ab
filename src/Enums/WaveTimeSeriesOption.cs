namespace CommonLib.Enums
{
    /// <summary>
    /// How the wave time series is made.
    /// </summary>
    public enum WaveTimeSeriesOption
    {
        RegularWaves,
        IrregularWaves,
        LoadWaveDataFromFile,
        NotApplicable
    }
}
