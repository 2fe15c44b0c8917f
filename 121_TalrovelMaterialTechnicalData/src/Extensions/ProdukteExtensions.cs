/*
 * Decides whether a set of products can show a characteristic diagram, by looking only at the
 * first product in the array. CheckIfCharacteristicImageIsAvailable runs four checks in a fixed
 * order: flow factor line, setting-to-Kv line, service fitting line, pump line. It stops at the
 * first one that matches. Each check switches on the product's interfaces and, for valves, on
 * their assembly type. A null or empty array gives false at every step.
 */
namespace Talrovel.Material.TechnicalData.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Anschlüsse;

    using HeizungsArmaturen;
    using Pumpen;
    using RohreFormstücke;
    using TrinkwasserArmaturen;
    using TrinkwasserErwärmer;

    /// <summary>
    ///     A class giving extension methods working with <see cref="IProdukt" />.
    /// </summary>
    public static class ProdukteExtensions
    {
        /// <summary>
        ///     Tests if characteristic images are availible.
        /// </summary>
        /// <param name="tecData">
        ///     Some <see cref="IProdukt" />.
        /// </param>
        /// <returns>
        ///     Returns <see langword="true" /> if any is availible.
        /// </returns>
        public static bool CheckIfCharacteristicImageIsAvailable(this IProdukt[] tecData)
        {
            // Every later check also guards against null, but this early return skips all four
            // calls.
            if (tecData == null)
            {
                return false;
            }

            // Each check looks only at element 0. The remaining products in the array never
            // influence the result.
            if (tecData.HasFlowFactorCharacteristicLine())
            {
                return true;
            }

            if (HasSettingValue2KvValueCharacteristicLine(tecData))
            {
                return true;
            }

            if (HasServiceFittingCharacteristicLine(tecData))
            {
                return true;
            }

            if (HasPumpCharacteristicLine(tecData))
            {
                return true;
            }

            return false;
        }

        private static bool HasFlowFactorCharacteristicLine(this IProdukt[] tecData)
        {
            var product = tecData?.FirstOrDefault();
            if (product == null)
            {
                return false;
            }

            // Cases are tried in order. A product that is both a drinking-water valve and a
            // fresh-water station is judged by its valve type, not accepted outright as a station.
            switch (product)
            {
                case ITrinkwasserArmatur trinkwasserArmatur:
                    return TrinkwasserArmaturHasFlowFactorCharacteristicLine(trinkwasserArmatur);
                case IFrischwasserStation _:
                    return true;
                case IHeizungsArmatur heizungsArmatur:
                    return HeizungsArmaturHasFlowFactorCharacteristicLine(heizungsArmatur);
            }

            return false;
        }

        private static bool HasSettingValue2KvValueCharacteristicLine(IProdukt[] products)
        {
            var product = products?.FirstOrDefault();
            if (product == null)
            {
                return false;
            }

            switch (product)
            {
                case ITrinkwasserArmatur trinkwasserArmatur:
                    return TrinkwasserArmaturHasSettingValue2KvValueCharacteristicLine(trinkwasserArmatur);
                case IHeizungsArmatur heizungsArmatur:

                    // On the heating side, only thermostatic valves, return-line fittings and
                    // balancing valves have a setting-to-Kv line.
                    return (heizungsArmatur.HeatingValveAssemblyType == HeatingValveAssemblyType.Thermostatventil)
                        || (heizungsArmatur.HeatingValveAssemblyType == HeatingValveAssemblyType.Rücklaufverschraubung)
                        || (heizungsArmatur.HeatingValveAssemblyType == HeatingValveAssemblyType.Strangregulierventil);
            }

            return false;
        }

        private static bool HasServiceFittingCharacteristicLine(IProdukt[] tecData)
        {
            var product = tecData?.FirstOrDefault();
            if (product == null)
            {
                return false;
            }

            switch (product)
            {
                case ITrinkwasserArmatur trinkwasserArmatur:
                    // If reading the connections throws, or returns null, the fitting is reported
                    // as having no line, whatever its type. Products without connections skip this
                    // test.
                    if (trinkwasserArmatur is IProduktMitAnschlüssen produktMitAnschlüssen
                        && TryGetAnschlüsse(produktMitAnschlüssen) == null)
                    {
                        return false;
                    }
                    // Only safety valves qualify; every other drinking-water type falls through
                    // to false.
                    switch (trinkwasserArmatur.PwValveAssemblyType)
                    {
                        case PwValveAssemblyType.SafetyValve:
                            return true;
                    }

                    break;
            }

            return false;
        }

        private static bool HasPumpCharacteristicLine(IProdukt[] tecData)
        {
            var product = tecData?.FirstOrDefault();
            if (product == null)
            {
                return false;
            }

            switch (product)
            {
                // The vacuum pump case comes first, so a product that also implements IPumpBase is
                // still rejected.
                case IVacuumPump vacuumPump:
                    return false;
                case IPumpBase pumpBase:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Any exception from the connections getter is swallowed and turned into null. The
        /// sequence itself is only compared to null and is never enumerated here.
        /// </summary>
        private static IEnumerable<IGeometrieAnschlussDaten> TryGetAnschlüsse(IProduktMitAnschlüssen pma)
        {
            try
            {
                return pma.Anschlüsse;
            }
            catch (System.Exception)
            {
                // ignored
            }

            return null;
        }

        private static bool HeizungsArmaturHasFlowFactorCharacteristicLine(IHeizungsArmatur armatur)
        {
            // Differential pressure regulators and flow regulators qualify by interface, before
            // their assembly type is looked at.
            if (armatur is IDifferenzDruckRegler)
            {
                return true;
            }

            if (armatur is IVolumenstromReglerBase)
            {
                return true;
            }

            // Otherwise only fixed resistors and check valves qualify.
            switch (armatur.HeatingValveAssemblyType)
            {
                case HeatingValveAssemblyType.Festwiderstand:
                case HeatingValveAssemblyType.Rückschlagventil:
                    return true;
            }

            return false;
        }

        private static bool TrinkwasserArmaturHasFlowFactorCharacteristicLine(ITrinkwasserArmatur armatur)
        {
            // Any drinking-water assembly type not listed here, such as safety valves, gets no
            // flow factor line.
            switch (armatur.PwValveAssemblyType)
            {
                case PwValveAssemblyType.FixedFlowResistor:
                case PwValveAssemblyType.AutomaticRegulatingValve:
                case PwValveAssemblyType.BackflowPreventer:
                case PwValveAssemblyType.PressureReducer:
                case PwValveAssemblyType.MeteringDevices:
                case PwValveAssemblyType.MeasuringDevices:
                case PwValveAssemblyType.LoopValveAssemblies:
                case PwValveAssemblyType.ControlValveAssembliesWithDrive:
                case PwValveAssemblyType.WaterTreatmentSoftening:
                case PwValveAssemblyType.WaterTreatmentAlternativeScaleProtection:
                case PwValveAssemblyType.WaterTreatmentMetering:
                case PwValveAssemblyType.WaterTreatmentDesalination:
                case PwValveAssemblyType.WaterTreatmentDesinfection:
                case PwValveAssemblyType.WaterTreatmentFiltration:
                case PwValveAssemblyType.WaterTreatmentOzonePlant:
                    return true;
            }

            return false;
        }

        private static bool TrinkwasserArmaturHasSettingValue2KvValueCharacteristicLine(ITrinkwasserArmatur armatur)
        {
            // The static manual regulating valve is the only drinking-water type with a
            // setting-to-Kv line.
            switch (armatur.PwValveAssemblyType)
            {
                case PwValveAssemblyType.StaticManualRegulatingValve:
                    return true;
            }

            return false;
        }
    }
}
