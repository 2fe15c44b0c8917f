/*
 * Immutable choice entry that pairs an id, a display name and an InsUnit, optionally with a unit
 * label, a factor to meters and a distance rounded for display.
 */
using System;
using Talrovel.Core.CadApi.DrawingInfos;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard
{
    public class Option
    {
        /// <summary>
        /// Rounds the distance to the given number of decimals and builds the display name from it.
        /// For example, 1234.567 with 2 decimals and the label "mm" gives "1234.57 mm", formatted
        /// in the current culture.
        /// </summary>
        public Option(int id, string unitLabel, double toMeterFactor, int decimals, double distanceInDrawingUnits, InsUnit insUnit)
        {
            Id = id;
            UnitLabel = unitLabel;
            ToMeterFactor = toMeterFactor;
            Decimals = decimals;
            InsUnit = insUnit;

            Distance = Math.Round(distanceInDrawingUnits, decimals);

            DisplayName = string.Format(format: "{0} {1}", Distance, UnitLabel);
        }

        /// <summary>
        /// Label-only entry: ToMeterFactor, Decimals and Distance stay 0, and UnitLabel stays null.
        /// </summary>
        public Option(int id, string displayName, InsUnit insUnit)
        {
            Id = id;
            ToMeterFactor = 0.0;
            Decimals = 0;
            InsUnit = insUnit;

            DisplayName = displayName;
        }

        public int Id { get; }
        public string UnitLabel { get; }
        public double ToMeterFactor { get; }
        public int Decimals { get; }
        public InsUnit InsUnit { get; }
        public string DisplayName { get; }
        public double Distance { get; }        
    }
}
