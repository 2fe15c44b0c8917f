/*
 * Groups pipe sections by section type. TryGetGruppe returns a group named by the type's
 * description, with the type's numeric Wert as the sort value and a colour from GetColor. It
 * returns no group for sections without a type or belonging to unconnected components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using TrinkwasserTeilstreckenTyp = Talrovel.Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Trinkwasser;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Erfassungsbasierend
{
    internal class TeilstreckentypAnalyseRegel : TeilstreckenErfassungsRegel
    {
        public TeilstreckentypAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter)
            : base(Resources.TeilstreckentypAnalyseRegel_Teilstreckentypen, Resources.TeilstreckentypAnalyseRegel_Teilstreckentypen_ToolTip, getTeilstrecken, optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            if (teilstrecke.Merkmale.TeilstreckenTyp == null)
                return null;

            // Sections that IstTeilstreckeVonNichtAngebundenemBauteil reports as part of an
            // unconnected component are left out even when they have a type.
            if (teilstrecke.IstTeilstreckeVonNichtAngebundenemBauteil()) return null;

            return new AnalyseGruppe(teilstrecke.Merkmale.TeilstreckenTyp.Value.GetDescription())
            {
                SortableValue = (double)teilstrecke.Merkmale.TeilstreckenTyp.Value.Wert,
                Color = GetColor(teilstrecke.Merkmale.TeilstreckenTyp.Value.AsTrinkwasser())
            };
        }

        /// <summary>
        /// Maps the drinking-water view of the section type to a fixed colour. Any type not listed
        /// here falls through to null, so its group gets no highlight colour.
        /// </summary>
        private Color? GetColor(TrinkwasserTeilstreckenTyp typ)
        {
            switch (typ)
            {
                case TrinkwasserTeilstreckenTyp.HausanschlussLeitung:
                    return Colors.DarkGoldenrod;
                case TrinkwasserTeilstreckenTyp.StockwerksVerteilungsLeitung:
                    return Colors.DarkGreen;
                case TrinkwasserTeilstreckenTyp.VerteilungsLeitung:
                    return Colors.LightGreen;
                case TrinkwasserTeilstreckenTyp.StockwerksLeitung:
                    return Colors.Orange;
                case TrinkwasserTeilstreckenTyp.SteigOderFallLeitung:
                    return Colors.Turquoise;
                case TrinkwasserTeilstreckenTyp.StockwerksRingleitung:
                    return Colors.DarkViolet;
                case TrinkwasserTeilstreckenTyp.EinzelZuleitung:
                    return Colors.Pink;
            }

            return null;
        }
    }
}
