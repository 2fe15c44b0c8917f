/*
 * Registers another component type on VentilMitBerechnetemZetaWert that contributes only its
 * display type name. Its product determination is configured with ErlaubeNennweitenVerkleinerung
 * set to true. Zeta value, pressure loss and Merkmale all come from the base class.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    [ComponentKind(componentTrade.Trinkwasser,componentKind.TrinkwasserProbeentnahmeventil)]
    public class ProbeentnahmeVentil : VentilMitBerechnetemZetaWert
    {
        /// <summary>
        /// A new one-element array is built on every call, so callers cannot change one shared
        /// instance.
        /// </summary>
        public override string[] TypNamen =>
             new string[] { Properties.Resources.BauteilTyp_ProbeentnahmeVentil };
    }
}
