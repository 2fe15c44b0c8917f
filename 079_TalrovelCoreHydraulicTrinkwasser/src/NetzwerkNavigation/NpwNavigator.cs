/*
 * Limits a non-potable walk to NPW and ColdAndHotWater and controls travel between
 * FK5 start and consumer segments.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using System.Collections.Generic;
    using System.Linq;

    public class NpwNavigator : NetworkNavigator
    {
        #region Properties

        public override Medium[] BesuchbareMedien => new[] { Medium.NPW, Medium.ColdAndHotWater };

        public override bool IstSammelNetzwerkNavigator => false;

        #endregion Properties

        #region Methods

        public override IEnumerable<Anschluss> GetVerbundeneAnschlüsse(Anschluss startAnschluss)
        {
            // The base result is materialised into an array once, so whichever branch applies
            // filters the same set.
            var verbundeneAnschlüsse = base.GetVerbundeneAnschlüsse(startAnschluss).ToArray();

            // Leaving a start segment, every connection except those on consumer segments is kept,
            // so the walk never steps from a start segment straight to a consumer segment.
            if (startAnschluss.Einbauteil is FK5StartBauteilSegment)
            {
                verbundeneAnschlüsse = verbundeneAnschlüsse
                    .Where(a => !(a.Einbauteil is FK5VerbraucherSegment)).ToArray();
            }
            else if (startAnschluss.Einbauteil is FK5VerbraucherSegment)
            {
                // Leaving a consumer segment, only start-segment connections remain, so the only
                // step followed is from consumer to start; with no such connection the result is
                // empty. Every other part gets the base result unchanged.
                verbundeneAnschlüsse = verbundeneAnschlüsse
                    .Where(a => a.Einbauteil is FK5StartBauteilSegment).ToArray();
            }

            return verbundeneAnschlüsse;
        }

        #endregion Methods
    }
}
