/*
 * Contract exposing a thermal consumer's built-in parts as a read-only enumerable sequence.
 */
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

public interface IThermischerVerbraucherEinbauteile
{
    IEnumerable<Einbauteil> VerbraucherEinbauteile { get; } 
}
