namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
    /// <summary>
    /// Marks a pipe filter that applies to drinking-water sections only; each is a
    /// TeilstreckenRohrFilter and runs after the general filters.
    /// </summary>
    public interface ITrinkwasserTeilstreckenRohrFilter
    {
    }
}
