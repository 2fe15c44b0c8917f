/*
 * Groups circulating pipe sections into hot-water temperature bands by the outlet temperature
 * computed for the MinimalerBedarfPwc operating case. As in the cold-water rule, TryGetGruppe
 * rounds the temperature once and feeds that one value to the sort value, the band label and the
 * band colour. Bands are whole degrees from 55 to 60 °C, with open bands below 55 and from 60
 * upward.
 */
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;

using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using System;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend
{
    internal class PwhTemperaturAnalyseRegel : TeilstreckenAnalyseRegel
    {
        public PwhTemperaturAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.PwhTemperaturAnalyseRegel_PWH_C_Temperaturverläufe, Resources.PwhTemperaturAnalyseRegel_PWH_C_Temperaturverläufe_ToolTip, auslegungsErgebnis, optionsGetter)
        {
            StartFarbe = System.Windows.Media.Colors.Blue;
            EndFarbe = System.Windows.Media.Colors.Red;
        }
        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            // Sections that do not circulate, or lack data or an outlet temperature for the
            // operating case, yield null and so get no group.
            if (teilstrecke.IstZirkulierend == false || teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.MinimalerBedarfPwc)?.GetTrinkwasserDaten().AusgangsTemperatur == null)
                return null;

            // The temperature is rounded to one decimal first, so 59.96 °C becomes 60.0 and takes
            // the open band from 60 °C.
            var temperatur = Math.Round(teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.MinimalerBedarfPwc).GetTrinkwasserDaten().AusgangsTemperatur.Value.InGradC, 1);
            return new AnalyseGruppe(GetGroupId(temperatur))
            {
                SortableValue = temperatur,
                Color = GetColor(temperatur)
            };
        }
        private static string GetGroupId(double temperatur)
        {
            var t = Talrovel.Common.DomainTypes.Globalization.TemperaturGlobalizer.Global;

            // The limits 55 and 60 are written out here and again in GetColor. Labels and colours
            // only stay aligned while both places match.
            if (temperatur < 55)
                return "< " + t.GetDisplayString(Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(55));
            
            if (temperatur >= 60)
                return ">= " + t.GetDisplayString(Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(60));

            // For example, 56.3 floors to 56 and, with 0.9 °C added, gives the label 56 to 56.9.
            var min = Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC((int)Math.Floor(temperatur));
            var max = min + Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(0.9);
            
            return t.GetDisplayString(min) + " - " + t.GetDisplayString(max);
        }
        private static System.Windows.Media.Color GetColor(double temperatur)
        {
            if (temperatur < 55)
                return System.Windows.Media.Color.FromRgb(255, 217, 102);

            // The switch uses the floored absolute temperature, not an offset, so each case covers
            // one degree from 55 to 59. From 60 °C upward the default colour applies, and values
            // under 55 are caught above.
            switch ((int)Math.Floor(temperatur))
            {
                case 55: return System.Windows.Media.Color.FromRgb(0, 176, 240);
                case 56: return System.Windows.Media.Colors.Blue;
                case 57: return System.Windows.Media.Color.FromRgb(204, 0, 204);
                case 58: return System.Windows.Media.Color.FromRgb(255, 51, 204);
                case 59: return System.Windows.Media.Colors.Red;
                default: return System.Windows.Media.Color.FromRgb(165, 0, 33);
            }
        }
    }
}
