/*
 * Sorts the hot-water (PWH) draw-off routes of a design result by the comfort class after
 * VDI 6003 that the design found for them; routes without a class form one grey group.
 */
using System;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    /// <summary>Komfortklassen der PWH-Entnahmestellen</summary>
    internal class KomfortklassenAnalyseRegel : EntnahmeFließwegAnalyseRegel
    {
        /// <summary>
        /// The base rule gets the group name and tooltip texts, the design result and the options
        /// getter; this rule keeps no state of its own.
        /// </summary>
        public KomfortklassenAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.KomfortklassenAnalyseRegel_PWH_Komfortklassen, Resources.KomfortklassenAnalyseRegel_PWH_Komfortklassen_ToolTip, auslegungsErgebnis, optionsGetter)
        {
        }

        /// <summary>
        /// Each call builds a new group object from the route's comfort class alone; the
        /// drinking-water options passed in are not read.
        /// </summary>
        protected override AnalyseGruppe TryGetGruppe(IPwcPwhEntnahmeFließweg entnahmeFließweg, TrinkwasserOptionen options)
        {
            var klasse = entnahmeFließweg.Komfortklasse;
            // A missing class and the explicit class Keine land in the same grey group with
            // SortableValue 0, so both show as one legend entry.
            if (klasse == null || klasse == AnforderungsstufeNachVdi6003.Keine)
                return new AnalyseGruppe(Resources.KomfortklassenAnalyseRegel_Keine_Komfortklasse_verfügbar) { SortableValue = 0, Color = Colors.Gray };

            // Class 0 is the lowest comfort, III the highest.
            return new AnalyseGruppe(Resources.KomfortklassenAnalyseRegel_Komfortklasse + " " + (klasse == AnforderungsstufeNachVdi6003.Null ? "0" : klasse.ToString()))
            {
                // The sort key is the enum's integer value, so the legend order follows the
                // numbering of AnforderungsstufeNachVdi6003 and not the label text.
                SortableValue = (int)klasse,
                Color = GetColor(klasse.Value)
            };
        }

        private static Color GetColor(AnforderungsstufeNachVdi6003 klasse)
        {
            switch (klasse)
            {
                case AnforderungsstufeNachVdi6003.III: return Colors.DarkGreen;
                case AnforderungsstufeNachVdi6003.II: return Colors.LawnGreen;
                case AnforderungsstufeNachVdi6003.I: return Colors.Yellow;
                default: return Colors.Red;
            }
        }

        /// <summary>
        /// Only hot-water routes are listed; PWC draw-off routes are left out even when they carry
        /// a comfort class.
        /// </summary>
        protected override bool ShowInResult(IPwcPwhEntnahmeFließweg fließweg)
        {
            return fließweg.Medium == Medium.PWH;
        }
    }
}
