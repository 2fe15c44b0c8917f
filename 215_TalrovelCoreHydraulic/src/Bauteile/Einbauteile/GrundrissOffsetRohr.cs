using Talrovel.Core.PipeNetwork;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Die Klasse ist identisch mit der Klasse <see cref="PipeSegment"/>, außer dass das Bauteil als generiertes Bauteil markiert ist.
    /// Der Type wird benötigt, damit "Generierte Bauteile" in der GUI vom Benutzer nicht editiert werden können. "Generierte Bauteile"
    /// beziehen sich auf Rohre, welche durch die Algorithmik entstehen.
    /// </summary>
    [Serializable]
    [BauteilLibrary.Attributes.BauteilRegistration]
    public class GrundrissOffsetRohr : PipeSegment
    {
        /// <summary>
        /// Marked as generated so the user cannot edit these pipes in the GUI.
        /// </summary>
        public GrundrissOffsetRohr()
        {
            IstGeneriertesBauteil = true;
        }       
    }
}
