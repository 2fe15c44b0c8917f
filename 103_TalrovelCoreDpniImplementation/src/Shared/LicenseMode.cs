namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    /// Licence modes for the interface. Each value's effect is defined by its consumers.
    /// </summary>
    public enum LicenseMode
    {
        Lock,
        Light,
        Free
    }
}
