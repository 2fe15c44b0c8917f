/*
 * Groups a heat-exchanger unit, a storage tank and a heat source into one assembly. The
 * parameterless constructor fills each part with a new, empty instance, while Unity builds the
 * assembly through the marked constructor.
 */
using Talrovel.Common.Domaintypes;
using Microsoft.Practices.Unity;
using System.ComponentModel;

namespace Talrovel.KTS.ObjectModel
{
    public class KtsBaugruppe
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ThermoBox ThermoBox { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ThermoTank ThermoTank { get; set; }
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WärmeErzeuger WärmeErzeuger { get; set; }

        public KtsBaugruppe()
        {
            WärmeErzeuger = new WärmeErzeuger();
            ThermoTank = new ThermoTank();
            ThermoBox = new ThermoBox();
        }

        /// <summary>
        /// Unity picks this constructor when several exist. The given parts are stored as passed,
        /// so a null argument leaves that property null.
        /// </summary>
        [InjectionConstructor]
        public KtsBaugruppe(WärmeErzeuger wärmeErzeuger, ThermoTank thermotank, ThermoBox thermoBox)
        {
            WärmeErzeuger = wärmeErzeuger;
            ThermoTank = thermotank;
            ThermoBox = thermoBox;
        }
    }

    public class WärmeErzeuger
    {
        public Leistung Leistung { get; set; }
    }
}
