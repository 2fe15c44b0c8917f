/*
 * A two-connection transition segment for an injection line. It wraps the two given thermal
 * connections as a linked pair, can turn off adapters on both ends, and takes its connection
 * positions from its parent component.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile
{
    using System;
    using System.Windows.Media.Media3D;
    using Core.Hydraulic.Anschlüsse;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;

    using Core.PipeNetwork.Model;
    using Core.PipeNetwork.Model.Bauteile;

    [Serializable]
    public class ÜbergangEinspritzleitungsSegment : BauteilMitZweiAnschlüssen
    {
        #region Konstruktor
        /// <summary>
        /// When canHaveAdapters is false, adapters are disabled on every connection of the pair.
        /// The default of true leaves the connections unchanged.
        /// </summary>
        public ÜbergangEinspritzleitungsSegment(ThermischerAnschluss anschluss1, ThermischerAnschluss anschluss2, bool canHaveAdapters=true)
                : base(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(anschluss1, anschluss2))
        {
            if (!canHaveAdapters)
            {
                foreach (var a in Anschlüsse)
                {
                    a.CanHaveAdapters = false;
                }
            }
        }
        /// <summary>
        /// Delegates to the parent component, so a parent must be set before positions are queried.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            return ParentBauteil.GetAnschlussPosition(anschluss);
        }

        #endregion
    }
}
