/*
 * Chooses and builds the sheet 02 valve adapter for a record from its Armaturentyp code. The code
 * is looked up in a static table of constructor delegates, and any code not in the table falls
 * back to HeizungsFestwiderstandAdapter. The new adapter is then asked whether it matches the
 * record, and TryCreateAdapter returns null when it does not, so callers get either a fitting
 * adapter or nothing.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Extensions;
using Talrovel.VDI3805.Blatt02;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.VDI3805.Blatt17;
using Talrovel.VDI3805.Records;
using JetBrains.Annotations;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    public class HeizungsArmaturenAdapterFactory
    {
        /// <summary>
        /// Fallback for valve codes without an entry in ArmaturenConstructors, so every code
        /// produces some adapter, at least one based on a fixed Kvs resistance.
        /// </summary>
        [NotNull]
        private readonly Func<DatanormLink, ArmaturenGrunddaten, ProduktAdapter<ArmaturenGrunddaten>> _defaultConstructor
            = (datanormLink, bauteilDaten) => new HeizungsFestwiderstandAdapter(datanormLink, bauteilDaten);

        /// <summary>
        /// Keyed by the integer value of HeatingValveAssemblyType, the valve type code of the sheet.
        /// Several types share one adapter class; for example the pressure-independent control
        /// valve reuses the flow-regulator adapter and Regelkugelhahn the fixed-resistance adapter.
        /// HeizkörperRücklaufventil and Regelkugelhahn have no code of the sheet (appended after 19).
        /// </summary>
        [NotNull]
        private static readonly Dictionary<int, Func<DatanormLink, ArmaturenGrunddaten, ProduktAdapter<ArmaturenGrunddaten>>> ArmaturenConstructors =
            new Dictionary<int, Func<DatanormLink, ArmaturenGrunddaten, ProduktAdapter<ArmaturenGrunddaten>>>
            {
                {(int) HeatingValveAssemblyType.Thermostatventil, (datanormLink, bauteilDaten) => new AufKvWertEinstellbaresVentilAdapter(datanormLink, bauteilDaten)},
                {(int) HeatingValveAssemblyType.Rücklaufverschraubung, (datanormLink, bauteilDaten) => new RücklaufVerschraubungAdapter(datanormLink, bauteilDaten)},
                {(int) HeatingValveAssemblyType.Einrohrventil, (datanormLink, bauteilDaten) => new EinrohrSpezialVentilAdapter(datanormLink, bauteilDaten)},
                {(int) HeatingValveAssemblyType.HeizkörperRücklaufventil, (datanormLink, bauteilDaten) => new AufKvWertEinstellbaresVentilAdapter(datanormLink,bauteilDaten)},
                {(int) HeatingValveAssemblyType.Differenzdruckregler, (datanormLink, bauteilDaten) => new DifferenzdruckReglerAdapter(datanormLink, bauteilDaten)},
                {(int) HeatingValveAssemblyType.Durchflussregler, (datanormLink, bauteilDaten) => new VolumenstromReglerAdapter(datanormLink, bauteilDaten)},
                {(int)HeatingValveAssemblyType.Regelkugelhahn, (datanormLink, bauteilDaten) => new HeizungsFestwiderstandAdapter(datanormLink, bauteilDaten)},
                {(int)HeatingValveAssemblyType.DruckunabhängigesThermostatventilmitDurchflussregelung, (datanormLink, bauteilDaten) => new ThermostatVentilMitVolumenstromReglerAdapter(datanormLink, bauteilDaten)},
                {(int)HeatingValveAssemblyType.RegelungsArmaturMitAntrieb, (datanormLink, bauteilDaten) => new RegelungsArmaturMitAntriebAdapter(datanormLink, bauteilDaten)},
                {(int)HeatingValveAssemblyType.DruckunabhängigesRegelventil, (datanormLink, bauteilDaten) => new VolumenstromReglerAdapter(datanormLink, bauteilDaten)},
                {(int)HeatingValveAssemblyType.Sicherheitsventil, (datanormLink, bauteilDaten) => new HeizungsSicherheitsVentilAdapter(datanormLink, bauteilDaten)}
            };

        /// <summary>
        /// Requires Armaturentyp to be set, because its Value serves as the lookup key.
        /// </summary>
        [CanBeNull]
        public ProduktAdapter<ArmaturenGrunddaten> TryCreateAdapter(DatanormLink datanormLink, ArmaturenGrunddaten bauteilGrunddaten)
        {
            var valveType = bauteilGrunddaten.Armaturentyp.Value;
            // An unknown code such as one outside the table goes to _defaultConstructor instead of
            // throwing KeyNotFoundException.
            var constructor = ArmaturenConstructors.ContainsKey(valveType) ? ArmaturenConstructors[valveType] : _defaultConstructor;
            var adapter = constructor(datanormLink, bauteilGrunddaten);
            // The adapter is always constructed first and then checked against the same record;
            // when the check fails the instance is discarded and null is returned.
            if (!adapter.IsMatchingBauteilDaten(bauteilGrunddaten)) return null;
            return adapter;
        }
    }
}
