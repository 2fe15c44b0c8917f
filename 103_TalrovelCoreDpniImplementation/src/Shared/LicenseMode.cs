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
        None = Lock,

        /// <summary>The names the Studio plug-in maps a trade's licence to: read-only is <see cref="Lock"/>, no stamp is <see cref="Light"/>, full is <see cref="Free"/>.</summary>
        ReadOnly = Lock,
        NoStamp = Light,
        Full = Free
    }
}
