namespace CommonLib
{
    /// <summary>
    /// Summary description for IBaseBusiness
    /// </summary>
    public interface IBaseBusiness
    {
        /// <summary>
        /// Lets callers check for pending validation errors without knowing the concrete type.
        /// </summary>
        bool HasErrors { get; }
    }
}
