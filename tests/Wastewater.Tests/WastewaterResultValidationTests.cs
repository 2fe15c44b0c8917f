using System.Linq;
using System.Windows.Media.Media3D;
using Rhino.Mocks;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The connection-pipe check of a wastewater design result: a WC and a washbasin on their
    /// single connection pipes, a collecting connection pipe, a stack and a collecting pipe. The
    /// discharge units are summed first, then the result's flow paths are validated. And 209's result
    /// checks that 238's kernel registers by reflection, each on a design it reports on: a lifting
    /// station's pressure pipe, an open area with run-off, a pressure drainage line.
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public class WastewaterResultValidationTests
    {
        private static PipeSegment Rohr(Point3D von, Point3D nach)
        {
            var rohr = new PipeSegment();
            rohr.Anschluss1.ConnectTo(NetworkNode.CreateNode(von));
            rohr.Anschluss2.ConnectTo(NetworkNode.CreateNode(nach));
            return rohr;
        }

        private static Einbauteil[] Anschlussleitung(EntwässerungsObjekt objekt, Point3D von, Point3D nach)
        {
            objekt.Anschluss1.ConnectTo(NetworkNode.CreateNode(von));
            return new Einbauteil[] { objekt, Rohr(von, nach) };
        }

        private static AbwasserTestTeilstrecke Teilstrecke(TeilstreckenTyp.Abwasser typ, double längeInMeter, int nennweite,
            ITeilstreckenNode start, ITeilstreckenNode ende, params Einbauteil[] einbauteile)
        {
            var teilstrecke = new AbwasserTestTeilstrecke(einbauteile, start, ende, medium: Medium.Sammelleitung);
            teilstrecke.Merkmale.TeilstreckenTyp = typ;
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(längeInMeter);
            teilstrecke.Rohr = new Rohr { Nennweite = nennweite, Innendurchmesser = Durchmesser.FromMilliMeter(nennweite), Aussendurchmesser = Durchmesser.FromMilliMeter(nennweite + 6) };
            return teilstrecke;
        }

        private static EntwässerungsObjekt Objekt(double duInLtrProSek)
        {
            var objekt = new EntwässerungsObjekt();
            objekt.Merkmale.FestgelegterAnschlusswert = Volumenstrom.FromLtrProSek(duInLtrProSek);
            return objekt;
        }

        /// <summary>A flow path of the collecting medium is held from the sewer up to the fixture.</summary>
        private static IAbwassersystemFließweg Fließweg(params Teilstrecke[] teilstreckenInFließrichtung)
        {
            return new FreispiegelFließweg(new GesamtFließweg(teilstreckenInFließrichtung.Reverse()));
        }

        [Fact]
        public void Zu_lange_unbelueftete_Einzelanschlussleitung_wird_im_Auslegungsergebnis_gemeldet()
        {
            var sammelpunkt = new TeilstreckenNode("Sammelanschluss");
            var fallleitungsAnschluss = new TeilstreckenNode("Fallleitung");
            var fußpunkt = new TeilstreckenNode("Fußpunkt");
            var wc = Teilstrecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 5, 100, new TeilstreckenNode(), sammelpunkt,
                Anschlussleitung(Objekt(2.0), new Point3D(0, 0, 0.05), new Point3D(5, 0, 0)));
            var waschtisch = Teilstrecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 1, 50, new TeilstreckenNode(), sammelpunkt,
                Anschlussleitung(Objekt(0.5), new Point3D(5, -1, 0.01), new Point3D(5, 0, 0)));
            var sammelanschluss = Teilstrecke(TeilstreckenTyp.Abwasser.Sammelanschlussleitung, 2, 100, sammelpunkt, fallleitungsAnschluss,
                Rohr(new Point3D(5, 0, 0), new Point3D(7, 0, -0.02)));
            var fallleitung = Teilstrecke(TeilstreckenTyp.Abwasser.Fallleitung, 6, 100, fallleitungsAnschluss, fußpunkt,
                Rohr(new Point3D(7, 0, -0.02), new Point3D(7, 0, -6)));
            var sammelleitung = Teilstrecke(TeilstreckenTyp.Abwasser.Sammelleitung, 8, 100, fußpunkt, new TeilstreckenNode("Kanal"),
                Rohr(new Point3D(7, 0, -6), new Point3D(15, 0, -6.1)));
            var alle = new Teilstrecke[] { wc, waschtisch, sammelanschluss, fallleitung, sammelleitung };

            var bauteilRepository = MockRepository.GenerateStub<IComponentRepository>();
            bauteilRepository.Stub(r => r.Components).Return(new IComponent[0]);
            new SchmutzwasserAbflussBerechnungsService(bauteilRepository).BerechneSchmutzwasserAbfluss(alle, "K05",
                new[] { new GleichzeitigkeitOptionen("K05", false, 0.5, "Wohnungen") }, null);
            Assert.Equal(2.5, sammelleitung.AuslegungsFall.GetAbwasserDaten().SummeAnschlusswerte.InLtrProSek, 6);

            var ergebnis = new AbwasserAuslegungsErgebnis(new[]
            {
                Fließweg(wc, sammelanschluss, fallleitung, sammelleitung),
                Fließweg(waschtisch, sammelanschluss, fallleitung, sammelleitung)
            }, alle, new IAbwassersystem[0]);

            var meldungen = new AnschlussleitungsValidierungRegel().Execute(ergebnis, null).ToArray();

            // 5 m unventilated is over the 4 m limit; the washbasin's 1 m and the DN 100
            // collecting connection pipe pass.
            var meldung = Assert.Single(meldungen);
            Assert.Equal(MessageLevel.Error, meldung.Level);
            Assert.Equal("AW_EinzelanschlussleitungLaengeUnbelueftet", meldung.MessageId);
            Assert.Equal(new Teilstrecke[] { wc }, meldung.TryGetExceptionOfType<InvalidTeilstreckenException>().Teilstrecken);
        }

        [Fact]
        public void Unbelueftete_Anschlussleitungen_Grenzen_10_m_gesamt_und_4_m_bis_DN_70_ausser_bei_DU_0()
        {
            var regel = new AnschlussleitungsValidierungRegel();
            AbwasserTestTeilstrecke Leitung(TeilstreckenTyp.Abwasser typ, double länge, int dn, double du)
            {
                var teilstrecke = Teilstrecke(typ, länge, dn, null, null);
                teilstrecke.AuslegungsFall.GetAbwasserDaten().SummeAnschlusswerte = Volumenstrom.FromLtrProSek(du);
                return teilstrecke;
            }

            // 3 m + 8 m = 11 m together are over 10 m.
            var einzel = Leitung(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 3, 100, 2.0);
            var sammel = Leitung(TeilstreckenTyp.Abwasser.Sammelanschlussleitung, 8, 100, 2.0);
            var zuLang = Assert.Single(regel.ValidateLängeUnbelüfteteSammelanschlussUndEinzelzuleitungen(new[] { einzel, sammel }));
            Assert.Equal("AW_ObjektZuFallleitungtLaengeUnbelueftet", zuLang.MessageId);

            // 3 m in DN 50 and 2 m in DN 70 lead the way: 5 m up to DN 70 is over 4 m. The DN 100
            // section after them is not counted.
            var dn50 = Leitung(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 3, 50, 0.5);
            var dn70 = Leitung(TeilstreckenTyp.Abwasser.Sammelanschlussleitung, 2, 70, 1.0);
            var dn100 = Leitung(TeilstreckenTyp.Abwasser.Sammelanschlussleitung, 2, 100, 1.5);
            var bisDn70 = Assert.Single(regel.ValidateLängeUnbelüfteteSammelanschlussUndEinzelzuleitungen(new[] { dn50, dn70, dn100 }));
            Assert.Equal("AW_ObjektbisEndeDN70Unbelueftet", bisDn70.MessageId);
            Assert.Equal(new Teilstrecke[] { dn50, dn70 }, bisDn70.TryGetExceptionOfType<InvalidTeilstreckenException>().Teilstrecken);
            Assert.Empty(regel.ValidateLängeUnbelüfteteSammelanschlussUndEinzelzuleitungen(new[] { dn50, dn100 }));

            // Sections without discharge units are never reported.
            var ohneDu = new[] { Leitung(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 6, 50, 0), Leitung(TeilstreckenTyp.Abwasser.Sammelanschlussleitung, 8, 100, 0) };
            Assert.Empty(regel.ValidateLängeUnbelüfteteSammelanschlussUndEinzelzuleitungen(ohneDu));
        }
        [Fact]
        public void Hausdurchfuehrung_in_Fallleitung_oder_Verzug_ist_ein_Fehler_in_der_Sammelleitung_nicht()
        {
            var inFallleitung = new AbwasserHausdurchführung();
            var inVerzug = new AbwasserHausdurchführung();
            var inSammelleitung = new AbwasserHausdurchführung();
            var knoten = Enumerable.Range(0, 4).Select(i => new TeilstreckenNode("K" + i)).ToArray();
            var alle = new Teilstrecke[]
            {
                Teilstrecke(TeilstreckenTyp.Abwasser.Fallleitung, 3, 100, knoten[0], knoten[1], inFallleitung),
                Teilstrecke(TeilstreckenTyp.Abwasser.Fallleitungsverzug, 1, 100, knoten[1], knoten[2], inVerzug),
                Teilstrecke(TeilstreckenTyp.Abwasser.Sammelleitung, 5, 100, knoten[2], knoten[3], inSammelleitung),
            };
            var ergebnis = new AbwasserAuslegungsErgebnis(new[] { Fließweg(alle) }, alle, new IAbwassersystem[0]);

            var meldung = Assert.Single(new ÜbergangInnenAußenValidierungsRegel().Execute(ergebnis, null));

            // One message lists every transition found in a stack or stack offset.
            Assert.Equal(MessageLevel.Error, meldung.Level);
            Assert.Equal("AW_UebergangInnenAussenInFallleitung", meldung.MessageId);
            var gemeldet = meldung.TryGetExceptionOfType<InvalidBauteilException>().RohrnetzBauteile;
            Assert.Equal(2, gemeldet.Length);
            Assert.Contains(inFallleitung, gemeldet);
            Assert.Contains(inVerzug, gemeldet);
        }

        [Fact]
        public void Hebeanlage_mit_zu_kleinem_Nutzvolumen_und_zu_langsamem_Druckrohr_wird_gemeldet()
        {
            // A WC drains into a pump station (25 l usable volume); its pump pushes 1 l/s up 20 m of di 44 to the highest
            // point, then 10 m of di 36 to the sewer.
            var knoten = Enumerable.Range(0, 4).Select(i => new TeilstreckenNode("H" + i)).ToArray();
            var hebeanlage = new PumpStation { IstFörderstrom = Volumenstrom.FromLtrProSek(1) };
            hebeanlage.Merkmale.Nutzvolumen = Volumen.FromLtr(25);
            var zulauf = Teilstrecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 2, 100, knoten[0], knoten[1], new EntwässerungsObjekt());
            var steigend = Teilstrecke(TeilstreckenTyp.Abwasser.Druckrohr, 20, 44, knoten[1], knoten[2], hebeanlage.PumpenAusgang,
                Rohr(new Point3D(0, 0, -3), new Point3D(0, 0, 1)));
            var fallend = Teilstrecke(TeilstreckenTyp.Abwasser.Druckrohr, 10, 36, knoten[2], knoten[3], Rohr(new Point3D(0, 0, 1), new Point3D(10, 0, 0)));
            foreach (var druckrohr in new[] { steigend, fallend })
                druckrohr.AuslegungsFall.GetAbwasserDaten().EingehendeHebeAnlagen.Add(hebeanlage);
            var alle = new Teilstrecke[] { zulauf, steigend, fallend };
            var ergebnis = new AbwasserAuslegungsErgebnis(new[] { Fließweg(alle) }, alle, new IAbwassersystem[0]);

            // The line's content up to its highest point, 20 m of 1.52 l/m = 30.4 l, is more than the station holds.
            var volumen = Assert.Single(new HebeanlagenValidierungsRegel().Execute(ergebnis, null));
            Assert.Equal(MessageLevel.Information, volumen.Level);
            Assert.Equal("AW_HebeanlageNutzvolumen", volumen.MessageId);
            Assert.Equal(new Teilstrecke[] { steigend }, volumen.TryGetExceptionOfType<InvalidTeilstreckenException>().Teilstrecken);

            // 1 l/s flows at 0.66 m/s through di 44, under the 0.7 m/s a pressure pipe needs; through di 36 at 0.98 m/s.
            var geschwindigkeit = Assert.Single(new DruckrohrFließgeschwindigkeitsValidierungsRegel().Execute(ergebnis, null));
            Assert.Equal(MessageLevel.Warning, geschwindigkeit.Level);
            Assert.Equal("AW_DruckleitungFließgeschwindigkeitsbereichverlassen", geschwindigkeit.MessageId);
            Assert.Equal(new Teilstrecke[] { steigend }, geschwindigkeit.TryGetExceptionOfType<InvalidTeilstreckenException>().Teilstrecken);
        }

        [Fact]
        public void Freiflaeche_mit_abflusswirksamer_Befestigung_ohne_Hofablauf_wird_gemeldet()
        {
            // Three open areas of the drawing: the yard (concrete, main group 1) drained by its yard drain, the car park
            // (paving with over 15 % joints, main group 2) and the garden (main group 3), neither with a drain.
            var flächen = new EntwässerungsflächenRepository
            {
                Freiflächen = new[]
                {
                    new Freifläche { EindeutigeBezeichnung = "Hof", AbflussBeiwertId = "Verkehrsfl.: Betonflächen" },
                    new Freifläche { EindeutigeBezeichnung = "Parkplatz", AbflussBeiwertId = "Pflasterflächen, mit Fugenanteil > 15 %" },
                    new Freifläche { EindeutigeBezeichnung = "Garten", AbflussBeiwertId = "Parkanlagen, Rasenfl., Gärten: flaches Gelände" },
                }
            };
            var knoten = Enumerable.Range(0, 3).Select(i => new TeilstreckenNode("R" + i)).ToArray();
            var alle = new Teilstrecke[]
            {
                Teilstrecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 2, 100, knoten[0], knoten[1], new Hofablauf { Entwässerungsflächenbezeichnung = "Hof" }),
                Teilstrecke(TeilstreckenTyp.Abwasser.Grundleitung, 12, 150, knoten[1], knoten[2]),
            };
            // The yard drain's path carries a medium that 215 counts as rain-compatible (the yard drain's own Regenwasser is
            // none there, see README).
            foreach (var teilstrecke in alle)
                teilstrecke.Medium = Medium.Kanal;
            var ergebnis = new AbwasserAuslegungsErgebnis(new[] { Fließweg(alle) }, alle, new IAbwassersystem[0]);

            var meldung = Assert.Single(new FreiflächenMitAbflusswirksamerLeistungValidierungsRegel(flächen).Execute(ergebnis, AbwasserOptionenDefaults.Defaults));

            Assert.Equal("AW_FreiflächenMitAbflusswirksamerLeistungValidierung", meldung.MessageId);
            Assert.Equal("Parkplatz", Assert.Single(meldung.TryGetExceptionOfType<Talrovel.Core.Hydraulic.Abwasser.Exceptions.EntwässerungsflächenException>()
                .Entwässerungsflächen).EindeutigeBezeichnung);
        }

        [Fact]
        public void Druckentwaesserung_die_den_Sollvolumenstrom_nicht_schafft_wird_gemeldet()
        {
            // A roof outlet's 4 m connection pipe into a 6 m stack, 4 l/s of rain and 300 hPa of head, both fixed at di 40:
            // they would lose 412 hPa at 4 l/s, so the actual flows the design balances stay below it.
            var knoten = Enumerable.Range(0, 3).Select(i => new TeilstreckenNode("D" + i)).ToArray();
            DruckentwässerungsTestTeilstrecke Strecke(TeilstreckenTyp.Abwasser typ, double länge, int von)
            {
                var teilstrecke = new DruckentwässerungsTestTeilstrecke(knoten[von], knoten[von + 1]) { Rohr = new Rohr { Nennweite = 40,
                    Innendurchmesser = Durchmesser.FromMilliMeter(40), Aussendurchmesser = Durchmesser.FromMilliMeter(44) } };
                teilstrecke.Merkmale.TeilstreckenTyp = typ;
                teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(länge);
                teilstrecke.AuslegungsTemperatur = DruckentwässerungsTeilstrecke.DefaultDruckentwässerungsWasserTemperatur;
                teilstrecke.AuslegungsFall.GetAbwasserDaten().RegenwasserabflussQr = Volumenstrom.FromLtrProSek(4);
                return teilstrecke;
            }
            var fallleitung = Strecke(TeilstreckenTyp.Abwasser.Fallleitung, 6, 1);
            var alle = new Teilstrecke[] { Strecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 4, 0), fallleitung };
            // the start-up head: the whole head (the stack's inflow is direct, so any start-up flow will do)
            var fließweg = new DruckentwässerungsFließweg(new GesamtFließweg(alle)) { VerfügbarerDruck = Druck.FromHPa(300), AnlaufDruck = Druck.FromHPa(300) };
            var system = new Abwassersystem(new AbwassersystemFließweg[] { fließweg }) { Nummer = 1 };
            new IstVolumenstromBerechnungsRegel(new Talrovel.Common.UiServices.Progress.ProgressManager()).Execute(new IAbwassersystem[] { system });
            var ergebnis = new AbwasserAuslegungsErgebnis(new IAbwassersystemFließweg[] { fließweg }, alle, new IAbwassersystem[] { system });

            // start-up checked on the design's flow paths (not simulated)
            var d = AbwasserOptionenDefaults.Defaults;
            var o = d.DimensioningOptions;
            var optionen = new AbwasserOptionen(d.CapturingOptions, new AbwasserDimensioningOptions(o.TeilstreckenTypSpezifischeOptionen, o.Gleichzeitigkeiten,
                o.DefaultGleichzeitigkeitsId, o.HebeAnlagenGleichzeitigkeitNachNorm, o.DefaultAbflussbeiwertId, o.RegenwasserOptionen, o.AbwasserTeilstreckenOptionen,
                o.NutzungsArtenFaktor, o.MinimalerFüllungsgrad, o.MaxDruckUnterschreitung, o.MaxDruckÜberschreitung, o.PositiverRestdruckUngünstigstenFließweg,
                o.DimensionierungLoggen, o.AnlaufBedingungAlsRohrFilter, false, o.RohrverjüngungInEinzelanschluss), d.BauteilEigenschaftenOptions,
                d.AbwasserMaterialOptionen, d.HerstellerId, d.OptionenSindKonfiguriert, d.ExpertenOptionenAktiv, d.SymbolToProduktfolgeMappings,
                d.AusgeblendeteRohre, d.VerlegeArten);

            var meldung = Assert.Single(new DruckentwässerungsValidierung().Execute(ergebnis, optionen));

            Assert.Equal(MessageLevel.Error, meldung.Level);
            Assert.Equal("AW_IstKleinerSollVolumenstrom", meldung.MessageId);
            Assert.Equal(new Teilstrecke[] { fallleitung }, meldung.TryGetExceptionOfType<InvalidTeilstreckenException>().Teilstrecken);
            // about 4 l/s * sqrt(300 / 412) = 3.4 l/s; the friction factor rises as the flow falls
            Assert.Equal(3.36, fallleitung.AuslegungsFall.GetDruckentwässerungsIstDaten().Volumenstrom.Value.InLtrProSek, 2);
        }
    }
}
