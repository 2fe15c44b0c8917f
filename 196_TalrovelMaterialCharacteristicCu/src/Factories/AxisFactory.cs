/*
 * Abstract source of plot axes: subclasses build the X and Y axes from minimum, maximum, options
 * and title, and may override the default pressure-loss range of 0 to 1000 hPa.
 */
namespace Talrovel.Material.CharacteristicCurves.Factories
{
    using System;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Material.CharacteristicCurves.Model;
    using OxyPlot.Axes;

    internal abstract class AxisFactory
    {
        public virtual DruckVerlust DpMin { get; } = DruckVerlust.FromHPa(0);

        public virtual DruckVerlust DpMax { get; } = DruckVerlust.FromHPa(1000);

        public abstract Axis CreateXAxis(Double xMinInUnit, Double xMaxInUnit, CharacteristicCurveOptions options, String title);

        public abstract Axis CreateYAxis(Double yMinInUnit, Double yMaxInUnit, CharacteristicCurveOptions options, String title);
    }
}
