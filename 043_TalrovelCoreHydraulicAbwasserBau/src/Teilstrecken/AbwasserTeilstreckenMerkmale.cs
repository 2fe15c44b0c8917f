using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken
{
    /// <summary>
    /// Die Merkmale einer Abwasser-Teilstrecke: zu denen aller Teilstrecken kommen die Festlegungen
    /// der Entwässerung.
    /// </summary>
    [Serializable]
    public class AbwasserTeilstreckenMerkmale : TeilstreckenMerkmale
    {
        /// <summary>
        /// Das vom Anwender festgelegte Gefälle; null, wenn es aus den Optionen kommt.
        /// </summary>
        public Verhältnis? Gefälle { get; set; }

        /// <summary>
        /// Der vom Anwender festgelegte Soll-Füllungsgrad; null, wenn er aus den Optionen kommt.
        /// </summary>
        public Verhältnis? SollFüllungsGrad { get; set; }
    }
}
