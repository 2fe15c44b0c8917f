/*
 * Builds the status tiles of the simulation dashboard for one boiler, each tile showing a computed
 * value, a traffic-light status, a tooltip with its thresholds and a click action. The public
 * entry points pick a heater or a cooler tile list by the boiler's IsCooler flag, and each tile
 * comes from its own private builder. Builders read the boiler's sections, valves, pumps, flow
 * paths, messages and simulation mode when called, so the tiles are snapshots and must be rebuilt
 * after the simulation changes. Most builders run DeactivateButton last when the simulation core
 * has not run, which replaces whatever status and text they computed before. Click actions set the
 * selection on the SimulationViewModel only when one was passed, so the same tiles also work
 * without a view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Messages;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI.Dialoge;
using Talrovel.Core.Simulation.UI.WpfDialogs;
using Talrovel.TelerikUtils.Dashboard;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Simulation.UI
{
    /// <summary>
    /// Stateless: every call builds new tile objects from the boiler as it is at that moment, and
    /// nothing is cached between calls.
    /// </summary>
    public static class DashboardItemFactory
    {
        /// <summary>
        /// Returns an empty sequence when the view model or its selected boiler is null; otherwise
        /// the tiles' click actions capture this view model so clicking a tile changes its
        /// selection.
        /// </summary>
        public static IEnumerable<DashboardButton> CreateDashbordItems(SimulationViewModel simulationViewModel)
        {
            if (simulationViewModel?.SelectedBoiler == null)
            {
                return Enumerable.Empty<DashboardButton>();
            }
            return !simulationViewModel.SelectedBoiler.IsCooler ? 
                CreateHeaterDashboardItems(simulationViewModel.SelectedBoiler, simulationViewModel) :
                CreateCoolerDashboardItems(simulationViewModel.SelectedBoiler, simulationViewModel);
        }

        /// <summary>
        /// There is no view model here, so the tiles select nothing when clicked; the boiler and
        /// pump tiles still open their dialogs.
        /// </summary>
        public static IEnumerable<DashboardButton> CreateDashbordItems(Boiler boiler)
        {
            // No null check is made here, so a null boiler throws on the IsCooler access.
            return !boiler.IsCooler ?
                CreateHeaterDashboardItems(boiler) :
                CreateCoolerDashboardItems(boiler);
        }

        /// <summary>
        /// Same ten tiles in the same order as the heater list, except the second tile shows the
        /// highest section temperature instead of the lowest.
        /// </summary>
        private static IEnumerable<DashboardButton> CreateCoolerDashboardItems(Boiler boiler, SimulationViewModel simulationViewModel = null)
        {
            return new List<DashboardButton>
                   {
                       GetTweButton(boiler, simulationViewModel),
                       GetMaxTempButton(boiler, simulationViewModel),
                       GetPumpButton(boiler, simulationViewModel),
                       GetHydraulischAbgeglicheneKreiseButton(boiler),
                       GetRegulierebenenButton(boiler),
                       GetMaxDpThermVentilButton(boiler, simulationViewModel),
                       GetMaxDpStatVentilButton(boiler, simulationViewModel),
                       GetMaxFließgeschwindigkeitButton(boiler, simulationViewModel),
                       GetDurchschnittlicherSpezifischerWärmeverlustButton(boiler, simulationViewModel),
                       GetWärmeverlustButton(boiler)
                   };
        }

        /// <summary>
        /// The second tile checks the lowest section temperature; the other nine are the same
        /// builders as in the cooler list.
        /// </summary>
        private static IEnumerable<DashboardButton> CreateHeaterDashboardItems(Boiler boiler, SimulationViewModel simulationViewModel = null)
        {
            return new List<DashboardButton>
                   {
                       GetTweButton(boiler, simulationViewModel),
                       GetMinTempButton(boiler, simulationViewModel),
                       GetPumpButton(boiler, simulationViewModel),
                       GetHydraulischAbgeglicheneKreiseButton(boiler),
                       GetRegulierebenenButton(boiler),
                       GetMaxDpThermVentilButton(boiler, simulationViewModel),
                       GetMaxDpStatVentilButton(boiler, simulationViewModel),
                       GetMaxFließgeschwindigkeitButton(boiler, simulationViewModel),
                       GetDurchschnittlicherSpezifischerWärmeverlustButton(boiler, simulationViewModel),
                       GetWärmeverlustButton(boiler)
                   };
        }

        /// <summary>
        /// Overrides the status and both text lines set by the builder, so it must run after the
        /// tile is built and after its status is chosen; the tooltip, icon and command are left as
        /// they are.
        /// </summary>
        private static void DeactivateButton(DashboardButton button)
        {
            button.DashboardButtonStatus = DashboardButtonStatus.NotAvailable;
            button.TextLine1 = Properties.Resources.DashboardItemFactory_nichtVerfügbar;
            button.TextLine2 = string.Empty;
        }

        /// <summary>
        /// Shows the average heat flow per metre over the whole boiler, but clicking selects the
        /// single section with the largest absolute heat flow per metre, so the value and the
        /// selected section need not match.
        /// </summary>
        private static DashboardButton GetDurchschnittlicherSpezifischerWärmeverlustButton(Boiler boiler, SimulationViewModel simulationViewModel)
        {
            // Sections with force-flow branches are left out of the click target; First throws
            // when every section has such branches or there are no sections.
            var maxHeatStreamSection = boiler.Sections
                                             .Where(s => !s.ForceFlowBranches.Any())
                                             .OrderByDescending(s => Math.Abs(s.Qw.InWattProMeter)).First();

            var averageHeatLoos = boiler.GetWärmeverlust();

            // Total heat loss in watts divided by the summed length of all sections, for example
            // 1200 W over 100 m gives 12 W/m.
            WärmestromRohr averageHeatLossPerlength = WärmestromRohr.FromWProMeter(averageHeatLoos.InWatt / boiler.Sections.Sum(s => s.Length.InMeter));

            DashboardButtonStatus status = DashboardButtonStatus.NotAvailable;
            // In disinfection mode the status stays NotAvailable; otherwise it is graded on the
            // absolute value, so a heat gain on a cooler is graded the same way as a loss.
            if (boiler.Mode != SimulationMode.Disinfect)
            {
                status = DashboardButtonStatus.Standard;
                // The second check runs after this one and can overwrite it: below 10 W/m stays
                // Standard, 10 up to below 13 is Attention, and 13 or more is Warning, so 12 W/m
                // ends as Attention and 13 W/m as Warning.
                if (Math.Abs(averageHeatLossPerlength.InWattProMeter) >= 10)
                {
                    status = DashboardButtonStatus.Attention;
                }
                if (Math.Abs(averageHeatLossPerlength.InWattProMeter) >= 13)
                {
                    status = DashboardButtonStatus.Warning;
                }
            }

            DashboardButton b = new DashboardButton(boiler.IsCooler
                                                        ? Properties.Resources.DashboardItemFactory_durchschnittlicher_spezifischer_Wärmeeintrag
                                                        : Properties.Resources.DashboardItemFactory_durchschnittlicher_spezifischer_Wärmeverlust,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/home_fire_48.png")),
                                                    status,
                                                    new DelegateCommand(() => { if (simulationViewModel != null) { simulationViewModel.SelectedSection = maxHeatStreamSection; } }),
                                                    WärmestromRohrWmGlobalizer.Global.GetDisplayString(averageHeatLossPerlength),
                                                    null,
                                                    null)
                                     {
                                         // The threshold values are formatted through the same
                                         // globalizer as the tile value, so the tooltip shows the
                                         // same unit as the tile.
                                         ToolTip = string.Format(Properties.Resources.DashboardItemFactory_grün_kleiner_10_W_pro_m, WärmestromRohrWmGlobalizer.Global.GetDisplayString(WärmestromRohr.FromWProMeter(10))) + Environment.NewLine + 
                                                   string.Format(Properties.Resources.DashboardItemFactory_gelb_größer_10_und_kleiner_13_W_pro_m, WärmestromRohrWmGlobalizer.Global.GetDisplayString(WärmestromRohr.FromWProMeter(10)), WärmestromRohrWmGlobalizer.Global.GetDisplayString(WärmestromRohr.FromWProMeter(13))) + Environment.NewLine +
                                                   string.Format(Properties.Resources.DashboardItemFactory_rot_größer_gleich_13_W_pro_m, WärmestromRohrWmGlobalizer.Global.GetDisplayString(WärmestromRohr.FromWProMeter(13)))
                                     };

            // The computed status and value are discarded here when the simulation has not run.
            if (!boiler.SimulationCore.IsSimulated)
            {
                DeactivateButton(b);
            }

            return b;
        }

        /// <summary>
        /// Counts hydraulically balanced flow paths against all flow paths and has no dependence on
        /// whether the simulation has run, so it is never deactivated.
        /// </summary>
        private static DashboardButton GetHydraulischAbgeglicheneKreiseButton(Boiler boiler)
        {
            var cntAbgeglich = boiler.Flowpathes.Count(f => f.IsHydraulicCollated);
            var existsNichtAbgeglich = boiler.Flowpathes.Any(f => !f.IsHydraulicCollated);

            // Grey wins when exactly one path is balanced or there is only one path; otherwise any
            // unbalanced path gives Warning. For example 3 of 5 balanced shows "3 / 5" with
            // Warning, and no flow paths at all shows "0 / 0" with Standard.
            return new DashboardButton(Properties.Resources.DashboardItemFactory_hydraulisch_abgeglichene_Kreise_Button,
                                       new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/refresh_48.png")),
                                       cntAbgeglich == 1 || boiler.Flowpathes.Count() == 1 ? DashboardButtonStatus.Greyed : existsNichtAbgeglich ? DashboardButtonStatus.Warning : DashboardButtonStatus.Standard,
                                       new DelegateCommand(() => { }),
                                       cntAbgeglich == 1 ? "n.V." : $"{cntAbgeglich} / {boiler.Flowpathes.Count()}",
                                       null,
                                       null)
                                       {
                                           ToolTip = Properties.Resources.DashboardItemFactory_grün_alle_Kreise_sind_abgeglichen_Button + Environment.NewLine + 
                                                     Properties.Resources.DashboardItemFactory_rot_es_gibt_nicht_abgeglichene_Kreise_Button + Environment.NewLine + 
                                                     Properties.Resources.DashboardItemFactory_grau_es_gibt_nur_einen_abgeglichenen_Kreis_Button
                                       };
        }

        /// <summary>
        /// Finds the static valve with the largest pressure drop; when Valves is null the valve is
        /// null and the shown value falls back to zero pressure drop.
        /// </summary>
        private static DashboardButton GetMaxDpStatVentilButton(Boiler boiler, SimulationViewModel simulationViewModel)
        {
            var maxDpValve = boiler.Valves?.OrderByDescending(v => v.Druckverlust).FirstOrDefault();
            var dp = maxDpValve?.Druckverlust ?? DruckVerlust.Zero;
            DashboardButtonStatus status = DashboardButtonStatus.NotAvailable;
            // The status comes from the presence of a MaxDpStatVentilSimulationMessage in the
            // boiler's messages, not from comparing the pressure drop here; in disinfection mode
            // it stays NotAvailable.
            if (boiler.Mode != SimulationMode.Disinfect)
            {
                status = boiler.Messages.Any(m => m is MaxDpStatVentilSimulationMessage) ? DashboardButtonStatus.Attention : DashboardButtonStatus.Standard;
            }
            DashboardButton b = new DashboardButton(Properties.Resources.DashboardItemFactory_max_dp_statisches_Ventil_Button,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/Ventil_stat_48.png")),
                                                    status,
                                                    new DelegateCommand(() => { if (simulationViewModel != null) { simulationViewModel.SelectedSymbol = maxDpValve; } }),
                                                    DruckverlustHPaGlobalizer.Global.GetDisplayString(dp),
                                                    null,
                                                    null)
                                     {
                                         ToolTip = Talrovel.Core.Simulation.Properties.Resources.DashboardItemFactory_grün_max_aus_technischen_Daten_Button + Environment.NewLine + Talrovel.Core.Simulation.Properties.Resources.DashboardItemFactory_gelb_größer_gleich_max_aus_technischen_Daten
                                     };

            // Deactivation is checked only when Valves is not null: an empty valve list or an
            // unsimulated core both turn the tile to not available, while a null list leaves the
            // tile as built.
            if (boiler.Valves != null)
            {
                if (!boiler.Valves.Any() || !boiler.SimulationCore.IsSimulated)
                {
                    DeactivateButton(b);
                }
            }

            return b;
        }

        /// <summary>
        /// Same logic as the static-valve tile but for thermostatic valves, graded by
        /// MaxDpThermVentilSimulationMessage.
        /// </summary>
        private static DashboardButton GetMaxDpThermVentilButton(Boiler boiler, SimulationViewModel simulationViewModel)
        {
            var maxDpValve = boiler.ThermValves?.OrderByDescending(v => v.Druckverlust).FirstOrDefault();
            var dp = maxDpValve?.Druckverlust ?? DruckVerlust.Zero;
            DashboardButtonStatus status = DashboardButtonStatus.NotAvailable;
            if (boiler.Mode != SimulationMode.Disinfect)
            {
                status = boiler.Messages.Any(m => m is MaxDpThermVentilSimulationMessage) ? DashboardButtonStatus.Attention : DashboardButtonStatus.Standard;
            }
            DashboardButton b = new DashboardButton(Properties.Resources.DashboardItemFactory_MaxDpThermVentil_max_dp_thermisches_Ventil_Button,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/Ventil_therm_48.png")),
                                                    status,
                                                    new DelegateCommand(() => { if (simulationViewModel != null) { simulationViewModel.SelectedSymbol = maxDpValve; } }),
                                                    DruckverlustHPaGlobalizer.Global.GetDisplayString(dp),
                                                    null,
                                                    null)
                                     {
                                         ToolTip = Talrovel.Core.Simulation.Properties.Resources.DashboardItemFactory_grün_max_aus_technischen_Daten_Button + Environment.NewLine + Talrovel.Core.Simulation.Properties.Resources.DashboardItemFactory_gelb_größer_gleich_max_aus_technischen_Daten
                                     };

            // As with static valves, a null ThermValves list skips deactivation, while an empty
            // list or an unsimulated core deactivates the tile.
            if (boiler.ThermValves != null)
            {
                if (!boiler.ThermValves.Any() || !boiler.SimulationCore.IsSimulated)
                {
                    DeactivateButton(b);
                }
            }
            return b;
        }

        /// <summary>
        /// Picks the section with the highest flow speed V; First throws when the boiler has no
        /// sections.
        /// </summary>
        private static DashboardButton GetMaxFließgeschwindigkeitButton(Boiler boiler, SimulationViewModel simulationViewModel)
        {
            var maxFlowSpeedSection = boiler.Sections.OrderByDescending(s => s.V).First();
            var maxValue = maxFlowSpeedSection.V;
            DashboardButtonStatus status = DashboardButtonStatus.NotAvailable;
            // The limit comes from the project settings according to the tooltip; here the status
            // only reflects whether a MaxFließgeschwindigkeitSimulationMessage was raised, and
            // disinfection mode leaves it NotAvailable.
            if (boiler.Mode != SimulationMode.Disinfect)
            {
                status = boiler.Messages.Any(m => m is MaxFließgeschwindigkeitSimulationMessage) ? DashboardButtonStatus.Attention : DashboardButtonStatus.Standard;
            }
            DashboardButton b = new DashboardButton(Properties.Resources.DashboardItemFactory_MaxFließgeschwindigkeit_max_Fließgeschwindigkeit_Button,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/gauge_48.png")),
                                                    status,
                                                    new DelegateCommand(() => { if (simulationViewModel != null) { simulationViewModel.SelectedSection = maxFlowSpeedSection; } }),
                                                    StrömungsgeschwindigkeitMsGlobalizer.Global.GetDisplayString(maxValue),
                                                    null,
                                                    null)
            {
                ToolTip = Talrovel.Core.Simulation.Properties.Resources.DashboardItemFactory_grün_kleiner_gleich_Projekteinstellungen + Environment.NewLine + Talrovel.Core.Simulation.Properties.Resources.DashboardItemFactory_gelb_größer_Projekteinstellungen
            };

            if (!boiler.SimulationCore.IsSimulated)
            {
                DeactivateButton(b);
            }

            return b;
        }

        /// <summary>
        /// Used only for coolers: the highest section temperature must not exceed the limit from
        /// OutputTemperature minus MaxTempDiff.
        /// </summary>
        private static DashboardButton GetMaxTempButton(Boiler boiler, SimulationViewModel simulationViewModel)
        {
            // For example an output temperature of 12 and a difference of -6 give a limit of 18; a
            // section peaking at 18 is Standard and one at 19 is Warning.
            Temperatur maxSollTemp = boiler.OutputTemperature - boiler.MaxTempDiff;

            // Despite its name the variable holds the section with the highest MaxTemp; it is null
            // when there are no sections, and the next reads then throw.
            var teilstreckeMitKleinsterTemperatur = GetTeilstreckeMitMaxTemp(boiler.Sections);

            DashboardButton t = new DashboardButton(Properties.Resources.Dashboard_MaxTempButton,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/thermometer_48.png")),
                                                    teilstreckeMitKleinsterTemperatur.MaxTemp <= maxSollTemp ? DashboardButtonStatus.Standard : DashboardButtonStatus.Warning,
                                                    new DelegateCommand(() => { if (simulationViewModel != null) { simulationViewModel.SelectedSection = teilstreckeMitKleinsterTemperatur; } }),
                                                    TemperaturGlobalizer.Global.GetDisplayString(teilstreckeMitKleinsterTemperatur.MaxTemp),
                                                    null,
                                                    null)
                                     {
                                         ToolTip = string.Format(Properties.Resources.DashboardItemFactory_grün_max_Temperatur_kleiner_gleich_Eingangstemperatur,
                                                                 maxSollTemp) + Environment.NewLine + string.Format(Properties.Resources.DashboardItemFactory_rot_max_Temperatur_größer_Eingangstemperatur, maxSollTemp)
                                     };

            // Disinfection mode deactivates this tile as well as an unsimulated core, unlike the
            // minimum-temperature tile.
            if (boiler.Mode == SimulationMode.Disinfect || !boiler.SimulationCore.IsSimulated)
            {
                DeactivateButton(t);
            }

            return t;
        }

        /// <summary>
        /// Used only for heaters: the lowest section temperature must reach the limit from
        /// OutputTemperature minus MaxTempDiff, for example 60 minus 5 gives 55.
        /// </summary>
        private static DashboardButton GetMinTempButton(Boiler boiler, SimulationViewModel simulationViewModel)
        {
            Temperatur minSollTemp = boiler.OutputTemperature - boiler.MaxTempDiff;

            var teilstreckeMitKleinsterTemperatur = GetTeilstreckeMitMinTemp(boiler.Sections);

            DashboardButtonStatus status = default(DashboardButtonStatus);
            // The limit is checked only in Normal mode; every other mode shows Standard whatever
            // the temperature, and the default value set above is always overwritten.
            if (boiler.Mode == SimulationMode.Normal)
            {
                // At or above the limit is Standard, so with a limit of 55 a section at 55 passes
                // and one at 54.9 is Warning.
                status = teilstreckeMitKleinsterTemperatur.MinTemp >= minSollTemp ? DashboardButtonStatus.Standard : DashboardButtonStatus.Warning;
            }
            else
            {
                status = DashboardButtonStatus.Standard;
            }
            DashboardButton t = new DashboardButton(Properties.Resources.DashboardItemFactory_min_Temperatur,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/thermometer_48.png")),
                                                    status,
                                                    new DelegateCommand(() => { if (simulationViewModel != null) { simulationViewModel.SelectedSection = teilstreckeMitKleinsterTemperatur; } }),
                                                    TemperaturGlobalizer.Global.GetDisplayString(teilstreckeMitKleinsterTemperatur.MinTemp),
                                                    null,
                                                    null)
                                     {
                                         ToolTip = string.Format(Properties.Resources.DashboardItemFactory_grün_min_Temperatur_größer_gleich_Eingangstemperatur, TemperaturGlobalizer.Global.GetDisplayString(minSollTemp)) + Environment.NewLine + string.Format(Properties.Resources.DashboardItemFactory_rot_min_Temperatur_kleiner_Eingangstemperatur, TemperaturGlobalizer.Global.GetDisplayString(minSollTemp))
                                     };

            // Only an unsimulated core deactivates this tile; in disinfection mode it stays active
            // with Standard status.
            if (!boiler.SimulationCore.IsSimulated)
            {
                DeactivateButton(t);
            }

            return t;
        }

        /// <summary>
        /// Uses only the first pump, and First throws when the boiler has none.
        /// </summary>
        private static DashboardButton GetPumpButton(Boiler boiler, SimulationViewModel simulationViewModel)
        {
            var pump = boiler.Pumps.First();
            DashboardButtonStatus status = DashboardButtonStatus.Standard;
            // In disinfection mode the tile stays Standard even if the operating point is outside
            // the pump's working area.
            if (boiler.Mode != SimulationMode.Disinfect)
            {
                status = pump.IsInWorkingArea ? DashboardButtonStatus.Standard : DashboardButtonStatus.Warning;
            }
            DashboardButton t = new DashboardButton(Properties.Resources.DashboardItemFactory_Pumpe,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/Pumpe_48.png")),
                                                    status,
                                                    new DelegateCommand(() =>
                                                                        {
                                                                            if (simulationViewModel != null)
                                                                            {
                                                                                simulationViewModel.SelectedSymbol = pump;
                                                                            }

                                                                            var dlg = new PumpDialog(pump, simulationViewModel?.MaterialRepository, simulationViewModel?.ManufacturerRepository);
                                                                            dlg.ShowDialog();
                                                                        }),
                                                    DruckHPaGlobalizer.Global.GetDisplayString(pump.P),
                                                    VolumenstromLhGlobalizer.Global.GetDisplayString(pump.V),
                                                    null)
                                     {
                                         ToolTip = Properties.Resources.DashboardItemFactory_grün_Betriebspunkt_von_der_Pumpe_abgedeckt + Environment.NewLine + Properties.Resources.DashboardItemFactory_rot_Betriebspunkt_außerhalb_Pumpenkennlinie
                                     };

            if (!boiler.SimulationCore.IsSimulated)
            {
                DeactivateButton(t);
            }
            return t;
        }

        /// <summary>
        /// Grades the deepest valve hierarchy, and like the balanced-circuits tile it does not
        /// check whether the simulation has run.
        /// </summary>
        private static DashboardButton GetRegulierebenenButton(Boiler boiler)
        {
            var status = DashboardButtonStatus.Standard;

            var cntAbgeglich = boiler.Flowpathes.Count(f => f.IsHydraulicCollated);

            // The three checks run in order and later ones win: 0 levels gives Warning, more than
            // 3 gives Attention, 1 to 3 stays Standard, and a single balanced path or a single
            // flow path forces Greyed over both.
            if (boiler.MaxValveHierachy == 0)
            {
                status = DashboardButtonStatus.Warning;
            }

            if (boiler.MaxValveHierachy > 3)
            {
                status = DashboardButtonStatus.Attention;
            }

            if (cntAbgeglich == 1 || boiler.Flowpathes.Count() == 1)
            {
                status = DashboardButtonStatus.Greyed;
            }

            // For example a hierarchy of 5 with 4 of 6 paths balanced shows "5" in Attention.
            DashboardButton b = new DashboardButton(Properties.Resources.DashboardItemFactory_Regulierebenen,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/Regulierebenen_48.png")),
                                                    status,
                                                    new DelegateCommand(() => { }),
                                                    cntAbgeglich == 1 ? "n.V." : $"{boiler.MaxValveHierachy}",
                                                    null,
                                                    null)
                                     {
                                         ToolTip = Properties.Resources.DashboardItemFactory_grün_1_3 + Environment.NewLine +
                                                   Properties.Resources.DashboardItemFactory_gelb_größer_3 + Environment.NewLine +
                                                   Properties.Resources.DashboardItemFactory_rot_gleich_0 + Environment.NewLine +
                                                   Properties.Resources.DashboardItemFactory_grau_es_gibt_nur_einen_abgeglichenen_Kreis_Button
                                     };

            return b;
        }

        /// <summary>
        /// Linear scan for the section with the highest MaxTemp; on ties the first one found is
        /// kept because the comparison is strict, and an empty sequence returns null.
        /// </summary>
        private static Section GetTeilstreckeMitMaxTemp(IEnumerable<Section> sections)
        {
            Section section = null;
            foreach (Section s in sections)
            {
                if (section == null || s.MaxTemp > section.MaxTemp)
                {
                    section = s;
                }
            }

            return section;
        }

        /// <summary>
        /// Mirror of the maximum scan: keeps the first section with the lowest MinTemp and returns
        /// null for an empty sequence.
        /// </summary>
        private static Section GetTeilstreckeMitMinTemp(IEnumerable<Section> sections)
        {
            Section section = null;
            foreach (Section s in sections)
            {
                if (section == null || s.MinTemp < section.MinTemp)
                {
                    section = s;
                }
            }

            return section;
        }

        /// <summary>
        /// Tile for the boiler itself, titled with its user text, showing the output temperature
        /// and the computed limit as a range.
        /// </summary>
        private static DashboardButton GetTweButton(Boiler boiler, SimulationViewModel simulationViewModel = null)
        {
            Temperatur maxSollTemp = boiler.OutputTemperature - boiler.MaxTempDiff;
            DashboardButtonStatus buttonState = DashboardButtonStatus.Standard;
            // When the simulation has not run the status stays Standard and the tile is not
            // deactivated later, so its value is still shown.
            if (boiler.SimulationCore.IsSimulated)
            {
                // Heaters need a limit of at least 55 °C and coolers at most 25 °C; disinfection
                // then overrides both with at least 70 °C. For example a heater limit of 52 °C is
                // Warning, and a limit of 72 °C in disinfection is Standard.
                buttonState = maxSollTemp.InGradC >= 55 ? DashboardButtonStatus.Standard : DashboardButtonStatus.Warning;
                if (boiler.IsCooler)
                {
                    buttonState = maxSollTemp.InGradC <= 25 ? DashboardButtonStatus.Standard : DashboardButtonStatus.Warning;
                }

                if (boiler.Mode == SimulationMode.Disinfect)
                {
                    buttonState = maxSollTemp.InGradC >= 70 ? DashboardButtonStatus.Standard : DashboardButtonStatus.Warning;
                }
            }

            // In disinfection mode the second number of the range is fixed at 70 °C, while the
            // status above still uses the computed limit.
            Temperatur maxSollTempDisplayValue = boiler.Mode == SimulationMode.Disinfect ? Temperatur.FromGradC(70) : maxSollTemp;

            DashboardButton b = new DashboardButton(boiler.UserText,
                                                    new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/low_battery_48.png")),
                                                    buttonState,
                                                    new DelegateCommand(() =>
                                                                        {
                                                                            // Selecting the boiler before opening the modal
                                                                            // dialog lets the view show it; without a view model
                                                                            // only the dialog opens.
                                                                            if (simulationViewModel != null)
                                                                            {
                                                                                simulationViewModel.SelectedSymbol = boiler;
                                                                            }

                                                                            var dlg = new DlgBoiler(boiler);
                                                                            dlg.ShowDialog();
                                                                        }),
                                                    TemperaturGlobalizer.Global.GetStringValue(boiler.OutputTemperature) + "-" + TemperaturGlobalizer.Global.GetStringValue(maxSollTempDisplayValue),
                                                    null,
                                                    null);
            // The heater or cooler tooltip is set first; in disinfection mode the 70 °C tooltip
            // then replaces either one.
            if (!boiler.IsCooler)
            {
                b.ToolTip = string.Format(Properties.Resources.DashboardItemFactory_grün_Eingangstemperatur_größer_gleich_55,
                                          TemperaturGlobalizer.Global.GetDisplayString(Temperatur.FromGradC(55)) + Environment.NewLine +
                                          string.Format(Properties.Resources.DashboardItemFactory_rot_Eingangstemperatur_kleiner_gleich_25, TemperaturGlobalizer.Global.GetDisplayString(Temperatur.FromGradC(55))));
            }

            if (boiler.IsCooler)
            {
                b.ToolTip = string.Format(Properties.Resources.DashboardItemFactory_grün_Eingangstemperatur_kleiner_gleich_25,
                                          TemperaturGlobalizer.Global.GetDisplayString(Temperatur.FromGradC(25)) + Environment.NewLine +
                                          string.Format(Properties.Resources.DashboardItemFactory_rot_Eingangstemperatur_größer_25, TemperaturGlobalizer.Global.GetDisplayString(Temperatur.FromGradC(25))));
            }

            if (boiler.Mode == SimulationMode.Disinfect)
            {
                b.ToolTip = string.Format(Properties.Resources.DashboardItemFactory_grün_Eingangstemperatur_größer_gleich_70,
                                          TemperaturGlobalizer.Global.GetDisplayString(Temperatur.FromGradC(70)));
            }

            return b;
        }

        /// <summary>
        /// Shows the boiler's total heat loss, or heat gain for a cooler, without any grading: the
        /// status is always NotAvailable and there is no click command.
        /// </summary>
        private static DashboardButton GetWärmeverlustButton(Boiler boiler)
        {
            var leistung = boiler.GetWärmeverlust();
            var Hv = new DashboardButton(
                                         boiler.IsCooler
                                             ? Properties.Resources.DashboardItemFactory_Wärmeeintrag
                                             : Properties.Resources.DashboardItemFactory_Wärmeverlust,
                                         new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Talrovel.Core.Simulation.UI;component/Images/home_fire_48.png")),
                                         DashboardButtonStatus.NotAvailable,
                                         null,
                                         LeistungWGlobalizer.Global.GetDisplayString(leistung), null, null);

            // When the simulation has not run, the value is replaced by the not-available text.
            if (!boiler.SimulationCore.IsSimulated)
            {
                DeactivateButton(Hv);
            }

            return Hv;
        }
    }
}
