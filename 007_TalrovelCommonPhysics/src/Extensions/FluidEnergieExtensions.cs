/*
 * Converts between heat quantities (energy, power) and fluid quantities (volume, volume flow, mass
 * flow) for any IFluid, using Q = m·c·ΔT with m = ρ·V. GetSpreizung turns a min/max temperature
 * pair into ΔT and rejects a reversed pair. Most conversions take ΔT from it and then look up
 * density and specific heat for the same pair through GetMittlereDichte and
 * GetMittlereSpezifischeWärmeKapazität, passing the higher temperature first.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;

namespace Talrovel.Common.Physics.Extensions
{
    public static class FluidEnergieExtensions
    {
        /// <summary>
        /// Solves E = V·ρ·c·ΔT for V. With ρ = 1000 kg/m³, c = 4190 J/(kg·K) and ΔT = 10 K, 3.6e6
        /// Ws (1 kWh) / 4.19e7 gives about 0.086 m³.
        /// </summary>
        public static Volumen ConvertEnergieToVolumen(this IFluid fluid, Energie engergie, Temperatur temperaturMin, Temperatur temperaturMax)
        {
            var spreizung = GetSpreizung(fluid, temperaturMin, temperaturMax);

            // GetSpreizung accepts equal temperatures, so the zero case is rejected here because
            // ΔT is a divisor below.
            if (spreizung == TemperaturDifferenz.Zero)
            {
                throw new ArgumentException("Die minimale und die maximale Temperatur müssen sich unterscheiden.");
            }

            var volumen = Volumen.FromM3(engergie.InWattSec / (fluid.GetMittlereDichte(temperaturMax, temperaturMin).InKgProM3 * fluid.GetMittlereSpezifischeWärmeKapazität(temperaturMax, temperaturMin).WattSecProKgUndKelvin * spreizung.InKelvin));
            return volumen;
        }

        /// <summary>
        /// Equal temperatures are not rejected here and give zero energy, while a reversed pair
        /// throws from GetSpreizung.
        /// </summary>
        public static Energie GetEnergieInhalt(this IFluid fluid, Volumen volumen, Temperatur temperaturMin, Temperatur temperaturMax)
        {
            var spreizung = GetSpreizung(fluid, temperaturMin, temperaturMax);

            var energie = Energie.FromWattSec(volumen.InM3 * fluid.GetMittlereDichte(temperaturMax, temperaturMin).InKgProM3 * fluid.GetMittlereSpezifischeWärmeKapazität(temperaturMax, temperaturMin).WattSecProKgUndKelvin * spreizung.InKelvin);
            return energie;
        }

        /// <summary>
        /// Solves P = V̇·ρ·c·ΔT for the volume flow, and the two temperatures may be given in
        /// either order.
        /// </summary>
        public static Volumenstrom ConvertLeistungToVolumenstrom(this IFluid fluid, Leistung leistung, Temperatur temperaturA, Temperatur temperaturB)
        {
            if (temperaturA == temperaturB)
            {
                throw new ArgumentException("Die Temperaturen müssen sich unterscheiden.");
            }

            // The property lookups need the lower and the higher temperature, so the pair is
            // sorted before the calls.
            var tMin = temperaturA > temperaturB ? temperaturB : temperaturA;
            var tMax = temperaturA > temperaturB ? temperaturA : temperaturB;

            var result = Volumenstrom.FromM3ProSec(leistung.InWatt / (fluid.GetMittlereDichte(tMax, tMin).InKgProM3 * fluid.GetMittlereSpezifischeWärmeKapazität(tMax, tMin).WattSecProKgUndKelvin * (temperaturB - temperaturA).InKelvin));

            return result;
        }

        /// <summary>
        /// Adds the difference to the start temperature and delegates, so a zero difference makes
        /// both temperatures equal and throws there.
        /// </summary>
        public static Volumenstrom ConvertLeistungToVolumenstrom(this IFluid fluid, Leistung leistung, Temperatur temperatur, TemperaturDifferenz temperaturDifferenz)
        {
            return ConvertLeistungToVolumenstrom(fluid: fluid, leistung: leistung, temperaturA: temperatur, temperaturB: temperatur + temperaturDifferenz);
        }

        /// <summary>
        /// Uses P = ṁ·c·ΔT, which needs no density. For example, 10 kW with c = 4190 J/(kg·K) and
        /// ΔT = 10 K gives 10000 / 41900, about 0.239 kg/s.
        /// </summary>
        public static Massenstrom ConvertLeistungToMassenstrom(this IFluid fluid, Leistung leistung, Temperatur temperaturMin, Temperatur temperaturMax)
        {
            var spreizung = GetSpreizung(fluid, temperaturMin, temperaturMax);

            if (spreizung == TemperaturDifferenz.Zero)
            {
                throw new ArgumentException("Die minimale und die maximale Temperatur müssen sich unterscheiden.");
            }

            var result = Massenstrom.FromKgProSec(leistung.InWatt / (fluid.GetMittlereSpezifischeWärmeKapazität(temperaturMax, temperaturMin).WattSecProKgUndKelvin * spreizung.InKelvin));
            return result;
        }
        
        /// <summary>
        /// ΔT = P / (ṁ·c), using the fluid's constant mean specific heat at every temperature. The
        /// mass flow is read from the Fluidstrom.
        /// </summary>
        public static TemperaturDifferenz GetTemperaturErhöhung(this IFluid fluid, Fluidstrom fluidstrom, Leistung leistung)
        {
            var result = new TemperaturDifferenz(leistung.InWatt / (fluidstrom.Massenstrom.InKgProSec * fluid.SpezifischeWärmekapazitätMittel.WattSecProKgUndKelvin));
            return result;
        }

        public static TemperaturDifferenz GetTemperaturErhöhung(this IFluid fluid, Massenstrom massenstrom, Leistung leistung)
        {
            var result = new TemperaturDifferenz(leistung.InWatt / (massenstrom.InKgProSec * fluid.SpezifischeWärmekapazitätMittel.WattSecProKgUndKelvin));
            return result;
        }

        /// <summary>
        /// Equal temperatures give zero power rather than an exception.
        /// </summary>
        public static Leistung ConvertMassenstromToLeistung(this IFluid fluid, Massenstrom massenstrom, Temperatur temperaturMin, Temperatur temperaturMax)
        {
            var spreizung = GetSpreizung(fluid, temperaturMin, temperaturMax);
            var result = Leistung.FromWatt(massenstrom.InKgProSec * fluid.GetMittlereSpezifischeWärmeKapazität(temperaturMax, temperaturMin).WattSecProKgUndKelvin * spreizung.InKelvin);

            return result;
        }

        public static Leistung ConvertVolumenstromToLeistung(this IFluid fluid, Volumenstrom volumenstrom, Temperatur temperaturMin, Temperatur temperaturMax)
        {
            // Converts to a mass flow with the density for the pair, then reuses the mass-flow
            // formula, which also does the temperature check.
            var massenstrom = volumenstrom * fluid.GetMittlereDichte(temperaturMax, temperaturMin);
            var result = fluid.ConvertMassenstromToLeistung(massenstrom, temperaturMin, temperaturMax);

            return result;
        }

        /// <summary>
        /// Works in °C. Equal temperatures yield a zero difference, and callers that divide must
        /// reject that themselves.
        /// </summary>
        public static TemperaturDifferenz GetSpreizung(this IFluid fluid, Temperatur temperaturMin, Temperatur temperaturMax)
        {
            if (temperaturMax.InGradC < temperaturMin.InGradC)
            {
                throw new ArgumentOutOfRangeException("Die hohe Temperatur muss höher als die niedrige Temperatur sein.");
            }

            return new TemperaturDifferenz(temperaturMax.InGradC - temperaturMin.InGradC);
        }

        public static Massenstrom ConvertVolumenstromToMassenstrom(this IFluid fluid, Volumenstrom volumenstrom, Temperatur temperatur)
        {
            // Uses the density at exactly this one temperature.
            var result = Massenstrom.FromKgProSec(volumenstrom.InM3ProSec * fluid.GetDichte(temperatur).InKgProM3);
            return result;
        }

        public static Volumenstrom ConvertMassenstromToVolumenstrom(this IFluid fluid, Massenstrom massenstrom, Temperatur temperatur)
        {
            var result = Volumenstrom.FromM3ProSec(massenstrom.InKgProSec / fluid.GetDichte(temperatur).InKgProM3);
            return result;
        }
    }
}
