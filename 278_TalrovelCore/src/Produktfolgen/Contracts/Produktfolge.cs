/*
 * Wraps a sequence of DatanormLinks together with a name, an id and a festgelegt flag, and
 * enumerates by handing off to that sequence. Only Name and Id stay fixed after construction,
 * while Produkte and IsFestgelegt can be replaced later.
 */
using System.Collections;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Produktfolgen.Contracts
{
    public class Produktfolge : IEnumerable<DatanormLink>
    {
        private readonly string _name;

        public Produktfolge(IEnumerable<DatanormLink> produkte, bool isFestgelegt, string name, string produktfolgeId)
        {
            _name = name;
            Produkte = produkte;
            IsFestgelegt = isFestgelegt;
            Id = produktfolgeId;  
        }

        public string Name => _name;
        public string Id { get; }

        public bool IsFestgelegt { get; set; }

        public IEnumerable<DatanormLink> Produkte { get; set; }

        public IEnumerator<DatanormLink> GetEnumerator()
        {
            // Each enumeration reads whatever Produkte holds at that moment, and a null Produkte
            // makes this call throw.
            return Produkte.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
