/*
 * Builds two print models from the hydraulic design. The first describes an underfloor heating
 * manifold: its manufacturer logo, article texts, picture and QR link, its room placement, and one
 * row per heating circuit. Each row gives the outlet number, room, pipe length, heated area,
 * pressure loss and flow rate, and the rows are sorted by outlet. The second describes a heating
 * expansion vessel: it copies the design data of the vessel and its heat generator, the article,
 * the room placement and a chart factory. All values are computed once in the constructors; the
 * repositories are only read.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using System.Linq;
using Talrovel.Ui.Wpf.Graphics;
using System.Drawing;
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    /// <summary>
    /// Report data for one manifold page; the constructor fills every property, and the public
    /// setters allow later overwriting.
    /// </summary>
    public class FußbodenHeizungsVerteilerReportModel
    {
        /// <summary>
        /// heizkreise and the repositories must not be null. When any circuit is given, verteiler
        /// must not be null either, because the outlet count walks its supply segments. derivat is
        /// read only when both a manufacturer and an article number are found.
        /// </summary>
        public FußbodenHeizungsVerteilerReportModel(FußbodenHeizungsVerteiler verteiler, IHydraulischerKreis[] heizkreise, IRaumRepository raumRepository, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, Derivat derivat)
        {
            Bezeichnung = verteiler?.BerechneteBauteilId;
            // The manufacturer is looked up only when the product has a Datanorm link with a
            // manufacturer id; otherwise no logo and no QR code are produced.
            var herstellerdaten = verteiler?.Produkt?.DatanormLink?.HerstellerId != null
                ? manufacturerRepository.TryGetManufacturer(verteiler.Produkt.DatanormLink.HerstellerId)
                : null;

            // The logo and the manufacturer stay null when no manufacturer is found, and that
            // later skips the QR code and article lookups.
            HerstellerLogo = null;
            string hersteller = null;
            string artikelnummer;
            if (herstellerdaten != null)
            {
                // TryGetLogo may give null; a found image is converted to a Bitmap for the report.
                var logo = herstellerdaten.TryGetLogo(manufacturerRepository);
                HerstellerLogo = logo != null ? ImageHelper.GetBitmapFromBitmapImage(logo) : null;
                // The manufacturer id, not a display name, is passed to the QR link builder.
                hersteller = herstellerdaten.ManufacturerId;
            }

            // The article number is read even without a manufacturer, but it is used only when
            // both values are present.
            artikelnummer = verteiler?.AusgelegterArtikel?.ToArticleLink().ArticleNumber;
            // The QR code, both short texts and the picture need a manufacturer and an article
            // number; if either is missing, all four stay null.
            if (hersteller != null && artikelnummer != null)
            {
                var sortiment = derivat.Sortiment;
                QrCode = ArticlesExtensions.TryGetRalmeriaArticlesUrl(hersteller, artikelnummer, sortiment);

                // If the article is not found, the short texts stay null, yet the picture is still
                // requested separately.
                var artikel = materialRepository.TryGetArticle(verteiler.AusgelegterArtikel.ToArticleLink());
                KurzText1 = artikel?.ShortText1;
                KurzText2 = artikel?.ShortText2;
                Produktbild = materialRepository.TryGetBitmap(verteiler.AusgelegterArtikel.ToArticleLink());
            }

            // The manifold's room placement comes from its OKS; an unresolved placement leaves all
            // five location fields null.
            var raumInfo = raumRepository.TryGetRaumInfo(verteiler?.OKS);
            GebäudeNummer = raumInfo?.Gebäude.FormattedId;
            GeschossName = raumInfo?.Geschoss.Name;
            GeschossNummer = raumInfo?.Geschoss.FormattedId;
            RaumNummer = raumInfo?.Raum.FormattedId;
            RaumName = raumInfo?.Raum.Name;

            // The list starts empty so it is not null before the sorted list replaces it at the
            // end.
            FbhVerteilerKreiseReportModels = new List<FbhVerteilerKreiseReportModel>();
            var reportModelList = new List<FbhVerteilerKreiseReportModel>();

            foreach (var heizkreis in heizkreise)
            {
                // Counts the manifold's supply segments after the first until one belongs to this
                // circuit. With segments S0..S3 and the circuit holding S2, S1 raises the count to
                // 2 and S2 stops the loop, so the outlet is 2. A circuit holding none of them ends
                // at the segment count, here 4.
                var abgangsnummer = 1;
                foreach(var Verteileinbauteile in verteiler?.VorlaufSegmente.Skip(1))
                {
                    if (heizkreis.Einbauteile.Contains(Verteileinbauteile))
                    {
                        break;
                    }
                    abgangsnummer++;
                }
                // The consumer may be null; its room is then looked up with a null OKS.
                var verbraucher = heizkreis.TryGetWärmeVerbraucher();
                var verbraucherRaumInfo = raumRepository.TryGetRaumInfo(verbraucher?.OKS);
                var druckVerlust = GetDruckVerlust(heizkreis, verbraucher);
                // Only an underfloor heating consumer supplies pipe length and area; any other or
                // missing consumer gets a row with both set to null.
                if (verbraucher is FußbodenHeizung fbhVerbraucher)
                {
                    // The area is the occupied zone plus the edge zone, or either one alone. For
                    // example, 12.5 and 3 give 15.5 m², only an edge zone of 3 gives 3 m², and
                    // neither gives null.
                    var aufenthaltsZonenFläche = fbhVerbraucher?.Merkmale?.FlächeAufenthaltszone != null ? fbhVerbraucher.Merkmale.FlächeAufenthaltszone.Value : null as double?;
                    if (fbhVerbraucher?.Merkmale?.FlächeRandzone != null)
                    {
                        aufenthaltsZonenFläche = aufenthaltsZonenFläche != null ? aufenthaltsZonenFläche + fbhVerbraucher.Merkmale.FlächeRandzone.Value : fbhVerbraucher.Merkmale.FlächeRandzone.Value;
                    }

                    // Room number and name prefer the placement from the room repository and fall
                    // back to the consumer's own recorded values. The flow rate comes from the
                    // design case of the circuit's last supply section.
                    var reportModel = new FbhVerteilerKreiseReportModel
                    {
                        RaumNummer = verbraucherRaumInfo?.Raum.FormattedId ?? fbhVerbraucher?.Merkmale.RaumNummer,
                        RaumName = verbraucherRaumInfo?.Raum.Name ?? fbhVerbraucher?.Merkmale.Raumbezeichnung,
                        AbgangNummer = abgangsnummer,
                        Länge = fbhVerbraucher?.Merkmale.Länge,
                        Fläche = aufenthaltsZonenFläche != null ? Fläche.FromM2(aufenthaltsZonenFläche.Value) : null as Fläche?,
                        DruckVerlust = druckVerlust,
                        Volumenstrom = heizkreis.LetzteVorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom
                    };
                    reportModelList.Add(reportModel);
                }
                else
                {
                    // Without an underfloor heating consumer, the room can come only from the
                    // repository.
                    var reportModel = new FbhVerteilerKreiseReportModel
                    {
                        RaumNummer = verbraucherRaumInfo?.Raum.FormattedId,
                        RaumName = verbraucherRaumInfo?.Raum.Name,
                        AbgangNummer = abgangsnummer,
                        Länge = null,
                        Fläche = null,
                        DruckVerlust = druckVerlust,
                        Volumenstrom = heizkreis.LetzteVorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom
                    };
                    reportModelList.Add(reportModel); 
                }
            }
            // Sorting by outlet number makes the rows follow the manifold's outlets. OrderBy is
            // stable, so circuits with the same number keep their input order.
            FbhVerteilerKreiseReportModels = reportModelList.OrderBy(z => z.AbgangNummer).ToList();
        }

        /// <summary>
        /// Sums the loss of the parts in the last supply section and the first return section whose
        /// main part is the consumer. The design case of the last supply section is used for both
        /// sections. Each part must be a RohrnetzBauteil, or the cast throws InvalidCastException.
        /// </summary>
        private static DruckVerlust GetDruckVerlust(IHydraulischerKreis heizkreis, IThermischerVerbraucher verbraucher)
        {
            var betriebsFall = heizkreis.LetzteVorlaufTeilstrecke.AuslegungsFall;

            var druckVerlust = DruckVerlust.Zero;
            foreach (var vl in heizkreis.LetzteVorlaufTeilstrecke.Einbauteile
                    .Concat(heizkreis.ErsteRücklaufTeilstrecke.Einbauteile).Where(e => ((RohrnetzBauteil)e).HauptBauteil == verbraucher))
            {
                // When the design case has no hydraulic data, nothing is added, and the result can
                // remain DruckVerlust.Zero.
                var hydr = betriebsFall.TryGetHydraulikDaten();
                if (hydr != null)
                {
                    // Each part's loss is computed with the fluid of that design case.
                    druckVerlust += betriebsFall.BerechneDruckverlust(hydr.Fluid, vl);
                }
            }
            return druckVerlust;
        }

        public string Bezeichnung { get; set; }
        public string GebäudeNummer { get; set; }
        public string GeschossNummer { get; set; }
        public string GeschossName { get; set; }
        public string RaumNummer { get; set; }
        public string RaumName { get; set; }
        public string QrCode { get; set; }
        public Bitmap Produktbild { get; set; }
        public Bitmap HerstellerLogo { get; set; }
        public string KurzText1 { get; set; }
        public string KurzText2 { get; set; }
        public List<FbhVerteilerKreiseReportModel> FbhVerteilerKreiseReportModels { get; set; }
    }

    /// <summary>
    /// Report data for one heating expansion vessel and the heat generator it serves. The settable
    /// values are copied by the three Set helpers, and the get-only values are assigned in the
    /// constructor.
    /// </summary>
    public class HeizungsMembranAusdehnungsGefäßReportModel
    {
        #region Properties

        public Leistung? ThermischerErzeugerLeistung { get; set; }
        public Temperatur? AuslegungsVorlaufTemperatur { get; set; }
        public Temperatur? AuslegungsRücklaufTemperatur { get; set; }
        public Temperatur HöchsteSollwertEinstellungTemperaturregler { get; set; }
        public Verhältnis Frostschutzmittelzusatz { get; set; }
        public Temperatur SicherheitsTemperaturBegrenzer { get; set; }

        public Druck? StatischerDruck { get; set; }
        public Druck? VerdampfungsDruck { get; set; }
        public Druck? VorDruck { get; set; }
        public Druck? SicherheitsVentilAnsprechDruck { get; set; }
        public Druck? EndDruck { get; set; }

        public Volumen? AusdehnungsVolumen { get; set; }
        public Volumen? Wasservorlage { get; set; }
        public Volumen? NennVolumen { get; set; }
        public Druck? MinimalerFüllDruck { get; set; }
        public Druck? MaximalerFüllDruck { get; set; }

        /// <summary>
        /// The bitmap comes from the factory lambda given to _lazyChartImage; the constructor
        /// builds that lambda but does not call KennlinienBitmapFactory itself.
        /// </summary>
        public Bitmap MagKennlinienImage => _lazyChartImage.Bitmap;
        public Volumen? AnlagenVolumen { get; }

        public string Kurztext1 { get; }
        public string Kurztext2 { get; }
        public string ArtikelNummer { get; }

        public string BauteilId { get; }

        public string GebäudeNummer { get; }
        public string GeschossNummer { get; }
        public string Etage { get; }
        public string RaumNummer { get; }
        public string RaumName { get; }

        #endregion

        #region Private Felder und Methoden

        private readonly LazyChartImage _lazyChartImage;

        /// <summary>
        /// Copies the heat generator's design output and temperatures and the vessel's starting
        /// pressures; wärmeErzeuger must not be null.
        /// </summary>
        private void SetAusgangsDaten(HeizungsMembranAusdehnungsGefäß mag, IThermischerErzeugerMitZirkulation wärmeErzeuger)
        {
            ThermischerErzeugerLeistung = wärmeErzeuger.BerechneteLeistung;
            AuslegungsVorlaufTemperatur = wärmeErzeuger.VorlaufTemperatur;
            AuslegungsRücklaufTemperatur = wärmeErzeuger.RücklaufTemperatur;
            // These two values are fixed constants, independent of the vessel and the generator.
            HöchsteSollwertEinstellungTemperaturregler = Temperatur.FromGradC(666);
            Frostschutzmittelzusatz = Verhältnis.FromProzent(66);
            SicherheitsTemperaturBegrenzer = wärmeErzeuger.SicherheitsTemperaturBegrenzung;
            VerdampfungsDruck = mag.VerdampfungsDruck;
            StatischerDruck = mag.StatischerDruck;
        }

        private void SetDruckberechnung(HeizungsMembranAusdehnungsGefäß mag)
        {
            VorDruck = mag.VorDruck;
            SicherheitsVentilAnsprechDruck = mag.SicherheitsVentilAnsprechDruck;
            EndDruck = mag.EndDruck;
        }

        private void SetGefäß(HeizungsMembranAusdehnungsGefäß mag)
        {
            AusdehnungsVolumen = mag.AusdehnungsVolumen;
            // The nominal volume reported is the vessel's minimum nominal volume.
            NennVolumen = mag.MindestNennVolumen;
            MinimalerFüllDruck = mag.MindestFüllDruck;
            MaximalerFüllDruck = mag.MaximalFüllDruck;
            Wasservorlage = mag.Wasservorlage;
        }

        #endregion

        public HeizungsMembranAusdehnungsGefäßReportModel(
            HeizungsMembranAusdehnungsGefäß mag,
            IThermischerErzeugerMitZirkulation wärmeErzeuger,
            IMaterialRepository materialRepository,
            IKennlinienDependencies kennlinienDependencies,
            IRaumRepository raumRepository)
        {
            // The three helpers fill the settable properties; the get-only ones below can only be
            // assigned here in the constructor.
            SetAusgangsDaten(mag, wärmeErzeuger);
            SetDruckberechnung(mag);
            SetGefäß(mag);

            AnlagenVolumen = mag.AnlagenVolumen;

            BauteilId = mag.BauteilId;

            // Article data is read only when there is a Datanorm link. The article number is set
            // even if the article is not found, in which case both short texts stay null.
            if (mag.Produkt?.DatanormLink != null)
            {
                var artikelLink = mag.Produkt.DatanormLink.ToArticleLink();

                var artikel = materialRepository.TryGetArticle(artikelLink);
                if (artikel != null)
                {
                    Kurztext1 = artikel.ShortText1;
                    Kurztext2 = artikel.ShortText2;
                }
                ArtikelNummer = artikelLink.ArticleNumber;
            }

            // An unresolved OKS leaves every location field null.
            var raumInfo = raumRepository.TryGetRaumInfo(mag.OKS);
            GebäudeNummer = raumInfo?.Gebäude.FormattedId;
            GeschossNummer = raumInfo?.Geschoss.FormattedId;
            RaumNummer = raumInfo?.Raum.FormattedId;
            Etage = raumInfo?.Geschoss.Name;
            RaumName = raumInfo?.Raum.Name;

            // The chart shows only the vessel, with no section, operating case or flow path, at
            // 1000 by 400 pixels and without the dashboard button.
            _lazyChartImage = new LazyChartImage(() => KennlinienBitmapFactory.Create(
                    dependencies: kennlinienDependencies,
                    bauteil: mag,
                    teilstrecke: null,
                    betriebsFall: null,
                    width: 1000,
                    height: 400,
                    fließweg: null,
                    ungünstigsterFließwegGetter: null,
                    pwcStrömungsteilerAnalyseResultGetter: null,
                    showDashboardButton: false));
        }
    }
}
