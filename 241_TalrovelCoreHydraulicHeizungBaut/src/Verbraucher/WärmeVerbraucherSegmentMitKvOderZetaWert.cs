/*
 * Wraps the Kv/zeta pipe segment as a heating consumer resistance, adding no state or logic of its
 * own.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    [Serializable]
    public class WärmeVerbraucherSegmentMitKvOderZetaWert : SegmentMitKvOderZetaWert, IHeizungsVerbraucherWiderstand
    {
        /// <summary>
        /// Both arguments pass unchanged to the base constructor, so any checks on them happen
        /// there.
        /// </summary>
        public WärmeVerbraucherSegmentMitKvOderZetaWert(IDruckverlustDurchKvOderZetaWert druckverlustDurchKvOderZetaWert, AnschlussCollection anschlüsse)
            : base(druckverlustDurchKvOderZetaWert, anschlüsse)
        {

        }
    }
}
