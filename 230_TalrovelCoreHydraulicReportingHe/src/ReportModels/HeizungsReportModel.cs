/*
 * Builds the data behind a heating calculation report from a heating design result. The
 * constructor builds every part in a fixed order and publishes init progress between steps: all
 * circulation paths as report models, the settings lists for consumers, radiators and riser
 * valves, the expansion vessel, pump and underfloor distributor pages, and the default options.
 * Refresh then picks the paths to print by the current options and derives the network and
 * section-component models from them. One shared progress event links Refresh,
 * SetzeProgressAufFließweg and the print-progress handler. A cancel seen by any of them clears
 * that event, aborts the base refresh and throws OperationCanceledByUserException. DoEvents pumps
 * the WPF dispatcher so the progress display and the cancel button stay responsive while this work
 * runs on the UI thread.
 */
namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Threading;

    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Exceptions;
    using Talrovel.Common.Installation;
    using Talrovel.Common.Services;
    using Talrovel.Common.UiServices;
    using Talrovel.Common.UiServices.Progress;
    using Talrovel.Core.CadApi.ImageHighlighting;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
    using Talrovel.Core.Hydraulic.Fluid.Contracts;
    using Talrovel.Core.Hydraulic.Fluid.Services;
    using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
    using Talrovel.Core.Hydraulic.Heizung.Contracts;
    using Talrovel.Core.Hydraulic.Heizung.Model;
    using Talrovel.Core.Hydraulic.Model;
    using Talrovel.Core.Hydraulic.Reporting.Common;
    using Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
    using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle;
    using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Extensions;
    using Talrovel.Core.Material.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.PipeNetwork.Model.Rooms;
    using Talrovel.Material.Articles.Contract;
    using Talrovel.Printing.Contracts;
    using Talrovel.Printing.Contracts.UniversalReportModel;
    using Talrovel.Printing.UI;

    using Application = System.Windows.Application;

    /// <summary>
    /// The heizungs report model.
    /// </summary>
    [ReportModelRegistration("Heizungsreport", "Druckt Heizungsberechnungsergebnisse", ".DWG", 3, true)]
    public class HeizungsReportModel : ReportModel, IHeizungsReportOptionenProvider, IHeizungsReportProgressIncrementer
    {
        #region   member variables

        /// <summary>
        /// Text shown in the Etage column when the room repository finds no room for a component's
        /// OKS, so such rows still have a floor value to sort and group by.
        /// </summary>
        private const string OhneZuordnung = "ohne Zuordnung";

        /// <summary>
        /// Dependencies kept from the constructor, because Refresh and the Create methods use them
        /// again after the constructor has returned.
        /// </summary>
        private readonly HeizungsTeilstreckenBauteilViewModelFactory _teilstreckenBauteilViewModelFactory;
        private readonly IMaterialRepository _materialRepository;
        private readonly HeizungsFließwegViewModelsFactory _heizungsFließwegViewModelsFactory;
        private readonly ProgressManager _progressManager;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IRaumRepository _raumRepository;
        private readonly Derivat _derivat;
        /// <summary>
        /// The design result typed as a heating result. Every list in this model is read from it.
        /// </summary>
        private readonly IHeizungsAuslegungsErgebnis _auslegungsErgebnis;
        /// <summary>
        /// Progress of the refresh/print phase. It is null until the first Refresh, set back to
        /// null by every abort, and replaced by a finishing event once its value reaches the
        /// maximum.
        /// </summary>
        private ProgressEvent _progressEvent;

        #endregion

        #region   construction and finalization

        /// <summary>
        /// All report parts are built here, so building the model can take a while. If the user
        /// cancels during init, the constructor itself throws OperationCanceledByUserException.
        /// auslegungsErgebnis must also implement IHeizungsAuslegungsErgebnis, or the cast below
        /// throws InvalidCastException.
        /// </summary>
        public HeizungsReportModel(
            IAuslegungsErgebnis auslegungsErgebnis,
            HeizungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            IMaterialRepository materialRepository,
            HeizungsFließwegViewModelsFactory heizungsFließwegViewModelsFactory,
            BerechnungsVorgabenReportModel berechnungsBerechnungsVorgabenReportModel,
            ProgressManager progressManager,
            MeldungslisteReportModel meldungslisteReportModel,
            ICadImageHighlightService cadImageHighlightService,
            IKennlinienDependencies kennlinienDependencies,
            IManufacturerRepository manufacturerRepository,
            IRaumRepository raumRepository,
            Derivat derivat,
            IPrintServiceUI printServiceUi)
        {
            _teilstreckenBauteilViewModelFactory = teilstreckenBauteilViewModelFactory;
            _materialRepository = materialRepository;
            _heizungsFließwegViewModelsFactory = heizungsFließwegViewModelsFactory;
            _progressManager = progressManager;
            BerechnungsVorgabenReportModel = berechnungsBerechnungsVorgabenReportModel;
            MeldungslisteReportModel = meldungslisteReportModel;
            _manufacturerRepository = manufacturerRepository;
            _raumRepository = raumRepository;
            _derivat = derivat;

            ReportBezeichnung = Properties.Resources.HeizungsReport_Bezeichung;
            // The success flag is read once and stored as the report variable
            // "IsCalculationResultValid". Later changes to the result do not update it.
            AddVariables(new[] { new Field("IsCalculationResultValid", typeof(bool), auslegungsErgebnis.HasBeenComputedSuccessfully) });
            _auslegungsErgebnis = (IHeizungsAuslegungsErgebnis)auslegungsErgebnis;
            // Init progress runs from 1 to 10 against a maximum of 10. Each UpdateProgress call
            // below can throw on cancel, which stops construction at that point.
            var progressEvent = new ProgressEvent(Properties.Resources.ProgressTitel_ReportInit, progressMaximum: 10);
            UpdateProgress(progressEvent, progressValue: 1);

            // Die AlleFließwege-Liste hat absichtlich keinen Bezug auf den UI-Kontext.
            AlleFließwege = _auslegungsErgebnis.ThermischeVerteilsysteme.SelectMany(u => u.HydraulischeNetze.SelectMany(n => n.ZirkulationsKreise.Cast<IHydraulischerKreis>().Select(
                               hk => new HydraulischerKreisReportModel(n.LaufendeNummer, hk, teilstreckenBauteilViewModelFactory, n.Pumpe, heizungsFließwegViewModelsFactory.CreateÜbergabeAbschnitt(_auslegungsErgebnis, hk, raumRepository), this, cadImageHighlightService, raumRepository, materialRepository)))).ToArray();
            // AlleFließwege holds one report model for each circulation circuit of each hydraulic
            // network of each thermal distribution system. Each model is tagged with its network's
            // running number and pump and receives this object as its progress incrementer.
            // AlleRvFließwege points to the same array, and Refresh filters both selections from
            // AlleFließwege.
            AlleRvFließwege = AlleFließwege;
            // Stays empty until the first Refresh fills it from the chosen paths.
            TeilstreckenBauteile = Array.Empty<HeizungsTeilstreckenBauteilReportModel>();

            // Created before the two Einstellliste methods because both append to it. Consumers
            // come first, then radiators. Each block is sorted by Etage on its own, so the whole
            // list is not sorted.
            VerbraucherEinstellliste = new List<VerbraucherEinstellungReportModel>();

            UpdateProgress(progressEvent, progressValue: 2);
            // The value passed to UpdateProgress marks the step that is about to run, not one that
            // has finished.
            CreateEinstelllisteWärmeVerbraucherOhneHeizflächen();

            UpdateProgress(progressEvent, progressValue: 3);
            CreateEinstelllisteHeizflächen();

            UpdateProgress(progressEvent, progressValue: 4);
            CreateMagAuslegungsSeite(kennlinienDependencies);

            UpdateProgress(progressEvent, progressValue: 5);
            CreateEinstelllisteStrangarmaturen();

            UpdateProgress(progressEvent, progressValue: 6);
            CreateZirkulationspumpeReportModels(kennlinienDependencies);

            // The value jumps from 6 to 8 here, so the pump step counts as two tenths of the init
            // bar.
            UpdateProgress(progressEvent, progressValue: 8);
            CreateFußbodenheizungsverteilerReportModel(_auslegungsErgebnis.HydraulischeKreise);

            UpdateProgress(progressEvent, progressValue: 9);
            // Set last. Refresh reads Optionen, so default options must exist before the first
            // Refresh.
            Optionen = HeizungsReportOptionen.CreateDefault();

            UpdateProgress(progressEvent, progressValue: 10);

            // Links print progress to this model, so the handler can publish the refresh progress
            // during printing and abort by throwing when the user cancels.
            printServiceUi.PrintProgess += PrintServiceUi_PrintProgess;
        }

        #endregion

        #region   properties

        /// <summary>
        /// Sub-report models passed in from outside and exposed unchanged to the report.
        /// </summary>
        public BerechnungsVorgabenReportModel BerechnungsVorgabenReportModel { get; }
        public MeldungslisteReportModel MeldungslisteReportModel { get; }
        /// <summary>
        /// Filled by CreateEinstelllisteWärmeVerbraucherOhneHeizflächen and
        /// CreateEinstelllisteHeizflächen. Rows for valves and fittings carry the owning consumer's
        /// id in ObjectId.
        /// </summary>
        public List<VerbraucherEinstellungReportModel> VerbraucherEinstellliste { get; set; }

        /// <summary>
        /// Einstelllist mit Regulierventilen. Materialien, welche KvInfos geben.
        /// </summary>
        public StrangarmaturEinstellungReportModel[] StrangarmaturenEinstellliste { get; set; }

        /// <summary>
        /// Null until the first Refresh. Each Refresh rebuilds it from the current RvFließwege.
        /// </summary>
        public IEnumerable<HydraulischesNetzReportModel> HydraulischesNetzReportModels { get; set; }

        /// <summary>
        /// Components of every distinct section in the paths chosen for printing, ordered by
        /// section number.
        /// </summary>
        public IEnumerable<HeizungsTeilstreckenBauteilReportModel> TeilstreckenBauteile { get; private set; }

        /// <summary>
        /// Fixed at construction and never filtered. This is the source for both Fließwege and
        /// RvFließwege.
        /// </summary>
        public IEnumerable<HydraulischerKreisReportModel> AlleFließwege { get; }

        public IEnumerable<HydraulischerKreisReportModel> AlleRvFließwege { get; }

        /// <summary>
        ///   Gets the hydraulische fließwege.
        /// </summary>
        public IEnumerable<HydraulischerKreisReportModel> Fließwege { get; private set; }

        /// <summary>
        /// Gets or sets die Rv Fließwege.
        /// </summary>
        public IEnumerable<HydraulischerKreisReportModel> RvFließwege { get; private set; }

        /// <summary>
        ///   Gets the Fußbodenheizungsverteiler.
        /// </summary>
        public IEnumerable<FußbodenHeizungsVerteilerReportModel> FußbodenHeizungsVerteilerReportModels { get; private set; }

        /// <summary>
        ///   Gets or sets the Membranausdehnungsgefäße.
        /// </summary>
        public List<HeizungsMembranAusdehnungsGefäßReportModel> HeizungsMembranAusdehnungsGefäßReportModels { get; set; }

        /// <summary>
        /// One entry per hydraulic network, sorted by the pump's BauteilId.
        /// </summary>
        public List<ZirkulationspumpeReportModel> ZirkulationspumpeReportModels { get; set; }

        /// <summary>
        /// Gives the base options a heating-specific type. The getter casts, so base.Optionen must
        /// hold a HeizungsReportOptionen or null, or the getter throws InvalidCastException.
        /// </summary>
        public new HeizungsReportOptionen Optionen
        {
            get
            {
                return (HeizungsReportOptionen)base.Optionen;
            }

            set
            {
                base.Optionen = value;
            }
        }

        #endregion

        #region   Methods

        /// <summary>
        /// The order matters. The value is published first and the dispatcher is pumped so the
        /// progress window can redraw and handle a cancel click. IsCanceled is checked only after
        /// that, so a cancel made during the pump is seen at once.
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
        ///   Aktuallisiert die Hydraulischen-Fließwege-ReportModelle aus den ViewModels
        /// </summary>
        public override void Refresh()
        {
            // Both selections are filtered from AlleFließwege, each with its own filter and "print
            // all" flag. Both calls throw InvalidUserOperationException when there are no paths.
            // ToArray makes the deferred filter run only once.
            Fließwege = GetZuDruckendeFließwege(AlleFließwege.ToArray(), Optionen.FließwegFilter, Optionen.AlleFließwegeDrucken).ToArray();
            RvFließwege = GetZuDruckendeFließwege(AlleFließwege.ToArray(), Optionen.RvFließwegFilter, Optionen.AlleRvFließwegeDrucken).ToArray();
            // Must follow the RvFließwege assignment, because it reads that property.
            UpdateHydraulischesNetzReportModels();
            // Must follow the Fließwege assignment. Sections are taken only from the paths
            // selected for printing, not from the RV selection.
            TeilstreckenBauteile = GetTeilstreckenBauteile(Fließwege).ToArray();

            // The progress maximum is the number of printed paths times two passes. For example, 5
            // paths give a maximum of 10 increments for SetzeProgressAufFließweg to count through.
            int fließwegeAnzahl = Fließwege.Count();
            int durchgänge = 2;
            // A cancel still pending on the previous refresh's event aborts now, before a new
            // event replaces it and the cancel is lost.
            if (_progressEvent?.IsCanceled ?? false) {
                AbortReportAndThrowCanceledException();
            }
            _progressEvent = new ProgressEvent(Properties.Resources.ProgressTitel_Aktualisiere_Bericht, fließwegeAnzahl * durchgänge);
            _progressManager.PublishProgress(_progressEvent);
        }

        /// <summary>
        /// Hört auf das PrintProgress-Event, veröffentlicht den aktuellen Fortschritt
        /// und bricht den Report ab, wenn der Benutzer abgebrochen hat.
        /// </summary>
        private void PrintServiceUi_PrintProgess(object sender, ProgressEvent e)
        {
            // Publishes this model's own refresh progress rather than the incoming event. When no
            // refresh event exists yet, a new untitled-step event is created on each call.
            var progressEvent = _progressEvent ?? new ProgressEvent(Properties.Resources.ProgressTitel_Aktualisiere_Bericht);
            _progressManager.PublishProgress(progressEvent);
            if (progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }
        }

        /// <summary>
        /// Builds one network model per hydraulic network. Each gets only the RvFließwege whose
        /// NetzNummer equals the network's running number. Networks whose model has no RV paths are
        /// left out, so a filter that picks only paths of network 2 yields a single network model.
        /// </summary>
        private void UpdateHydraulischesNetzReportModels()
        {
            // Die ReportModels mit dem reduzierten RV-Fließwegen überschreiben
            HydraulischesNetzReportModels = _auslegungsErgebnis.ThermischeVerteilsysteme
                                                              .SelectMany(u => u.HydraulischeNetze
                                                                                .Select(hn => new HydraulischesNetzReportModel(hn, RvFließwege.Where(f => f.NetzNummer == hn.LaufendeNummer).ToArray(), _materialRepository)))
                                                              .Where(m => m.AlleRvFließwege.Any())
                                                              .ToArray();
        }

        /// <summary>
        /// The cases are checked in this order: no paths throws, even if the "print all" flag is
        /// off; the flag returns every path; a null filter returns none; otherwise paths are kept
        /// by whether the filter passes their LaufendeNummer.
        /// </summary>
        private IEnumerable<HydraulischerKreisReportModel> GetZuDruckendeFließwege(HydraulischerKreisReportModel[] alleFließwege, string fließwegFilter, bool alleFließwegeDrucken)
        {
            if (!alleFließwege.Any())
            {
                throw new InvalidUserOperationException("Das Rohrnetz kann nur gedruckt werden, wenn es mindestens einen vollständigen hydraulischen Kreis enthält.", false);
            }

            if (alleFließwegeDrucken)
            {
                return alleFließwege;
            }

            if (fließwegFilter == null)
            {
                return Enumerable.Empty<HydraulischerKreisReportModel>();
            }

            // The try covers only building the filter service. A filter string it rejects with
            // ArgumentException gives an empty selection. Pass itself runs later, when the caller
            // enumerates the result.
            try
            {
                var fließwegFilterService = new NumericFilterService(fließwegFilter);
                return alleFließwege.Where(f => fließwegFilterService.Pass(f.LaufendeNummer));
            }
            catch (ArgumentException)
            {
                return Enumerable.Empty<HydraulischerKreisReportModel>();
            }
        }

        /// <summary>
        /// Wraps each distinct section of the given paths in a component report model. The sequence
        /// is lazy, and Refresh materializes it.
        /// </summary>
        private IEnumerable<HeizungsTeilstreckenBauteilReportModel> GetTeilstreckenBauteile(IEnumerable<HydraulischerKreisReportModel> zuDruckendeFließwege)
        {
            return GetAlleTeilstreckenOhneDoppelte(zuDruckendeFließwege)
                .Select(teilstrecke => new HeizungsTeilstreckenBauteilReportModel(teilstrecke, _teilstreckenBauteilViewModelFactory));
        }

        /// <summary>
        /// Sections shared by several paths appear once, keyed by TeilstreckenNummer. Sorting
        /// before grouping keeps the groups in number order, and the first section object of each
        /// number is kept. For example, paths with sections 3,1 and 1,2 give 1,2,3. FirstOrDefault
        /// never yields null here because each group has at least one element.
        /// </summary>
        private IEnumerable<FluidTeilstrecke> GetAlleTeilstreckenOhneDoppelte(IEnumerable<HydraulischerKreisReportModel> fließwege)
        {
            return fließwege.SelectMany(f => f.Teilstrecken)
                            .OrderBy(r => r.Merkmale.TeilstreckenNummer)
                            .GroupBy(t => t.Merkmale.TeilstreckenNummer)
                            .Select(g => g.FirstOrDefault());
        }

        /// <summary>
        /// Public so the path report models, which receive this object, can advance the shared
        /// refresh progress. The circuit argument does not affect the count. It does nothing before
        /// the first Refresh or after an abort, because the event is null then.
        /// </summary>
        public void SetzeProgressAufFließweg(IHydraulischerKreis kreis)
        {
            if (_progressEvent == null)
            {
                return;
            }
            if (_progressEvent.IsCanceled)
            {
                AbortReportAndThrowCanceledException();
            }
            // Counting is skipped for a maximum of 0, which Refresh produces when no paths are
            // printed.
            if (_progressEvent.ProgressMaximum > 0)
            {
                try
                {
                    _progressEvent.ProgressValue++;
                    // The description shows "step x of maximum". For example, the 4th increment of
                    // 10 shows 4 and 10 in the resource text.
                    _progressEvent.Description = string.Format(Properties.Resources.ProgressTitel_Aktualisiere_Bericht_Schritt_x, _progressEvent.ProgressValue, _progressEvent.ProgressMaximum);

                    // Once the last step is reached, the event is swapped for a finishing event.
                    // Later calls and the print handler then work on that new event, which is not
                    // published here.
                    if (_progressEvent.ProgressValue >= _progressEvent.ProgressMaximum)
                    {
                        _progressEvent = new ProgressEvent(Properties.Resources.ProgressTitel_Aktualisiere_Bericht_Fertigstellung);
                    }

                    DoEvents();
                }
                catch (OperationCanceledByUserException)
                {
                    AbortReportAndThrowCanceledException();
                }
            }
        }

        /// <summary>
        /// Clears the shared event first, so later progress calls do nothing and the next Refresh
        /// does not abort again on the stale cancel. It then stops the base refresh and throws to
        /// unwind the caller.
        /// </summary>
        private void AbortReportAndThrowCanceledException()
        {
            _progressEvent = null;
            AbortReportModelRefresh();
            throw new OperationCanceledByUserException();
        }

        /// <summary>
        /// Invoking an empty action at Background priority blocks until the dispatcher has handled
        /// all pending higher-priority work, such as input and rendering. This needs
        /// Application.Current, so it only works inside a running WPF application.
        /// </summary>
        private void DoEvents()
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { return; }));
        }

        /// <summary>
        /// Uses the designed article's two short texts, joined by a line break, when the material
        /// repository can resolve the article. With no designed article, or no match in the
        /// repository, it falls back to the component's DisplayName.
        /// </summary>
        private string GetSafeProduktBezeichnung(IRohrnetzBauteil bauteilMitProdukt)
        {
            var bauteilArtikel = bauteilMitProdukt.AusgelegterArtikel;
            var armaturArtikel = bauteilArtikel == null ? null : _materialRepository.TryGetArticle(bauteilArtikel.ToArticleLink());

            return armaturArtikel == null ? bauteilMitProdukt.DisplayName : (armaturArtikel.ShortText1 + "\n" + armaturArtikel.ShortText2);
        }

        /// <summary>
        /// Returns "n.a." when the valve has no setting, so the Nv column is never empty for these
        /// valves.
        /// </summary>
        private string GetSafeVentilEinstellung(IAufKvWertEinstellbaresHeizungsVentil einstellbaresHeizungsVentil)
        {
            return einstellbaresHeizungsVentil.TryGetVentilEinstellung()?.GetEinstellungAsString() ?? "n.a.";
        }

        /// <summary>
        /// Builds a riser-list row for any valve set by its Kv value. It uses the actual Kv and the
        /// resolved setting and product text, and records the section number it was found on.
        /// </summary>
        private StrangarmaturEinstellungReportModel CreateStrangarmaturEinstellungReportModel(IAufKvWertEinstellbaresHeizungsVentil einstellbaresHeizungsVentil, int teilstreckenNummer)
        {
            return new StrangarmaturEinstellungReportModel
            {
                Bezeichnung = einstellbaresHeizungsVentil.BauteilId,
                KvWert = einstellbaresHeizungsVentil.KvIstWert,
                Nv = GetSafeVentilEinstellung(einstellbaresHeizungsVentil),
                Nennweite = einstellbaresHeizungsVentil.Produkt?.Nennweite, // Das Molli hat einen Kv-Wert, aber keine Nennweite
                Produkt = GetSafeProduktBezeichnung(einstellbaresHeizungsVentil),
                TeilstreckenNummer = teilstreckenNummer
            };
        }

        /// <summary>
        /// Goes through the sections of the design result in order. Each section adds Kv-settable
        /// regulating valves, then volume-flow controllers, then differential-pressure controllers,
        /// then the parent valves of injection-valve segments. Rows keep that order and are not
        /// sorted afterwards.
        /// </summary>
        private void CreateEinstelllisteStrangarmaturen()
        {
            // alle Armaturmaterialen mit KvWert raussuchen
            var alleTeilstrecken       = _auslegungsErgebnis.Teilstrecken;
            var strangarmaturenVentile = new List<StrangarmaturEinstellungReportModel>();
            foreach (var teilstrecke in alleTeilstrecken)
            {
                // Distinct removes a valve listed more than once in the same section. The same
                // valve on two different sections gives two rows.
                var strangregulierventile                       = teilstrecke.Bauteile.OfType<IHeizungsStrangRegulierVentil>().Distinct().ToArray();
                var armaturMaterialienMitKv                     = strangregulierventile.OfType<IAufKvWertEinstellbaresHeizungsVentil>();
                strangarmaturenVentile.AddRange(armaturMaterialienMitKv.Select(einstellbaresHeizungsVentil => CreateStrangarmaturEinstellungReportModel(einstellbaresHeizungsVentil, teilstrecke.Merkmale.TeilstreckenNummer)));

                // Volume-flow controllers get no Kv value. Their setting comes straight from the
                // controller and may be null.
                foreach (var volumenstromRegler in strangregulierventile.OfType<VolumenstromRegler>())
                {
                    var neu = new StrangarmaturEinstellungReportModel
                    {
                        Bezeichnung = volumenstromRegler.BauteilId,
                        KvWert = null,
                        Nv = volumenstromRegler.VentilEinstellung?.GetEinstellungAsString(),
                        Nennweite = volumenstromRegler.Nennweite,
                        Produkt = GetSafeProduktBezeichnung(volumenstromRegler),
                        TeilstreckenNummer = teilstrecke.Merkmale.TeilstreckenNummer
                    };
                    strangarmaturenVentile.Add(neu);
                }

                // Differential-pressure controllers show the target Kv, and the computed setting
                // as text. When no setting can be computed, an empty string is used.
                foreach (var differenzdruckRegler in strangregulierventile.OfType<DifferenzdruckRegler>())
                {
                    var neu = new StrangarmaturEinstellungReportModel
                    {
                        Bezeichnung = differenzdruckRegler.BauteilId,
                        KvWert = differenzdruckRegler.KvSollWert,
                        Nv = differenzdruckRegler.BerechneDifferenzdruckVentileinstellung()?.ToString() ?? string.Empty,
                        Nennweite = differenzdruckRegler.Nennweite,
                        Produkt = GetSafeProduktBezeichnung(differenzdruckRegler),
                        TeilstreckenNummer = teilstrecke.Merkmale.TeilstreckenNummer
                    };
                    strangarmaturenVentile.Add(neu);
                }

                strangarmaturenVentile.AddRange(teilstrecke.Einbauteile.OfType<EinspritzventilSegmentMitDruckverlust>()
                                            .Select(einspritzventilSegment => CreateStrangarmaturEinstellungReportModel(einspritzventilSegment.ParentBauteil, teilstrecke.Merkmale.TeilstreckenNummer)));
            }
            StrangarmaturenEinstellliste = strangarmaturenVentile.ToArray();
        }

        /// <summary>
        /// Handles circuits whose last supply section holds a thermal consumer that is not a
        /// radiator. Each such consumer adds one row, plus one row for its thermostat valve and one
        /// for its return fitting when present. All these rows carry the consumer's id as ObjektId.
        /// </summary>
        private void CreateEinstelllisteWärmeVerbraucherOhneHeizflächen()
        {
            var verbraucherBilanzEinträge = new List<VerbraucherEinstellungReportModel>();
            foreach (var hk in _auslegungsErgebnis.HydraulischeKreise.Where(hk => hk.LetzteVorlaufTeilstrecke.Bauteile.OfType<ThermischerVerbraucher>().Except(hk.LetzteVorlaufTeilstrecke.Bauteile.OfType<Heizfläche>()).Any()))
            {
                // Single requires exactly one thermal consumer in that section. More than one
                // throws InvalidOperationException.
                var verbraucher                      = hk.LetzteVorlaufTeilstrecke.Bauteile.OfType<ThermischerVerbraucher>().Single();
                var thermostatventil                 = hk.LetzteVorlaufTeilstrecke.Bauteile.OfType<IThermostatventil>().FirstOrDefault();
                var rücklaufVerschraubung            = hk.ErsteRücklaufTeilstrecke.Bauteile.OfType<Rücklaufverschraubung>().FirstOrDefault();
                // Taken from the consumer's own built-in parts, unlike the valve above, which
                // comes from the section. Only this one feeds the consumer row's Kv column.
                var thermostatventilMitDifferenzdruck = verbraucher.Einbauteile.OfType<IThermostatventil>().FirstOrDefault();
                // The room lookup uses the consumer's OKS. A miss leaves room name and number null
                // and sets the floor to OhneZuordnung.
                var raumInfo                         = _raumRepository.TryGetRaumInfo(verbraucher.OKS);

                // Verbraucher
                var verbraucherEinstellungReportModel = new VerbraucherEinstellungReportModel
                {
                    Bezeichnung   = verbraucher.BauteilId,
                    Leistung      = verbraucher.Leistung,
                    KvWert        = thermostatventilMitDifferenzdruck?.KvSollWert?.InM3ProH.ToString("F2") ?? string.Empty,
                    ObjektId      = verbraucher.BauteilId,
                    RaumName      = raumInfo?.Raum.Name,
                    RaumNummer    = raumInfo?.Raum.FormattedId,
                    Etage         = raumInfo != null ? raumInfo?.Geschoss.FormattedId : OhneZuordnung
                };
                verbraucherBilanzEinträge.Add(verbraucherEinstellungReportModel);

                // Optional: Thermostatventile
                if (thermostatventil != null)
                {
                    var thermostatventilRaumInfo = _raumRepository.TryGetRaumInfo(thermostatventil.OKS);
                    // Volume-flow thermostat valves have no Kv column value. Every other
                    // thermostat valve is cast to StatischesThermostatventil, and any other
                    // implementation throws InvalidCastException.
                    if (thermostatventil is ThermostatventilMitVolumenstromRegler thermostatventilMitVolumenstromRegler)
                    {
                        var thermostatventilEinstellungReportModel = new VerbraucherEinstellungReportModel
                        {
                            KvWert                 = string.Empty,
                            Bezeichnung            = thermostatventil.BauteilId,
                            Produktbezeichnung     = GetSafeProduktBezeichnung(thermostatventil),
                            Nv                     = thermostatventilMitVolumenstromRegler.VentilEinstellung?.GetEinstellungAsString(),
                            ObjektId               = verbraucher.BauteilId,
                            RaumName               = thermostatventilRaumInfo?.Raum.Name,
                            RaumNummer             = thermostatventilRaumInfo?.Raum.FormattedId,
                            Etage                  = thermostatventilRaumInfo != null ? thermostatventilRaumInfo?.Geschoss.FormattedId : OhneZuordnung
                        };
                        verbraucherBilanzEinträge.Add(thermostatventilEinstellungReportModel);
                    }
                    else
                    {
                        var statischesThermostatventil = (StatischesThermostatventil)thermostatventil;
                        var thermostatventilEinstellungReportModel = new VerbraucherEinstellungReportModel
                        {
                            KvWert                 = statischesThermostatventil.KvIstWert?.InM3ProH.ToString("F2"),
                            Bezeichnung            = thermostatventil.BauteilId,
                            Produktbezeichnung     = GetSafeProduktBezeichnung(thermostatventil),
                            ObjektId               = verbraucher.BauteilId,
                            Nv                     = GetSafeVentilEinstellung(statischesThermostatventil),
                            RaumName               = thermostatventilRaumInfo?.Raum.Name,
                            RaumNummer             = thermostatventilRaumInfo?.Raum.FormattedId,
                            Etage                  = thermostatventilRaumInfo != null ? thermostatventilRaumInfo?.Geschoss.FormattedId : OhneZuordnung
                        };
                        verbraucherBilanzEinträge.Add(thermostatventilEinstellungReportModel);
                    }
                }

                // Optional: Rücklaufverschraubung
                if (rücklaufVerschraubung != null)
                {
                    var rücklaufVerschraubungRaumInfo = _raumRepository.TryGetRaumInfo(rücklaufVerschraubung.OKS);
                    var rücklaufVerschraubungEinstellungReportModel = new VerbraucherEinstellungReportModel
                    {
                        KvWert             = rücklaufVerschraubung.KvIstWert?.InM3ProH.ToString("F2"),
                        Bezeichnung        = rücklaufVerschraubung.BauteilId,
                        Produktbezeichnung = GetSafeProduktBezeichnung(rücklaufVerschraubung),
                        Nv                 = GetSafeVentilEinstellung(rücklaufVerschraubung),
                        ObjektId           = verbraucher.BauteilId,
                        RaumName           = rücklaufVerschraubungRaumInfo?.Raum.Name,
                        RaumNummer         = rücklaufVerschraubungRaumInfo?.Raum.FormattedId,
                        Etage              = rücklaufVerschraubungRaumInfo != null ? rücklaufVerschraubungRaumInfo?.Geschoss.FormattedId : OhneZuordnung
                    };
                    verbraucherBilanzEinträge.Add(rücklaufVerschraubungEinstellungReportModel);
                }
            }

            // OrderBy is stable, so rows of one floor keep the order consumer, thermostat valve,
            // return fitting. Floors are compared as strings, and a null Etage sorts first.
            VerbraucherEinstellliste.AddRange(verbraucherBilanzEinträge.OrderBy(g => g.Etage).ToArray());
        }

        /// <summary>
        /// Same row pattern as for consumers, but for radiators. It can also add underfloor return
        /// fittings and underfloor thermostat valves. Room and floor come from the radiator's own
        /// data unless the radiators span more than one OKS.
        /// </summary>
        private void CreateEinstelllisteHeizflächen()
        {
            var verbraucherBilanzEinträge = new List<VerbraucherEinstellungReportModel>();

            // True only when the radiators of all circuits together have at least two distinct OKS
            // values. For example, if all radiators share one OKS, every row takes room and floor
            // from the radiator's Merkmale, with no repository lookup.
            var mehrereOksVorhanden = _auslegungsErgebnis.HydraulischeKreise.SelectMany(hk => hk.LetzteVorlaufTeilstrecke.Bauteile.OfType<Heizfläche>()).Select(hf => hf.OKS).ToArray().Distinct().Count() > 1;

            foreach (var hk in _auslegungsErgebnis.HydraulischeKreise.Where(hk => hk.LetzteVorlaufTeilstrecke.Bauteile.OfType<Heizfläche>().Any()))
            {
                var heizfläche                      = hk.LetzteVorlaufTeilstrecke.Bauteile.OfType<Heizfläche>().Single();
                // Unlike the consumer list, valves and fittings here are taken from the sections'
                // built-in parts, not from their components.
                var thermostatventil                = hk.LetzteVorlaufTeilstrecke.Einbauteile.OfType<IThermostatventil>().FirstOrDefault();
                var rücklaufVerschraubung           = hk.ErsteRücklaufTeilstrecke.Einbauteile.OfType<Rücklaufverschraubung>().FirstOrDefault();
                var rücklaufVerschraubungFußboden   = hk.ErsteRücklaufTeilstrecke.Einbauteile.OfType<FußbodenheizungsRücklaufverschraubung>().FirstOrDefault();
                var thermostatventilFußboden        = hk.LetzteVorlaufTeilstrecke.Einbauteile.OfType<FußbodenheizungsThermostatventil>().FirstOrDefault();
                // Read from the radiator's built-in parts. It feeds the Kv and Nv columns of the
                // radiator row.
                var statischesHeizungsRegulierventil = heizfläche.Einbauteile.OfType<StatischesHeizungsRegulierVentil>().FirstOrDefault();

                // otp21296 Da wir auch NodeVerknüpfte Räume nutzen (vgl. otp19429), müssen wir in den Räumen
                //          des Reports anfragen, ob es mehrere OKS überhaupt gibt.
                RaumInfo heizflächenRaumInfo = null;
                if (mehrereOksVorhanden)
                {
                    // Looked up only in the multi-OKS case, because otherwise the radiator's own
                    // room data is used.
                    heizflächenRaumInfo = _raumRepository.TryGetRaumInfo(heizfläche.OKS);
                }

                // Heizfläche
                var verbraucherEinstellungReportModel = new VerbraucherEinstellungReportModel
                {
                    VerbraucherNummer = heizfläche.Merkmale.HeizflächenNummer,
                    Produktbezeichnung = heizfläche.Merkmale.KurzText1 + " " +  heizfläche.Merkmale.KurzText2,
                    Bezeichnung        = heizfläche.BauteilId,
                    Leistung           = heizfläche.Leistung,
                    KvWert             = (statischesHeizungsRegulierventil?.KvIstWert ?? statischesHeizungsRegulierventil?.KvSollWert)?.InM3ProH.ToString("F2") ?? string.Empty,
                    Nv                 = statischesHeizungsRegulierventil?.VentilEinstellung?.GetEinstellungAsString(),
                    ObjektId           = heizfläche.BauteilId,
                    RaumName           = mehrereOksVorhanden == false ? heizfläche.Merkmale.Raumbezeichnung : heizflächenRaumInfo?.Raum.Name,
                    RaumNummer         = mehrereOksVorhanden == false ? heizfläche.Merkmale.RaumNummer : heizflächenRaumInfo?.Raum.FormattedId,
                    Etage              = mehrereOksVorhanden == false ? heizfläche.Merkmale.Etage : (heizflächenRaumInfo != null ? heizflächenRaumInfo?.Geschoss.FormattedId : OhneZuordnung)
                };
                verbraucherBilanzEinträge.Add(verbraucherEinstellungReportModel);

                // Optional: Thermostatventile
                if (thermostatventil != null)
                {
                    var thermostatventilRaumInfo = _raumRepository.TryGetRaumInfo(thermostatventil.OKS);
                    if (thermostatventil is ThermostatventilMitVolumenstromRegler thermostatventilMitVolumenstromRegler)
                    {
                        var thermostatventilEinstellungReportModel = new VerbraucherEinstellungReportModel
                        {
                            KvWert                 = string.Empty,
                            Bezeichnung            = thermostatventil.BauteilId,
                            Produktbezeichnung     = GetSafeProduktBezeichnung(thermostatventil),
                            Nv                     = thermostatventilMitVolumenstromRegler.VentilEinstellung?.GetEinstellungAsString(),
                            ObjektId               = heizfläche.BauteilId,
                            RaumName               = mehrereOksVorhanden == false ? heizfläche.Merkmale.Raumbezeichnung : thermostatventilRaumInfo?.Raum.Name,
                            RaumNummer             = mehrereOksVorhanden == false ? heizfläche.Merkmale.RaumNummer : thermostatventilRaumInfo?.Raum.FormattedId,
                            Etage                  = mehrereOksVorhanden == false ? heizfläche.Merkmale.Etage : (thermostatventilRaumInfo != null ? thermostatventilRaumInfo?.Geschoss.FormattedId : OhneZuordnung)
                        };
                        verbraucherBilanzEinträge.Add(thermostatventilEinstellungReportModel);
                    }
                    else
                    {
                        var statischesThermostatventil = (StatischesThermostatventil)thermostatventil;
                        var thermostatventilEinstellungReportModel = new VerbraucherEinstellungReportModel
                        {
                            KvWert                 = statischesThermostatventil.KvIstWert?.InM3ProH.ToString("F2"),
                            Bezeichnung            = thermostatventil.BauteilId,
                            Produktbezeichnung     = GetSafeProduktBezeichnung(thermostatventil),
                            ObjektId               = heizfläche.BauteilId,
                            Nv                     = GetSafeVentilEinstellung(statischesThermostatventil),
                            RaumName               = mehrereOksVorhanden == false ? heizfläche.Merkmale.Raumbezeichnung : thermostatventilRaumInfo?.Raum.Name,
                            RaumNummer             = mehrereOksVorhanden == false ? heizfläche.Merkmale.RaumNummer : thermostatventilRaumInfo?.Raum.FormattedId,
                            Etage                  = mehrereOksVorhanden == false ? heizfläche.Merkmale.Etage : (thermostatventilRaumInfo != null ? thermostatventilRaumInfo?.Geschoss.FormattedId : OhneZuordnung)
                        };
                        verbraucherBilanzEinträge.Add(thermostatventilEinstellungReportModel);
                    }
                }

                // Optional: Rücklaufverschraubung
                if (rücklaufVerschraubungFußboden != null)
                {
                    var rücklaufVerschraubungFußbodenRaumInfo = _raumRepository.TryGetRaumInfo(rücklaufVerschraubungFußboden.OKS);
                    var rücklaufVerschraubungEinstellungReportModel = new VerbraucherEinstellungReportModel
                    {
                        KvWert             = rücklaufVerschraubungFußboden.Rücklaufverschraubung.KvIstWert?.InM3ProH.ToString("F2"),
                        Bezeichnung        = rücklaufVerschraubungFußboden .BauteilId,
                        Produktbezeichnung = GetSafeProduktBezeichnung(rücklaufVerschraubungFußboden.Rücklaufverschraubung),
                        Nv                 = GetSafeVentilEinstellung(rücklaufVerschraubungFußboden.Rücklaufverschraubung),
                        ObjektId           = heizfläche.BauteilId,
                        RaumName           = mehrereOksVorhanden == false ? heizfläche.Merkmale.Raumbezeichnung : rücklaufVerschraubungFußbodenRaumInfo?.Raum.Name,
                        RaumNummer         = mehrereOksVorhanden == false ? heizfläche.Merkmale.RaumNummer : rücklaufVerschraubungFußbodenRaumInfo?.Raum.FormattedId,
                        Etage              = mehrereOksVorhanden == false ? heizfläche.Merkmale.Etage : (rücklaufVerschraubungFußbodenRaumInfo != null ? rücklaufVerschraubungFußbodenRaumInfo?.Geschoss.FormattedId : OhneZuordnung)
                    };
                    verbraucherBilanzEinträge.Add(rücklaufVerschraubungEinstellungReportModel);
                }

                // Optional: Rücklaufverschraubung
                if (rücklaufVerschraubung != null)
                {
                    var rücklaufVerschraubungRaumInfo = _raumRepository.TryGetRaumInfo(rücklaufVerschraubung.OKS);
                    var rücklaufVerschraubungEinstellungReportModel = new VerbraucherEinstellungReportModel
                    {
                        KvWert             = rücklaufVerschraubung.KvIstWert?.InM3ProH.ToString("F2"),
                        Bezeichnung        = rücklaufVerschraubung.BauteilId,
                        Produktbezeichnung = GetSafeProduktBezeichnung(rücklaufVerschraubung),
                        Nv                 = GetSafeVentilEinstellung(rücklaufVerschraubung),
                        ObjektId           = heizfläche.BauteilId,
                        RaumName           = mehrereOksVorhanden == false ? heizfläche.Merkmale.Raumbezeichnung : rücklaufVerschraubungRaumInfo?.Raum.Name,
                        RaumNummer         = mehrereOksVorhanden == false ? heizfläche.Merkmale.RaumNummer : rücklaufVerschraubungRaumInfo?.Raum.FormattedId,
                        Etage              = mehrereOksVorhanden == false ? heizfläche.Merkmale.Etage : (rücklaufVerschraubungRaumInfo != null ? rücklaufVerschraubungRaumInfo?.Geschoss.FormattedId : OhneZuordnung)
                    };
                    verbraucherBilanzEinträge.Add(rücklaufVerschraubungEinstellungReportModel);
                }

                // Optional: Fussbodenheizung
                if (thermostatventilFußboden != null)
                {
                    var thermostatventilRaumInfo = _raumRepository.TryGetRaumInfo(thermostatventilFußboden.OKS);
                    var thermostatventilEinstellungReportModel = new VerbraucherEinstellungReportModel
                    {
                        KvWert             = thermostatventilFußboden.Thermostatventil.KvIstWert?.InM3ProH.ToString("F2"),
                        Bezeichnung        = thermostatventilFußboden.BauteilId,
                        Produktbezeichnung = GetSafeProduktBezeichnung(thermostatventilFußboden.Thermostatventil),
                        Nv                 = GetSafeVentilEinstellung(thermostatventilFußboden.Thermostatventil),
                        ObjektId           = heizfläche.BauteilId,
                        RaumName           = mehrereOksVorhanden == false ? heizfläche.Merkmale.Raumbezeichnung : thermostatventilRaumInfo?.Raum.Name,
                        RaumNummer         = mehrereOksVorhanden == false ? heizfläche.Merkmale.RaumNummer : thermostatventilRaumInfo?.Raum.FormattedId,
                        Etage              = mehrereOksVorhanden == false ? heizfläche.Merkmale.Etage : (thermostatventilRaumInfo != null ? thermostatventilRaumInfo?.Geschoss.FormattedId : OhneZuordnung)
                    };
                    verbraucherBilanzEinträge.Add(thermostatventilEinstellungReportModel);
                }
            }

            // Radiator rows are sorted as one block and appended after the consumer rows, so the
            // combined list is sorted only within each block.
            VerbraucherEinstellliste.AddRange(verbraucherBilanzEinträge.OrderBy(g => g.Etage).ToArray());
        }

        /// <summary>
        /// Builds one report model per underfloor distributor, holding all circuits that contain
        /// that distributor. When no circuit contains one, it returns early and
        /// FußbodenHeizungsVerteilerReportModels stays null.
        /// </summary>
        private void CreateFußbodenheizungsverteilerReportModel(IEnumerable<IHydraulischerKreis> auslegungsErgebnisHydraulischeKreise)
        {
            // Materialized once so the check and the grouping below do not enumerate the source
            // twice.
            IHydraulischerKreis[] hydraulischeKreise = auslegungsErgebnisHydraulischeKreise as IHydraulischerKreis[] ?? auslegungsErgebnisHydraulischeKreise.ToArray();
            if (!hydraulischeKreise.Any(hk => hk.Bauteile.OfType<FußbodenHeizungsVerteiler>().Any()))
            {
                // ReSharper disable once RedundantJumpStatement
                return;
            }

            // SingleOrDefault throws InvalidOperationException if one circuit contains more than
            // one distributor. Circuits without a distributor get a null key and are dropped by
            // the filter.
            var verteilerGruppen = hydraulischeKreise
                .GroupBy(h => h.Bauteile.OfType<FußbodenHeizungsVerteiler>().SingleOrDefault())
                .Where(gr => gr.Key != null);

            var verteilerList = new List<FußbodenHeizungsVerteilerReportModel>();
            foreach (var gr in verteilerGruppen)
            {
                var key  = gr.Key;
                var kreise = gr;
                var verteilerReportModel = new FußbodenHeizungsVerteilerReportModel(key, kreise.ToArray(), _raumRepository, _materialRepository, _manufacturerRepository, _derivat);
                verteilerList.Add(verteilerReportModel);
            }

            FußbodenHeizungsVerteilerReportModels = verteilerList;
        }

        /// <summary>
        /// Adds one expansion-vessel page per vessel found on the end paths of each thermal
        /// circulation plant, paired with that plant's heat generator. Distinct works only within
        /// one plant, so a vessel reached from two plants appears twice.
        /// </summary>
        private void CreateMagAuslegungsSeite(IKennlinienDependencies kennlinienDependencies)
        {
            HeizungsMembranAusdehnungsGefäßReportModels = new List<HeizungsMembranAusdehnungsGefäßReportModel>();

            foreach (var thermischeZirkulationsAnlage in _auslegungsErgebnis.ThermischeZirkulationsAnlagen)
            {
                foreach (var gefäß in thermischeZirkulationsAnlage.EndständigeFließwege.SelectMany(bt => bt.Bauteile.OfType<HeizungsMembranAusdehnungsGefäß>()).Distinct())
                {
                    var erzeuger = thermischeZirkulationsAnlage.ThermischerErzeuger;

                    var gefäßReportModel = new HeizungsMembranAusdehnungsGefäßReportModel(gefäß, erzeuger, _materialRepository, kennlinienDependencies, _raumRepository);
                    HeizungsMembranAusdehnungsGefäßReportModels.Add(gefäßReportModel);
                }
            }
        }

        /// <summary>
        /// Adds one pump page per hydraulic network. The network's first circulation circuit is
        /// used as the reference path for the hand-over section and the page.
        /// </summary>
        private void CreateZirkulationspumpeReportModels(IKennlinienDependencies kennlinienDependencies)
        {
            var listZp = new List<ZirkulationspumpeReportModel>();
            foreach (var th in _auslegungsErgebnis.ThermischeVerteilsysteme)
            {
                foreach (var hn in th.HydraulischeNetze)
                {
                    var pumpe = hn.Pumpe;
                    // First throws InvalidOperationException for a network without circulation
                    // circuits.
                    var erstenZirkulationskreis = hn.ZirkulationsKreise.Cast<IHydraulischerKreis>().First();
                    var abschnitt = _heizungsFließwegViewModelsFactory.CreateÜbergabeAbschnitt(_auslegungsErgebnis, erstenZirkulationskreis, _raumRepository);
                    var zpReportModel = new ZirkulationspumpeReportModel(pumpe, _manufacturerRepository, _materialRepository, hn.LaufendeNummer, erstenZirkulationskreis, _teilstreckenBauteilViewModelFactory, abschnitt, kennlinienDependencies, _raumRepository, _derivat);
                    listZp.Add(zpReportModel);
                }
            }

            // Sorted by BauteilId, so the page order follows pump ids, not networks or systems.
            ZirkulationspumpeReportModels = listZp.OrderBy(z => z.BauteilId).ToList();
        }

        #endregion
    }
}
