/*
 * Limits a network walk to cold, hot and combined cold/hot water, and narrows which joined
 * connections are followed out of FK5 consumer segments.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation
{
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    public class KaltWarmNavigator : NetworkNavigator
    {
        #region Properties

        public override Medium[] BesuchbareMedien =>
            new[] { Medium.PWC, Medium.PWH, Medium.ColdAndHotWater };

        public override bool IstSammelNetzwerkNavigator => false;

        #endregion Properties

        #region Methods

        public override IEnumerable<Anschluss> GetVerbundeneAnschlüsse(Anschluss startAnschluss)
        {
            // The base result is copied into an array once, so it can be filtered and returned
            // without running the base enumeration again.
            var verbundeneAnschlüsse = base.GetVerbundeneAnschlüsse(startAnschluss).ToArray();

            // From an FK5VerbraucherSegment only connections on an FK5StartBauteilSegment are
            // kept. Of three joined connections with one on a start segment, just that one is
            // returned; if none is on a start segment, the result is empty.
            if (startAnschluss.Einbauteil is FK5VerbraucherSegment)
            {
                verbundeneAnschlüsse = verbundeneAnschlüsse
                    .Where(a => a.Einbauteil is FK5StartBauteilSegment).ToArray();
            }

            return verbundeneAnschlüsse;
        }

        #endregion Methods
    }
}
