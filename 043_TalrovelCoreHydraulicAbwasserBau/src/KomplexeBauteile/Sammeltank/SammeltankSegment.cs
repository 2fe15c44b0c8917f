/*
 * Segment of the condensate collecting tank: a two-connection component that takes its connection
 * collection from the caller and keeps a read-only reference to its owning tank.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank
{
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    using System;

    /// <summary>
    /// Segment des Kondensatsammeltanks.
    /// </summary>
    [Serializable]
    public class SammeltankSegment : BauteilMitZweiAnschlüssen
    {
        public KondensatSammeltank ParentBauteil { get; }

        public SammeltankSegment(KondensatSammeltank parentBauteil, AnschlussCollection anschlüsse)
        {
            Anschlüsse=anschlüsse;
            ParentBauteil = parentBauteil;
        }
    }
}
