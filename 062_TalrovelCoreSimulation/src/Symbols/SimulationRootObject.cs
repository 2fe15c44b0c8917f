/*
 * Root of the simulation object tree; it holds the flow path and section lists and gathers the
 * parameter objects below it. ParameterObjects yields the root itself first when it implements
 * IParameterObject, then each section's parameter objects in section order.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Interfaces;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.Symbols
{
    public class SimulationRootObject : SimulationObject
    {
        protected readonly FlowPathList _flowpathes = new FlowPathList();
        protected SectionList _sections = new SectionList();

        public SimulationRootObject(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, simulationObject model) : base(materialRepository, manufacturerRepository, model)
        {
        }

        public FlowPathList Flowpathes => _flowpathes;

        public IEnumerable<Section> Sections => _sections;
        /// <summary>
        /// The iterator is evaluated lazily on each enumeration, so it reflects the sections
        /// present at that time.
        /// </summary>
        internal IEnumerable<IParameterObject> ParameterObjects
        {
            get
            {
                if (this is IParameterObject parameterObject)
                {
                    yield return parameterObject;
                }

                foreach (var simulationObject in Sections.SelectMany(b => b.ParameterObjects))
                {
                    yield return simulationObject;
                }
            }
        }
    }
}
