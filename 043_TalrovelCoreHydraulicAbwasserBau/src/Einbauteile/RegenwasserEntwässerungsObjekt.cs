using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Basisklasse für alle abwasserseitigen Objekte zum Auffangen von Regenwasserabflüssen.
    /// </summary>
    [Serializable]
    public abstract class RegenwasserEntwässerungsObjekt : BauteilMitEinemAnschluss, IEntwässerungsObjekt
    {
        /// <inheritdoc/>
        public abstract int MindestAnschlussNennweite { get; }
    }
}
