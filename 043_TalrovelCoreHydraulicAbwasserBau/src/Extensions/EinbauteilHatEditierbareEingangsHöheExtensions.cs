/*
 * Finds, for a built-in part with an editable inlet height, the part that carries the computed
 * outlet height. That is the part itself when it is its own main component, otherwise the single
 * matching sub-component of its main component.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions
{
    public static class EinbauteilHatEditierbareEingangsHöheExtensions
    {
        public static IEinbauteilHatBerechneteAusgangsHöhe GetAusgang(this IEinbauteilHatEditierbareEingangsHöhe eingang)
        {
            if (!(eingang is Einbauteil einbauteil)) throw new InvalidBauteilException(eingang as IRohrnetzBauteil, DitaText.Create_Deprecated("Interner Fehler: das angegebene Bauteil ist keine Einbauteil", "MSG_KeinEinbauteil"));
            var hauptBauteil = einbauteil.HauptBauteil;
            if (hauptBauteil == eingang) return eingang as IEinbauteilHatBerechneteAusgangsHöhe;
            if(hauptBauteil is IBauteilMitUnterbauteilen commpo)
                return commpo.Unterbauteile.OfType<IEinbauteilHatBerechneteAusgangsHöhe>().SingleOrDefault();
            // This is reached when the main component is neither the input itself nor has
            // sub-components.
            throw new InvalidBauteilException(hauptBauteil, DitaText.Create_Deprecated("Interner Fehler: editierbare Eingangshöhe ohne berechnete Ausgangshöhe", "MSG_KeineBerechneteAusgangsHöhe"));
        }
    }
}
