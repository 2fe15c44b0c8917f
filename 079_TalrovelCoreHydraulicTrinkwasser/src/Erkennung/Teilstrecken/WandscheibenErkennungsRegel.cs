/*
 * Keeps the wall plate of each section's single consumer in line with how that consumer is
 * connected. Consumers not connected through a wall plate, or sitting on the branch of a three-way
 * branching that carries a consumer at its branch, lose their plate. A plate is created only when
 * the section holds none yet.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken
{
    public class WandscheibenErkennungsRegel
    {
        public void ErkenneWandscheiben(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (Teilstrecke teilstrecke in teilstrecken)
            {
                ErfasseWandscheibe(teilstrecke);
            }
        }

        private void ErfasseWandscheibe(Teilstrecke teilstrecke)
        {
            var einbauteile = teilstrecke.Einbauteile.ToArray();
            // SingleOrDefault throws if a section holds more than one single consumer.
            var verbraucher = einbauteile.OfType<IEinzelVerbraucher>().SingleOrDefault();
            if (verbraucher == null)
            {
                return;
            }
            if (((VerbraucherMerkmale)verbraucher.Merkmale).StandardAnbindeArt != StandardAnbindeArt.Wandscheibe)
            {
                verbraucher.SetzeWandscheibe(null);
                return;
            }

            // Only the branch outlet of a three-connection branching counts, and each branching is
            // checked once after Distinct.
            if (einbauteile.Where(IstAbzweigVonVerzweigungMit3Anschlüssen).Select(e => ((RohrnetzBauteil)e).HauptBauteil).Distinct().ToArray().OfType<IVerzweigungMitVerbraucherAmAbzweig>().Any())
            {
                verbraucher.SetzeWandscheibe(null);
                return;
            }
            if (einbauteile.OfType<Wandscheibe>().Any())
            {
                return;
            }

            // Example: a consumer whose main part has ObjectId V12 in section 7 gets the plate id
            // ws-V12-7.
            var wandscheibe = new Wandscheibe((IRohrnetzBauteil)verbraucher) { ObjectId = "ws-" + ((IRohrnetzBauteil)verbraucher).HauptBauteil.ObjectId + "-" + teilstrecke.TeilstreckenId };
            verbraucher.SetzeWandscheibe(wandscheibe);
        }

        bool IstAbzweigVonVerzweigungMit3Anschlüssen(Einbauteil einbauteil)
        {
            VerzweigungMit3Anschlüssen verzweigung  = ((RohrnetzBauteil)einbauteil).HauptBauteil as VerzweigungMit3Anschlüssen;
            if (verzweigung == null) { return false; }
            // Reference comparison: the part must be the branching's own branch object.
            return einbauteil == verzweigung.Abzweig;
        }
    }
}
