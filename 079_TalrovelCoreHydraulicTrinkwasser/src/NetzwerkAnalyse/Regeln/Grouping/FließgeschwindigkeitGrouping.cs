/*
 * Maps a flow speed to one of seven display bands and returns a localized range label together
 * with the colour used to draw it. The checks run in ascending order and the first match wins;
 * everything from 2.5 m/s upward falls through to the last band.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Model;
using System;
using System.Windows.Media;
using Talrovel.Common.DomainTypes.Globalization;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Grouping {
    public static class FließgeschwindigkeitGrouping {
        /// <summary>
        /// Item1 is the band label and Item2 its colour; all speeds in one band yield equal labels.
        /// For example, 1.2 m/s fails the first three checks, matches 1 &lt;= v &lt; 1.5, and
        /// returns the label built from 1 and 1.49 m/s with RGB(0,204,0).
        /// </summary>
        public static Tuple<string, Color> GetGroupIdAndColor(StrömungsGeschwindigkeit fließgeschwindigkeit) {
            var globalizer = StrömungsgeschwindigkeitMsGlobalizer.Global;

            var untererGrenzwert = StrömungsGeschwindigkeit.FromMeterProSec(0.3);
            // The comparison is exclusive, matching the "<" label, so exactly 0.3 m/s falls
            // through to the next check, which starts inclusively at 0.3.
            if (fließgeschwindigkeit < untererGrenzwert) {
                return Tuple.Create("< " + globalizer.GetDisplayString(untererGrenzwert), Color.FromRgb(255,51,204));
            }

            if (fließgeschwindigkeit >= StrömungsGeschwindigkeit.FromMeterProSec(0.3) && fließgeschwindigkeit < StrömungsGeschwindigkeit.FromMeterProSec(0.5)) {
                var lowerBound = StrömungsGeschwindigkeit.FromMeterProSec(0.3);
                // The label shows 0.49 as the upper end while the test is < 0.5, so 0.495 m/s is
                // grouped here; 0.99, 1.49, 1.99 and 2.49 below follow the same pattern.
                var upperBound = StrömungsGeschwindigkeit.FromMeterProSec(0.49);
                
                return Tuple.Create(globalizer.GetDisplayString(lowerBound) + " - " +  globalizer.GetDisplayString(upperBound), Colors.Red);
            }

            if (fließgeschwindigkeit >= StrömungsGeschwindigkeit.FromMeterProSec(0.5) && fließgeschwindigkeit < StrömungsGeschwindigkeit.FromMeterProSec(1)) {
                var lowerBound = StrömungsGeschwindigkeit.FromMeterProSec(0.5);
                var upperBound = StrömungsGeschwindigkeit.FromMeterProSec(0.99);

                return Tuple.Create(globalizer.GetDisplayString(lowerBound) + " - " + globalizer.GetDisplayString(upperBound), Color.FromRgb(0, 255, 0));
            }

            if (fließgeschwindigkeit >= StrömungsGeschwindigkeit.FromMeterProSec(1) && fließgeschwindigkeit < StrömungsGeschwindigkeit.FromMeterProSec(1.5)) {
                var lowerBound = StrömungsGeschwindigkeit.FromMeterProSec(1);
                var upperBound = StrömungsGeschwindigkeit.FromMeterProSec(1.49);

                return Tuple.Create(globalizer.GetDisplayString(lowerBound) + " - " + globalizer.GetDisplayString(upperBound), Color.FromRgb(0,204,0));
            }

            if (fließgeschwindigkeit >= StrömungsGeschwindigkeit.FromMeterProSec(1.5) && fließgeschwindigkeit < StrömungsGeschwindigkeit.FromMeterProSec(2)) {
                var lowerBound = StrömungsGeschwindigkeit.FromMeterProSec(1.5);
                var upperBound = StrömungsGeschwindigkeit.FromMeterProSec(1.99);

                return Tuple.Create(globalizer.GetDisplayString(lowerBound) + " - " + globalizer.GetDisplayString(upperBound), Color.FromRgb(0,128,0));
            }

            if (fließgeschwindigkeit >= StrömungsGeschwindigkeit.FromMeterProSec(2) && fließgeschwindigkeit < StrömungsGeschwindigkeit.FromMeterProSec(2.5)) {
                var lowerBound = StrömungsGeschwindigkeit.FromMeterProSec(2);
                var upperBound = StrömungsGeschwindigkeit.FromMeterProSec(2.49);
                
                return Tuple.Create(globalizer.GetDisplayString(lowerBound) + " - " + globalizer.GetDisplayString(upperBound), Color.FromRgb(0,176,240));
            }

            // Reached only when every earlier check failed, that is at 2.5 m/s and above.
            var oberGrenzwert = StrömungsGeschwindigkeit.FromMeterProSec(2.5);

            return Tuple.Create(">= " + globalizer.GetDisplayString(oberGrenzwert), Colors.Blue);
        }
    }
}
