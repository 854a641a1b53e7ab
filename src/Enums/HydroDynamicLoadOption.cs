namespace CommonLib.Enums
{
    /// <summary>
    /// The hydrodynamic load model; the declaration order is the engine code 0 to 5.
    /// </summary>
    public enum HydroDynamicLoadOption
    {
        ForceTimeSeriesFromFile,
        WakeI,
        WakeII,
        WakeIIA,
        DatabaseForceModel,
        HorizontalSineForce
    }
}
