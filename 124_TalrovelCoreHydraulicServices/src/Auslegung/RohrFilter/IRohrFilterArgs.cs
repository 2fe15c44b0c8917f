namespace Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter
{
    /// <summary>
    /// Die Auslegungsoptionen, die ein Gewerk seinen Rohrfiltern mitgibt (z. B. die Heizungs- oder Abwasser-Dimensionierungsoptionen).
    /// Die allgemeinen Rohrfilter reichen sie nur weiter.
    /// </summary>
    public interface IRohrFilterArgs
    {
    }
}
