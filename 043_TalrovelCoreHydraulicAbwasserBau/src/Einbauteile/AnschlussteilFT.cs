/*
 * Variant of the wastewater connection part for grease-bearing water. It inherits all of its flow
 * logic and only switches the medium of its connection to grease.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Cad, componentKind.ProaquaAbwasserAnschlussteilFt)]
    public class AnschlussteilFt : AnschlussteilAw, IFettVerbraucher
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Anschlussteil };

        public AnschlussteilFt()
        {
            // Runs after the AnschlussteilAw constructor, so it overrides the medium of the
            // connection that constructor named.
            Anschluss1.Medium= Medium.Fett;
        }
    }
}
