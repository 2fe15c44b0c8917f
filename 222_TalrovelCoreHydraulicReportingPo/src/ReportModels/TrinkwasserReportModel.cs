/*
 * Builds the data model for the potable-water calculation report from a finished pipe-network
 * design result. The constructor turns the result into sub-report models: flow paths, flushing
 * paths, circulation loops, pressure stages, safety separation stations, sampling points, hygiene
 * sections and flow splitters. It publishes staged progress while doing so. Refresh then narrows
 * these full sets to what the current TrinkwasserReportOptionen select for printing, and builds
 * pipe-section and characteristic-curve models from the selected paths. Sub-models receive this
 * instance and report progress back through SetzeProgressAufFließweg, which shares _progressEvent
 * with Refresh. Any user cancel ends in AbortReportAndThrowCanceledException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Installation;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Extensions;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.UI;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    /// <summary>
    /// Report model for the potable-water printout. It passes itself to its sub-models both as
    /// options provider and as progress incrementer, so they read the live Optionen and advance the
    /// shared progress bar.
    /// </summary>
    [ReportModelRegistration("Trinkwasser Report", "Druckt Trinkwasser-Berechnungsergebnisse", ".DWG", 3, true)]
    public class TrinkwasserReportModel : ReportModel,
                                          ITrinkwasserReportOptionenProvider, ITrinkwasserReportProgressIncrementer
    {
        /// <summary>
        /// Every pressure-stage model, built once in the constructor. DruckStufen is the filtered
        /// view of this set that Refresh recomputes.
        /// </summary>
        private readonly IEnumerable<DruckstufeReportModel> _alleDruckStufen;
        private readonly TrinkwasserOptionen _trinkwasserOptionen;
        private readonly TrinkwasserTeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;
        private readonly ProgressManager _progressManager;
        private readonly IMaterialRepository _materialRepository;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IProductData _productData;
        private readonly Derivat _derivat;
        /// <summary>
        /// Progress of the running Refresh, whose maximum is the number of paths to print. It is
        /// null before the first Refresh and after an abort, and SetzeProgressAufFließweg does
        /// nothing while it is null.
        /// </summary>
        private ProgressEvent _progressEvent;
        private readonly IKennlinienDependencies _kennlinienDependencies;
        /// <summary>
        /// Flow paths already counted in the current Refresh, so repeated reports for the same path
        /// advance the bar only once. Refresh clears it.
        /// </summary>
        private readonly HashSet<IAusgelegterFließweg> _bereitsBerechneteFließwege = new HashSet<IAusgelegterFließweg>();
        /// <summary>
        /// Pressure stages already counted by SetzeProgressAufDruckstufe. It is not cleared in
        /// Refresh, so each stage advances the bar at most once over this object's lifetime.
        /// </summary>
        private readonly HashSet<IDruckstufe> _bereitsBerechneteDruckstufen = new HashSet<IDruckstufe>();

        /// <summary>
        /// Builds every sub-report model up front, publishing progress 1, 3, 7, 8, 9 and 10 of 10
        /// along the way. It throws InvalidUserOperationException when the result has no flow path,
        /// and OperationCanceledByUserException if the user cancels during any UpdateProgress call.
        /// The filtered print sets start out equal to the full sets, and the pipe-section lists
        /// start out empty until the first Refresh.
        /// </summary>
        public TrinkwasserReportModel(
            ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
            StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel stagnationBeiTerminierungsbauteilenValidierungsOptionen,
            TrinkwasserOptionen trinkwasserOptionen,
            TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            ICollection<NutzungsartViewModel> nutzungsartenRepository,
            BerechnungsVorgabenReportModel berechnungsVorgabenReportModel,
            ProgressManager progressManager,
            MeldungslisteReportModel meldungslisteReportModel,
            ICadImageHighlightService cadImageHighlightService,
            INormVolumenstromRepository normVolumenstromRepository,
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            IProductData productData,
            IRaumRepository raumRepository,
            Derivat derivat,
            IPrintServiceUI printServiceUi,
            IComponentRepository bauteilRepository)
        {
            ReportBezeichnung = Properties.Resources.TrinkwasserReportPrintService_Trinkwasserberechnung;

            // Exposes the success flag of the calculation to the report layout as the variable
            // IsCalculationResultValid, so the layout can react to an invalid result.
            AddVariables(new[] { new Field(name: "IsCalculationResultValid", type: typeof(bool), value: trinkwasserAuslegungsErgebnis.HasBeenComputedSuccessfully) });

            _trinkwasserOptionen = trinkwasserOptionen;
            _teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
            _progressManager = progressManager;
            _materialRepository = materialRepository;
            _manufacturerRepository = manufacturerRepository;
            _productData = productData;
            IRaumRepository raumRepository1 = raumRepository;
            _derivat = derivat;
            _kennlinienDependencies =
                new TrinkwasserKennlinienDependencies(
                    materialRepository: materialRepository,
                    manufacturerRepository: manufacturerRepository,
                    technischeDatenRepository: productData.TechnischeDatenRepository,
                    normVolumenstromRepository: normVolumenstromRepository,
                    trinkwasserOptionenFactory: () => trinkwasserOptionen,
                    pwcStrömungsteilerAnalyseResultGetter: null);
            BerechnungsVorgabenReportModel = berechnungsVorgabenReportModel;
            MeldungslisteReportModel = meldungslisteReportModel;

            // Progress runs on a 1–10 scale. After the flow-splitter model, which gets
            // UpdateProgress as a callback, a fresh event is created at value 7 for the remaining
            // steps.
            var reportInitProgress = new ProgressEvent(Properties.Resources.ProgressTitel_ReportInit, 1, 10);
            UpdateProgress(reportInitProgress, 1);
            CreateTrinkwasserhygieneReportModels(trinkwasserAuslegungsErgebnis, trinkwasserOptionen, normVolumenstromRepository);
            UpdateProgress(reportInitProgress, 3);
            CreateStrömungsteilerReportModel(trinkwasserAuslegungsErgebnis, manufacturerRepository, materialRepository, trinkwasserOptionen, normVolumenstromRepository);
            reportInitProgress = new ProgressEvent(Properties.Resources.ProgressTitel_ReportInit, 7, 10);
            UpdateProgress(reportInitProgress, 7);

            // The empty-path check comes after the hygiene and flow-splitter models are built.
            // Those models are therefore created even when this then throws; the false argument is
            // passed on to the exception unchanged.
            if (!trinkwasserAuslegungsErgebnis.Fließwege.Any())
            {
                throw new InvalidUserOperationException("Das Rohrnetz kann nur gedruckt werden, wenn es mindestens einen vollständigen Fließweg enthält.", false);
            }

            int maxZulässigeAusstoßzeit = BerechnungsVorgabenReportModel.StagnationsValidierungsOptionenViewModel.Model.MaxAusstoßzeit.Seconds;

            // Draw-off paths: only PWC/PWH draw-off paths that are not flushing paths. Each gets
            // its own report model, with this passed twice (as options provider and as progress
            // incrementer).
            AlleFließwege = trinkwasserAuslegungsErgebnis.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                                                         .Where(fw => !fw.IstSpülfließweg())
                                                         .Select(
                                                             fließweg => new EntnahmeFließwegReportModel(fließweg, stagnationBeiTerminierungsbauteilenValidierungsOptionen,
                                                                                                         trinkwasserOptionen, teilstreckenBauteilViewModelFactory, this, this,
                                                                                                         cadImageHighlightService, normVolumenstromRepository,
                                                                                                         trinkwasserAuslegungsErgebnis,
                                                                                                         materialRepository, maxZulässigeAusstoßzeit, raumRepository1, bauteilRepository)).ToArray();
            UpdateProgress(reportInitProgress, 8);
            // Looks only at non-flushing draw-off paths. One fire-water path is enough to set the
            // flag.
            HatHydranten = AlleFließwege.Any(fl => fl.Medium == Medium.Löschwasser);
            // Flushing paths are taken from all draw-off path types, not just PWC/PWH ones, and
            // use the same report-model constructor as the normal paths.
            AlleSpülFließwege = trinkwasserAuslegungsErgebnis.Fließwege.OfType<IEntnahmeFließweg>()
                                                             .Where(fw => fw.IstSpülfließweg())
                                                             .Select(
                                                                 fließweg => new EntnahmeFließwegReportModel(fließweg, stagnationBeiTerminierungsbauteilenValidierungsOptionen,
                                                                                                             trinkwasserOptionen, teilstreckenBauteilViewModelFactory, this, this,
                                                                                                             cadImageHighlightService, normVolumenstromRepository,
                                                                                                             trinkwasserAuslegungsErgebnis,
                                                                                                             materialRepository, maxZulässigeAusstoßzeit, raumRepository1, bauteilRepository)).ToArray();
            // Flattens pressure stage → circulation system → circulation loop into one array, one
            // model per loop. Each model also gets the ring mains of the stage that owns it.
            AlleZirkulationsFließwege = trinkwasserAuslegungsErgebnis.Druckstufen
                                                                     .SelectMany(druckstufe => druckstufe.ZirkulationsAnlagen,
                                                                                 (druckstufe, zirkulationsAnlage) => new { druckstufe, zirkulationsAnlage })
                                                                     .SelectMany(a => a.zirkulationsAnlage.ZirkulationsKreise,
                                                                                 (a, zirkulationskreis) => new ZirkulationskreisReportModel(zirkulationskreis, a.zirkulationsAnlage,
                                                                                                                                            a.druckstufe.Ringleitungen,
                                                                                                                                            teilstreckenBauteilViewModelFactory,
                                                                                                                                            trinkwasserOptionen, this, this,
                                                                                                                                            normVolumenstromRepository, trinkwasserAuslegungsErgebnis,
                                                                                                                                            materialRepository, raumRepository, cadImageHighlightService)).ToArray();

            UpdateProgress(reportInitProgress, 9);

            // Normal and flushing paths together, keeping only PWC/PWH paths whose consumer's flow
            // calculation type is not Ignorieren. They are grouped by the consumer's
            // main-component ObjectId and flattened back, then sorted by building, storey and
            // room. OrderBy is stable, so paths with equal location keep their grouped order.
            // Distinct drops models that compare equal.
            AlleFließwegeOhneDurchflussBerechnungsTypIgnorieren = AlleFließwege.Concat(AlleSpülFließwege)
                                                                  .Where(rm => rm.Fließweg is IPwcPwhEntnahmeFließweg
                                                                                  && rm.Fließweg.GetVerbraucher().Merkmale.GetDurchflussBerechnungsTyp() != DurchflussBerechnungsTyp.
                                                                                         Ignorieren)
                                                                  .GroupBy(r => r.Verbraucher.HauptBauteil.ObjectId)
                                                                  .SelectMany(t => t)
                                                                  .OrderBy(t => t.Gebäude)
                                                                  .ThenBy(t => t.Geschoss)
                                                                  .ThenBy(t => t.Raum)
                                                                  .Distinct()
                                                                  .ToArray();

            // One image repository is shared by the pressure-stage and safety-station models built
            // below.
            var nutzungsartImageRepository = new NutzungsartImageRepository(nutzungsartenRepository);

            // The maximum equals the number of pressure stages. Each stage model gets this event
            // and SetzeProgressAufDruckstufe as its callback.
            var druckstufenProgress = new ProgressEvent(Properties.Resources.ProgressTitel_ReportUpdateDruckstufen, 0,
                                                        trinkwasserAuslegungsErgebnis.Druckstufen.Count());
            _alleDruckStufen =
                trinkwasserAuslegungsErgebnis.Druckstufen.Select(druckstufe => new DruckstufeReportModel(druckstufe, trinkwasserOptionen, this, materialRepository,
                                                                                                          nutzungsartImageRepository, druckstufenProgress,
                                                                                                          SetzeProgressAufDruckstufe)).ToArray();
            Sicherheitstrennstationen = GetSicherheitstrennstationReportModels(trinkwasserAuslegungsErgebnis, nutzungsartImageRepository);

            ProbenahmestellenReportModels = GetProbenahmestellenReportModels(trinkwasserAuslegungsErgebnis, raumRepository1);

            // Until the first Refresh, the printable sets equal the full sets.
            Fließwege = AlleFließwege;
            ZirkulationsFließwege = AlleZirkulationsFließwege;
            DruckStufen = _alleDruckStufen;
            SpülFließwege = AlleSpülFließwege;
            FließwegeOhneDurchflussBerechnungsTypIgnorieren = AlleFließwegeOhneDurchflussBerechnungsTypIgnorieren;
            // Pipe-section and characteristic-curve models depend on the selected paths, so only
            // Refresh fills them.
            TeilstreckenBauteile = Array.Empty<TeilstreckenBauteilReportModel>();
            KennlinienBauteile = Array.Empty<ReportModelFürTeilstreckeMitKennlinienBauteilen>();

            // Default options until the print dialog assigns others. Refresh reads them to filter.
            Optionen = TrinkwasserReportOptionen.CreateDefault();

            UpdateProgress(reportInitProgress, 10);

            // Routes print-service progress through this model, so a cancel during printing also
            // aborts the report.
            printServiceUi.PrintProgess += PrintServiceUi_PrintProgess;
        }

        /// <summary>
        /// Sets the value and publishes it, then pumps the UI dispatcher so the bar repaints and a
        /// cancel click can be processed. Only after that is the cancel flag checked. Example:
        /// UpdateProgress(e, 3) shows 3 of 10; if the user pressed cancel meanwhile, the report
        /// aborts and OperationCanceledByUserException propagates.
        /// </summary>
        private void UpdateProgress(ProgressEvent progressEvent, int progressValue)
        {
            progressEvent.ProgressValue = progressValue;
            _progressManager.PublishProgress(progressEvent);
            DoEvents();

            if (progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }
        }

        /// <summary>
        /// Replaces the list with three hygiene sections in a fixed order: combined PWC + PWH
        /// (medium null), then PWC only, then PWH only.
        /// </summary>
        private void CreateTrinkwasserhygieneReportModels(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen trinkwasserOptionen, INormVolumenstromRepository normVolumenstromRepository)
        {
            TrinkwasserHygieneReportModels = new();
            var pwcpwhHygiene = new TrinkwasserHygieneReportModel(trinkwasserAuslegungsErgebnis, trinkwasserOptionen,
                                                                  normVolumenstromRepository, reportAbschnitsAbschnittsName: "Trinkwasserhygiene PWC + PWH", medium: null);
            var pwchygiene = new TrinkwasserHygieneReportModel(trinkwasserAuslegungsErgebnis, trinkwasserOptionen,
                                                               normVolumenstromRepository, reportAbschnitsAbschnittsName: "Trinkwasserhygiene PWC", medium: Medium.PWC);
            var pwchhygiene = new TrinkwasserHygieneReportModel(trinkwasserAuslegungsErgebnis, trinkwasserOptionen,
                                                                normVolumenstromRepository, reportAbschnitsAbschnittsName: "Trinkwasserhygiene PWH", medium: Medium.PWH);

            TrinkwasserHygieneReportModels.Add(pwcpwhHygiene);
            TrinkwasserHygieneReportModels.Add(pwchygiene);
            TrinkwasserHygieneReportModels.Add(pwchhygiene);
        }

        public StrömungsteilerReportModel StrömungsteilerReportModel{ get; set; }

        /// <summary>
        /// The flow-splitter model gets UpdateProgress as a delegate, so it can publish progress
        /// and trigger a cancel abort through this model.
        /// </summary>
        private void CreateStrömungsteilerReportModel(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, IManufacturerRepository manufacturerRepository,
                                                      IMaterialRepository materialRepository, TrinkwasserOptionen trinkwasserOptionen, INormVolumenstromRepository normVolumenstromRepository)
        {
            StrömungsteilerReportModel = new StrömungsteilerReportModel(trinkwasserAuslegungsErgebnis,
                                                                        manufacturerRepository,materialRepository,
                                                                        normVolumenstromRepository,
                                                                        trinkwasserOptionen, _productData.TechnischeDatenRepository, _derivat, UpdateProgress);
        }

        /// <summary>
        /// One model per pressure stage whose start component's parent is a safety separation
        /// station. Each model gets manufacturer logo, QR link, article picture and short texts
        /// when the station has a designed article, plus the pump's current operating point.
        /// Stations without an article get an empty QR string and null for the article-based
        /// fields. The pump and its set product must be present, as they are read without null
        /// checks.
        /// </summary>
        private IEnumerable<SicherheitstrennstationReportModel> GetSicherheitstrennstationReportModels(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, NutzungsartImageRepository nutzungsartImageRepository)
        {
            var produkt = _derivat.Sortiment;
            var listeReportModels = new List<SicherheitstrennstationReportModel>();
            foreach (IDruckstufe? druckstufe in trinkwasserAuslegungsErgebnis.Druckstufen.Where(ds => ds.StartBauteil?.ParentBauteil is ISicherheitsTrennstationBauteil)
                                                                             .Select(ds => ds))
            {
                var sicherheitstrennstation = (ISicherheitsTrennstationBauteil)druckstufe.StartBauteil.ParentBauteil;
                DatanormLink herstellerArtikel = sicherheitstrennstation.AusgelegterArtikel;
                ManufacturerData herstellerData = null;
                if (herstellerArtikel != null)
                {
                    // The manufacturer lookup may yield null; the null-conditional reads below
                    // then leave the manufacturer id and logo null.
                    herstellerData = _manufacturerRepository.TryGetManufacturer((ManufacturerId)herstellerArtikel.HerstellerId);
                }

                Pumpe pumpe = sicherheitstrennstation.Pumpe;
                System.Drawing.Bitmap produktBild = null;

                string modellmanufakturerId = herstellerData?.ManufacturerId;
                BitmapImage herstellerLogo = herstellerData?.TryGetLogo(_manufacturerRepository);

                if (herstellerLogo is not null)
                {
                    // The WPF logo is converted to a System.Drawing bitmap for the report engine.
                    // Despite its name, this variable ends up in HerstellerLogo, not ProduktBild.
                    produktBild = ImageHelper.GetBitmapFromBitmapImage(herstellerLogo);
                }

                IArticle herstellerArticle = null;
                if (herstellerArtikel != null)
                {
                    herstellerArticle = _materialRepository.TryGetArticle(herstellerArtikel.ToArticleLink());
                }

                // Pump values are converted to typed units: delivery head in cm → length →
                // pressure, via FromHeight; flow in l/h → volume flow.
                var sicherheitstrennstationReportModel = new SicherheitstrennstationReportModel(_materialRepository,
                                                                                                druckstufe,
                                                                                                _kennlinienDependencies,
                                                                                                _trinkwasserOptionen, this, nutzungsartImageRepository)
                                                         {
                                                             HerstellerLogo = produktBild,
                                                             QrCode = herstellerArtikel != null
                                                                 ? ArticlesExtensions.TryGetRalmeriaArticlesUrl(modellmanufakturerId, herstellerArtikel.ArtikelId,
                                                                                                          produkt)
                                                                 : "",
                                                             ProduktBild = herstellerArtikel is not null ? _materialRepository.TryGetBitmap(herstellerArtikel.ToArticleLink()) : null,
                                                             Kurztext1 = herstellerArticle?.ShortText1,
                                                             Kurztext2 = herstellerArticle?.ShortText2,
                                                             Pumpenförderdruck = DruckVerlust.FromHeight(Länge.FromCm(pumpe.Merkmale.EingestelltesPumpenProdukt.CurrentOperationPoint.FörderHöheInCm)),
                                                             Pumpenfördermenge = Volumenstrom.FromLtrProH(pumpe.Merkmale.EingestelltesPumpenProdukt.CurrentOperationPoint.VolumenstromInLiterProH)
                                                         };

                listeReportModels.Add(sicherheitstrennstationReportModel);
            }

            return listeReportModels;
        }

        /// <summary>
        /// Finds components flagged as having a sampling point on any flow path, paired with that
        /// path's medium. Distinct on the anonymous pair uses value equality of both members. So a
        /// component reached by several paths of the same medium yields one model, while a
        /// component seen under two media yields two.
        /// </summary>
        private IEnumerable<ProbenahmestellenReportModel> GetProbenahmestellenReportModels(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, IRaumRepository raumRepository) 
        {
            var probenahmestellenReportModel = new List<ProbenahmestellenReportModel>();

            var bauteileMitProbenahmestellen = trinkwasserAuslegungsErgebnis.Fließwege
            .Select(f => new { f, bauteile = f.Bauteile.OfType<IBauteilMitProbenahmeProperty>() })
            .SelectMany(a => a.bauteile, (a, b) => new { a, b })
            .Where(a => a.b.HatProbenahmestelle)
            .Select(a => new { FließwegMedium = a.a.f.Medium, Bauteil = a.b })
            .Distinct().ToArray();

            foreach (var bauteil in bauteileMitProbenahmestellen) 
            {
                var report = new ProbenahmestellenReportModel(bauteil.Bauteil, bauteil.FließwegMedium, _materialRepository, _manufacturerRepository, _derivat, raumRepository);
                probenahmestellenReportModel.Add(report);
            }

            // The models are built eagerly above, but OrderBy is deferred. The sort by Oks is
            // redone each time the stored sequence is enumerated.
            return probenahmestellenReportModel.OrderBy(g => g.Oks);
        }

        public BerechnungsVorgabenReportModel BerechnungsVorgabenReportModel { get; }
        public IEnumerable<EntnahmeFließwegReportModel> Fließwege{ get; private set; }
        public IEnumerable<EntnahmeFließwegReportModel> FließwegeOhneDurchflussBerechnungsTypIgnorieren{ get; }
        public IEnumerable<DruckstufeReportModel> DruckStufen{ get; private set; }
        public IEnumerable<TeilstreckenBauteilReportModel> TeilstreckenBauteile{ get; private set; }
        public IEnumerable<ReportModelFürTeilstreckeMitKennlinienBauteilen> KennlinienBauteile{ get; set; }
        public IEnumerable<EntnahmeFließwegReportModel> AlleFließwege{ get; }
        public IEnumerable<EntnahmeFließwegReportModel> AlleFließwegeOhneDurchflussBerechnungsTypIgnorieren{ get; }
        public IEnumerable<EntnahmeFließwegReportModel> AlleSpülFließwege{ get; }
        public IEnumerable<EntnahmeFließwegReportModel> SpülFließwege{ get; private set; }
        public IEnumerable<ZirkulationskreisReportModel> AlleZirkulationsFließwege{ get; }
        public IEnumerable<ZirkulationskreisReportModel> ZirkulationsFließwege{ get; private set; }
        public IEnumerable<SicherheitstrennstationReportModel> Sicherheitstrennstationen { get; }
        public IEnumerable<ProbenahmestellenReportModel> ProbenahmestellenReportModels  { get; }
        public bool HatHydranten { get; set; }
        public List<TrinkwasserHygieneReportModel> TrinkwasserHygieneReportModels { get; set; }
        public MeldungslisteReportModel MeldungslisteReportModel{ get; }

        public TrinkwasserDimensionierungsOptionenViewModel DimensionierungsOptionen => BerechnungsVorgabenReportModel.DimensionierungsOptionen;

        public ZirkulationsDimensionierungsOptionenViewModel PwhZirkulationsDimensionierungsOptionen => BerechnungsVorgabenReportModel.PwhZirkulationsDimensionierungsOptionen;

        public ZirkulationsDimensionierungsOptionenViewModel PwcZirkulationsDimensionierungsOptionen => BerechnungsVorgabenReportModel.PwcZirkulationsDimensionierungsOptionen;

        /// <summary>
        /// Builds a new display object on each read, turning the stagnation settings into strings.
        /// The maximum PWC temperature is copied unchanged.
        /// </summary>
        public ReportModels.Berechnungsvorgaben.StagnationsValidierungsOptionen StagnationBeiTerminierungsbauteilenValidierungsOptionen =>
            new()
            {
                AusstoßzeitBerechnungsArt = BerechnungsVorgabenReportModel.StagnationsValidierungsOptionenViewModel.Model.AusstoßzeitBerechnungsArt.GetDisplayValue(),
                MaxAusstoßzeit = BerechnungsVorgabenReportModel.StagnationsValidierungsOptionenViewModel.Model.MaxAusstoßzeit.ToString(),
                MaxStagnationszeit = BerechnungsVorgabenReportModel.StagnationsValidierungsOptionenViewModel.Model.MaxStagnationszeit.ToString(),
                MaxPwcTemperatur = BerechnungsVorgabenReportModel.StagnationsValidierungsOptionenViewModel.Model.MaxPwcTemperatur
            };

        /// <summary>
        /// Typed view of the base options. The getter casts, so base.Optionen must hold a
        /// TrinkwasserReportOptionen, or reading throws InvalidCastException.
        /// </summary>
        public TrinkwasserReportOptionen Optionen
        {
            get => (TrinkwasserReportOptionen)base.Optionen;
            set => base.Optionen = value;
        }

        /// <summary>
        /// Recomputes everything printed from the current Optionen. First the normal, circulation
        /// and flushing paths are filtered and materialised. Then a new progress event is published
        /// whose maximum is their total count, e.g. 4 + 2 + 1 = 7. Only after that are the pressure
        /// stages, pipe sections and curve models built. The filters must run first because the
        /// counts size the progress bar, and the section models are derived from the filtered
        /// paths.
        /// </summary>
        public override void Refresh()
        {
            Fließwege = GetZuDruckendeFließwege(AlleFließwege.ToArray()).ToArray();
            ZirkulationsFließwege = GetZuDruckendeZirkulationsFließwege(AlleZirkulationsFließwege.ToArray()).ToArray();
            SpülFließwege = GetZuDruckendeSpülFließwege(AlleSpülFließwege.ToArray()).ToArray();
            // Clearing lets each path advance the new progress event once again.
            _bereitsBerechneteFließwege.Clear();
            var fließwegeCount = Fließwege.Count();
            var zirkulationsfließwegeCount = ZirkulationsFließwege.Count();
            var spülfließwegeCount = SpülFließwege.Count();

            // A cancel still pending on the previous event aborts here, before a new event
            // replaces it.
            if (_progressEvent?.IsCanceled ?? false)
            {
                AbortReportAndThrowCanceledException();
            }

            _progressEvent = new ProgressEvent(Properties.Resources.ProgressTitel_Aktualisiere_Bericht, fließwegeCount + zirkulationsfließwegeCount + spülfließwegeCount);
            _progressManager.PublishProgress(_progressEvent);

            DruckStufen = GetZuDruckendeDruckstufen(_alleDruckStufen).ToArray();
            TeilstreckenBauteile = GetTeilstreckenBauteile(Fließwege).ToArray();
            KennlinienBauteile = GetKennlinienBauteile(Fließwege, ZirkulationsFließwege).ToArray();
        }

        /// <summary>
        /// Ignores the event it receives. It republishes this model's current progress, or a fresh
        /// untitled-count event when no Refresh is running, and aborts when the published event is
        /// marked canceled.
        /// </summary>
        private void PrintServiceUi_PrintProgess(object sender, ProgressEvent e)
        {
            ProgressEvent progressEvent = _progressEvent ?? new ProgressEvent(Properties.Resources.ProgressTitel_Aktualisiere_Bericht);
            _progressManager.PublishProgress(progressEvent);

            if (progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }
        }

        /// <summary>
        /// Callback for sub-models. It advances the Refresh progress once per distinct path and
        /// does nothing when no Refresh event exists. When the value reaches the maximum, the event
        /// is replaced by a "finishing" event. Example: with a maximum of 7, the seventh distinct
        /// path publishes 7/7 and swaps in the finishing event, so later calls are checked against
        /// that new event.
        /// </summary>
        public void SetzeProgressAufFließweg(IAusgelegterFließweg fließweg)
        {
            if (_progressEvent is null)
            {
                return;
            }

            if (_progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }

            // A maximum of 0 (nothing selected) skips counting. The hash set stops a path reported
            // from several sub-models from counting twice.
            if (_progressEvent.ProgressMaximum > 0 && _bereitsBerechneteFließwege.Contains(fließweg) == false)
            {
                try
                {
                    _bereitsBerechneteFließwege.Add(fließweg);
                    _progressEvent.ProgressValue++;
                    _progressEvent.Description = string.Format(Properties.Resources.ProgressTitel_Aktualisiere_Bericht_Fließweg_x, _progressEvent.ProgressValue, _progressEvent.ProgressMaximum);

                    if (_progressEvent.ProgressValue >= _progressEvent.ProgressMaximum)
                    {
                        _progressEvent = new ProgressEvent(Properties.Resources.ProgressTitel_Finishing_Report);
                    }

                    _progressManager.PublishProgress(_progressEvent);
                    DoEvents();
                }
                catch (OperationCanceledByUserException)
                {
                    _progressEvent.IsCanceled = true;
                }

                if (_progressEvent.IsCanceled)
                {
                    AbortReportAndThrowCanceledException();
                }
            }
        }

        /// <summary>
        /// Same counting scheme as SetzeProgressAufFließweg, but on the event passed in by a
        /// pressure-stage model. Replacing it with the finishing event only changes the local
        /// parameter, so the caller keeps its own event.
        /// </summary>
        private void SetzeProgressAufDruckstufe(IDruckstufe druckstufe, ProgressEvent progressEvent)
        {
            if (progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }

            if (progressEvent.ProgressMaximum > 0 && _bereitsBerechneteDruckstufen.Contains(druckstufe) == false)
            {
                try
                {
                    _bereitsBerechneteDruckstufen.Add(druckstufe);
                    progressEvent.ProgressValue++;
                    progressEvent.Description = string.Format(Properties.Resources.ProgressTitel_Updating_Druckstufe, progressEvent.ProgressValue, progressEvent.ProgressMaximum);

                    if (progressEvent.ProgressValue >= progressEvent.ProgressMaximum)
                    {
                        progressEvent = new ProgressEvent(Properties.Resources.ProgressTitel_Finishing_Report);
                    }

                    _progressManager.PublishProgress(progressEvent);
                    DoEvents();
                }
                catch (OperationCanceledByUserException)
                {
                    progressEvent.IsCanceled = true;
                }

                // The flag is cleared on the shared event before aborting, so later calls with the
                // same event do not abort immediately at the first check.
                if (progressEvent.IsCanceled)
                {
                    progressEvent.IsCanceled = false;
                    AbortReportAndThrowCanceledException();
                }
            }
        }

        /// <summary>
        /// Drops the current progress event so the next Refresh starts fresh, tells the base class
        /// to abort the model refresh, then throws. Every cancel path in this class ends here.
        /// </summary>
        private void AbortReportAndThrowCanceledException()
        {
            _progressEvent = null;
            AbortReportModelRefresh();
            throw new OperationCanceledByUserException();
        }

        /// <summary>
        /// The common WPF idiom for letting queued work of higher priority than Background, such as
        /// input and rendering, run before continuing. It needs Application.Current to be set.
        /// </summary>
        private static void DoEvents()
        {
            Application.Current.Dispatcher.Invoke(() => { }, System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Selection rules, in order: no paths → nothing; AlleFließwegeDrucken → all; no filter
        /// text → nothing; otherwise the paths whose LaufendeNummer passes the numeric filter. An
        /// ArgumentException while building the filter from the text yields nothing. The returned
        /// Where is deferred until the caller materialises it.
        /// </summary>
        private IEnumerable<EntnahmeFließwegReportModel> GetZuDruckendeFließwege(
            EntnahmeFließwegReportModel[] alleFließwege)
        {
            if (!alleFließwege.Any())
            {
                return Enumerable.Empty<EntnahmeFließwegReportModel>();
            }

            if (Optionen.AlleFließwegeDrucken)
            {
                return alleFließwege;
            }

            if (Optionen.FließwegFilter is null)
            {
                return Enumerable.Empty<EntnahmeFließwegReportModel>();
            }

            try
            {
                NumericFilterService fließwegFilterService = new NumericFilterService(Optionen.FließwegFilter ?? string.Empty);
                return alleFließwege.Where(f => fließwegFilterService.Pass(f.LaufendeNummer));
            }
            catch (ArgumentException)
            {
                return Enumerable.Empty<EntnahmeFließwegReportModel>();
            }
        }

        /// <summary>
        /// Same rules as GetZuDruckendeFließwege, applied to the flushing paths with the same
        /// FließwegFilter and AlleFließwegeDrucken options.
        /// </summary>
        private IEnumerable<EntnahmeFließwegReportModel> GetZuDruckendeSpülFließwege(EntnahmeFließwegReportModel[] alleFließwege)
        {
            if (!alleFließwege.Any())
            {
                return Enumerable.Empty<EntnahmeFließwegReportModel>();
            }

            if (Optionen.AlleFließwegeDrucken)
            {
                return alleFließwege;
            }

            if (Optionen.FließwegFilter is null)
            {
                return Enumerable.Empty<EntnahmeFließwegReportModel>();
            }

            try
            {
                NumericFilterService fließwegFilterService = new NumericFilterService(Optionen.FließwegFilter ?? string.Empty);
                return alleFließwege.Where(f => fließwegFilterService.Pass(f.LaufendeNummer));
            }
            catch (ArgumentException)
            {
                return Enumerable.Empty<EntnahmeFließwegReportModel>();
            }
        }

        /// <summary>
        /// Same rules again for circulation loops, filtered by their LaufendeNummer through the
        /// shared path filter.
        /// </summary>
        private IEnumerable<ZirkulationskreisReportModel> GetZuDruckendeZirkulationsFließwege(
            ZirkulationskreisReportModel[] alleZirkulationsFließwege)
        {
            if (!alleZirkulationsFließwege.Any())
            {
                return Enumerable.Empty<ZirkulationskreisReportModel>();
            }

            if (Optionen.AlleFließwegeDrucken)
            {
                return alleZirkulationsFließwege;
            }

            if (Optionen.FließwegFilter is null)
            {
                return Enumerable.Empty<ZirkulationskreisReportModel>();
            }

            try
            {
                NumericFilterService fließwegFilterService = new NumericFilterService(Optionen.FließwegFilter ?? string.Empty);
                return alleZirkulationsFließwege.Where(f => fließwegFilterService.Pass(f.LaufendeNummer));
            }
            catch (ArgumentException)
            {
                return Enumerable.Empty<ZirkulationskreisReportModel>();
            }
        }

        /// <summary>
        /// Unlike the path filters, there is no empty or null short-cut: a null DruckstufenFilter
        /// is passed to NumericFilterService as an empty string, and the stage ids are matched
        /// against it.
        /// </summary>
        private IEnumerable<DruckstufeReportModel> GetZuDruckendeDruckstufen(
            IEnumerable<DruckstufeReportModel> alleDruckStufen)
        {
            if (Optionen.AlleDruckstufenDrucken)
            {
                return alleDruckStufen;
            }

            try
            {
                var druckstufenFilterService =
                    new NumericFilterService(Optionen.DruckstufenFilter ?? string.Empty);
                return alleDruckStufen.Where(d => druckstufenFilterService.Pass(d.DruckstufenId));
            }
            catch (ArgumentException)
            {
                return Enumerable.Empty<DruckstufeReportModel>();
            }
        }

        /// <summary>
        /// Section models for the selected draw-off paths, one per distinct section number. The
        /// Select is deferred, so when PrintTeilstrecken is off no model is constructed before the
        /// empty result is returned.
        /// </summary>
        private IEnumerable<TeilstreckenBauteilReportModel> GetTeilstreckenBauteile(
            IEnumerable<EntnahmeFließwegReportModel> zuDruckendeFließwege)
        {
            var teilstrecken = GetAlleTeilstreckenOhneDoppelte(zuDruckendeFließwege).Select(teilstrecke =>
                                                                                                new TeilstreckenBauteilReportModel(teilstrecke,
                                                                                                    _teilstreckenBauteilViewModelFactory, this, _kennlinienDependencies));
            return Optionen.PrintTeilstrecken ? teilstrecken : Enumerable.Empty<TeilstreckenBauteilReportModel>();
        }

        /// <summary>
        /// Curve models for pipe sections with characteristic-curve components, only when
        /// PrintTeilstrecken is on. Draw-off sections use the data of their own design case.
        /// Circulation sections use the PWH circulation operating case when their medium is PWH_C
        /// or PWH, and the PWC circulation case otherwise. Sections the factory returns null for
        /// are dropped, and Union removes models that compare equal across both lists.
        /// </summary>
        private IEnumerable<ReportModelFürTeilstreckeMitKennlinienBauteilen> GetKennlinienBauteile(
            IEnumerable<EntnahmeFließwegReportModel> entnahmeFließwege,
            IEnumerable<ZirkulationskreisReportModel> zirkulationsFließwege)
        {
            if (!Optionen.PrintTeilstrecken)
            {
                return Enumerable.Empty<ReportModelFürTeilstreckeMitKennlinienBauteilen>();
            }

            var kennlinien1 = GetAlleTeilstreckenOhneDoppelte(entnahmeFließwege).ToArray()
                                                                                .Select(
                                                                                    teilstreckenViewModel =>
                                                                                        ReportModelFürTeilstreckeMitKennlinienBauteilen.
                                                                                            TryCreateReportModelFürTeilstreckeMitKennlinienBauteilen(
                                                                                                teilstreckenViewModel.Teilstrecke.AuslegungsFall,
                                                                                                teilstreckenViewModel.Teilstrecke, this,
                                                                                                _kennlinienDependencies))
                                                                                .Where(rp => rp != null).ToArray();

            var kennlinien2 = GetAlleTeilstreckenOhneDoppelte(zirkulationsFließwege).ToList()
                                                                                    .Select(
                                                                                        teilstreckenViewModel =>
                                                                                            ReportModelFürTeilstreckeMitKennlinienBauteilen.
                                                                                                TryCreateReportModelFürTeilstreckeMitKennlinienBauteilen(
                                                                                                    teilstreckenViewModel.Teilstrecke.
                                                                                                        GetTeilstreckenDatenDesBetriebsFalls(
                                                                                                            teilstreckenViewModel.Medium is Medium.PWH_C or Medium.PWH
                                                                                                                ? BetriebsFall.PwhZirkulation
                                                                                                                : BetriebsFall.PwcZirkulation),

                                                                                                    teilstreckenViewModel.Teilstrecke, this,
                                                                                                    _kennlinienDependencies))
                                                                                    .Where(rp => rp != null).ToArray();
            return kennlinien1.Union(kennlinien2).ToList();
        }

        /// <summary>
        /// One section per LaufendeNummer, in ascending number order. OrderBy is stable and GroupBy
        /// keeps the order in which keys first appear, so each group's first element is the
        /// earliest one seen. Example: numbers 3, 1, 3 give section 1, then the first of the two
        /// 3s.
        /// </summary>
        private IEnumerable<EntnahmeTeilstreckenErgebnisReportModel>
            GetAlleTeilstreckenOhneDoppelte(IEnumerable<EntnahmeFließwegReportModel>
                                                entnahmeFließwegReportModels) => entnahmeFließwegReportModels.SelectMany(f => f.EntnahmeTeilstrecken)
                                                                                                             .OrderBy(r => r.LaufendeNummer)
                                                                                                             .GroupBy(t => t.LaufendeNummer)
                                                                                                             .Select(g => g.FirstOrDefault());

        /// <summary>
        /// Same de-duplication for circulation loops: one section per LaufendeNummer in ascending
        /// order, keeping the first occurrence of each number.
        /// </summary>
        private IEnumerable<ZirkulationsTeilstrecke> GetAlleTeilstreckenOhneDoppelte(
            IEnumerable<ZirkulationskreisReportModel>
                zirkulationskreisReportModels) => zirkulationskreisReportModels.SelectMany(f => f.ZirkulationsTeilstrecken)
                                                                               .OrderBy(r => r.LaufendeNummer)
                                                                               .GroupBy(t => t.LaufendeNummer)
                                                                               .Select(g => g.FirstOrDefault());
    }
}
