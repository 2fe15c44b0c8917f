/*
 * Groups relevant sections into temperature bands by their output temperature, rounded to 0.1 °C:
 * one band per whole degree between the subclass's minimum and maximum, plus one open band below
 * and one above. Subclasses decide which sections count and which colour a temperature gets, and
 * the boiler's own handle is never coloured.
 */
using System;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.Analyse
{
    internal abstract class TemperaturAnalyseRegel : SimulationsAnalyseRegel
    {
        protected abstract int MaximumTemperature { get; }
        protected abstract int MinimumTemperature { get; }
        protected abstract Color GetColor(double temperatur);
        protected abstract bool IsRelevantTeilstrecke(Section teilstrecke);

        protected TemperaturAnalyseRegel(Func<SimulationCore> simulationCoreGetter, Func<System.Collections.Generic.IDictionary<string, string[]>> sectionHandlesDictionaryGetter, string name, string description)
            : base(simulationCoreGetter, sectionHandlesDictionaryGetter, name, description)
        {
        }

        protected override string[] FilterHandlesToColorize(Section section, string[] handles)
        {
            string kesselHandle = section.Boiler.Handle;
            // Except also drops duplicate handles, since it returns a set difference.
            return handles
                .Except(new[]
                {
                    kesselHandle
                })
                .ToArray();
        }

        protected override AnalyseGruppe TryGetGruppe(Section teilstrecke)
        {
            if (!IsRelevantTeilstrecke(teilstrecke))
            {
                return null;
            }

            // Rounding happens before grouping, so the group Id, sort value and colour all use the
            // same value.
            double temperaturInGradC = Math.Round(teilstrecke.OutputTemperature.InGradC, 1);
            var temperaturGruppe = new AnalyseGruppe(GetGroupId(temperaturInGradC))
            {
                SortableValue = temperaturInGradC,
                Color = GetColor(temperaturInGradC)
            };
            return temperaturGruppe;
        }

        private string GetGroupId(double temperatur)
        {
            TemperaturGlobalizer tempGlobalizer = TemperaturGlobalizer.Global;
            if (temperatur < MinimumTemperature)
            {
                return "< " + tempGlobalizer.GetDisplayString(Temperatur.FromGradC(MinimumTemperature));
            }

            // The maximum itself belongs to the upper open band; with a maximum of 60, 59.96
            // rounds to 60.0 and lands here.
            if (temperatur >= MaximumTemperature)
            {
                return ">= " + tempGlobalizer.GetDisplayString(Temperatur.FromGradC(MaximumTemperature));
            }

            // For 57.3 the band runs from 57 to 57.9; a value equal to the minimum opens the first
            // whole-degree band.
            var von = Temperatur.FromGradC((int)Math.Floor(temperatur));
            Temperatur bis = von + Temperatur.FromGradC(0.9);
            return tempGlobalizer.GetDisplayString(von) + " - " + tempGlobalizer.GetDisplayString(bis);
        }
    }
}
