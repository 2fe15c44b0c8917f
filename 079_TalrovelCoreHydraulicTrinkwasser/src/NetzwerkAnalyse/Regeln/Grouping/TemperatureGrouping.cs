/*
 * Maps a temperature to a group label and a display colour, so that temperature results can be
 * bucketed and coloured. The single method tests the value against half-open one-degree intervals
 * from 15 °C up to 30 °C, in ascending order, and returns at the first match. Values below 15 °C
 * and values of 30 °C or more each fall into a single open-ended band. Labels are built from
 * temperatures formatted by the shared TemperaturGlobalizer, so their text follows its display
 * settings. Nothing is cached: each call builds a fresh label string, and two calls with
 * temperatures in the same band give equal labels.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using System;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Grouping
{
    /// <summary>
    /// Stateless, so the method can be called from anywhere without setup; band limits and colours
    /// are fixed in code.
    /// </summary>
    public static class TemperatureGrouping
    {
        /// <summary>
        /// Returns the label as Item1 and the colour as Item2; callers can group by Item1 because
        /// every value in a band yields the same text. For example, 22.4 °C fails every earlier
        /// test, matches 22 ≤ t &lt; 23 and returns the label built from 22 and 22.9 with colour
        /// (51, 204, 0).
        /// </summary>
        public static Tuple<string, Color> GetGroupIdAndColor(Temperatur temperatur)
        {
            // One formatter is used for every label, so all bands share the same unit and number
            // style.
            var globalizer = TemperaturGlobalizer.Global;
            // Checked first, so the later range tests only ever see values of at least 15 °C.
            if (temperatur < Temperatur.FromGradC(15))
            {
                var temperaturVon = Temperatur.FromGradC(15);
                // The label carries only the 15 °C limit, prefixed with "< ", to mark an open
                // lower band.
                return Tuple.Create("< " + globalizer.GetDisplayString(temperaturVon), Color.FromRgb(0, 255, 255));
            }
            // Each band is half-open, including its lower limit and excluding its upper one, so
            // exactly 16 °C belongs to the next band; the ">= lower" half only repeats what the
            // earlier returns already ensure.
            if (temperatur >= Temperatur.FromGradC(15) && temperatur < Temperatur.FromGradC(16))
            {
                var temperaturVon = Temperatur.FromGradC(15);
                // The upper limit in the label is written as x.9, while the band still takes every
                // value below x+1; for example, 15.95 °C is grouped under the label ending in
                // 15.9.
                var temperaturBis = Temperatur.FromGradC(15.9);
                // From here to 19 °C the colours run through blues that darken as the temperature
                // rises.
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(127, 255, 223));
            }
            if (temperatur >= Temperatur.FromGradC(16) && temperatur < Temperatur.FromGradC(17))
            {
                var temperaturVon = Temperatur.FromGradC(16);
                var temperaturBis = Temperatur.FromGradC(16.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(0, 191, 255));
            }
            if (temperatur >= Temperatur.FromGradC(17) && temperatur < Temperatur.FromGradC(18))
            {
                var temperaturVon = Temperatur.FromGradC(17);
                var temperaturBis = Temperatur.FromGradC(17.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(0, 153, 204));
            }
            if (temperatur >= Temperatur.FromGradC(18) && temperatur < Temperatur.FromGradC(19))
            {
                var temperaturVon = Temperatur.FromGradC(18);
                var temperaturBis = Temperatur.FromGradC(18.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(0, 102, 204));
            }
            if (temperatur >= Temperatur.FromGradC(19) && temperatur < Temperatur.FromGradC(20))
            {
                var temperaturVon = Temperatur.FromGradC(19);
                var temperaturBis = Temperatur.FromGradC(19.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(0, 63, 127));
            }
            // At 20 °C the colour switches from blue to green; the greens brighten up to 24 °C.
            if (temperatur >= Temperatur.FromGradC(20) && temperatur < Temperatur.FromGradC(21))
            {
                var temperaturVon = Temperatur.FromGradC(20);
                var temperaturBis = Temperatur.FromGradC(20.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(31, 127, 0));
            }
            if (temperatur >= Temperatur.FromGradC(21) && temperatur < Temperatur.FromGradC(22))
            {
                var temperaturVon = Temperatur.FromGradC(21);
                var temperaturBis = Temperatur.FromGradC(21.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(38, 153, 0));
            }
            if (temperatur >= Temperatur.FromGradC(22) && temperatur < Temperatur.FromGradC(23))
            {
                var temperaturVon = Temperatur.FromGradC(22);
                var temperaturBis = Temperatur.FromGradC(22.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(51, 204, 0));
            }
            if (temperatur >= Temperatur.FromGradC(23) && temperatur < Temperatur.FromGradC(24))
            {
                var temperaturVon = Temperatur.FromGradC(23);
                var temperaturBis = Temperatur.FromGradC(23.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(63, 255, 0));
            }
            if (temperatur >= Temperatur.FromGradC(24) && temperatur < Temperatur.FromGradC(25))
            {
                var temperaturVon = Temperatur.FromGradC(24);
                var temperaturBis = Temperatur.FromGradC(24.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(191, 255, 0));
            }
            // From 25 °C the colours move from amber through orange towards red.
            if (temperatur >= Temperatur.FromGradC(25) && temperatur < Temperatur.FromGradC(26))
            {
                var temperaturVon = Temperatur.FromGradC(25);
                var temperaturBis = Temperatur.FromGradC(25.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(255, 191, 0));
            }
            if (temperatur >= Temperatur.FromGradC(26) && temperatur < Temperatur.FromGradC(27))
            {
                var temperaturVon = Temperatur.FromGradC(26);
                var temperaturBis = Temperatur.FromGradC(26.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(255, 127, 0));
            }
            if (temperatur >= Temperatur.FromGradC(27) && temperatur < Temperatur.FromGradC(28))
            {
                var temperaturVon = Temperatur.FromGradC(27);
                var temperaturBis = Temperatur.FromGradC(27.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(255, 63, 0));
            }
            // The 28 °C and 29 °C bands use pure red and a darker red.
            if (temperatur >= Temperatur.FromGradC(28) && temperatur < Temperatur.FromGradC(29))
            {
                var temperaturVon = Temperatur.FromGradC(28);
                var temperaturBis = Temperatur.FromGradC(28.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(255, 0, 0));
            }
            if (temperatur >= Temperatur.FromGradC(29) && temperatur < Temperatur.FromGradC(30))
            {
                var temperaturVon = Temperatur.FromGradC(29);
                var temperaturBis = Temperatur.FromGradC(29.9);
                return Tuple.Create(globalizer.GetDisplayString(temperaturVon) + " - " + globalizer.GetDisplayString(temperaturBis), Color.FromRgb(204, 0, 0));
            }
            // Reached for every value that matched no earlier test, which for ordered values means
            // 30 °C or more.
            var temperaturVon_ = Temperatur.FromGradC(30);
            // Mirrors the lower open band with a ">= " prefix and the darkest red of the scale.
            return Tuple.Create(">= " + globalizer.GetDisplayString(temperaturVon_), Color.FromRgb(153, 0, 0));
        }
    }
}
