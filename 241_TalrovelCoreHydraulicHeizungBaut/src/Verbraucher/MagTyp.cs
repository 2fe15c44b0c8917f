using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    /// <summary>
    /// Unterscheidet verschiedene Typen der Darstellung: Standard, nur thermischer Erzeuger oder nur Rohrnetz.
    /// </summary>
    [Serializable]
    public enum MagTyp
    {
        /// <summary>
        /// Explicit values keep serialized data stable; do not renumber existing members.
        /// </summary>
        Standard = 0,
        NurThermischerErzeuger = 1,
        NurRohrnetz = 2
    }
}
