using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Rhino.Mocks;
using Talrovel.Api.Upw.Ui.CadView;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The wastewater network analysis "Ist belüftet" (209's IstBelüftetAnalyseRegel, in the list of
    /// AbwasserAnalyseRuleRepository): the collecting sections of a vented and of an unvented stack
    /// fall into two groups, the vent pipe (air) and the plain wastewater medium are left out. Under
    /// Mono no analysis rule can be constructed (its base builds its image through 177's ImageHelper,
    /// which names Dispatcher.Invoke(Action), missing in Mono's WindowsBase), so the rule is taken
    /// without its constructor and given what the repository hands it.
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public class WastewaterNetworkAnalysisTests
    {
        private static AbwasserTestTeilstrecke Strang(string rohrId, Medium medium, bool belüftet)
        {
            var rohr = new PipeSegment { ObjectId = rohrId };
            rohr.Anschluss1.ConnectTo(NetworkNode.CreateNode(new Point3D(0, 0, 3)));
            rohr.Anschluss2.ConnectTo(NetworkNode.CreateNode(new Point3D(0, 0, 0)));
            var teilstrecke = new AbwasserTestTeilstrecke(new Einbauteil[] { rohr }, medium: medium);
            teilstrecke.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Abwasser.Fallleitung;
            teilstrecke.AuslegungsFall.GetAbwasserDaten().IstBelüftet = belüftet;
            return teilstrecke;
        }

        [Fact]
        public void Belueftete_und_unbelueftete_Fallleitungen_bilden_je_eine_Gruppe()
        {
            var teilstrecken = new Teilstrecke[]
            {
                Strang("R1", Medium.Sammelleitung, true), Strang("R2", Medium.Sammelleitung, false),
                Strang("R3", Medium.Luft, true), Strang("R4", Medium.Abwasser, false)
            };
            var regelTyp = typeof(AbwasserAnalyseRuleRepository).Assembly.GetType(
                "Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend.IstBelüftetAnalyseRegel");
            var regel = (TeilstreckenErfassungsRegel)FormatterServices.GetUninitializedObject(regelTyp);
            var felder = BindingFlags.NonPublic | BindingFlags.Instance;
            var optionen = MockRepository.GenerateStub<IImmutableOptions>();
            typeof(ErfassungsAnalyseRegel).GetField("_lazyOptions", felder).SetValue(regel, new Lazy<IImmutableOptions>(() => optionen));
            typeof(ErfassungsAnalyseRegel).GetField("<GetTeilstrecken>k__BackingField", felder)
                .SetValue(regel, (Func<IEnumerable<Teilstrecke>>)(() => teilstrecken));
            regel.MarkiereRohreUndBauteile = true;

            Assert.True(regel.CanExecute);
            var gruppen = regel.Execute().Items;

            // Unvented first, in green; vented second, in the shared ventilation colour.
            Assert.Equal(new[] { "Unbelüftet", "Belüftet" }, gruppen.Select(g => g.Name).ToArray());
            Assert.Equal(Colors.Green, gruppen[0].Color);
            Assert.Equal(SelectionColors.LüftungsColor, gruppen[1].Color);
            Assert.Equal(new[] { "R2" }, gruppen[0].ObjectIds.ToArray());
            Assert.Equal(new[] { "R1" }, gruppen[1].ObjectIds.ToArray());
        }
    }
}
