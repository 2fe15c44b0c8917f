/*
 * Separates Teilstrecken whose length or number of Umlenkungen was entered from those that take
 * both values from the drawing. It sets no Color on its groups. Instead, the constructor sets red
 * and lawn green as StartFarbe and EndFarbe, which the shared helper passes to
 * BerechneFarbverlauf.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Services.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    public class TeilstreckenLängenAnalyseRegel : TeilstreckenErfassungsRegel
    {
        public TeilstreckenLängenAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken,
                                              Func<IImmutableOptions> optionsGetter)
            : base(Resources.TSErfassungsRegelnName_Editierte_Längen_Umlenkungen,
                   Resources.TSErfassungsRegelnName_Editierte_Längen_Umlenkungen_ToolTip, getTeilstrecken, optionsGetter)
        {
            StartFarbe = Colors.Red;
            EndFarbe = Colors.LawnGreen;
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            var merkmale = teilstrecke.Merkmale;
            // Either value alone is enough. A Teilstrecke with no FestgelegteLänge but two entered
            // Umlenkungen still counts as entered, while a count of zero or below counts as not
            // entered.
            return new AnalyseGruppe(merkmale.FestgelegteLänge.HasValue || merkmale.GetFestgelegteUmlenkungsAnzahl() > 0
                                         ? Resources.TeilstreckenLängenAnalyseRegel_Längen_Umlenkungen_Eingegeben
                                         : Resources.TeilstreckenLängenAnalyseRegel_Längen_Umlenkungen_Aus_Zeichnung);
        }
    }
}
