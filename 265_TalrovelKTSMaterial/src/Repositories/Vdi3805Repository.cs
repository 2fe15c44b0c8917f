namespace Talrovel.KTS.Material.Repositories
{
    using global::SQLite;

    using Talrovel.Core.Material.Contracts;
    using Talrovel.KTS.Material.Contracts;

    /// <summary>
    /// The main repository, which deals with the VDI 3805 data.
    /// </summary>
    internal class Vdi3805Repository : BauteilMerkmaleRepository
    {
    }
}
