/*
 * Groups the fresh-water station, the storage tank and the heat generator into one assembly, which
 * the material service reads after a calculation.
 */
using Talrovel.Common.Domaintypes;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.KTS.ObjectModel
{
    public class KtsBaugruppe
    {
        /// <summary>
        /// Used when no parts are given; each part starts as an empty default object.
        /// </summary>
        public KtsBaugruppe()
        {
            this.WärmeErzeuger = new WärmeErzeuger();
            this.ThermoTank = new ThermoTank();
            this.ThermoBox = new ThermoBox();
        }

        /// <summary>
        /// Unity resolves the assembly through this constructor and injects the three parts.
        /// </summary>
        [Microsoft.Practices.Unity.InjectionConstructor]
        public KtsBaugruppe(WärmeErzeuger wärmeErzeuger, ThermoTank thermotank, ThermoBox thermoBox)
        {
            this.WärmeErzeuger = wärmeErzeuger;
            this.ThermoTank = thermotank;
            this.ThermoBox = thermoBox;
        }

        /// <summary>
        /// Lets a property grid expand the nested part and edit its own properties.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ThermoBox ThermoBox { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ThermoTank ThermoTank { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public WärmeErzeuger WärmeErzeuger { get; set; }
    }
}
