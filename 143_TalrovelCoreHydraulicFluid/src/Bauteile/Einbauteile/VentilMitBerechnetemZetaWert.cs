/*
 * Abstract valve base on EinbauteilMitBerechnetemZetaWert with VentilMerkmale as its feature type.
 * It adds only HatProbenahmestelle, which reads straight through to Merkmale.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class VentilMitBerechnetemZetaWert : EinbauteilMitBerechnetemZetaWert<VentilMerkmale>, IBauteilMitProbenahmeProperty, IRohrnetzBauteil
    {
        /// <summary>
        /// Both constructors only forward to the base. The parameterless one leaves connection
        /// setup to the base default constructor.
        /// </summary>
        protected VentilMitBerechnetemZetaWert(AnschlussCollection anschlüsse)
            : base(anschlüsse)
        {
        }

        protected VentilMitBerechnetemZetaWert()
        {
        }

        public bool HatProbenahmestelle => Merkmale.HatProbenahmestelle;
    }
}
