/*
 * Read-only contracts for a named product series with an Id and a Derivate string, listing items
 * that each carry a DatanormLink, a remark and an enabled flag.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.BauteilLibrary.Contracts
{
    public interface IProduktfolge
    {
        String Name { get; }
        IEnumerable<IProduktfolgeItem> Produkte { get; }
        String Id { get; }
        String Derivate { get; }
    }

    public interface IProduktfolgeItem
    {
        DatanormLink DatanormLink { get; }
        String Bemerkung { get; }

        bool IsEnabled { get; }
    }
}
