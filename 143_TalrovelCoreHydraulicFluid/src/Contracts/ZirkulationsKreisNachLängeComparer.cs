using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Contracts;

/// <summary>
/// Vergleicher, der nach der Länge der <see cref="IZirkulationsKreis"/>-Entitäten Sortiert.
/// </summary>
public class ZirkulationsKreisNachLängeComparer : IComparer<IZirkulationsKreis>
{
    /// <inheritdoc/>
    public int Compare(IZirkulationsKreis kreis1, IZirkulationsKreis kreis2) => kreis2.Länge.InMeter.CompareTo(kreis1.Länge.InMeter);
}
