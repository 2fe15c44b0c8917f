using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The flow kinds on either side of a heating mixer system by its circuit kind (167's
    /// MischSysteme on 241's SchaltungsArt).
    /// </summary>
    public class HeizungsMischSystemTests
    {
        private static MischerSchaltung Schaltung(SchaltungsArt art) =>
            new MischerSchaltung(null, art, null, null, null, null, null, null, null, null);

        [Fact]
        public void CircuitKindDecidesTheFlowKindOnEachSideAndWhetherTheMixerSeparatesCircuits()
        {
            Assert.Equal(KreisstromTyp.Geschlossen, Schaltung(SchaltungsArt.Mitlaufschaltung).AusgangsKreisstromTyp);
            Assert.Equal(KreisstromTyp.Offen, Schaltung(SchaltungsArt.BeimischSchaltung).AusgangsKreisstromTyp);

            Assert.Equal(KreisstromTyp.Geschlossen, Schaltung(SchaltungsArt.EinspritzSchaltung).EingangsKreisstromTyp);
            Assert.Equal(KreisstromTyp.Geschlossen, Schaltung(SchaltungsArt.Beistellschaltung).EingangsKreisstromTyp);
            Assert.Equal(KreisstromTyp.Offen, Schaltung(SchaltungsArt.UmlenkSchaltung).EingangsKreisstromTyp);

            Assert.True(Schaltung(SchaltungsArt.TrenndruckschaltungMitPumpe).IsKreisTrennend);
            Assert.False(Schaltung(SchaltungsArt.BypassSchaltung).IsKreisTrennend);

            // a hydraulic separator always separates and gives no flow kind on either side
            var weiche = new HydraulischeWeicheMischSystem(null, null, null, null, null);
            Assert.True(weiche.IsKreisTrennend);
            Assert.Null(weiche.EingangsKreisstromTyp);
            Assert.False(weiche.IsValid);
        }
    }
}
