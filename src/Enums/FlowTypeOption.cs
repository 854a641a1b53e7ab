namespace CommonLib.Enums
{
    /// <summary>
    /// The flow type; the mappers accept any value, so no member is named yet.
    /// </summary>
    public enum FlowTypeOption
    {
    }
}
