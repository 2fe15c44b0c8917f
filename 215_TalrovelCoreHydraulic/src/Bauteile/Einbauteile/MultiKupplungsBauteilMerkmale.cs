/*
 * Characteristics for the coupling summary component. The count and zeta properties store nothing
 * here but forward to the Merkmale of the assigned Teilstrecke, so a Teilstrecke must be set
 * before they are used.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Merkmale für die Klasse <see cref="MultiKupplungsBauteil"/>
    /// </summary>
    [Serializable]
    public class MultiKupplungsBauteilMerkmale : MultiZetaWertBauteilMerkmale
    {
        public MultiKupplungsBauteilMerkmale(Teilstrecken.Teilstrecke teilstrecke ): base(teilstrecke)
        {
        }

        /// <summary>
        /// Wird benötigtum das Bauteil zu deseriliaisieren.
        /// </summary>
        public MultiKupplungsBauteilMerkmale() : base(null)
        {

        }

        public override int BauteilAnzahl
        {
            // A fixed count, even 0, takes precedence over the count computed from the pipe
            // length: fixed null with 3 computed gives 3, fixed 0 with 3 computed gives 0.
            get { return FestgelegteAnzahlMuffen ?? AusRohrlängeBerechneteAnzahlMuffen; }
        }

        public int? FestgelegteAnzahlMuffen
        {
            get => Teilstrecke.Merkmale.FestgelegteAnzahlMuffen;
            set => Teilstrecke.Merkmale.FestgelegteAnzahlMuffen = value;
        }

        public int AusRohrlängeBerechneteAnzahlMuffen
        {
            get => Teilstrecke.Merkmale.AusRohrlängeBerechneteAnzahlMuffen;
            set => Teilstrecke.Merkmale.AusRohrlängeBerechneteAnzahlMuffen = value;
        }

        public override ZetaWert ZetaWert
        {
            get => Teilstrecke.Merkmale.ZetaWertEinerMuffe;
            set => Teilstrecke.Merkmale.ZetaWertEinerMuffe = value;
        }
    }
}
