/*
 * Common base of all components, keeping the DatanormLink that identifies a catalogue article and
 * its Anschluss array, both stored as passed.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.ComponentData.Contracts.Components
{
    public abstract class ComponentBase
    {
        protected ComponentBase(DatanormLink datanormLink, Anschluss[] anschlüsse)
        {
            DatanormLink = datanormLink;
            Anschlüsse = anschlüsse;
        }

        public DatanormLink DatanormLink { get; }

        public Anschluss[] Anschlüsse { get; }
    }
}
