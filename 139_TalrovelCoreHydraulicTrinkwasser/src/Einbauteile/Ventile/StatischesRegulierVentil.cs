/*
 * Declares the statically throttled regulating valve as a serializable, registered hydraulic
 * component. It takes all behaviour from RegulierVentil and adds only its type name, and its
 * attribute marks its product as needed for sizing.
 */
using System;

using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    /// <summary>Repräsentiert ein Regulierventil mit statischer Drosselung
    /// </summary>
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.StatischesRegulierVentil)]
    [BauteilRegistration()]
    [ProduktWirdFürDimensionierungGebraucht]
    public class StatischesRegulierVentil: RegulierVentil
    {
        /// <summary>
        /// A new one-element array is built on every read, so callers can change it without
        /// affecting later reads.
        /// </summary>
        public override string[] TypNamen => new string[]
        {
            Properties.Resources.BauteilTyp_Regulierventil_statisch
        };
    }
}
