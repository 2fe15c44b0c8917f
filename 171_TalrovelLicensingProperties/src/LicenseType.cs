namespace Talrovel.Licensing
{
    /// <summary>
    /// The kind of licence a licence code grants for one module. In the code each module carries
    /// one letter (see <see cref="LicenseModul"/>).
    /// </summary>
    public enum LicenseType
    {
        /// <summary>No module of the asked id, or no licence at all.</summary>
        Unbestimmt = 0,
        NoLicense = 1,
        Trial = 2,
        Tester = 3,
        Basic = 4,
        NoExport = 5,
        Paid = 6,
        Full = 7,

        /// <summary>The full version (Vollversion), under the name the booter uses.</summary>
        Vollversiona = Full,
    }

    /// <summary>
    /// Where a licence stands on this machine.
    /// </summary>
    public enum LicenseState
    {
        /// <summary>Entered, never activated.</summary>
        free,

        /// <summary>Activated for this machine by the licence server.</summary>
        activated,

        /// <summary>Given back to the licence server.</summary>
        deactivated,

        /// <summary>Bound to a dongle.</summary>
        dongle,
    }
}
