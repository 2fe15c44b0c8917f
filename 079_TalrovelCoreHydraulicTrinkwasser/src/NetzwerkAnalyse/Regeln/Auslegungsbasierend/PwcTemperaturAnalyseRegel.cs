/*
 * Groups circulating pipe sections into cold-water temperature bands by the outlet temperature
 * computed for the MassimalerBedarfPwc operating case. TryGetGruppe rounds that temperature once.
 * It then uses the same value as the sort value, for the band label from GetGroupId and for the
 * band colour from GetColor, so all three always agree. Bands are whole degrees from 15 to 20 °C,
 * plus one open band on each side.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;
using System;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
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
    internal class PwcTemperaturAnalyseRegel : TeilstreckenAnalyseRegel
    {
        public PwcTemperaturAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(Resources.PwcTemperaturAnalyseRegel_PWC_C_Temperaturverläufe, Resources.PwcTemperaturAnalyseRegel_ToolTip, auslegungsErgebnis, optionsGetter)
        {
            // GetColor steps from this start colour at 15 °C to this end colour at 19 °C and
            // above.
            StartFarbe = System.Windows.Media.Colors.Blue;
            EndFarbe = System.Windows.Media.Colors.Green;
        }
        protected override AnalyseGruppe TryGetGruppe(IImmutableOptions options, Teilstrecke teilstrecke)
        {
            // A section that does not circulate, or has no data or no outlet temperature for the
            // operating case, yields null and so gets no group.
            if(teilstrecke.IstZirkulierend == false || teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.MassimalerBedarfPwc)?.GetTrinkwasserDaten().AusgangsTemperatur == null)
                return null;

            // Rounding to one decimal comes before banding. A computed 19.96 °C becomes 20.0 and
            // falls in the upper open band, while 17.46 becomes 17.5 and falls in the 17 band.
            var temperatur = Math.Round(teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.MassimalerBedarfPwc).GetTrinkwasserDaten().AusgangsTemperatur.Value.InGradC, 1);
            
            return new AnalyseGruppe(GetGroupId(temperatur))
            {
                SortableValue = temperatur,
                Color = GetColor(temperatur)
            };
        }

        /// <summary>
        /// Band limits in °C, shared by GetGroupId and GetColor so that labels and colours match.
        /// </summary>
        private const int MinimumTemperature = 15;
        private const int TemperatureRange = 5;
        private const int MaximumTemperature = 20;

        private static string GetGroupId(double temperatur)
        {
            var t = Talrovel.Common.DomainTypes.Globalization.TemperaturGlobalizer.Global;

            if (temperatur < MinimumTemperature)
                return "< " + t.GetDisplayString(Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(MinimumTemperature));

            if (temperatur >= MaximumTemperature)
                return ">= " + t.GetDisplayString(Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(MaximumTemperature));

            // The upper label bound adds 0.9 °C to the floored degree, which is the highest
            // one-decimal value the band can hold. For example, 17.5 gives the label 17 to 17.9 in
            // display units.
            var min = Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC((int)Math.Floor(temperatur));
            var max = min + Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(0.9);
            
            return t.GetDisplayString(min) + " - " + t.GetDisplayString(max);
        }

        private static System.Windows.Media.Color GetColor(double temperatur)
        {
            if (temperatur < MinimumTemperature)
                return System.Windows.Media.Colors.Blue;

            // The offset from 15 °C picks one colour per degree, from 15.x as case 0 up to 19.x as
            // case 4. From 20 °C upward, the default repeats green.
            switch ((int)Math.Floor(temperatur - MinimumTemperature))
            {
                case 0: return System.Windows.Media.Colors.Blue;
                case 1: return System.Windows.Media.Color.FromRgb(0, 64, 192);
                case 2: return System.Windows.Media.Color.FromRgb(0, 128, 128);
                case 3: return System.Windows.Media.Color.FromRgb(0, 192, 64);
                case 4: return System.Windows.Media.Colors.Green;
                default: return System.Windows.Media.Colors.Green;
            }
        }
    }
}
