namespace CommonLib.Enums
{
    /// <summary>
    /// How much of the results the engine writes to file.
    /// </summary>
    public enum WriteResultsOption
    {
        Detailed,
        Overview,
        None
    }
}
