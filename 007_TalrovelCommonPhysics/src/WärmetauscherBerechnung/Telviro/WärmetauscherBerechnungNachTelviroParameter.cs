/*
 * Bundles the plate exchanger data for the Telviro calculation: plate count, area per plate, plate
 * conductivity and thickness, channel cross-section, and a function that turns the service's
 * computed flow number into a film coefficient.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro
{
    public class WärmetauscherBerechnungNachTelviroParameter
    {
        public WärmetauscherBerechnungNachTelviroParameter(int? anzahlPlatten, Fläche flächeProPlatte,
            Wärmeleitfähigkeit wärmeleitfähigkeitPlatte, Länge plattenStärke, Fläche querschnittsFlächeProKanal,
                Func<double, Wärmeübertragungskoeffizient> getWärmeübertragungskoeffizientFunc)
        {
            AnzahlPlatten = anzahlPlatten;
            FlächeProPlatte = flächeProPlatte;
            WärmeleitfähigkeitPlatte = wärmeleitfähigkeitPlatte;
            PlattenStärke = plattenStärke;
            QuerschnittsFlächeProKanal = querschnittsFlächeProKanal;
            GetWärmeübertragungskoeffizientFunc = getWärmeübertragungskoeffizientFunc;
        }

        /// <summary>
        /// Nullable; in the service a null count makes the plate area zero and leaves zero primary
        /// channels and one secondary channel.
        /// </summary>
        public int? AnzahlPlatten { get; }
        public Fläche FlächeProPlatte { get; set; }
        public Wärmeleitfähigkeit WärmeleitfähigkeitPlatte { get; }
        public Länge PlattenStärke { get; }
        public Fläche QuerschnittsFlächeProKanal { get; }
        /// <summary>
        /// Called once per side per rating with the Reynolds-type number from the service; its
        /// result is used directly as that side's α.
        /// </summary>
        public Func<double, Wärmeübertragungskoeffizient> GetWärmeübertragungskoeffizientFunc { get; }
    }
}
