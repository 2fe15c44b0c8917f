/*
 * Keeps a group's name and the component id sequence exactly as passed in; the sequence is stored
 * by reference, not copied.
 */
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Core.BauteilLibrary.Model
{
    public class BauteilGruppe : IBauteilGruppe
    {
        public BauteilGruppe(string name, IEnumerable<ComponentId> bauteilIds)
        {
            Name = name;
            BauteilIds = bauteilIds;
        }

        public string Name { get; }

        public IEnumerable<ComponentId> BauteilIds { get; }
    }
}
