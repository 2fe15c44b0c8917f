/*
 * The segment type used for the flow line leading to the downstream heating network. It adds
 * nothing to the base segment; only its separate type distinguishes it.
 */
using System;
using System.Windows.Media.Media3D;

using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation
{
    [Serializable]
    public class WohnungsÜbergabeStationHeizungsAnbindungsVorlaufSegment : WohnungsÜbergabeStationHeizungSegment
    {
        public WohnungsÜbergabeStationHeizungsAnbindungsVorlaufSegment(WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStation)
            : base(wohnungsÜbergabeStation)
        { }

        public WohnungsÜbergabeStationHeizungsAnbindungsVorlaufSegment(WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz wohnungsÜbergabeStation, AnschlussCollection anschlüsse)
            : base(wohnungsÜbergabeStation, anschlüsse)
        { }
    }
}
