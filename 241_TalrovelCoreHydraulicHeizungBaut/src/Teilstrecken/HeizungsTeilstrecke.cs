/*
 * Defines a heating pipe section that hands its fittings, medium, start and end connections and
 * predecessor id to FluidTeilstrecke, always with a fresh, plain TeilstreckenMerkmale.
 */
using System;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken
{
    [Serializable]
    public class HeizungsTeilstrecke : FluidTeilstrecke
    {
        public HeizungsTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode, Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke)
            : base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke, new TeilstreckenMerkmale())
        { }

        /// <summary>
        /// Accepts any non-null TeilstreckenMerkmale, subclasses included; only null is rejected,
        /// with an ArgumentException naming the merkmale parameter.
        /// </summary>
        protected override void CheckMerkmaleType(TeilstreckenMerkmale merkmale)
        {
            if (merkmale == null)
            {
                throw new ArgumentException(
                    $@"Der Typ der {nameof(TeilstreckenMerkmale)} passt nicht zur {nameof(HeizungsTeilstrecke)}.",
                    nameof(merkmale));
            }
        }
    }
}
