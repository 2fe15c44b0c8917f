/*
 * Converts the per-section mass flows of a heating pipe section into volume flows. Every method
 * reads the section's AuslegungsFall heating data (TeilstreckenMassenströme) and divides one mass
 * flow by the fluid density at the section's AuslegungsTemperatur, which therefore must be set
 * before any call. The heating, calculation, priority and demand conversions return zero when
 * TemperaturHeizung is NaN; the domestic hot water (Twe) conversions have no such check.
 * GetVolumenstromErzeuger builds on GetSummeBedarfVolumenstrom, so it follows the same NaN rule in
 * its main path.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class HeizungsTeilstreckeExtensions
    {
        public static Volumenstrom GetVolumenstromHeizung(this HeizungsTeilstrecke teilstrecke)
        {
            var g = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            // A NaN heating temperature marks data with no heating flow, so zero is returned
            // instead of dividing by a density.
            if (g.TemperaturHeizung == Temperatur.NaN)
            {
                return Volumenstrom.Zero;
            }

            // Volume flow is mass flow divided by density; for example, 0.5 kg/s at 980 kg/m³
            // gives about 0.00051 m³/s.
            return g.MassenstromHeizung / g.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
        }
        
        /// <summary>
        /// This and the following Twe conversions all divide their own mass flow by the density at
        /// the design temperature, with no NaN check on TemperaturHeizung.
        /// </summary>
        public static Volumenstrom GetVolumenstromTweZentral(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            var m = daten.MassenstromTweZentral;
            var rho = daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
            var df = m / rho;
            return df;
        }

        public static Volumenstrom GetVolumenstromTweZentralVorrang(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            var m = daten.MassenstromTweZentralVorrang;
            var rho = daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
            var df = m / rho;
            return df;
        }

        public static Volumenstrom GetVolumenstromTweDezentral(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            var m = daten.MassenstromTweDezentral;
            var rho = daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
            var df = m / rho;
            return df;
        }

        public static Volumenstrom GetVolumenstromTweDezentralVorrang(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            var m = daten.MassenstromTweDezentralVorrang;
            var rho = daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
            var df = m / rho;
            return df;
        }

        /// <summary>
        /// The simultaneity-adjusted variants differ from the plain ones only in which stored mass
        /// flow is divided by the density.
        /// </summary>
        public static Volumenstrom GetVolumenstromTweDezentralMitGleichzeitigkeit(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            var m = daten.MassenstromTweDezentralMitGleichzeitigkeit;
            var rho = daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
            var df = m / rho;
            return df;
        }

        public static Volumenstrom GetVolumenstromTweDezentralVorrangMitGleichzeitigkeit(
            this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            var m = daten.MassenstromTweDezentralVorrangMitGleichzeitigkeit;
            var rho = daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
            var df = m / rho;
            return df;
        }

        /// <summary>
        /// Returns null when no generator mass flow is stored. Otherwise the generator's share of
        /// the total demand mass flow scales the demand volume flow.
        /// </summary>
        public static Volumenstrom? GetVolumenstromErzeuger(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            if (daten.MassenstromErzeuger == null)
            {
                return null;
            }

            // SummeBedarfMassenstrom is the divisor; a zero demand sum leaves the share
            // undefined, so the generator mass flow is converted directly.
            if (daten.SummeBedarfMassenstrom == Massenstrom.Zero)
            {
                return daten.TemperaturHeizung == Temperatur.NaN
                    ? Volumenstrom.Zero
                    : daten.MassenstromErzeuger.Value / daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
            }

            // Share of the generator in the total demand; for example, 0.5 kg/s of 2 kg/s gives
            // 0.25.
            var massenstromAnteil = daten.MassenstromErzeuger.Value / daten.SummeBedarfMassenstrom;
                
            // The demand volume flow is zero when TemperaturHeizung is NaN, which also makes the
            // result zero.
            var m = teilstrecke.GetSummeBedarfVolumenstrom();
            // Continuing the example, 0.25 times 2 kg/s / ρ gives 0.5 kg/s / ρ, the same value as
            // converting the generator mass flow directly.
            return m * massenstromAnteil;
        }
        
        /// <summary>
        /// Calculation volume flow, zero when the heating temperature is NaN.
        /// </summary>
        public static Volumenstrom GetBerechnungsVolumenstrom(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            if (daten.TemperaturHeizung == Temperatur.NaN)
            {
                return Volumenstrom.Zero;
            }

            return daten.BerechnungsMassenstrom / daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
        }
        
        /// <summary>
        /// Sum of the priority mass flows as a volume flow, zero when the heating temperature is
        /// NaN.
        /// </summary>
        public static Volumenstrom GetSummeVorrangVolumenstrom(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            if (daten.TemperaturHeizung == Temperatur.NaN)
            {
                return Volumenstrom.Zero;
            }

            return daten.SummeVorrangMassenstrom / daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
        }
        
        /// <summary>
        /// Sum of the demand mass flows as a volume flow. GetVolumenstromErzeuger also uses it to
        /// scale the generator share.
        /// </summary>
        public static Volumenstrom GetSummeBedarfVolumenstrom(this HeizungsTeilstrecke teilstrecke)
        {
            var daten = teilstrecke.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme;
            if (daten.TemperaturHeizung == Temperatur.NaN)
            {
                return Volumenstrom.Zero;
            }

            return daten.SummeBedarfMassenstrom / daten.Fluid.GetDichte(teilstrecke.AuslegungsTemperatur!.Value);
        }
    }
}
