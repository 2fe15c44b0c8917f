using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile
{
    /// <summary>
    /// Settings for a cross fitting. Unlike the other settings classes, these auto-properties raise
    /// no PropertyChanged when set.
    /// </summary>
    [Serializable]
    public class KreuzStückMerkmale : BauteilMerkmale
    {
        /// <summary>
        /// Index des ersten Abzweiges.
        /// </summary>
        [UserValueProperty]
        public int? IndexVonAbzweig1 { get; set; }

        /// <summary>
        /// Winkel des ersten Abzweiges.
        /// </summary>
        [UserValueProperty]
        public Winkel? AbzweigWinkel1 { get; set; }

        /// <summary>
        /// Index des zweiten Abzweiges.
        /// </summary>
        [UserValueProperty]
        public int? IndexVonAbzweig2 { get; set; }

        /// <summary>
        /// Winkel des zweiten Abzweiges.
        /// </summary>
        [UserValueProperty]
        public Winkel? AbzweigWinkel2 { get; set; }
    }
}
