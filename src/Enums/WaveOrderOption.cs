namespace CommonLib.Enums
{
    /// <summary>
    /// The wave theory order.
    /// </summary>
    public enum WaveOrderOption
    {
        Linear,
        SecondOrder,
        NotApplicable
    }
}
