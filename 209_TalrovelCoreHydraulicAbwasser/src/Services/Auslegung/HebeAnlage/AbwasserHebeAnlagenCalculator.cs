/*
 * Evaluates lifting stations in a wastewater network by finding chains of pressure-pipe sections,
 * deriving their static head and their friction and fitting pressure losses, and building one
 * result record per chain. GetAbwasserHebeAnlageErgebnisse drives the main flow. For each pressure
 * chain it finds the single non-air section feeding it and looks up that section's consumers in a
 * dictionary built from all flow paths. It then fills the record through
 * GetAbwasserHebeAnlageErgebnis. TryGetZetaWert supplies zeta values to both the loss sum and the
 * fittings list, so both use the same angle table and reducer rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage
{
    /// <summary>
    /// Has no fields, so no state is shared between calls and the methods can be called in any
    /// order.
    /// </summary>
    static class AbwasserHebeAnlagenCalculator
    {
        /// <summary>
        /// Gibt einen Array mit allen Teilstrecken-Ketten vom Typ "Druckleitung" zurück.
        /// </summary>
        /// <returns>Array mit allen Druckleitungen.</returns>
        public static TeilstreckenTypKette[] ErmittleDruckleitungsKetten(IEnumerable<IAbwasserFließweg> abwasserFließwege)
        {
            // Only sections whose type is pressure pipe match the predicate, and GetKetten turns
            // the resulting dictionary into the returned chains.
            var typenDictionary = TeilstreckenTypKettenErkennungsService.ErkenneTeilstreckenTypDictionary(abwasserFließwege, ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Druckrohr);
            return TeilstreckenTypKettenErkennungsService.GetKetten(typenDictionary);
        }

        /// <summary>
        /// Static head is the highest connection Z along the sections minus the inlet Z of the
        /// first section, so the first section must be the one at the pump. Example: inlet Z = -2.5
        /// m and highest connection Z = 3.0 m gives 5.5 m.
        /// </summary>
        public static Länge ErmittleStatischeFörderHöhe(IEnumerable<Teilstrecke> druckleitungsTeilstrecken)
        {
            // The sequence is read twice (First and GetMaximaleHöhe), so it is materialised once.
            // First throws on an empty sequence.
            Teilstrecke[] druckLeitungsTeilstrecken = druckleitungsTeilstrecken as Teilstrecke[] ?? druckleitungsTeilstrecken.ToArray();

            var hebeHöhe = druckLeitungsTeilstrecken.First().EingangsPosition.Z;

            var maxHöhe = GetMaximaleHöhe(druckLeitungsTeilstrecken);

            return Länge.FromMeter(maxHöhe - hebeHöhe);
        }

        /// <summary>
        /// Scans every connection of every built-in part and skips connections without a position.
        /// If no connection has a position, maxHöhe stays null and .Value throws
        /// InvalidOperationException.
        /// </summary>
        public static double GetMaximaleHöhe(IEnumerable<Teilstrecke> teilstrecken)
        {
            double? maxHöhe = null;
            foreach (var teilstrecke in teilstrecken)
            {
                foreach (var bauteil in teilstrecke.Einbauteile)
                {
                    foreach (var a in bauteil.Anschlüsse)
                    {
                        if (a.TryGetAnschlussPosition() is Point3D position)
                        {
                            // The null test lets the first found position seed the maximum, so an
                            // all-negative set of heights still works.
                            if (maxHöhe == null || position.Z > maxHöhe.Value)
                            {
                                maxHöhe = position.Z;
                            }
                        }
                    }
                }
            }

            return maxHöhe.Value;
        }

        /// <summary>
        /// Gibt alle Teilstrecken bis zum Bauteil mit der höchsten z-Koordinate zurück.
        /// Die gefundene höchste Position wird hierbei auch mit einberechnet.
        /// </summary>
        public static IEnumerable<Teilstrecke> GetDruckLeitungsTeilstreckenBisMaxHöhenKoordinate(IEnumerable<Teilstrecke> druckLeitungsTeilstrecken)
        {
            // Returns the sections in order, up to and including the first section that has a
            // connection at the maximum height, and drops later sections. Example: for sections A,
            // B, C with the peak in B, the result is [A, B].
            var druckLeitungsTeilstrecke = druckLeitungsTeilstrecken as Teilstrecke[] ?? druckLeitungsTeilstrecken.ToArray();
            var maxHöhe = GetMaximaleHöhe(druckLeitungsTeilstrecke);

            var neueTeilstrecken = new List<Teilstrecke>();

            foreach (var teilstrecke in druckLeitungsTeilstrecke)
            {
                // The section is added before its connections are checked, so the section
                // containing the peak is part of the result.
                neueTeilstrecken.Add(teilstrecke);
                foreach (var einbauteil in teilstrecke.Einbauteile)
                {
                    foreach (var anschluss in einbauteil.Anschlüsse)
                    {
                        if (anschluss.TryGetAnschlussPosition() is Point3D position)
                        {
                            // The maximum comes from these same positions, so some connection
                            // reaches it. An exact comparison with >= is therefore enough to stop.
                            if (position.Z >= maxHöhe)
                            {
                                return neueTeilstrecken;
                            }
                        }
                    }
                }
            }

            // Reached only if no connection reaches the maximum, and then every section is
            // returned.
            return neueTeilstrecken;
        }

        public static DruckVerlust ErmittleRohrleitungsDruckverlust(IEnumerable<AbwasserTeilstrecke> druckleitungen)
        {
            // Adds up the per-section friction losses from the private overload below.
            return druckleitungen.Sum(ErmittleRohrleitungsDruckverlust);
        }

        static DruckVerlust ErmittleRohrleitungsDruckverlust(AbwasserTeilstrecke druckleitung)
        {
            var abwasserDaten = druckleitung.AuslegungsFall.GetAbwasserDaten();
            // Friction is computed for water at 10 °C, using the section's full design flow Qtot
            // and the operational roughness for pressure pipes. Only the friction part of the
            // flow-dependent data is used.
            return new VolumenstromAbhängigeTeilstreckenDaten(Wasser.Fluid, druckleitung, druckleitung.Rohr, abwasserDaten.GesamtAbwasserAbflussQtot, Temperatur.FromGradC(10), AbwasserTeilstrecke.BetrieblicheRohrRauheitDruckrohr).DruckVerlustAusRohrreibung;
        }

        public static DruckVerlust ErmittleDruckverlustAllerFormStücke(IEnumerable<AbwasserTeilstrecke> druckleitungen)
        {
            return druckleitungen.Sum(ErmittleDruckverlustAllerFormStücke);
        }

        static DruckVerlust ErmittleDruckverlustAllerFormStücke(AbwasserTeilstrecke druckleitung)
        {
            // The fitting loss of a section is its summed zeta value, converted with that
            // section's own velocity.
            return GetDruckverlustFromZetaWert(ErmittleSummeZetaWerteAllerFormstücke(druckleitung), druckleitung);
        }

        public static DruckVerlust GetDruckverlustFromZetaWert(ZetaWert zetaWert, AbwasserTeilstrecke druckleitung)
        {
            var teilstreckenDaten = druckleitung.AuslegungsFall.GetAbwasserDaten();
            var volumenstrom = teilstreckenDaten.GesamtAbwasserAbflussQtot;
            // Velocity is Qtot divided by the cross-section of the pipe's inner diameter.
            var strömungsGeschwindigkeit = volumenstrom.GetStrömungsGeschwindigkeit(druckleitung.Rohr.Innendurchmesser.Querschnitt);

            // Uses h = ζ·v²/(2g) with g = 9.81 m/s², then converts the head to pressure. Example:
            // ζ = 3.5 and v = 1.5 m/s give 3.5·2.25/19.62 ≈ 0.40 m.
            return DruckVerlust.FromHeight(Länge.FromMeter(zetaWert.Value * strömungsGeschwindigkeit.InMeterProSec * strömungsGeschwindigkeit.InMeterProSec / 2 / 9.81));
        }

        static ZetaWert ErmittleSummeZetaWerteAllerFormstücke(AbwasserTeilstrecke druckleitung)
        {
            var zetaws = ZetaWert.Zero;

            foreach (var blubb in druckleitung.Einbauteile)
            {
                // Parts without a zeta value return null and are skipped. The count lets one
                // multi-angle part stand for several bends.
                var zeta = TryGetZetaWert(druckleitung, blubb, out var anzahl);
                if (zeta != null)
                {
                    zetaws += (zeta.Value * anzahl);
                }
            }

            // This constant is added once per section, independent of its parts. Example: one part
            // of two 90° bends (0.5·2) plus a narrowing reducer (0.3) plus 2.2 gives 3.5.
            zetaws += new ZetaWert(2.2);

            return zetaws;
        }

        public static ZetaWert GetZetaWertVonReduzierStück(Reduzierstück reduzierstück, Fließrichtung teilstreckenFließrichtung)
        {
            // A reducer that widens in the section's flow direction adds no loss, and every other
            // reducer gets 0.3.
            if (reduzierstück.IstDiffusor(teilstreckenFließrichtung))
            {
                return ZetaWert.Zero;
            }

            return new ZetaWert(0.3);
        }

        static ZetaWert BerechneZetaWert(AbwasserTeilstrecke druckleitung, VerzweigungsSegment verzweigungsSegment)
        {
            var segmentDaten = druckleitung.AuslegungsFall.GetVerzweigungsSegmentDaten(verzweigungsSegment);

            // A branch segment with no connection situation contributes zero.
            if (segmentDaten.AnschlussSituation == null)
            {
                return ZetaWert.Zero;
            }

            var winkel = verzweigungsSegment.ParentBauteil.TryGetAbzweigWinkel(verzweigungsSegment);
            // The flag is true only when an angle is found and it is not approximately a right
            // angle. An unknown angle, or one near 90°, selects the higher value.
            var winkel90 = winkel != null && (!winkel.Value.IstUngefährGleich(Winkel.RechterWinkel));

            var zeta = 0.0;
            // Example: TVA at 45° gives 0.3, and TVA at 90° or with an unknown angle gives 0.5.
            // TVD is always 1.3, and any other code leaves zero.
            switch (segmentDaten.AnschlussSituation.Value)
            {
                case EinzelwiderstandsKurzzeichen.TVA:
                    zeta = winkel90 ? 0.3 : 0.5;
                    break;
                case EinzelwiderstandsKurzzeichen.TVG:
                    zeta = winkel90 ? 0.6 : 1.0;
                    break;
                case EinzelwiderstandsKurzzeichen.TVD:
                    zeta = 1.3;
                    break;
            }

            return new ZetaWert(zeta);
        }

        public static IEnumerable<AbwasserHebeAnlageErgebnis> GetAbwasserHebeAnlageErgebnisse(IEnumerable<IAbwasserFließweg> abwasserFließwege, IMaterialRepository materialRepository)
        {
            // The flow paths are enumerated by two services and again per rain-water object, so
            // they are materialised once.
            var abwasserFließwege1 = abwasserFließwege as IAbwasserFließweg[] ?? abwasserFließwege.ToArray();
            var verbraucherUndDachabläufeDictionary = SchmutzwasserAbflussBerechnungsService.ErmittleVerbraucherUndDachabläufe(abwasserFließwege1);

            var result = new List<AbwasserHebeAnlageErgebnis>();

            foreach (var druckleitungsKette in ErmittleDruckleitungsKetten(abwasserFließwege1))
            {
                // Single throws unless the first pressure section has exactly one incoming non-air
                // section. That section's results describe the inflow to the station.
                var letzteTeilstreckeVorHebeAnlage = druckleitungsKette.Teilstrecken.First().AuslegungsFall.EingehendeTeilstrecken.Single(t => t.Medium != Medium.Luft);
                // The dictionary indexer throws if the feeding section has no entry.
                var einbauteilDictionary = verbraucherUndDachabläufeDictionary[letzteTeilstreckeVorHebeAnlage];

                var ergebnis = GetAbwasserHebeAnlageErgebnis(druckleitungsKette.Teilstrecken, materialRepository, letzteTeilstreckeVorHebeAnlage);

                // For rain-water-compatible media, rain drains are listed with the rain flow of
                // their own first section. Otherwise drainage objects are listed with their
                // connection value. Either way, every chain yields one record.
                if (letzteTeilstreckeVorHebeAnlage.Medium.IstRegenwasserKompatiblesMedium())
                {
                    var regenwasserObjekte = einbauteilDictionary.OfType<RegenwasserEntwässerungsObjekt>();
                    var regenwasserObjektTeilstreckenDictionary = GetRegenwasserObjektTeilstrecken(regenwasserObjekte, abwasserFließwege1);

                    ergebnis.AbwasserVerbraucher = GetRegenwasserVerbraucher(regenwasserObjektTeilstreckenDictionary);

                    result.Add(ergebnis);
                }
                else
                {
                    var entwässerungsObjekte = einbauteilDictionary.OfType<EntwässerungsObjekt>();
                    ergebnis.AbwasserVerbraucher = GetAbwasserVerbraucher(entwässerungsObjekte);
                    result.Add(ergebnis);
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each rain object to the first section of the first flow path whose first section's
        /// first rain object is that object. Objects with no such path are left out. Add throws if
        /// the input repeats an object.
        /// </summary>
        private static Dictionary<RegenwasserEntwässerungsObjekt, AbwasserTeilstrecke> GetRegenwasserObjektTeilstrecken(IEnumerable<RegenwasserEntwässerungsObjekt> objekte, IAbwasserFließweg[] abwasserFließwege)
        {
            var dict = new Dictionary<RegenwasserEntwässerungsObjekt, AbwasserTeilstrecke>();
            foreach (var regenwasserEntwässerungsObjekt in objekte)
            {
                foreach (var fließweg in abwasserFließwege)
                {
                    if (fließweg.TeilstreckenInFließrichtung.First().Bauteile.OfType<RegenwasserEntwässerungsObjekt>().FirstOrDefault() == regenwasserEntwässerungsObjekt)
                    {
                        dict.Add(regenwasserEntwässerungsObjekt, (AbwasserTeilstrecke) fließweg.TeilstreckenInFließrichtung.First());
                        break;
                    }
                }
            }

            return dict;
        }

        public static AbwasserHebeAnlageErgebnis GetAbwasserHebeAnlageErgebnis(IEnumerable<AbwasserTeilstrecke> druckrohrTeilstrecken, IMaterialRepository materialRepository, Teilstrecke letzteTeilstreckeVorHebeAnlage)
        {
            // Materialised because the sections are read several times below.
            var druckLTs = druckrohrTeilstrecken as AbwasserTeilstrecke[] ?? druckrohrTeilstrecken.ToArray();

            var erste = druckLTs.First();
            // Nimm die Pumpe, das IEntwässerungsObjekt kann auch eine Rückstauklappe sein.
            var hebeAnlage = (erste).Bauteile.OfType<AbwasserHebeAnlageBase>().Single();

            var ergebnis = new AbwasserHebeAnlageErgebnis(hebeAnlage);

            // The inflow figures are read from the feeding section, not from the pressure pipe.
            AbwasserTeilstreckenErgebnis teilstreckenErgebnisDerEingehendenTeilstrecke = letzteTeilstreckeVorHebeAnlage.AuslegungsFall.GetAbwasserDaten();

            ergebnis.MediumDerEingehendenTeilstrecke = letzteTeilstreckeVorHebeAnlage.Medium.GetDescription();
            ergebnis.SummeAnschlussWerte = teilstreckenErgebnisDerEingehendenTeilstrecke.SummeAnschlusswerte;
            // A missing unique discharge coefficient is reported as 0.
            ergebnis.AbflussKennzahl = teilstreckenErgebnisDerEingehendenTeilstrecke.EindeutigeAbflusskennzahl ?? 0;
            ergebnis.SchmutzwasserAnfall = teilstreckenErgebnisDerEingehendenTeilstrecke.SchmutzwasserAbflussQww;
            ergebnis.RegenwasserAnfall = teilstreckenErgebnisDerEingehendenTeilstrecke.RegenwasserabflussQr;
            ergebnis.GesamtAbwasserAbfluss = teilstreckenErgebnisDerEingehendenTeilstrecke.GesamtAbwasserAbflussQtot;
            ergebnis.FettabscheiderAbfluss = teilstreckenErgebnisDerEingehendenTeilstrecke.FettAbflussQs;

            // Material, nominal width, inner diameter and volume per metre come only from the
            // first section's pipe. A chain with mixed pipes therefore reports the first one.
            var drucklVerteilung = materialRepository.TryGetArticle(druckLTs.First().Rohr.DatanormLink.ToArticleLink());
            ergebnis.DruckleitungMaterial = drucklVerteilung.ShortText1;
            ergebnis.Nennweite = druckLTs.First().Rohr.Nennweite;
            ergebnis.Rauhigkeit = AbwasserTeilstrecke.BetrieblicheRohrRauheitDruckrohr;
            ergebnis.Innendurchmesser = druckLTs.First().Rohr.Innendurchmesser;

            // The geodetic height is the pump's geodetic pressure loss expressed as head, or zero
            // when none is set.
            ergebnis.GeodätischeHöhe = hebeAnlage.GeodätischerDruckVerlust?.AsHeight() ?? Länge.Zero;
            // Volume and length, unlike the pipe data, are summed over all sections.
            ergebnis.Inhalt = druckLTs.Sum(d => d.Inhalt);
            ergebnis.VolumenInLiterProMeter = druckLTs.First().Rohr.InhaltInLiterProMeter;
            ergebnis.DruckleitungLänge = BerechneDruckleitungslänge(druckLTs.Cast<Teilstrecke>().ToArray());

            // Lists the fittings with a nonzero zeta across the chain.
            ergebnis.DruckLeitungsArmaturen = GetDruckLeitungsArmaturen(druckLTs);

            ergebnis.DruckLeitungKurztext1 = drucklVerteilung.ShortText1;
            ergebnis.DruckLeitungKurztext2 = drucklVerteilung.ShortText2;
            ergebnis.DruckLeitungArtikelnummer = drucklVerteilung.ArticleLink.ArticleNumber;
            ergebnis.DruckLeitungProduktbild = materialRepository.TryGetBitmap(drucklVerteilung.ArticleLink);

            // Article data, flow and head are filled only when the station has a product, and
            // otherwise keep their defaults.
            if (hebeAnlage.Produkt != null)
            {
                var hebeanlageProdukt = materialRepository.TryGetArticle(hebeAnlage.Produkt.DatanormLink.ToArticleLink());
                ergebnis.HebeAnlageKurztext1 = hebeanlageProdukt.ShortText1;
                ergebnis.HebeAnlageKurztext2 = hebeanlageProdukt.ShortText2;
                ergebnis.HebeAnlageArtikelnummer = hebeanlageProdukt.ArticleLink.ArticleNumber;
                ergebnis.HebeAnlageProduktbild = materialRepository.TryGetBitmap(hebeanlageProdukt.ArticleLink);
                ergebnis.HebeAnlageHerstellerId = hebeanlageProdukt.ArticleLink.ManufacturerId;
                // The pump's current operating point is given in l/h and cm and is converted here.
                ergebnis.Fördermenge = Volumenstrom.FromLtrProH(hebeAnlage.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.CurrentOperationPoint.VolumenstromInLiterProH);
                ergebnis.Förderhöhe = Länge.FromCm(hebeAnlage.PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.CurrentOperationPoint.FörderHöheInCm);
            }


            // Velocity is taken from the first section only.
            var strömungsGeschwindigkeit = erste.AuslegungsFall.GetAbwasserDaten().EffektiveStrömungsGeschwindigkeit;

            ergebnis.StrömungsGeschwindigkeit = strömungsGeschwindigkeit;
            // When the velocity is null, the Reynolds number is computed for zero velocity at the
            // section's default ambient temperature.
            ergebnis.ReynoldsZahl = Wasser.Fluid.GetReynoldszahl(erste.Rohr.Innendurchmesser, strömungsGeschwindigkeit ?? StrömungsGeschwindigkeit.Zero, ((Teilstrecke) erste).DefaultUmgebungsTemperatur);

            return ergebnis;
        }

        static Länge BerechneDruckleitungslänge(Teilstrecke[] teilstrecken)
        {
            return teilstrecken.Sum(t => t.Länge);
        }

        static IEnumerable<AbwasserVerbraucherZeile> GetAbwasserVerbraucher(IEnumerable<EntwässerungsObjekt> entwässerungsObjekte)
        {
            // Groups by product name, or by display name when there is no product, plus the
            // connection value in l/s with one decimal. Example: two objects with the same name at
            // 2.0 l/s form one row with count 2, while one at 1.5 l/s forms its own row.
            var objektGruppen = entwässerungsObjekte.GroupBy(entwässerungsObjekt => (entwässerungsObjekt.Produkt?.Produktname ?? entwässerungsObjekt.DisplayName) + $" [{entwässerungsObjekt.GetAnschlussWert().InLtrProSek:f1}]");

            return objektGruppen.Select(keyValue => new AbwasserVerbraucherZeile
            {
                Bezeichnung = keyValue.Key,
                Anzahl = keyValue.Count(),
                Produkt = keyValue.First().Produkt,
                AnschlussWert = keyValue.First().GetAnschlussWert()
            });
        }

        static IEnumerable<AbwasserVerbraucherZeile> GetRegenwasserVerbraucher(Dictionary<RegenwasserEntwässerungsObjekt, AbwasserTeilstrecke> dictionary)
        {
            // Works like the drainage grouping, but the value in the key is the rain flow of the
            // object's own first section rather than a connection value.
            var objektGruppen = dictionary.GroupBy(keyValue => (keyValue.Key.Produkt?.Produktname ?? keyValue.Key.DisplayName) + $" [{keyValue.Value.AuslegungsFall.GetAbwasserDaten().RegenwasserabflussQr.InLtrProSek:f1}]");

            return objektGruppen.Select(keyValue => new AbwasserVerbraucherZeile
            {
                Bezeichnung = keyValue.Key,
                Anzahl = keyValue.Count(),
                Produkt = keyValue.First().Key.Produkt,
                AnschlussWert = keyValue.First().Value.AuslegungsFall.GetAbwasserDaten().RegenwasserabflussQr,
            });
        }

        static IEnumerable<DruckLeitungsArmaturZeile> GetDruckLeitungsArmaturen(IEnumerable<AbwasserTeilstrecke> druckleitungsTeilstrecken)
        {
            // Distinct keeps a section listed twice from having its parts counted twice.
            var einbauteile = druckleitungsTeilstrecken.Select(dts => dts).Distinct().Select(ts => new
            {
                Einbauteile = ts.Einbauteile,
                Teilstrecke = ts
            });

            var result = new List<DruckLeitungsArmaturZeile>();

            foreach (var item in einbauteile)
            {
                foreach (var blubb in item.Einbauteile)
                {
                    var zeta = TryGetZetaWert(item.Teilstrecke, blubb, out var anzahl);
                    // Only parts with a nonzero zeta are listed, so widening reducers and branches
                    // without a connection situation are left out.
                    if (zeta != null && zeta != ZetaWert.Zero)
                    {
                        var zeile = new DruckLeitungsArmaturZeile
                        {
                            ZetaWert = zeta,
                            Produkt = blubb.Produkt,
                            GruppierungsInfo = $"{blubb.BauteilId} [{zeta}]",
                            Anzahl = anzahl
                        };
                        result.Add(zeile);
                    }
                }
            }

            // Rows with the same part id and zeta are merged and their counts summed. Example: two
            // 45° bends with the same id, each with count 1, give one row with count 2.
            return result.GroupBy(l => l.GruppierungsInfo)
                .Select(keyValue => new DruckLeitungsArmaturZeile
                {
                    Anzahl = keyValue.Sum(t => t.Anzahl),
                    Bezeichnung = keyValue.Key,
                    Produkt = keyValue.First().Produkt,
                    ZetaWert = keyValue.First().ZetaWert
                });
        }

        private static ZetaWert? TryGetZetaWert(AbwasserTeilstrecke teilstrecke, Einbauteil einbauteil, out int bauteilAnzahl)
        {
            // Branch segments and reducers count as one part.
            bauteilAnzahl = 1;
            if (einbauteil is VerzweigungsSegment segment)
            {
                return BerechneZetaWert(teilstrecke, segment);
            }

            if (einbauteil is MultiWinkelBauteil bogenStück)
            {
                // A multi-angle part counts as its stored number of bends, and its zeta comes from
                // a fixed angle table.
                bauteilAnzahl = bogenStück.Merkmale.BauteilAnzahl;
                switch (bogenStück.Merkmale.WinkelInGrad)
                {
                    case 15:
                        return new ZetaWert(0.1);
                    case 30:
                        return new ZetaWert(0.3);
                    case 45:
                        return new ZetaWert(0.3);
                    case 70:
                        return new ZetaWert(0.6);
                    case 90:
                        return new ZetaWert(0.5);
                    default:
                        // Any angle not in the table throws, which stops the whole evaluation.
                        throw new Exception($"Internal Error. Unexpected angle {bogenStück.Merkmale.WinkelInGrad:D}");
                }
            }

            if (einbauteil is Reduzierstück reduzierstück)
            {
                var zeta = GetZetaWertVonReduzierStück(reduzierstück, teilstrecke.AuslegungsFließrichtung);
                return zeta;
            }

            // Any other part counts as zero and has no zeta value, so both callers skip it.
            bauteilAnzahl = 0;
            return null;
        }
    }
}
