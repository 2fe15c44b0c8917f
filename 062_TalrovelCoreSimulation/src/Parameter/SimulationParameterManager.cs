/*
 * Saves and restores the parameters that differ from their original values for objects in a
 * SimulationCore. GetParameterDiffs snapshots each changed object's original and current
 * parameter, and SaveChangedParameters writes them to a file. LoadChangedParameters reads them
 * back and pushes each current value into every object sharing the same CAD handle and
 * DatanormLink. Init aligns such shared objects so each group starts with one current parameter.
 * The archive overloads only resolve a fixed relative path inside a PinkArchiv before delegating
 * to the filename overloads.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.PinkPersistence.Archiv;
using Talrovel.Common.PinkPersistence.Migration;
using Talrovel.Common.PinkPersistence.Schema;
using Talrovel.Core.Simulation.Interfaces;

namespace Talrovel.Core.Simulation.Parameter
{
    public class SimulationParameterManager
    {
        /// <summary>
        /// Both archive overloads pass this to ProvidePath, so saving and loading refer to the same
        /// path.
        /// </summary>
        private const string SimulationParametersFileName = @"Simulation\Parameters.xml";
        private readonly SimulationCore _simulationCore;

        internal SimulationParameterManager(SimulationCore simulationCore)
        {
            _simulationCore = simulationCore;
        }

        public ParameterDiff[] GetParameterDiffs()
        {
            return _simulationCore.ChangedParameterObjects
                .Select(o => new ParameterDiff(o.DatanormLink, o.Handle, o.OriginalParameter, o.CurrentParameter))
                .ToArray();
        }

        public void LoadChangedParameters(PinkArchiv archiv)
        {
            var filename = archiv.ProvidePath(SimulationParametersFileName);
            LoadChangedParameters(filename);
        }

        public void LoadChangedParameters(string filename)
        {
            // A missing file is treated as no changes: an empty diff list is applied and nothing
            // is modified. Reading applies the migrations so that files at version 0.0.0 can be
            // loaded.
            var parameters = File.Exists(filename)
                ? new PinkSerializer(GetPinkMap()){Migrations = GetPinkMigration()}.Deserialize<SimulationParameters>(filename)
                : new SimulationParameters(Array.Empty<ParameterDiff>());
            SetParameterDiffs(parameters.Diffs);
        }

        public void SaveChangedParameters(PinkArchiv archiv)
        {
            var filename = archiv.ProvidePath(SimulationParametersFileName);
            SaveChangedParameters(filename);
        }

        public void SaveChangedParameters(string filename)
        {
            // The old file is deleted first, so the output holds only the current diffs.
            if (File.Exists(filename))
                File.Delete(filename);

            var dir = Path.GetDirectoryName(filename);
            if (dir != null)
                Directory.CreateDirectory(dir);

            var serializer = new PinkSerializer(GetPinkMap());
            serializer.Serialize(new SimulationParameters(GetParameterDiffs()), "SimulationParameters", filename);
        }

        public void SetParameterDiffs(ParameterDiff[] parameterDiffs)
        {
            foreach (var parameterDiff in parameterDiffs)
            {
                // A diff may match several objects or none; with none it is skipped, and each
                // match gets the same current parameter.
                var parameterObjects = _simulationCore.TryGetObjects(parameterDiff.CadHandle, parameterDiff.DatanormLink);
                foreach (var parameterObject in parameterObjects)
                {
                    Assign(parameterObject, parameterDiff.Current);
                }
            }
        }

        internal void Init()
        {
            // Groups are distinct (Handle, DatanormLink) pairs; Tuple compares its items by value,
            // so each group is handled once.
            var parameterGroups = _simulationCore.ParameterObjects
                .Select(o => new Tuple<string, DatanormLink>(o.Handle, o.DatanormLink))
                .Distinct();

            foreach (var parameterGroup in parameterGroups)
            {
                var parameterObjects = _simulationCore
                    .TryGetObjects(parameterGroup.Item1, parameterGroup.Item2).ToArray();
                if (!parameterObjects.Any()) continue;
                // The first object's current parameter wins: three valves under one handle all
                // take the first valve's setting. Unlike in Assign, a failed
                // TrySetCurrentParameter is ignored here.
                ParameterBase parameter = parameterObjects[0].CurrentParameter;
                for (var i = 1; i < parameterObjects.Length; i++)
                {
                    parameterObjects[i].TrySetCurrentParameter(parameter);
                }
            }
        }

        private static PinkMap GetPinkMap()
        {
            return PinkMapBuilder.CreateMapForTypes(
                new[]
                {
                    typeof(SimulationParameters),
                    typeof(ParameterDiff),
                    typeof(ValveParameter),
                    typeof(SimulationParameter),
                    typeof(BoilerParameter),
                    typeof(PumpParameter),
                    typeof(DatanormLink),
                },
                new SemanticVersion(1,0,0));
        }

        private static System.Collections.Generic.IEnumerable<PinkMigration> GetPinkMigration()
        {
            // Upgrades files from version 0.0.0 to 1.0.0 by removing the MaxFlushingtime double
            // from SimulationParameter.
            return new[]
            {
                new PinkMigration(new SemanticVersion(0,0,0),
                    new SemanticVersion(1, 0, 0),
                    new[]
                    {
                        new PinkTypeMapping(
                            "SimulationParameter",
                            "SimulationParameter",
                            new PinkMigrationInstruction[] {new PinkDeclarationDeleteInstruction(new PinkDeclaration("double", "MaxFlushingtime"))})
                    })
            };
        }

        private void Assign(IParameterObject parameterObject, ParameterBase currentParameter)
        {
            // A parameter the object rejects throws, and diffs assigned earlier in
            // SetParameterDiffs stay applied.
            if (!parameterObject.TrySetCurrentParameter(currentParameter))
            {
                throw new ArgumentException("Parameter passt nicht zum Parameter-Objekt.");
            }
        }
    }
}
