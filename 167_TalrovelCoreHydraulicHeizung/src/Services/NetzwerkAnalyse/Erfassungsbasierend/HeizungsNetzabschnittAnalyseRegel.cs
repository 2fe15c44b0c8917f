/*
 * Groups heating pipe parts by the network section recorded in their heating design data, so each
 * part falls into one of three fixed groups with its own colour. TryGetGruppe reads the section
 * from the part's design case and picks colour and sort key in a switch. It labels the group with
 * the section's enum display value.
 */
using Talrovel.Core.Hydraulic.Heizung.Properties;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Erfassungsbasierend
{
    internal class HeizungsNetzabschnittAnalyseRegel : TeilstreckenErfassungsRegel
    {
        public HeizungsNetzabschnittAnalyseRegel(Func<IEnumerable<Teilstrecke>> getTeilstrecken, Func<IImmutableOptions> optionsGetter) :
            base(
                Resources.HeizungsNetzabschnittAnalyseRegel_Name,
                Resources.HeizungsNetzabschnittAnalyseRegel_Name_ToolTip,
                getTeilstrecken,
                optionsGetter)
        {
        }

        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            var heizungsnetzabschnitt = teilstrecke.AuslegungsFall.GetHeizungsDaten().HeizungsNetzabschnitt;

            Color color;
            double sortableValue;
            // Innengebäude is red, Anbindeleitung green and Verteilungsnetz blue; the sort key is
            // the enum's numeric value, so groups sort by the enum's underlying numbers.
            switch (heizungsnetzabschnitt)
            {
                case Contracts.HeizungsNetzabschnitt.Innengebäude:
                    color = Colors.Red;
                    sortableValue = (double)Contracts.HeizungsNetzabschnitt.Innengebäude;
                    break;
                case Contracts.HeizungsNetzabschnitt.Anbindeleitung:
                    color = Colors.Green;
                    sortableValue = (double)Contracts.HeizungsNetzabschnitt.Anbindeleitung;
                    break;
                case Contracts.HeizungsNetzabschnitt.Verteilungsnetz:
                    color = Colors.Blue;
                    sortableValue = (double)Contracts.HeizungsNetzabschnitt.Verteilungsnetz;
                    break;
                default:
                    // Any other section value stops the analysis with an exception whose message
                    // names that value, rather than leaving the part ungrouped.
                    throw new ArgumentOutOfRangeException(nameof(heizungsnetzabschnitt), heizungsnetzabschnitt, string.Format(Resources.HeizungsNetzabschnittAnalyseRegel_Nicht_Unterstützter_Netzabschnitt, heizungsnetzabschnitt));
            }

            // The label is derived from the same enum value that chose colour and key, so the
            // three always agree.
            string displayValue = EnumTranslator.GetDisplayValue(heizungsnetzabschnitt);
            return new AnalyseGruppe(displayValue)
            {
                SortableValue = sortableValue,
                Color = color
            };
        }
    }
}
