using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using static Talrovel.Core.BauteilLibrary.Persistence.componentTrade;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Schacht.  Different DrawingSymbol in the outside picture.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.RückstauSchacht)]
    public class RückstauSchacht : Schacht, IGegenRückstauSicherndesBauteil
    {
    }
}
