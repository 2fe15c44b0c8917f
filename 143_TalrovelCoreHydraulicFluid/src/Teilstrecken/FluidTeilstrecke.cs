/*
 * Adds to the hydraulic Teilstrecke base a pressure-loss calculation object that is built on first
 * access and bound to this instance. The constructor passes all of its arguments unchanged to the
 * base.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Teilstrecken
{
    [Serializable]
    public abstract class FluidTeilstrecke : Teilstrecke
    {
        /// <summary>
        /// Marked NonSerialized so it is not stored with the object; after deserialization the
        /// field is null and the getter below builds it again.
        /// </summary>
        [NonSerialized] private TeilstreckenDruckVerlustBerechnung _druckVerlustBerechnung;

        /// <summary>
        /// The null-coalescing assignment creates the calculation with this Teilstrecke on the
        /// first read; every later read returns that same instance.
        /// </summary>
        public TeilstreckenDruckVerlustBerechnung DruckVerlustBerechnung => _druckVerlustBerechnung ??
                                                                            (_druckVerlustBerechnung =
                                                                                new TeilstreckenDruckVerlustBerechnung
                                                                                    (this));

        public FluidTeilstrecke(Einbauteil[] einbauteile, Medium medium,
            Anschluss eingangVonBauteilAnStartNode,
            Anschluss ausgangVonBauteilAnStartNode,
            Anschluss eingangVonBauteilAnEndNode,
            Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke,
            TeilstreckenMerkmale merkmale = null)
            : base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode,
                eingangVonBauteilAnEndNode,
                ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke, merkmale)
        {
        }
    }
}
