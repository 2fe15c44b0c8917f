using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Extensions;

/// <summary>
/// A class with extension methods for the <see cref="Teilstrecke"/> and <see cref="IFluidFließweg"/>-classes.
/// </summary>
public static partial class TeilstreckenUtils
{
    /// <summary>
    /// Bestimmt ob die Nennweiten beider <paramref name="teilstrecke1"/> und <paramref name="teilstrecke2"/> zusammen ausgelegt werden sollen.
    /// </summary>
    /// <param name="teilstrecke1">Die erste Teilstrecke.</param>
    /// <param name="teilstrecke2">Die zweite Teilstrecke.</param>
    /// <returns>Gibt true bei gleicher Auslegung, sonst false zurück.</returns>
    public static bool SollenInGleicherNennweiteAusgelegtWerden(FluidTeilstrecke teilstrecke1, FluidTeilstrecke teilstrecke2)
    {
        // A missing section never shares a nominal diameter with another.
        if (teilstrecke1 == null || teilstrecke2 == null)
            return false;

        FluidTeilstrecke eingehend;
        FluidTeilstrecke ausgehend;

        // Unterscheiden für den Fall der gleichen Nennweitenauslegung ob es sich um einen Doppel- oder Einfachstich handelt
        if (teilstrecke1.AuslegungsFall.AbgehendeTeilstrecken.Contains(teilstrecke2))
        {
            // teilstrecke1 is taken as incoming only if teilstrecke2 leaves from it; otherwise the
            // roles are swapped without checking the reverse, so the helper's checks must reject
            // unrelated pairs.
            eingehend = teilstrecke1;
            ausgehend = teilstrecke2;
        }
        else
        {
            eingehend = teilstrecke2;
            ausgehend = teilstrecke1;
        }

        return SollenInGleicherNennweiteAusgelegtWerdenHelper(eingehend, ausgehend);
    }

    private static bool SollenInGleicherNennweiteAusgelegtWerdenHelper(FluidTeilstrecke eingehend, FluidTeilstrecke ausgehend)
    {
        var theAusgangsKnoten = eingehend.AuslegungsFall.GetAusgangsKnoten();

        // a) gleiche Teilstrecken am Knoten
        var tsAmKnoten = theAusgangsKnoten.Teilstrecken.ToArray();

        // A node with more than two sections is a branch point, where sizes may differ.
        if (tsAmKnoten.Length > 2)
            return false;

        // b) Die Teilstrecken verlaufen vom gleichen Knoten abgehend
        if (!tsAmKnoten.Contains(ausgehend))
            return false;

        // c) Die Teilstrecken kommen vom gleichen Knoten eingehend
        if (ausgehend.AuslegungsFall.GetEingangsKnoten() != theAusgangsKnoten)
            return false;

        // d) Im Laufe der kombinierten Haltungen liegt keine Pumpe, Mischventile und Taktventile
        if (eingehend.Einbauteile.OfType<ITeilstreckenBeendendesBauteil>().Any())
            return false;

        // e) Im Laufe der kombinierten Haltungen liegt keine Pumpe, Mischventile und Taktventile
        if (ausgehend.Einbauteile.OfType<ITeilstreckenStartendesBauteil>().Any())
            return false;

        // Only a plain two-section pass-through with no part ending or starting a section is sized
        // as one run.
        return true;
    }

    /// <summary>
    /// Gibt alle ThermischenErzeugerBauteile in einer Fließweg zurück.
    /// </summary>
    /// <typeparam name="TThermischerErzeugerMitZirkulation">Der <see cref="Type"/> des <see cref="IThermischerErzeugerMitZirkulation"/>.</typeparam>
    /// <param name="fließweg">Der <see cref="IFluidFließweg"/>.</param>
    /// <returns>Alle <see cref="TThermischerErzeugerMitZirkulation"/>-Bauteile innerhalb einer Fließweg.</returns>
    public static TThermischerErzeugerMitZirkulation[] GetThermischeErzeugerBauteile<TThermischerErzeugerMitZirkulation>(IFluidFließweg fließweg) where TThermischerErzeugerMitZirkulation : IThermischerErzeugerMitZirkulation => fließweg.Teilstrecken.SelectMany(ts => ts.Einbauteile).ToArray().GetThermischeErzeugerBauteile<TThermischerErzeugerMitZirkulation>();

    /// <summary>
    /// Gibt alle ThermischenErzeugerBauteile in einer Teilstrecke zurück.
    /// </summary>
    /// <typeparam name="TThermischerErzeugerMitZirkulation">Der <see cref="Type"/> des <see cref="IThermischerErzeugerMitZirkulation"/>.</typeparam>
    /// <param name="teilstrecke">Die <see cref="Teilstrecke"/>.</param>
    /// <returns>Alle <see cref="TThermischerErzeugerMitZirkulation"/>-Bauteile innerhalb einer Teilstrecke.</returns>
    public static TThermischerErzeugerMitZirkulation[] GetThermischeErzeugerBauteile<TThermischerErzeugerMitZirkulation>(this Teilstrecke teilstrecke) where TThermischerErzeugerMitZirkulation : IThermischerErzeugerMitZirkulation => teilstrecke.Einbauteile.GetThermischeErzeugerBauteile<TThermischerErzeugerMitZirkulation>();

}
