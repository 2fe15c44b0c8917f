/*
 * Registers a mixed consumer under its own component kind and adds the IEditSpülRelevanzNotAllowed
 * marker; all behavior and properties are inherited unchanged from MischVerbraucher.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile
{
    [Serializable]
    [ComponentKind(componentTrade.CWS, componentKind.SpülrelevanterMischVerbraucher)]
    [ProduktWirdFürDimensionierungGebraucht]
    [BauteilRegistration]
    public class SpülrelevanterMischVerbraucher : MischVerbraucher, IEditSpülRelevanzNotAllowed
    {
    }
}
