using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;

/// <summary>
/// ReihenBauteil dass zwei parallele Strukturen zur Verfügung stehen hat.
/// Diese Strukturen werden verwendet um die PWHC-Anbindungsleitung und die PWH-Zirkulationsliniie
/// an die Rücklauf-Anbindungsleitung anzubinden.  Die Anbindung erfolgt parallel.
/// </summary>
[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.Hydraulik, componentKind.PWH_Danisch_Zirkulationstaste)]
public class ZirkulationsAnbindeBauteilMit2Anschlüssen : ReihenBauteil
{
    public PipeSegment PwhcSegment { get; }

    public PipeSegment PwhSegment { get; }

    /// <summary>
    /// Both segments are created here and never replaced, so the properties and the Einbauteile
    /// array always refer to the same instances.
    /// </summary>
    public ZirkulationsAnbindeBauteilMit2Anschlüssen()
    {
        PwhcSegment = new PipeSegment()
        {
            Medium = Medium.Zirkulationsleitung,
            DisplayName = "Anbindung-Pwhc-Teil"
        };

        PwhSegment = new PipeSegment()
        {
            Medium = Medium.Trinkwasserwarmleitung,
            DisplayName = "Anbindung-Pwh-Teil"
        };

        // The hot-water segment comes before the circulation segment in this array; code reading
        // Einbauteile by index relies on that order.
        Einbauteile = new PipeSegment[]
        {
            PwhSegment,
            PwhcSegment
        };
    }
}
