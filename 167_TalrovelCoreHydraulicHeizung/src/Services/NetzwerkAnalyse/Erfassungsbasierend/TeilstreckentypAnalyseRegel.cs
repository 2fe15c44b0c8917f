/*
 * Groups heating pipe parts by their part type, giving each group the type's description as label,
 * its numeric value as sort key and a colour per heating type. TryGetGruppe skips parts without a
 * type and parts of components that are not connected. GetColor maps the five known heating types
 * to colours.
 */
using Talrovel.Core.Hydraulic.Heizung.Properties;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    internal class TeilstreckentypAnalyseRegel : TeilstreckenErfassungsRegel
    {
        public TeilstreckentypAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter) :
            base(
                Resources.TeilstreckentypAnalyseRegel_Name,
                Resources.TeilstreckentypAnalyseRegel_Name_ToolTip,
                getTeilstrecken,
                optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            var teilstreckenTyp = teilstrecke.Merkmale.TeilstreckenTyp;

            // Returning null leaves the part without a group, both here for an unset type and
            // below for parts of unconnected components.
            if (teilstreckenTyp == null)
                return null;

            if (teilstrecke.IstTeilstreckeVonNichtAngebundenemBauteil())
                return null;

            return new AnalyseGruppe(teilstreckenTyp.Value.GetDescription())
            {
                SortableValue = (double)teilstreckenTyp.Value.Wert,
                Color = GetColor(teilstreckenTyp.Value.AsHeizung())
            };
        }

        private Color? GetColor(Teilstrecken.TeilstreckenTyp.Heizung typ)
        {
            switch (typ)
            {
                case Teilstrecken.TeilstreckenTyp.Heizung.EinzelZuleitung:
                    return Colors.DarkGoldenrod;
                case Teilstrecken.TeilstreckenTyp.Heizung.SteigOderFallLeitung:
                    return Colors.DarkGreen;
                case Teilstrecken.TeilstreckenTyp.Heizung.VerteilungsLeitung:
                    return Colors.Red;
                case Teilstrecken.TeilstreckenTyp.Heizung.KesselLeitung:
                    return Colors.Blue;
                case Teilstrecken.TeilstreckenTyp.Heizung.StockwerksLeitung:
                    return Colors.Orange;
                default:
                    // Any other heating type gets a null colour instead of an exception.
                    return null;
            }
        }
    }
}
