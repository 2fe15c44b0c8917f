/*
 * Splits a signed volume flow into its magnitude and a direction. For example, -2 l/s becomes 2
 * l/s with VonEndeNachStart, while zero stays zero and counts as VonStartNachEnde.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public class GerichteterVolumenstrom
    {
        public GerichteterVolumenstrom(Volumenstrom volumenstrom)
        {
            this.Volumenstrom = volumenstrom * Math.Sign(volumenstrom.InLtrProSek);
            this.Fließrichtung = volumenstrom >= Volumenstrom.Zero ? Fließrichtung.VonStartNachEnde : Fließrichtung.VonEndeNachStart;
        }

        public Volumenstrom Volumenstrom { get; }
        public Fließrichtung Fließrichtung { get; }
    }
}
