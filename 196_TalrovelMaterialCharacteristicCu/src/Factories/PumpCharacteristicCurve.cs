/*
 * Builds an OxyPlot plot of pressure against flow for a pump, with one curve per pump level and
 * optional operating points, a pipe-network curve and flow-velocity markers. Create picks unit
 * globalizers, checks the requested operating mode against the pump, then scans the
 * non-extrapolated data points of all levels to size both axes with 10% headroom. A
 * PlotModelFactory receives those limits and the unit conversions. It then draws each level as a
 * filled area above the pump's bottom curve in CharacteristicLine mode, or as a single line in the
 * other mode, before the axes and overlays are added.
 */
#region Using Directives

using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.CharacteristicCurves.Extensions;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using OxyPlot;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Material.TechnicalData.Extensions;

#endregion

namespace Talrovel.Material.CharacteristicCurves.Factories
{
    public class PumpCharacteristicCurve
    {
        #region Public Methods and Operators

        public static PlotModel Create(
            IPumpBase pump,
            CharacteristicCurveOptions options,
            AvailablePumpOperatingModes? pumpOperatingMode,
            string currentLevelId = null,
            BetriebsPunkt? targetOperationPoint = null,
            BetriebsPunkt? actualOperationPoint = null,
            bool showPressureLineActualOperationPoint = false,
            BetriebsPunkt? referenzPunktRohrnetzKennlinie = null,
            Druck? statischerDruckRohrnetzKennlinie = null,
            IEnumerable<StrömungsGeschwindigkeitMarker> strömungsGeschwindigkeitMarkers = null,
            CultureInfo cultureInfo = null, 
            MeasurementSystem? measurementSystem = null)
        {
            // With no culture given, the current culture is used for number formatting and for the
            // resource lookups below.
            if (cultureInfo == null)
            {
                cultureInfo = CultureInfo.CurrentCulture;
            }

            // Resources.Culture is static, so this setting stays in effect after the call and
            // changes later lookups made through Resources.
            Resources.Culture = cultureInfo;

            var gDruckVerlust = new DruckverlustHPaGlobalizer();
            var gStrömungsGeschwindigkeit = new StrömungsgeschwindigkeitMsGlobalizer();

            Globalizer<Volumenstrom> gVolumenstrom;
            // Lifting stations get a different flow globalizer than other pumps, and its Unit
            // becomes the x-axis unit passed to the factory.
            if (pump is ILiftingStation)
            {
                gVolumenstrom = new VolumenstromLsGlobalizer();
            }
            else
            {
                gVolumenstrom = new VolumenstromM3HGlobalizer();
            }

            // Without a measurement system, each globalizer keeps its own default.
            if (measurementSystem.HasValue)
            {
                gVolumenstrom.MeasurementSystem = measurementSystem;
                gDruckVerlust.MeasurementSystem = measurementSystem;
                gStrömungsGeschwindigkeit.MeasurementSystem = measurementSystem;
            }

            // Both describes a pump that offers both modes, so a caller must pick one concrete
            // mode to draw.
            if (pumpOperatingMode == AvailablePumpOperatingModes.Both)
            {
                throw new ArgumentException($"Parameter '{pumpOperatingMode}' is not allowed.");
            }

            // With no mode given, a Both pump draws as CharacteristicLine; any other pump uses its only
            // mode.
            if (!pumpOperatingMode.HasValue)
            {
                pumpOperatingMode = (pump.AvailablePumpOperatingModes == AvailablePumpOperatingModes.Both)
                                        ? AvailablePumpOperatingModes.CharacteristicLine
                                        : pump.AvailablePumpOperatingModes;
            }

            // A pump fixed to one mode accepts only that mode; a Both pump accepts either.
            if (pump.AvailablePumpOperatingModes != AvailablePumpOperatingModes.Both && pump.AvailablePumpOperatingModes != pumpOperatingMode)
            {
                throw new ArgumentException($"The pump '{pump.DatanormLink}' doesn´t support the operatingMode '{pumpOperatingMode}'.");
            }

            var linearAxisFactory = new LinearAxisFactory();

            // Used only to colour the matching level's line in the non-CharacteristicLine branch;
            // it stays null when no id is given.
            var pumpLevel = !string.IsNullOrEmpty(currentLevelId) ? pump.GetLevel(currentLevelId) : null;

            Volumenstrom? vMax = null;
            DruckVerlust? dpMax = null;
            // Extrapolated points are left out, so the axes fit the measured data. Flows are read
            // as litres per hour and heads as hPa.
            foreach (var pumpLevel_ in pump.Levels)
            {
                var vMax_ = Volumenstrom.FromLtrProH(pumpLevel_.DataPoints.Where(p => !p.Extrapoliert).Max(p => p.Volumenstrom));
                // A lifted comparison with a null vMax yields false, so the null check is needed
                // to take the first level's value.
                if (vMax_ > vMax || vMax == null)
                {
                    vMax = vMax_;
                }

                var dpMax_ = DruckVerlust.FromHPa(pumpLevel_.DataPoints.Where(p => !p.Extrapoliert).Max(p => p.Förderhöhe));

                if (dpMax_ > dpMax || dpMax == null)
                {
                    dpMax = dpMax_;
                }
            }

            // Both maxima stay null only when the pump has no levels, and then an empty plot is
            // returned.
            if (vMax == null || dpMax == null)
            {
                return new PlotModel();
            }

            // The axes get 10% headroom above the largest measured values; for example, a maximum
            // flow of 2000 l/h gives an axis end of 2200 l/h.
            var vMaxDisplay = vMax.Value * 1.1;
            var dpMaxDisplay = dpMax.Value * 1.1;

            // Turn domain quantities into plotted numbers in the chosen display units. The
            // factory, the bottom-curve points and the velocity lines all use them.
            double GetVDouble(Volumenstrom volumenstrom) => gVolumenstrom.GetDoubleValue(volumenstrom);
            double GetDpDouble(DruckVerlust druckVerlust) => gDruckVerlust.GetDoubleValue(druckVerlust);

            // Null means no valve operating point. The y-range runs from the axis factory's DpMin
            // up to dpMaxDisplay.
            var plotModelFactory = new PlotModelFactory(
                options,
                null,
                cultureInfo,
                linearAxisFactory.DpMin,
                dpMaxDisplay,
                linearAxisFactory,
                gVolumenstrom.Unit,
                GetVDouble,
                GetDpDouble);

            // The x-axis always starts at zero flow, whatever the lowest measured flow is.
            plotModelFactory.SetvMinvMax(Volumenstrom.Zero, vMaxDisplay);

            foreach (var level in pump.Levels)
            {
                // First and Last with a predicate throw when a level has only extrapolated points.
                var firstPoint = level.DataPoints.First(p => !p.Extrapoliert);
                var lastPoint = level.DataPoints.Last(p => !p.Extrapoliert);

                // The level's raw pressure at v is passed through the pump's correction for every
                // sampled flow.
                DruckVerlust GetPressureDrpo(Volumenstrom v)
                {
                    var correctedDpMatrix = pump.GetKorrigiertenDruckVerlust(level.GetDruckVerlust(v));
                    return correctedDpMatrix;
                }

                // The upper bound sits just below the last measured flow; for example, 3000 l/h
                // becomes 2999.9997 l/h.
                var points = plotModelFactory.CreateDataPointsLinear(
                    GetPressureDrpo,
                    Volumenstrom.FromLtrProH(firstPoint.Volumenstrom),
                    Volumenstrom.FromLtrProH(lastPoint.Volumenstrom * 0.9999999));

                // The area runs between this level's corrected curve and the pump's bottom curve.
                // The bottom curve's X/Y pairs are converted with the same unit functions.
                if (pumpOperatingMode == AvailablePumpOperatingModes.CharacteristicLine)
                {
                    var bottomCurve = pump.TryCreateBottomCurve(level);

                    plotModelFactory.AddArea(points, bottomCurve.WertePaare.Select(r => new DataPoint(GetVDouble(r.X), GetDpDouble(r.Y))).ToArray());
                }
                else
                {
                    // The level matching currentLevelId is drawn in the actual-point line colour
                    // and the others in the setpoint colour. A label appears only when the pump
                    // has more than one level.
                    var kennlinienColor = level == pumpLevel ? options.ActualOperationsPointLineOptions.Color : options.EinstellWertLineColor;
                    plotModelFactory.Model.AddKennlinie(points, options, kennlinienColor, pump.Levels.Count() > 1 ? level.ID : "");
                }
            }

            // The axes are added after all level series have been drawn.
            plotModelFactory.AddXAxis();
            plotModelFactory.AddYAxis(Resources.ArmaturCharacteristicCurveFactory_AddYAxis_Druck + $" ({gDruckVerlust.Unit})");

            if (targetOperationPoint != null)
            {
                // The target point is drawn without a label.
                plotModelFactory.AddOperatingPoint(new OperatingPoint(targetOperationPoint.Value, ""), options.TargetOperationPointOptions, options.Background);
            }

            if (actualOperationPoint != null)
            {
                // The label reads "flow | pressure" in display units, with the pressure at
                // standard precision.
                var text = gVolumenstrom.GetDisplayString(actualOperationPoint.Value.Volumenstrom) + " | " + gDruckVerlust.GetDisplayString(actualOperationPoint.Value.DruckVerlust, Precision.Standard);

                plotModelFactory.AddOperatingPoint(new OperatingPoint(actualOperationPoint.Value, text), options.ActualOperationPointOptions, options.Background);

                // The pressure line for the actual point is drawn only in CharacteristicLine mode
                // and only on request.
                if (showPressureLineActualOperationPoint && pumpOperatingMode == AvailablePumpOperatingModes.CharacteristicLine)
                {
                    plotModelFactory.AddDruckLine(actualOperationPoint.Value.DruckVerlust, "", false, options.ActualOperationsPointLineOptions);
                }
            }

            // The pipe-network curve needs both a reference point and a static pressure. It is
            // sampled over the full x-range, from zero to vMaxDisplay.
            if (referenzPunktRohrnetzKennlinie != null && statischerDruckRohrnetzKennlinie != null)
            {
                var rohrNetzKennlinie = new RohrNetzKennlinie(referenzPunktRohrnetzKennlinie.Value, statischerDruckRohrnetzKennlinie.Value);

                var dp = plotModelFactory.CreateDataPointsLinear(v => rohrNetzKennlinie.GetDruckVerlust(v), Volumenstrom.Zero, vMaxDisplay);
                plotModelFactory.Model.AddKennlinie(dp, options.RohrnetzKennlinieOptions, "");
            }

            if (strömungsGeschwindigkeitMarkers != null && strömungsGeschwindigkeitMarkers.Any())
            {
                // Each marker adds a velocity line at its flow, reaching up to dpMaxDisplay and
                // labelled through the velocity globalizer.
                foreach (var strömungsGeschwindigkeitMarker in strömungsGeschwindigkeitMarkers)
                {
                    plotModelFactory.AddStrömungsgeschwindigkeitsLinie(options, options.StrömungsgeschwindigkeitLineOptions, strömungsGeschwindigkeitMarker.Volumenstrom, dpMaxDisplay, GetVDouble, GetDpDouble, gStrömungsGeschwindigkeit, strömungsGeschwindigkeitMarker.StrömungsGeschwindigkeit);
                }
            }

            return plotModelFactory.Model;
        }

        #endregion
    }
}
