namespace CommonLib
{
    /// <summary>
    /// Marks a class that holds the inputs of one case.
    /// </summary>
    public interface IPilssInput
    {
    }
}
