/*
 * Declares a registered Trinkwasser component that takes its zeta-based behaviour from
 * VentilMitBerechnetemZetaWert. It adds only a display type name and, through
 * IManuellesAbsperrBauteil, the full-flow flag stored in its Merkmale.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.TrinkwasserAbsperrventil)]
    public class AbsperrVentil : VentilMitBerechnetemZetaWert,
        IManuellesAbsperrBauteil
    {
        public override string[] TypNamen =>
            new string[] { Properties.Resources.BauteilTyp_Absperrventil };

        /// <summary>
        /// Virtual, so subclasses may override it. Without an override, the value is read from
        /// Merkmale on every access instead of being stored on the component.
        /// </summary>
        public virtual bool IstVollstromAbsperrventil => Merkmale.IstVollstromAbsperrventil;
    }
}
