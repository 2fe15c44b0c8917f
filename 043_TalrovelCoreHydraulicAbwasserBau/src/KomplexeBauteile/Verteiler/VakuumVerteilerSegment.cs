/*
 * Segment of a vacuum manifold that takes its two connections ready-made from VakuumVerteiler.Init
 * and keeps a back reference to that manifold.
 */
using System;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Verteiler;

[Serializable]
public class VakuumVerteilerSegment : BauteilMitZweiAnschlüssen
{
    public VakuumVerteilerSegment(VakuumVerteiler parentBauteil, AnschlussCollection anschlüsse)
    {
        this.Anschlüsse = anschlüsse;
        this.ParentBauteil = parentBauteil;
    }
    public VakuumVerteiler ParentBauteil { get; }
}
