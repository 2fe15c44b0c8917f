/*
 * Stores the optional backflow level height and pipe invert height for a connecting sewer. The
 * start transfer point reuses these characteristics unchanged.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    public class AnbindungsKanalMerkmale : BauteilMerkmale
    {
        public Länge? HöheRückstauEbene { get; set; }

        public Länge? RohrSohle { get; set; }
    }

    [Serializable]
    public class AnfangsÜbergabePunktMerkmale : AnbindungsKanalMerkmale
    {
    }
}
