/*
 * Gives a shared list holding one instance of each concrete IFlushingStrategy class that has a
 * public parameterless constructor and sits in an already loaded assembly; the scan runs once, on
 * the first read of Strategies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Lorrivan.Simulation.Strategies;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Stategies
{
    public static class StrategyFactory
    {
        // 1) Lazy+statisch: wird erst beim ersten Zugriff einmalig berechnet
        private static readonly Lazy<IReadOnlyList<IFlushingStrategy>> StrategiesLazy
            = new Lazy<IReadOnlyList<IFlushingStrategy>>(CreateStrategies, true);

        /// <summary>
        /// With isThreadSafe true, concurrent first readers wait for a single run of
        /// CreateStrategies, and an exception it throws is cached and rethrown on every later read.
        /// </summary>
        public static IReadOnlyList<IFlushingStrategy> Strategies => StrategiesLazy.Value;

        private static IReadOnlyList<IFlushingStrategy> CreateStrategies()
        {
            var targetType = typeof(IFlushingStrategy);
            // Only already loaded assemblies are searched, so the strategy assembly must be loaded
            // before the first access.
            var assembly = AppDomain.CurrentDomain
                .GetAssemblies()
                .FirstOrDefault(a => a.GetName().Name == "Talrovel.Lorrivan.Simulation.Strategies");
            if (assembly == null)
            {
                throw new InvalidOperationException(
                    "Assembly 'Talrovel.Lorrivan.Simulation.Strategies' wurde nicht gefunden.");
            }

            // Each matching type yields one new instance, and one throwing constructor fails the
            // whole scan.
            return assembly
                .GetTypes()
                .Where(t =>
                    targetType.IsAssignableFrom(t)
                    && t.IsClass
                    && !t.IsAbstract
                    && t.GetConstructor(Type.EmptyTypes) != null)
                .Distinct()
                .Select(type => (IFlushingStrategy)Activator.CreateInstance(type))
                .ToList();
        }
    }
}
