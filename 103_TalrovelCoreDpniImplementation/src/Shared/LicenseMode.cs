namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    /// Licence modes for the interface. Each value's effect is defined by its consumers.
    /// </summary>
    public enum LicenseMode
    {
        Lock,
        Light,
        Free,

        /// <summary>No licence for the trade: the name the trades' licence checks test for, the same as <see cref="Lock"/>.</summary>
        None = Lock
    }
}
