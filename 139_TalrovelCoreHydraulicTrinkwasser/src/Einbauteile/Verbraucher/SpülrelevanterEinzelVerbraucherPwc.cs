/*
 * A PWC single consumer that behaves exactly like EinzelVerbraucherPwc but is registered under its
 * own component kind and, like FettAbscheiderTw, is also tagged with IEditSpülRelevanzNotAllowed.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{

    [Serializable]

    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.Zapfstelle)]
    public class SpülrelevanterEinzelVerbraucherPwc : EinzelVerbraucherPwc, IEditSpülRelevanzNotAllowed
    {
    }
}
