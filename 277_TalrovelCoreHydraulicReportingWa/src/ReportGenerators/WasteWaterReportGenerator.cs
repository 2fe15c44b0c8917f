/*
 * Builds the data model behind the wastewater design report from one computed design result, as
 * named tables of records and fields. CreateReportDataModel is the entry point. It calls the table
 * builders in a fixed order and publishes progress on a scale of 0 to 10 between the stages. It
 * then wraps all tables and a few top-level fields into a WasteWaterReportDataModel. Most builders
 * also create an all-null record with the same fields for their table; for that, the record method
 * is called with no arguments. The flow path tables filter their records through
 * ZuDruckendeFließwege, which reads the model stored at the end of CreateReportDataModel.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Utilities;
using Talrovel.Common.Utilities.Services;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.Reports;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ViewModels;
using Talrovel.Core.Hydraulic.Resources;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.CustomControls.RalmeriaWebAccess.Events;
using Talrovel.Core.Hydraulic.UI.Abwasser.Resources;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.CustomControls;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.CustomControls.Tree.ViewModel;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Ui.Wpf.ViewBase.Commands;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.Properties;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators
{
    /// <summary>
    /// Collects the report tables for one design result. Apart from the report data model, every
    /// field is set once in the constructor, so one instance serves one result and one report. The
    /// instance passes itself to the lazy image objects it creates for flow paths and lifting
    /// station curves.
    /// </summary>
    internal class WasteWaterReportGenerator : IReportGenerator
    {
        private readonly AbwasserOptionen _abwasserOptions;
        private readonly IEnumerable<IMessage> _messages;
        /// <summary>
        /// Holds the wastewater-specific view of the design result, obtained by the cast in the
        /// constructor. Almost every table builder below reads sections, flow paths or results from
        /// it.
        /// </summary>
        private readonly IAbwasserAuslegungsErgebnis _abwasserAuslegungsErgebnis;
        private readonly IDocumentDataRepository _abwasserOptionenRepository;
        /// <summary>
        /// Called anew on each use in TryGetRohrBezeichnung, so each row of the pipes and
        /// insulation table asks a freshly created provider for its default pipe sequence. It is
        /// also handed to the options editor view model built for that table.
        /// </summary>
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
        private readonly IAktiveRohrfolgenRepository _aktiveRohrfolgenRepository;
        private readonly IProductData _productData;
        private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper;
        private readonly ProgressManager _progressManager;
        private readonly IMaterialRepository _materialRepository;
        private readonly IMessageGroupProvider _messageGroupProvider;
        private readonly ICadImageHighlightService _cadImageHighlightService;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly RegenspendenPositionsInfo _regenspendenPositionsInfo;
        private readonly RegenwasserOptionen _regenwasserOptions;
        private readonly IReadOnlyEntwässserungsflächenCollection _readableEntwässerungsflächenRepository;
        private readonly IRaumRepository _raumRepository;
        private readonly IRohrfolgeErmittler _rohrfolgeErmittler;
        private readonly string _documentName;
        private readonly IGefiltertesPickerDataRepository _pickerDataRepository;
        private readonly Derivat _derivat;
        /// <summary>
        /// Parses the user's flow path filter text into path numbers for ZuDruckendeFließwege.
        /// </summary>
        private readonly IntegerCollectionToStringConverter _integerCollectionToStringConverter = new IntegerCollectionToStringConverter();
        /// <summary>
        /// The only field assigned after construction. It stays null until CreateReportDataModel
        /// has built the model, so ZuDruckendeFließwege, RecordFilter and IncrementProgress must
        /// not run before that point.
        /// </summary>
        private WasteWaterReportDataModel _wasteWaterReportDataModel;
        /// <summary>
        /// Postal code and place from the rainwater options, joined by one space. The text fills
        /// the report's Standort field and goes to the flooding verification table.
        /// </summary>
        private readonly string _plzUndOrt;

        /// <summary>
        /// Stores the dependencies and precomputes the location text. The result argument must
        /// implement IAbwasserAuslegungsErgebnis, and regenwasserOptions must not be null, because
        /// both are used right here. A wrong result type fails at construction with an
        /// InvalidCastException rather than later while the report is built.
        /// </summary>
        public WasteWaterReportGenerator(AbwasserOptionen abwasserOptions, IEnumerable<IMessage> messages,
            IAuslegungsErgebnis auslegungsErgebnis,
            IDocumentDataRepository abwasserOptionenRepository,
            Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
            IAktiveRohrfolgenRepository aktiveRohrfolgenRepository, IProductData productData,
            ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper,
             ProgressManager progressManager,
             IMaterialRepository materialRepository,
             IMessageGroupProvider messageGroupProvider,
             ICadImageHighlightService cadImageHighlightService,
             IManufacturerRepository manufacturerRepository,
             RegenspendenPositionsInfo regenspendenPositionsInfo,
            RegenwasserOptionen regenwasserOptions,
            IReadOnlyEntwässserungsflächenCollection readableEntwässerungsflächenRepository,
            IRaumRepository raumRepository,
            IRohrfolgeErmittler rohrfolgeErmittler,
            string documentName,
            IGefiltertesPickerDataRepository pickerDataRepository,
            Derivat derivat
            )
        {
            _abwasserOptions = abwasserOptions;
            _messages = messages;
            // An explicit cast, so a result of another kind throws here instead of reaching the
            // table builders.
            _abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;
            _abwasserOptionenRepository = abwasserOptionenRepository;
            _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
            _aktiveRohrfolgenRepository = aktiveRohrfolgenRepository;
            _productData = productData;
            _teilstreckenTypToBauteilIdMapper = teilstreckenTypToBauteilIdMapper;
            _progressManager = progressManager;
            _materialRepository = materialRepository;
            _messageGroupProvider = messageGroupProvider;
            _cadImageHighlightService = cadImageHighlightService;
            _manufacturerRepository = manufacturerRepository;
            _regenspendenPositionsInfo = regenspendenPositionsInfo;
            _regenwasserOptions = regenwasserOptions;
            _readableEntwässerungsflächenRepository = readableEntwässerungsflächenRepository;
            _raumRepository = raumRepository;
            _rohrfolgeErmittler = rohrfolgeErmittler;
            _documentName = documentName;
            _pickerDataRepository = pickerDataRepository;
            _derivat = derivat;
            _plzUndOrt = _regenwasserOptions.RegenSpendePlz + " " + _regenwasserOptions.RegenspendeOrt;
        }

        /// <summary>
        /// Produces the complete report model in one synchronous run and stores it for the filter
        /// and progress members. Progress is reported at 0, 1, 5, 8, 9 and 10 of a maximum of 10.
        /// Cancellation is checked at each of these points and inside the flow path loops, and it
        /// ends the run with OperationCanceledByUserException. printServiceUi is only passed
        /// through to the model.
        /// </summary>
        internal WasteWaterReportDataModel CreateReportDataModel(Talrovel.Printing.UI.IPrintServiceUI printServiceUi)
        {
            // One progress event covers the whole run; its maximum of 10 matches the last
            // UpdateProgress call below.
            var progressEvent = new ProgressEvent(Properties.Resources.ProgressTitel_ReportInit, 10);

            UpdateProgress(progressEvent, 0);
            var messageTableGenerator = new MessageTableGenerator(_messages, _messageGroupProvider);
            // Flattens the components of every section and keeps the rainwater retention spaces.
            // There is no Distinct, so a retention space that appears in the components of several
            // sections is listed once per section.
            Regenrückhalteraum[] regenrueckhalteraeume = _abwasserAuslegungsErgebnis.Teilstrecken
                .SelectMany(ts => ts.Bauteile)
                .OfType<Regenrückhalteraum>()
                .ToArray();
            // Both helper generators depend on the product derivative, so they are created per run
            // and not stored as fields.
            var entwässerungsflächenReportGenerator = new EntwässerungsflächenReportGenerator(_derivat);
            var fettAbscheiderReportGenerator = new FettAbscheiderReportGenerator(_derivat);
            var tables = new List<Table>();
            UpdateProgress(progressEvent, 1);

            // The message table comes first, then the free-surface flow path tables for five
            // media, then the pressure drainage tables for two media. Each flow path builder
            // publishes its own progress event while it runs.
            tables.AddRange(new[]
            {
                messageTableGenerator.GetMessageTable(),
                GetFreispiegelFließwegTableForMedium(Medium.Schmutzwasser),
                GetFreispiegelFließwegTableForMedium(Medium.Fettabscheider),
                GetFreispiegelFließwegTableForMedium(Medium.Regenwasser),
                GetFreispiegelFließwegTableForMedium(Medium.RegenwasserDrosselpflichtig),
                GetFreispiegelFließwegTableForMedium(Medium.Mischwasser),
                GetDruckentwässerungsFließwegTableForMedium(Medium.Druck_Schmutzwasser),
                GetDruckentwässerungsFließwegTableForMedium(Medium.Druck_Mischwasser),
            });
            // Halfway mark: the flow path tables, usually the most expensive part, are done at
            // this point.
            UpdateProgress(progressEvent, 5);
            // Settings, pipe, lifting station, area, vacuum and separator tables. Several come
            // from static helper generators that take the result and the options directly, so
            // their outcome does not depend on state in this instance.
            tables.AddRange(new[]
            {
                GetRohreUndDämmungVoreinstellungenTabelle(),
                GetVerwendeteRohrreihenTabelle(),
                GetBerechnungsOptionenTabelle(),
                GetHebeanlageTable(),
                BerechnungsvorgabenRegenwasserGenerator.GetBerechnungsvorgabenRegenwasserTabelle(_regenwasserOptions, _regenspendenPositionsInfo),
                entwässerungsflächenReportGenerator.GenerateDachflächenTable(_readableEntwässerungsflächenRepository,
                    _abwasserAuslegungsErgebnis,
                    _regenwasserOptions, _materialRepository, _manufacturerRepository,
                    _cadImageHighlightService),
                entwässerungsflächenReportGenerator.GenerateFreiflächenTable(_abwasserAuslegungsErgebnis,
                    _materialRepository,
                    _manufacturerRepository,
                    _readableEntwässerungsflächenRepository,
                    _regenwasserOptions,
                    _cadImageHighlightService),
                EntwässerungsflächenReportGenerator.GenerateAbflussbeiwerteTable(
                    _abwasserOptions,
                    _readableEntwässerungsflächenRepository),
                GetVakuumpumpeTable(),
                GetKondensatSammlerTable(),
                GleichzeitigkeitReportGenerator.GenerateGleichzeitigkeitenTable(
                    _abwasserAuslegungsErgebnis,
                    _materialRepository,
                    _abwasserOptions),
                RegenrückhalteraumReportGenerator.GenerateRegenrückhalteraumTable(
                    regenrueckhalteraeume),
                ÜberflutungsNachweisReportGenerator.GetÜberflutungsTable(
                    _abwasserAuslegungsErgebnis, _plzUndOrt),
                RegenspendenReportGenerator.GenerateRegenspendenTable(
                    _abwasserOptions.DimensioningOptions.RegenwasserOptionen.RegenspendenInfos),
                fettAbscheiderReportGenerator.GetFettAbscheiderTable(_abwasserAuslegungsErgebnis, _materialRepository,
                    _manufacturerRepository, _pickerDataRepository)
            });
            // The single-record table AllgemeineAngaben carries flags and constants. The report
            // can use them to show or hide whole sections. The field names below are the keys the
            // report looks up, so renaming one breaks that lookup.
            UpdateProgress(progressEvent, 8);
            const string tableName = "AllgemeineAngaben";
            const string fieldNameMitHebeAnlage = "MitHebeAnlage";
            const string fieldNameBetrieblicheFreispiegelRohrRauheit = "BetrieblicheFreispiegelRohrRauheit";
            const string fieldNameBetrieblicheDruckentwässerungsRohrRauheit = "BetrieblicheDruckentwässerungsRohrRauheit";
            const string fieldNameMitDruckentwässerung = "MitDruckentwässerung";
            const string fieldNameMitSicherheitstrennstation = "MitSicherheitstrennstation";
            const string fieldNameMitRegenwasser = "MitRegenwasser";
            // MitRegenwasser is true as soon as one section has a medium for which
            // IstRegenwasserKompatiblesMedium holds. MitDruckentwässerung is true when at least
            // one flow path is a pressure drainage path. The two roughness values are static
            // members of the section classes and do not vary with the result.
            tables.Add(new Table(tableName, new[]
            {
                new Record(
                    new Field(fieldNameMitHebeAnlage, typeof(bool),
                        _abwasserAuslegungsErgebnis.GetAbwasserHebeAnlagenErgebnisse(_materialRepository).Any()),
                    new Field(
                        fieldNameBetrieblicheFreispiegelRohrRauheit, typeof(Länge),
                        AbwasserTeilstrecke.BetrieblicheFreispiegelRohrRauheit),
                    new Field(
                        fieldNameBetrieblicheDruckentwässerungsRohrRauheit,
                        typeof(Länge),
                        DruckentwässerungsTeilstrecke
                            .BetrieblicheDruckentwässerungsRohrRauheit),
                    new Field(fieldNameMitDruckentwässerung, typeof(bool),
                        _abwasserAuslegungsErgebnis.Fließwege.OfType<IDruckentwässerungsFließweg>().Any()),
                    new Field(fieldNameMitSicherheitstrennstation, typeof(bool),
                        _abwasserAuslegungsErgebnis
                            .GetAbwasserHebeAnlagenErgebnisse(_materialRepository).Any()),
                    new Field(fieldNameMitRegenwasser, typeof(bool),
                        _abwasserAuslegungsErgebnis.Teilstrecken
                            .Any(ts => ts.Medium.IstRegenwasserKompatiblesMedium())))
            }));

            // Starts from the default report options. MaximaleFließwegAnzahl becomes the highest
            // running number among all flow paths; for paths numbered 1, 2 and 5 it is 5. The Any
            // guard gives 0 for a result without paths, because Max on an empty sequence throws
            // InvalidOperationException.
            ReportOptions.WasteWaterReportOptions wasteWaterReportOptions = ReportOptions.WasteWaterReportOptions.CreateDefault();
            wasteWaterReportOptions.MaximaleFließwegAnzahl = _abwasserAuslegungsErgebnis.Fließwege.Any() ? _abwasserAuslegungsErgebnis.Fließwege.Max(f => f.LaufendeNummer) : 0;
            UpdateProgress(progressEvent, 9);
            // Computed before the model is created so it can be the first top-level field.
            Field containsSuperTubeField = CheckIfContainsSuperTube();
            // Top-level fields and all tables go into the model. The area sums come from static
            // members of EntwässerungsflächenReportGenerator and are read here, after that
            // generator's tables were built above. The last arguments are the report name, the
            // options built above and the number of flow paths.
            _wasteWaterReportDataModel = new WasteWaterReportDataModel(_progressManager,
                new[]
                {
                    containsSuperTubeField,
                    new Field("DocumentName", typeof(string), _documentName),
                    new Field("IsCalculationResultValid", typeof(bool),
                        _abwasserAuslegungsErgebnis.HasBeenComputedSuccessfully),
                    new Field("Standort", typeof(string), _plzUndOrt),
                    new Field("HatFettabscheider", typeof(bool), _abwasserAuslegungsErgebnis.Abwassersysteme
                        .Any(aws => aws.Teilstrecken.Any(ts => ts.Medium == Medium.Fettabscheider))),
                    new Field("SummeDachFlächen", typeof(Fläche),
                        EntwässerungsflächenReportGenerator.SummeDachFlächen),
                    new Field("SummeAFaG", typeof(Fläche),
                        EntwässerungsflächenReportGenerator.SummeAFaG),
                    new Field("SummeFlächenGesamt", typeof(Fläche),
                        EntwässerungsflächenReportGenerator.SummeFlächenGesamt),
                },
                tables,
                "AbwasserReport",
                wasteWaterReportOptions,
                                _abwasserAuslegungsErgebnis.Fließwege.Count(),
                                printServiceUi,
                                true);
            // Final step; cancellation is checked once more before the model is returned.
            UpdateProgress(progressEvent, 10);
            return _wasteWaterReportDataModel;
        }

        /// <summary>
        /// Sets the step value, publishes it and lets the dispatcher run once, so the progress
        /// display can redraw and handle input. The cancel flag is read only after that, so a
        /// cancel request made during the pause ends the run right at this step.
        /// </summary>
        private void UpdateProgress(ProgressEvent progressEvent, int progressValue)
        {
            progressEvent.ProgressValue = progressValue;
            _progressManager.PublishProgress(progressEvent);
            DoEvents();
            if (progressEvent.IsCanceled)
            {
                throw new OperationCanceledByUserException();
            }
        }

        private void DoEvents()
        {

            // Invoke blocks until the dispatcher reaches Background priority. At that point the
            // queued work of higher priority, such as rendering and input, has run. The empty
            // delegate itself does nothing. The call needs Application.Current to be set.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(delegate { }));
        }

        /// <summary>
        /// Tells whether any section of the result uses a pipe sequence that
        /// SuperTubeRohrfolgenErkennung recognises. Init must run before the detector is queried.
        /// Any stops at the first matching section. The field is named ContainsFalcon, and that
        /// name is the key the report sees.
        /// </summary>
        private Field CheckIfContainsSuperTube()
        {
            var superTubeRohrfolgenErkennung =
                new SuperTubeRohrfolgenErkennung(_productData);
            superTubeRohrfolgenErkennung.Init(_rohrfolgeErmittler);
            var containsFalcon =
                _abwasserAuslegungsErgebnis.Teilstrecken.Any(ts =>
                    ts.HatSuperTubeRohrfolge(superTubeRohrfolgenErkennung));
            var containsFalconField = new Field("ContainsFalcon", typeof(bool), containsFalcon);
            return containsFalconField;
        }

        /// <summary>
        /// Builds one table for the free-surface flow paths of one medium, with one record per
        /// path; a record holds a nested table of its sections. The progress maximum is the count
        /// of all flow paths. The value only rises by one for each path of this medium, so progress
        /// for a medium with few paths stays low.
        /// </summary>
        private Table GetFreispiegelFließwegTableForMedium(Medium medium)
        {
            var progressEvent =
                new ProgressEvent(
                    string.Format(Properties.Resources.ProgressTitel_ReportInit_von_Medium,
                        medium),
                    _abwasserAuslegungsErgebnis.Fließwege.Count());
            _progressManager.PublishProgress(progressEvent);
            var records = new List<Record>();
            // ToArray fixes the selection before the loop. Paths are taken in the order the result
            // lists them.
            foreach (IFreispiegelFließweg fließweg in _abwasserAuslegungsErgebnis.Fließwege.OfType<IFreispiegelFließweg>()
                         .Where(fl => fl.Medium == medium)
                         .ToArray())
            {
                // May return null. In that case all consumer-related values below stay null and
                // the record shows only path and section data.
                IEntwässerungsObjekt? entwässerungsObjekt = fließweg.TryGetEntwässerungsObjekt();
                string? kurztext1 = null;
                string? kurztext2 = null;
                string? dachflächenbezeichnung = null;
                Fläche? zuEntwässerndeFläche = null;
                RaumInfo? raumInfo = null;
                Volumenstrom? vstrom = null;
                if (entwässerungsObjekt is not null)
                {
                    // Only the concrete EntwässerungsObjekt type supplies a connection value
                    // through GetAnschlussWert; any other implementation leaves the value null.
                    vstrom = (entwässerungsObjekt as EntwässerungsObjekt)?.GetAnschlussWert();
                    // The room, storey and building come from the room lookup keyed by the main
                    // component's OKS. A miss leaves the five location fields null.
                    raumInfo = _raumRepository.TryGetRaumInfo(entwässerungsObjekt.HauptBauteil.OKS);
                    DatanormLink? datanormLink = entwässerungsObjekt.AusgelegterArtikel;
                    IArticle? article = null;
                    // The short texts come from the article catalogue. They are looked up only
                    // when the object has a designed article link, and they stay null when the
                    // lookup finds nothing.
                    if (datanormLink != null)
                    {
                        article = _materialRepository.TryGetArticle(datanormLink.ToArticleLink());
                    }
                    kurztext1 = article?.ShortText1;
                    kurztext2 = article?.ShortText2;
                    // Roof drains take the area name from their drain attributes, which may be
                    // null. Yard drains take it from Merkmale. For all other objects both the area
                    // name and the drained area stay null.
                    if (entwässerungsObjekt is DachEntwässerungsObjekt dachObjekt)
                    {
                        dachflächenbezeichnung = dachObjekt.DachablaufMerkmale?.Entwässerungsflächenbezeichnung;
                        zuEntwässerndeFläche = dachObjekt.ZuEntwässerndeFläche;
                    }
                    else
                    {
                        if (entwässerungsObjekt is Hofablauf hofablauf)
                        {
                            dachflächenbezeichnung = hofablauf.Merkmale.Entwässerungsflächenbezeichnung;
                            zuEntwässerndeFläche = hofablauf.ZuEntwässerndeFläche;
                        }
                    }
                }

                // Collected values go in through named optional parameters; any left unset remain
                // null in the record.
                records.Add(GetFließwegRecord(fließweg, entwässerungsObjekt, vstrom,
                    kurztext1,
                    kurztext2,
                    dachflächenbezeichnung,
                    zuEntwässerndeFläche,
                    raumInfo
                ));
                // Cancellation is checked after each path. Unlike UpdateProgress, this loop only
                // publishes and does not let the dispatcher run.
                progressEvent.ProgressValue++;
                _progressManager.PublishProgress(progressEvent);
                if (progressEvent.IsCanceled)
                {
                    throw new OperationCanceledByUserException();
                }
            }

            // The no-argument call yields an all-null record with exactly the fields of a data
            // record, handed to Table next to the data records. The table name is the medium's
            // text followed by Fließwege, and RecordFilter decides which records are printed.
            Record emptyRecord =
                GetFließwegRecord();
            return new Table(medium + "Fließwege", emptyRecord, records) { RecordFilter = RecordFilter };
        }

        /// <summary>
        /// Shared by real paths and the all-null record. With every argument null, each field value
        /// becomes null. The only exceptions are HatFließwege, which becomes false, and the nested
        /// section table, which is built from null.
        /// </summary>
        private Record GetFließwegRecord(IAbwassersystemFließweg? abwasserFließweg = null,
            IEntwässerungsObjekt? verbraucher = null,
            Volumenstrom? vstrom = null,
            string? kurztext1 = null,
            string? kurztext2 = null,
            string? dachflächenbezeichnung = null,
            Fläche? zuEntwässerndeFläche = null,
            RaumInfo? raumInfo = null

            )
        {
            // Passing null here returns a section table with one all-null record, so the nested
            // structure also exists for the all-null record.
            Table teilstreckenTable = GetTeilstreckenTabelle(abwasserFließweg?.Teilstrecken);
            // First() needs at least one section on a real path. The first section's design data
            // feed the two rainwater discharge fields of the path record.
            var aTS = abwasserFließweg?.Teilstrecken.First();
            AbwasserTeilstreckenErgebnis? ts = null;
            // No hydraulic result data are read for sections of medium Noten, so their discharge
            // fields stay null.
            if (aTS != null && aTS.Medium != Medium.Noten)
            {
                // Reads the section's data for the operating case being designed and converts them
                // to wastewater data.
                ts = aTS.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.WirdAusgelegt).GetAbwasserDaten();
            }

            Table[] tables =
            [
                teilstreckenTable
            ];
            // The image is wrapped in a LazyFließwegImage, which receives this generator and the
            // highlight service; it stays null for the all-null record. SollVolumenstrom is
            // non-null only if the path is also an IDruckentwässerungsFließweg, because
            // GetSollVolumenstrom returns null for any other path, null included. The discharge
            // values are passed as liters per second.
            var fields = new[]
            {
                new Field("HatFließwege", typeof(bool), abwasserFließweg is not null),
                new Field("Image", typeof(Bitmap),
                    abwasserFließweg == null ? null :
                    new LazyFließwegImage(abwasserFließweg, this, _cadImageHighlightService)),
                new Field("Nummer", typeof(int), abwasserFließweg?.LaufendeNummer),
                new Field("Id", typeof(int), abwasserFließweg?.FließwegId),
                new Field("Medium", typeof(string), abwasserFließweg?.Medium),
                new Field("Länge", typeof(double), abwasserFließweg?.Länge),
                new Field("LängeEinzelanschlussleitungen", typeof(Länge),
                    abwasserFließweg?.Teilstrecken.GetEinzelanschlussleitungslänge()),
                new Field("LängeSammelanschlussleitungen", typeof(Länge),
                    abwasserFließweg?.Teilstrecken.GetSammelanschlussleitungslänge()),
                new Field("Verbraucher.Name", typeof(string), verbraucher?.Name),
                new Field("Verbraucher.DisplayName", typeof(string), verbraucher?.DisplayName),
                new Field("Verbraucher.TechnischeDaten", typeof(string), verbraucher?.TechnischeDaten),
                new Field("Verbraucher.HauptBauteil.BauteilId", typeof(string),
                    verbraucher?.HauptBauteil.BauteilId),
                new Field("Anschlussnennweite", typeof(string),
                    verbraucher?.MindestAnschlussNennweite),
                new Field("Anschlusswert", typeof(Volumenstrom), vstrom),
                new Field("SollVolumenstrom", typeof(Volumenstrom), GetSollVolumenstrom(abwasserFließweg)),
                new Field("Kurztext1", typeof(string), kurztext1),
                new Field("Kurztext2", typeof(string), kurztext2),
                new Field("Dachflächenbezeichnung", typeof(string), dachflächenbezeichnung),
                new Field("Regenwasserabfluss", typeof(string), ts?.RegenwasserabflussQr.InLtrProSek),
                new Field("MindestabflussvermögenNotentwässerungQnot", typeof(string), ts?.MindestabflussvermögenNotentwässerungQnot.InLtrProSek),
                new Field("ZuEntwässerndeFläche", typeof(Fläche?), zuEntwässerndeFläche),
                new Field("Gebäudenummer", typeof(string), raumInfo?.Gebäude.FormattedId),
                new Field("Geschossnummer", typeof(string), raumInfo?.Geschoss.FormattedId),
                new Field("Geschossname", typeof(string), raumInfo?.Geschoss.Name),
                new Field("Raumnummer", typeof(string), raumInfo?.Raum.FormattedId),
                new Field("Raumname", typeof(string), raumInfo?.Raum.Name),
            };
            return new Record(tables: tables, fields: fields);
        }

        /// <summary>
        /// Pressure drainage counterpart of the free-surface table builder, with the same progress,
        /// cancellation and empty-record handling. It fills a smaller set of consumer values. Only
        /// roof drain objects supply an area name and a drained area here; yard drains are not
        /// examined.
        /// </summary>
        private Table GetDruckentwässerungsFließwegTableForMedium(Medium druckentwässerungsMedium)
        {
            var progressEvent =
                new ProgressEvent(
                    string.Format(Properties.Resources.ProgressTitel_ReportInit_von_Medium,
                        druckentwässerungsMedium),
                    _abwasserAuslegungsErgebnis.Fließwege.Count());
            _progressManager.PublishProgress(progressEvent);
            var records = new List<Record>();
            foreach (IDruckentwässerungsFließweg d in _abwasserAuslegungsErgebnis.Fließwege.OfType<IDruckentwässerungsFließweg>()
                         .Where(d => d.Medium == druckentwässerungsMedium).ToArray())
            {
                IEntwässerungsObjekt? entwässerungsObjekt = d.TryGetEntwässerungsObjekt();
                IArticle? article = null;
                // The null-conditional access covers paths without a drainage object, leaving the
                // link, the article and the short texts null.
                DatanormLink? datanormLink = entwässerungsObjekt?.AusgelegterArtikel;
                if (datanormLink != null)
                {
                    article = _materialRepository.TryGetArticle(datanormLink.ToArticleLink());
                }
                string? kurztext1 = article?.ShortText1;
                string? kurztext2 = article?.ShortText2;
                string? dachflächenbezeichnung =
                    (entwässerungsObjekt as DachEntwässerungsObjekt)?.DachablaufMerkmale?.Entwässerungsflächenbezeichnung;
                Fläche? zuEntwässerndeFläche =
                    (entwässerungsObjekt as DachEntwässerungsObjekt)?.ZuEntwässerndeFläche;
                records.Add(GetDruckentwässerungsFließwegRecord(d, dachflächenbezeichnung,
                    kurztext1,
                    kurztext2,
                    zuEntwässerndeFläche));
                progressEvent.ProgressValue++;
                _progressManager.PublishProgress(progressEvent);
                if (progressEvent.IsCanceled)
                {
                    throw new OperationCanceledByUserException();
                }
            }

            Record emptyRecord =
                GetDruckentwässerungsFließwegRecord();
            // Named after the medium followed by DruckentwässerungsFließwege and filtered through
            // the same RecordFilter as the free-surface tables.
            return new Table(druckentwässerungsMedium + "DruckentwässerungsFließwege", emptyRecord, records) { RecordFilter = RecordFilter };
        }

        /// <summary>
        /// Resolves the drainage object again from the path itself, for the consumer fields. The
        /// flow fields all come from the first section in flow direction, as read by the
        /// GetXxxVolumenstrom helpers; each of those returns null for a null path. The pressure
        /// losses and the geodetic height are read from the path directly.
        /// </summary>
        private Record GetDruckentwässerungsFließwegRecord(IDruckentwässerungsFließweg? druckentwässerungsFließweg = null,
            string? dachflächenbezeichnung = null,
            string? kurztext1 = null,
            string? kurztext2 = null,
            Fläche? zuEntwässerndeFläche = null)
        {
            // For the all-null record the path is null, so the object and all consumer fields
            // become null.
            IEntwässerungsObjekt? entwässerungsObjekt = druckentwässerungsFließweg?.TryGetEntwässerungsObjekt();
            Table druckentwässerungsTeilstreckenTable =
                GetDruckentwässerungsTeilstreckenTabelle(druckentwässerungsFließweg?.Teilstrecken);
            Table[] tables =
            [
                druckentwässerungsTeilstreckenTable
            ];
            var fields = new[]
            {
                new Field("HatFließwege", typeof(bool), druckentwässerungsFließweg is not null),
                new Field("Dachflächenbezeichnung", typeof(string), dachflächenbezeichnung),
                new Field("Kurztext1", typeof(string), kurztext1),
                new Field("Kurztext2", typeof(string), kurztext2),
                new Field("Image", typeof(Bitmap),
                    druckentwässerungsFließweg == null ? null :
                    new LazyFließwegImage(druckentwässerungsFließweg, this, _cadImageHighlightService)),
                new Field("Nummer", typeof(int), druckentwässerungsFließweg?.LaufendeNummer),
                new Field("Id", typeof(int), druckentwässerungsFließweg?.FließwegId),
                new Field("SollVolumenstrom", typeof(Volumenstrom), GetSollVolumenstrom(druckentwässerungsFließweg)),
                new Field("AnlaufVolumenstrom", typeof(Volumenstrom), GetAnlaufVolumenstrom(druckentwässerungsFließweg)),
                new Field("IstVolumenstrom", typeof(Volumenstrom), GetIstVolumenstrom(druckentwässerungsFließweg)),
                new Field("VolumenstromAbweichung", typeof(Volumenstrom),
                    GetVolumenstromAbweichung(druckentwässerungsFließweg)),
                new Field("AnteilIstZuSollVolumenstrom", typeof(Verhältnis),
                    GetAnteilIstZuSollVolumenstrom(druckentwässerungsFließweg)),
                new Field("GeodätischeHöhe", typeof(Länge),
                    druckentwässerungsFließweg?.GetGeodätischeHöhendifferenz()),
                new Field("VerfügbarerDruck", typeof(Druck),
                    druckentwässerungsFließweg?.VerfügbarerDruck),
                new Field("DruckVerlustAusRohrreibung", typeof(DruckVerlust), druckentwässerungsFließweg?.GetRohrreibungsDruckverlust()),
                new Field("DruckVerlustAusEinzelwiderstand", typeof(DruckVerlust), druckentwässerungsFließweg?.GetZDruckverlust()),
                new Field("ZuEntwässerndeFläche", typeof(Fläche?), zuEntwässerndeFläche),
                new Field("Verbraucher.Name", typeof(string), entwässerungsObjekt?.Name),
                new Field("Verbraucher.DisplayName", typeof(string), entwässerungsObjekt?.DisplayName),
                new Field("Verbraucher.TechnischeDaten", typeof(string), entwässerungsObjekt?.TechnischeDaten),
                new Field("Verbraucher.HauptBauteil.BauteilId", typeof(string),
                    entwässerungsObjekt?.HauptBauteil.BauteilId)
            };
            return new Record(tables: tables, fields: fields);
        }

        /// <summary>
        /// Section table for a free-surface path. Sections are listed in reverse of the order the
        /// path supplies. A null sequence, used for the all-null path record, gives a single
        /// all-null section record.
        /// </summary>
        private Table GetTeilstreckenTabelle(IEnumerable<AbwasserTeilstrecke>? teilstrecken)
        {
            var records = new List<Record>();
            if (teilstrecken == null)
            {
                records.Add(GetTeilstreckeRecord());
            }
            else
            {
                foreach (AbwasserTeilstrecke teilstrecke in teilstrecken.Reverse())
                {
                    AbwasserTeilstreckenErgebnis? ts = null;
                    // Noten sections get no result data; their record shows geometry and pipe data
                    // only.
                    if (teilstrecke.Medium != Medium.Noten)
                    {
                        ts = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.WirdAusgelegt).GetAbwasserDaten();
                    }
                    records.Add(GetTeilstreckeRecord(ts, teilstrecke));
                }
            }

            return new Table("Teilstrecken", records);
        }


        /// <summary>
        /// Pressure section table, built the same way: sections in reverse of the path's order, and
        /// one all-null record when the sequence is null.
        /// </summary>
        private Table GetDruckentwässerungsTeilstreckenTabelle(
            IEnumerable<DruckentwässerungsTeilstrecke>? druckentwässerungsTeilstrecken)
        {
            var records = new List<Record>();
            if (druckentwässerungsTeilstrecken == null)
            {
                records.Add(GetDruckentwässerungsTeilstreckeRecord());
            }
            else
            {
                foreach (DruckentwässerungsTeilstrecke druckentwässerungsTeilstrecke in druckentwässerungsTeilstrecken
                             .Reverse())
                {
                    records.Add(GetDruckentwässerungsTeilstreckeRecord(druckentwässerungsTeilstrecke));
                }
            }

            return new Table("DruckentwässerungsTeilstrecken", records);
        }

        private Record GetTeilstreckeRecord(
            AbwasserTeilstreckenErgebnis? ergebnis = null, AbwasserTeilstrecke? teilstrecke = null)
        {
            // The bends count prefers the fixed 90-degree count and falls back to the drawn count
            // when the fixed one is null. Volumen is filled only when the section has a pipe.
            // Gradient, target filling and target velocity are computed by the section from the
            // wastewater section options. The effective filling and velocity from the result are
            // also passed to those calls. Result-derived fields are null whenever ergebnis is
            // null.
            var fields = new[]
            {
                new Field("LaufendeNummer", typeof(int), teilstrecke?.Merkmale.TeilstreckenNummer),
                new Field("TeilstreckenId", typeof(string), teilstrecke?.Merkmale.TeilstreckenId),
                new Field("LängeDerTeilstrecke", typeof(Länge), teilstrecke?.Länge),
                new Field("LeitungsartImage", typeof(Bitmap), teilstrecke?.GetLeitungsartBitmap()),
                new Field("LeitungtypDisplayName", typeof(string),
                    teilstrecke?.Merkmale.TeilstreckenTyp?.GetDescription()),
                new Field("Werkstoff", typeof(string), teilstrecke?.Rohr?.Produktname),
                new Field("Nennweite", typeof(int), teilstrecke?.Rohr?.Nennweite),
                new Field("AuslegungsGründe", typeof(string), teilstrecke?.AuslegungsGründe.ToString()),
                new Field("Außendurchmesser", typeof(Durchmesser), teilstrecke?.Rohr?.Aussendurchmesser),
                new Field("Wandstärke", typeof(Länge), teilstrecke?.Rohr?.Wandstärke),
                new Field("Innendurchmesser", typeof(Durchmesser), teilstrecke?.Rohr?.Innendurchmesser),
                new Field("DämmschichtDicke", typeof(Länge), teilstrecke?.Dämmung?.DämmschichtDicke),
                new Field("AußenStärkeDämmung", typeof(Länge), teilstrecke?.AußenStärkeDämmung),
                new Field("Volumen", typeof(Volumen), teilstrecke?.Rohr == null ? null : teilstrecke.Inhalt),
                new Field("SummeAnschlusswerte", typeof(Volumenstrom), ergebnis?.SummeAnschlusswerte),
                new Field("FettAbflussQs", typeof(Volumenstrom), ergebnis?.FettAbflussQs),
                new Field("SchmutzwasserAbfluss", typeof(Volumenstrom), ergebnis?.SchmutzwasserAbflussQww),
                new Field("Dauerabfluss", typeof(Volumenstrom), ergebnis?.DauerAbflussQc),
                new Field("Regenwasserabfluss", typeof(Volumenstrom), ergebnis?.RegenwasserabflussQr),
                new Field("Pumpenförderstrom", typeof(Volumenstrom), ergebnis?.PumpenFörderstromQp),
                new Field("GesamtAbwasserAbflussQtot", typeof(Volumenstrom), ergebnis?.GesamtAbwasserAbflussQtot),
                new Field("ZulässigerAbwasserabfluss", typeof(Volumenstrom), ergebnis?.ZulässigerAbwasserabflussQmax),
                new Field("AnzahlKüchenspülen", typeof(int), ergebnis?.AnzahlKüchenspülen),
                new Field("AnzahlWCs", typeof(int), ergebnis?.AnzahlWCs),
                new Field("AnzahlBögen90", typeof(int),
                    teilstrecke?.Merkmale.FestgelegteAnzahlWinkel90Grad ??
                    teilstrecke?.Merkmale.GezeichneteAnzahlWinkel90Grad),
                new Field("Gefälle", typeof(Verhältnis?),
                    teilstrecke?.Gefälle(_abwasserOptions.DimensioningOptions.AbwasserTeilstreckenOptionen)),
                new Field("SollFüllungsgrad", typeof(int),
                    teilstrecke?.SollFüllungsGrad(
                        ergebnis?.TryGetEffektiverFüllungsGrad(teilstrecke.Rohr),
                        _abwasserOptions.DimensioningOptions.AbwasserTeilstreckenOptionen)),
                new Field("Füllungsgrad", typeof(Verhältnis),
                    ergebnis?.TryGetEffektiverFüllungsGrad(teilstrecke?.Rohr)),
                new Field("SollStrömungsGeschwindigkeit", typeof(StrömungsGeschwindigkeit),
                    teilstrecke?.SollStrömungsGeschwindigkeit(ergebnis?.EffektiveStrömungsGeschwindigkeit,
                        _abwasserOptions.DimensioningOptions.AbwasserTeilstreckenOptionen)),
                new Field("StrömungsGeschwindigkeit", typeof(StrömungsGeschwindigkeit),
                    ergebnis?.EffektiveStrömungsGeschwindigkeit),
                new Field("Höhenunterschied", typeof(Länge),
                    ergebnis?.GetHöhenunterschied(_abwasserOptions.DimensioningOptions.AbwasserTeilstreckenOptionen))
            };
            // A record without nested tables; the section table is the lowest level of the flow
            // path structure.
            return new Record(fields);
        }

        /// <summary>
        /// Reads the actual values and the target values from the section's design case, and the
        /// wastewater data for the sum of connection values. A null section, as used for the
        /// all-null record, makes every field null. Field names such as lxR, z and Px are the
        /// report's keys and are used as they stand.
        /// </summary>
        private Record GetDruckentwässerungsTeilstreckeRecord(DruckentwässerungsTeilstrecke? teilstrecke = null)
        {
            DruckentwässerungsIstDaten? druckentwässerungsKennLinienWerte =
                teilstrecke?.AuslegungsFall.GetDruckentwässerungsIstDaten();
            DruckentwässerungsSollDaten? druckentwässerungsSollDaten = teilstrecke?.AuslegungsFall.GetDruckentwässerungsSollDaten();
            var ts = teilstrecke?.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.WirdAusgelegt).GetAbwasserDaten();
            var fields = new[]
            {
                new Field("LaufendeNummer", typeof(int), teilstrecke?.Merkmale.TeilstreckenNummer),
                new Field("TeilstreckenId", typeof(string), teilstrecke?.Merkmale.TeilstreckenId),
                new Field("LängeDerTeilstrecke", typeof(Länge), teilstrecke?.Länge),
                new Field("Werkstoff", typeof(string), teilstrecke?.Rohr?.Produktname),
                new Field("Nennweite", typeof(int), teilstrecke?.Rohr?.Nennweite),
                new Field("SummeAnschlusswerte", typeof(Volumenstrom), ts?.SummeAnschlusswerte),
                new Field("StrömungsGeschwindigkeit", typeof(StrömungsGeschwindigkeit),
                    druckentwässerungsKennLinienWerte?.MittlereFließGeschwindigkeit),
                new Field("SollVolumenstrom", typeof(Volumenstrom), druckentwässerungsSollDaten?.Volumenstrom),
                new Field("IstVolumenstrom", typeof(Volumenstrom), druckentwässerungsKennLinienWerte?.Volumenstrom),
                new Field("RWert", typeof(RWert), druckentwässerungsKennLinienWerte?.VolumenstromAbhängigeDaten.Rwert),
                new Field("lxR", typeof(DruckVerlust), druckentwässerungsKennLinienWerte?.DruckVerlustAusRohrreibung),
                new Field("z", typeof(DruckVerlust), druckentwässerungsKennLinienWerte?.DruckVerlustAusEinzelwiderständenMitZetaWert),
                new Field("Px", typeof(Druck), teilstrecke?.InnenDruck),
                new Field("SummeWiderstandsbeiwerte", typeof(double), druckentwässerungsKennLinienWerte?.GetZetaWert())
            };
            return new Record(fields);
        }

        /// <summary>
        /// Difference actual minus target. With an actual flow of 2.4 l/s and a target of 2.0 l/s
        /// the result is 0.4 l/s; a lower actual flow gives a negative value. When either value is
        /// null the result is null, which includes every path that is not a pressure drainage path.
        /// </summary>
        private Volumenstrom? GetVolumenstromAbweichung(IAbwassersystemFließweg abwassersystemFließweg)
        {
            Volumenstrom? sollVolumenstrom = GetSollVolumenstrom(abwassersystemFließweg);
            Volumenstrom? istVolumenstrom = GetIstVolumenstrom(abwassersystemFließweg);
            if (sollVolumenstrom == null || istVolumenstrom == null)
            {
                return null;
            }

            return istVolumenstrom.Value - sollVolumenstrom.Value;
        }

        /// <summary>
        /// Target flow of a pressure drainage path, taken from the design case of its first section
        /// in flow direction. Every other path, and null, gives null. First() needs at least one
        /// section.
        /// </summary>
        private Volumenstrom? GetSollVolumenstrom(IAbwassersystemFließweg abwassersystemFließweg)
        {
            if (abwassersystemFließweg is not IDruckentwässerungsFließweg druckentwässerungsFließweg)
            {
                return null;
            }

            return druckentwässerungsFließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsSollDaten()
                .Volumenstrom;
        }

        /// <summary>
        /// Start-up flow, read the same way as the target flow but from the start-up data of the
        /// first section in flow direction.
        /// </summary>
        private Volumenstrom? GetAnlaufVolumenstrom(IAbwassersystemFließweg abwassersystemFließweg)
        {
            if (abwassersystemFließweg is not IDruckentwässerungsFließweg druckentwässerungsFließweg)
            {
                return null;
            }

            return druckentwässerungsFließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsAnlaufDaten()
                .Volumenstrom;
        }

        /// <summary>
        /// Actual flow, from the actual data of the first section in flow direction; every other
        /// path and null give null.
        /// </summary>
        private Volumenstrom? GetIstVolumenstrom(IAbwassersystemFließweg abwassersystemFließweg)
        {
            if (abwassersystemFließweg is not IDruckentwässerungsFließweg druckentwässerungsFließweg)
            {
                return null;
            }

            return (druckentwässerungsFließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetDruckentwässerungsIstDaten()).Volumenstrom;
        }

        /// <summary>
        /// Expresses the actual flow as a percentage of the target: (actual − target) / target ×
        /// 100 + 100. For an actual flow of 2.4 l/s and a target of 2.0 l/s: 0.4 / 2.0 × 100 + 100
        /// = 120 percent. Both flows are looked up again inside GetVolumenstromAbweichung, so each
        /// is read twice per call.
        /// </summary>
        private Verhältnis? GetAnteilIstZuSollVolumenstrom(IAbwassersystemFließweg abwassersystemFließweg)
        {
            Volumenstrom? sollVolumenstrom = GetSollVolumenstrom(abwassersystemFließweg);
            Volumenstrom? istVolumenstrom = GetIstVolumenstrom(abwassersystemFließweg);
            if (sollVolumenstrom == null || istVolumenstrom == null)
            {
                return null;
            }

            Volumenstrom? istSollDifferenz = GetVolumenstromAbweichung(abwassersystemFließweg);
            return Verhältnis.FromProzent(istSollDifferenz.Value / sollVolumenstrom.Value * 100 + 100);
        }

        /// <summary>
        /// Keeps a flow path record only if its Nummer is among the selected numbers. Single
        /// requires exactly one Nummer field, and the cast requires a non-null int value.
        /// ZuDruckendeFließwege parses the filter text again on every call, so the text is parsed
        /// once per record checked.
        /// </summary>
        private bool RecordFilter(Record record)
        {
            int nummer = (int)record.Fields.Single(f => f.Name == "Nummer").Value!;
            return ZuDruckendeFließwege.Contains(nummer);
        }

        /// <summary>
        /// Parses the FließwegFilter text from the options of the stored report model, with 1 and
        /// the count of flow paths as bounds for the converter. Reading it before
        /// CreateReportDataModel has assigned the model throws. The options object must be a
        /// WasteWaterReportOptions.
        /// </summary>
        public IEnumerable<int> ZuDruckendeFließwege
        {
            get
            {
                string fließwegFilter = ((ReportOptions.WasteWaterReportOptions)_wasteWaterReportDataModel.Optionen).FließwegFilter;
                return _integerCollectionToStringConverter.ConvertStringToIntegerCollection(
                    fließwegFilter, 1, _abwasserAuslegungsErgebnis.Fließwege.Count());
            }
        }

        /// <summary>
        /// Fixes which media appear in the calculation options table and in what order. A medium
        /// missing here, such as Mischwasser, never gets rows there, even when sections use it.
        /// </summary>
        private static readonly Medium[] BerechnungsOptionenMedienReihenfolge =
        [
            Medium.Schmutzwasser,
            Medium.Fettabscheider,
            Medium.Regenwasser_konditioniert,
            Medium.Regenwasser,
            Medium.Druck_Schmutzwasser,
            Medium.RegenwasserDrosselpflichtig,
            Medium.Druck_Mischwasser,
        ];
        /// <summary>
        /// Sort order for the pipes and insulation table. GetSortIdRohreDämmung turns a medium's
        /// position in this list into its sort key.
        /// </summary>
        private static readonly List<Medium> RohreDämmungsMedienReihenfolge =
        [
            Medium.Schmutzwasser,
            Medium.Mischwasser,
            Medium.Fettabscheider,
            Medium.Regenwasser_konditioniert,
            Medium.Noten,
            Medium.Regenwasser,
            Medium.Druck_Schmutzwasser,
            Medium.RegenwasserDrosselpflichtig,
            Medium.Druck_Mischwasser
        ];

        /// <summary>
        /// Lists the preset pipe and insulation settings for each section type whose medium occurs
        /// in the result. The options editor view model is reused for this and must run LoadModel
        /// before Model is read. Types are ordered by medium through GetSortIdRohreDämmung. OrderBy
        /// is stable, so types with the same medium keep the editor's order.
        /// </summary>
        private Table GetRohreUndDämmungVoreinstellungenTabelle()
        {
            AbwasserTeilstreckenOptionenEditorViewModel abwasserTeilstreckenOptionenEditorViewModel =
                new AbwasserTeilstreckenOptionenEditorViewModel(_abwasserOptionenRepository, null,
                    _rohrfolgeProviderFactory, _aktiveRohrfolgenRepository, _productData,
                    _teilstreckenTypToBauteilIdMapper, AbwasserGewerk.Gewerk, null);
            abwasserTeilstreckenOptionenEditorViewModel.LoadModel();

            var records = new List<Record>();
            var sortableListeOptionen = new List<SortableTeilstreckenTypSpezifischeOption>();
            foreach (ITeilstreckenTypSpezifischeOption teilstreckenTypSpezifischeOption in abwasserTeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen)
            {
                // All is true for an empty sequence, so a result without sections skips every type
                // and the table keeps only its all-null record.
                if (_abwasserAuslegungsErgebnis.Teilstrecken.All(
                        ts => ts.Medium != teilstreckenTypSpezifischeOption.Medium))
                {
                    continue;
                }

                var o = new SortableTeilstreckenTypSpezifischeOption(GetSortIdRohreDämmung(teilstreckenTypSpezifischeOption.Medium),
                        teilstreckenTypSpezifischeOption);
                sortableListeOptionen.Add(o);
            }

            // Rows whose medium is not in RohreDämmungsMedienReihenfolge get int.MaxValue and end
            // up last.
            sortableListeOptionen =
                sortableListeOptionen.OrderBy(z => z.SortId).ToList();
            foreach (SortableTeilstreckenTypSpezifischeOption item in sortableListeOptionen)
            {
                records.Add(GetRohreUndDämmungVoreinstellungenRecord(item));
            }

            Record emptyRecord = GetRohreUndDämmungVoreinstellungenRecord();
            return new Table("RohreUndDämmungVoreinstellungen", emptyRecord, records);
        }

        /// <summary>
        /// Called with null, every field becomes null except Temperatur, which falls back to
        /// Temperatur.Zero. In the DaemmText field the null-conditional chain skips the whole call,
        /// arguments included, when item is null. The dereference of item inside the arguments is
        /// therefore reached only for a real item.
        /// </summary>
        private Record GetRohreUndDämmungVoreinstellungenRecord(
            SortableTeilstreckenTypSpezifischeOption? item = null)
        {
            var fields = new[]
            {
                new Field("Teilstreckentyp", typeof(string),
                    item?.TeilstreckenTypSpezifischeOption.TeilstreckenTypDescription),
                new Field("Rohrbezeichnung", typeof(string),
                    TryGetRohrBezeichnung(item?.TeilstreckenTypSpezifischeOption)),
                new Field("Medium", typeof(string),
                    item?.TeilstreckenTypSpezifischeOption.Medium.GetDescription()),
                new Field("DämmschichtDicke", typeof(Länge),
                    item?.TeilstreckenTypSpezifischeOption.Dämmung.DämmschichtDicke),
                new Field("Wärmeleitfähigkeit", typeof(Wärmeleitfähigkeit),
                    item?.TeilstreckenTypSpezifischeOption.Dämmung.Wärmeleitfähigkeit),
                new Field("DaemmText", typeof(string),
                    item?.TeilstreckenTypSpezifischeOption.Dämmung.GetDämmungsBeschreibung(_productData.ProduktfolgeProvider,
                        item.TeilstreckenTypSpezifischeOption.TeilstreckenTyp, true)),
                new Field("Temperatur", typeof(Temperatur),
                    item?.TeilstreckenTypSpezifischeOption.DefaultUmgebungsTemperatur ?? Temperatur.Zero)
            };

            return new Record(fields);
        }

        /// <summary>
        /// Lists each pipe used by at least one section once, with pipes deduplicated by the pipe
        /// type's own equality. Sections without a pipe are left out. When no pipe remains, a
        /// single row labelled Keine with zero dimensions takes the place of the list.
        /// </summary>
        private Table GetVerwendeteRohrreihenTabelle()
        {
            IRohr[] rohre = _abwasserAuslegungsErgebnis.Teilstrecken.Select(ts => ts.Rohr).Where(r => r != null).Distinct()
                .ToArray()!;

            var rohrRecords = new List<Record>();
            if (!rohre.Any())
            {
                rohrRecords.Add(new Record(
                    new Field("Rohrbezeichnung", typeof(string), "Keine"),
                    new Field("Nennweite", typeof(string), 0),
                    new Field("Außendurchmesser", typeof(Durchmesser), Durchmesser.Zero),
                    new Field("Innendurchmesser", typeof(Durchmesser), Durchmesser.Zero),
                    new Field("Wandstärke", typeof(Länge), Länge.Zero),
                    new Field("WanddickeRohr", typeof(Länge), Länge.Zero),
                    new Field("Rauhigkeit", typeof(Länge), Länge.Zero),
                    new Field("Lieferlänge", typeof(Länge), Länge.Zero)));
            }
            else
            {
                rohrRecords.AddRange(rohre.Select(rohr => new Record(
                    new Field("Rohrbezeichnung", typeof(string), rohr.Produktname),
                    new Field("Nennweite", typeof(string), rohr.Nennweite),
                    new Field("Außendurchmesser", typeof(Durchmesser), rohr.Aussendurchmesser),
                    new Field("Innendurchmesser", typeof(Durchmesser), rohr.Innendurchmesser),
                    new Field("Wandstärke", typeof(Länge), rohr.Wandstärke),
                    new Field("WanddickeRohr", typeof(Länge), rohr.WanddickeRohr),
                    new Field("Rauhigkeit", typeof(Länge), rohr.Rohrrauhigkeit),
                    new Field("Lieferlänge", typeof(Länge), rohr.RohrLänge))
                ));
            }

            return new Table("VerwendeteRohrreihen", rohrRecords);
        }

        /// <summary>
        /// Name of the default pipe sequence for the option's section type and medium, from a newly
        /// created provider. The result is null for a null option or when no default sequence
        /// exists.
        /// </summary>
        private string? TryGetRohrBezeichnung(ITeilstreckenTypSpezifischeOption? teilstreckenTypSpezifischeOption)
        {
            if (teilstreckenTypSpezifischeOption == null)
            {
                return null;
            }

            return _rohrfolgeProviderFactory()
                .GetDefaultRohrfolge(teilstreckenTypSpezifischeOption.TeilstreckenTyp,
                    teilstreckenTypSpezifischeOption.Medium)?.Name;
        }

        /// <summary>
        /// Adds rows only for media of BerechnungsOptionenMedienReihenfolge that at least one
        /// section uses, so the rows follow that list's order. For each such medium the section
        /// options supply its option rows and a flag telling whether the medium is calculated by
        /// DIN. An all-null record with the same fields is handed to Table as well.
        /// </summary>
        private Table GetBerechnungsOptionenTabelle()
        {
            var records = new List<Record>();
            Record emptyRecord = new Record(
                new Field("Medium", typeof(string), null),
                new Field("Teilstreckentyp", typeof(string), null),
                new Field("Geschwindigkeit", typeof(StrömungsGeschwindigkeit), null),
                new Field("Gefälle", typeof(Verhältnis), null),
                new Field("Füllungsgrad", typeof(Verhältnis), null),
                new Field("MediumNachDinBerechnet", typeof(bool), null));

            foreach (Medium medium in BerechnungsOptionenMedienReihenfolge)
            {
                if (_abwasserAuslegungsErgebnis.Teilstrecken.Any(ts => ts.Medium == medium))
                {
                    IEnumerable<AbwasserTeilstreckeOptionen> options = _abwasserOptions.DimensioningOptions
                        .AbwasserTeilstreckenOptionen.GetAbwasserTeilstreckeOptions(medium, out bool
                            mediumNachDinBerechnet);
                    records.AddRange(GetBerechnungsOptionenTabelle(options, mediumNachDinBerechnet));
                }
            }

            return new Table("Berechnungsoptionen", emptyRecord, records);
        }

        /// <summary>
        /// One row per option. Gradient and filling ratio apply only to free-surface flow, so they
        /// stay null for pressure drainage media. The DIN flag is the same for all rows of one
        /// medium.
        /// </summary>
        private IEnumerable<Record> GetBerechnungsOptionenTabelle(IEnumerable<AbwasserTeilstreckeOptionen> options,
            bool mediumNachDinBerechnet)
        {
            var records = new List<Record>();
            foreach (AbwasserTeilstreckeOptionen option in options)
            {
                Verhältnis? gefälle = null;
                Verhältnis? füllungsgrad = null;
                if (!option.TeilstreckenTyp.Medium.IstDruckentwässerungsMedium())
                {
                    gefälle = option.Gefälle;
                    füllungsgrad = option.Füllungsgrad;
                }

                records.Add(new Record(new Field("Medium", typeof(string), option.TeilstreckenTyp.Medium.GetDescription()),
                    new Field("Teilstreckentyp", typeof(string), option.TeilstreckenTyp),
                    new Field("Geschwindigkeit", typeof(StrömungsGeschwindigkeit), option.Geschwindigkeit),
                    new Field("Gefälle", typeof(Verhältnis), gefälle),
                    new Field("Füllungsgrad", typeof(Verhältnis), füllungsgrad),
                    new Field("MediumNachDinBerechnet", typeof(bool), mediumNachDinBerechnet)));
            }

            return records;
        }


        /// <summary>
        /// One-based position of the medium in RohreDämmungsMedienReihenfolge, for example 2 for
        /// Mischwasser. A medium missing from the list gets int.MaxValue, which sorts after every
        /// listed medium.
        /// </summary>
        private int GetSortIdRohreDämmung(Medium medium)
        {
            int id = RohreDämmungsMedienReihenfolge.IndexOf(medium);
            if (id >= 0)
            {
                return id + 1;
            }

            return int.MaxValue;
        }

        /// <summary>
        /// One record per lifting station result, each with two nested tables, the consumers and
        /// the pressure pipe fittings. Without any result the table comes from
        /// GetHebeanlageTableStructure, which gives one all-null record with the same nested shape.
        /// The characteristic curve is wrapped in a LazyHebeAnlageKennlinieImage that receives this
        /// generator and the curve dependencies.
        /// </summary>
        private Table GetHebeanlageTable()
        {
            var abwasserKennlinienDependencies = new AbwasserKennlinienDependencies(_materialRepository, _manufacturerRepository);

            var records = new List<Record>();
            AbwasserHebeAnlageErgebnis[] ergebnisse =
                _abwasserAuslegungsErgebnis.GetAbwasserHebeAnlagenErgebnisse(_materialRepository).ToArray();
            if (!ergebnisse.Any())
            {
                return GetHebeanlageTableStructure();
            }

            foreach (AbwasserHebeAnlageErgebnis ergebnis in ergebnisse)
            {
                Table abwasserVerbraucherTable = GetTableAbwasserVerbraucher(
                    "AbwasserVerbraucher",
                    ergebnis.AbwasserVerbraucher);
                Table druckLeitungsArmaturenTable = GetTableDruckLeitungsArmaturen(
                    "DruckLeitungsArmaturen",
                    ergebnis.DruckLeitungsArmaturen);
                // The manufacturer comes from the result's manufacturer id. Its logo, if it has
                // one, is converted to a PNG bitmap with a transparent background. Without a
                // manufacturer the logo stays null and the QR code URL gets a null manufacturer
                // id.
                var manufacturerData = _manufacturerRepository.TryGetManufacturer(ergebnis.HebeAnlageHerstellerId);
                Bitmap? herstellerLogo = null;
                BitmapImage? herstellerLogoImage = manufacturerData?.TryGetLogo(_manufacturerRepository);
                string? herstellerId = manufacturerData?.ManufacturerId;
                if (herstellerLogoImage != null)
                {
                    herstellerLogo = herstellerLogoImage.ConvertBitmapImage2PngBitmapWithTransparentBackground();
                }

                string? artikelId = ergebnis.HebeAnlageArtikelnummer;

                string sortiment = _derivat.Sortiment;
                // The QR code field holds the article URL built from the manufacturer id, the
                // article number and the derivative's product range. It is null when
                // TryGetArticleUrl can build none.
                records.Add(new Record(tables: new[] { abwasserVerbraucherTable, druckLeitungsArmaturenTable },
                    new Field("HebeAnlageBauteilId", typeof(string),
                        ergebnis.HebeAnlage.BauteilId),
                    new Field("Kennlinie", typeof(Bitmap), new LazyHebeAnlageKennlinieImage(ergebnis.HebeAnlage,
                        this, abwasserKennlinienDependencies)),
                    new Field("SummeAnschlussWerte", typeof(Volumenstrom), ergebnis.SummeAnschlussWerte),
                    new Field("WurzelSummeAnschlussWerte", typeof(double), ergebnis.WurzelAusSummeAnschlusswerte),
                    new Field("AbflussKennzahl", typeof(double), ergebnis.AbflussKennzahl),
                    new Field("SchmutzwasserAnfall", typeof(Volumenstrom), ergebnis.SchmutzwasserAnfall),
                    new Field("RegenwasserAnfall", typeof(Volumenstrom), ergebnis.RegenwasserAnfall),
                    new Field("FettabscheiderAbfluss", typeof(Volumenstrom), ergebnis.FettabscheiderAbfluss),
                    new Field("GesamtAbwasserAbfluss", typeof(Volumenstrom), ergebnis.GesamtAbwasserAbfluss),
                    new Field("MediumDerEingehendenTeilstrecke", typeof(string),
                        ergebnis.MediumDerEingehendenTeilstrecke),
                    new Field("DruckleitungMaterial", typeof(string),
                        ergebnis.DruckleitungMaterial),
                    new Field("DruckleitungLänge", typeof(Länge),
                        ergebnis.DruckleitungLänge),
                    new Field("Nennweite", typeof(int),
                        ergebnis.Nennweite),
                    new Field("Innendurchmesser", typeof(Durchmesser), ergebnis.Innendurchmesser),
                    new Field("VolumenInLiterProMeter", typeof(double),
                        ergebnis.VolumenInLiterProMeter),
                    new Field("Rauhigkeit", typeof(Länge),
                        ergebnis.Rauhigkeit),
                    new Field("GeodätischeHöhe", typeof(Länge),
                        ergebnis.GeodätischeHöhe),
                    new Field("Nutzvolumen", typeof(Volumen),
                        ergebnis.Inhalt),
                    new Field("Fördermenge", typeof(Volumenstrom),
                        ergebnis.Fördermenge),
                    new Field("Förderhöhe", typeof(Länge),
                        ergebnis.Förderhöhe),
                    new Field("Strömungsgeschwindigkeit", typeof(StrömungsGeschwindigkeit),
                        ergebnis.StrömungsGeschwindigkeit),
                    new Field("Reynoldszahl", typeof(double),
                        ergebnis.ReynoldsZahl),
                    new Field("DruckLeitungKurztext1", typeof(string),
                        ergebnis.DruckLeitungKurztext1),
                    new Field("DruckLeitungKurztext2", typeof(string),
                        ergebnis.DruckLeitungKurztext2),
                    new Field("DruckLeitungArtikelNummer", typeof(string),
                        ergebnis.DruckLeitungArtikelnummer),
                    new Field("DruckLeitungProduktBild", typeof(Bitmap),
                        ergebnis.DruckLeitungProduktbild),
                    new Field("HebeAnlageKurztext1", typeof(string),
                        ergebnis.HebeAnlageKurztext1),
                    new Field("HebeAnlageKurztext2", typeof(string),
                        ergebnis.HebeAnlageKurztext2),
                    new Field("HebeAnlageArtikelNummer", typeof(string),
                        ergebnis.HebeAnlageArtikelnummer),
                    new Field("HebeAnlageProduktBild", typeof(Bitmap),
                        ergebnis.HebeAnlageProduktbild),
                    new Field("HebeAnlageHerstellerLogo", typeof(Bitmap),
                        herstellerLogo),
                    new Field("QRCode", typeof(string), TryGetArticleUrl(herstellerId, artikelId, sortiment))));
            }

            return new Table("Hebeanlagen", records);
        }

        /// <summary>
        /// All-null lifting station record whose nested tables each hold one all-null record. It is
        /// used when the result contains no lifting station.
        /// </summary>
        private Table GetHebeanlageTableStructure()
        {
            Table abwasserVerbraucherTable = GetAbwasserVerbraucherTableStructure();
            Table druckLeitungsArmaturenTable = GetDruckLeitungsArmaturenTableStructure();

            Record emptyRecord = new Record(
                tables: new[] { abwasserVerbraucherTable, druckLeitungsArmaturenTable },
                new Field("HebeAnlageBauteilId", typeof(string), null),
                new Field("Kennlinie", typeof(Bitmap), null),
                new Field("SummeAnschlussWerte", typeof(Volumenstrom), null),
                new Field("WurzelSummeAnschlussWerte", typeof(double), null),
                new Field("AbflussKennzahl", typeof(double), null),
                new Field("SchmutzwasserAnfall", typeof(Volumenstrom), null),
                new Field("RegenwasserAnfall", typeof(Volumenstrom), null),
                new Field("FettabscheiderAbfluss", typeof(Volumenstrom), null),
                new Field("GesamtAbwasserAbfluss", typeof(Volumenstrom), null),
                new Field("MediumDerEingehendenTeilstrecke", typeof(string), null),
                new Field("DruckleitungMaterial", typeof(string), null),
                new Field("DruckleitungLänge", typeof(Länge), null),
                new Field("Nennweite", typeof(int), null),
                new Field("Innendurchmesser", typeof(Durchmesser), null),
                new Field("VolumenInLiterProMeter", typeof(double), null),
                new Field("Rauhigkeit", typeof(Länge), null),
                new Field("GeodätischeHöhe", typeof(Länge), null),
                new Field("Nutzvolumen", typeof(Volumen), null),
                new Field("Fördermenge", typeof(Volumenstrom), null),
                new Field("Förderhöhe", typeof(Länge), null),
                new Field("Strömungsgeschwindigkeit", typeof(StrömungsGeschwindigkeit), null),
                new Field("Reynoldszahl", typeof(double), null),
                new Field("DruckLeitungKurztext1", typeof(string), null),
                new Field("DruckLeitungKurztext2", typeof(string), null),
                new Field("DruckLeitungArtikelNummer", typeof(string), null),
                new Field("DruckLeitungProduktBild", typeof(Bitmap), null),
                new Field("HebeAnlageKurztext1", typeof(string), null),
                new Field("HebeAnlageKurztext2", typeof(string), null),
                new Field("HebeAnlageArtikelNummer", typeof(string), null),
                new Field("HebeAnlageProduktBild", typeof(Bitmap), null),
                new Field("HebeAnlageHerstellerLogo", typeof(Bitmap), null),
                new Field("QRCode", typeof(string), null));
            return new Table("Hebeanlagen", new List<Record>() { emptyRecord });
        }


        /// <summary>
        /// The all-null consumer record carries a 1x1 image loaded from the assembly's resources
        /// rather than null in its Image field.
        /// </summary>
        private Table GetAbwasserVerbraucherTableStructure()
        {
            Bitmap dummyBitmap =
                ImageHelper.ConvertToBitmap(ImageHelper.CreateBitmapImageFromResource(this, @"\Images\dummy1x1.png"));
            Record emptyRecord = new Record(new Field("Bezeichnung", typeof(string), null),
                new Field("Anzahl", typeof(int), null),
                new Field("AnschlussWert", typeof(Volumenstrom), null),
                new Field("Kurztext1", typeof(string), null),
                new Field("Kurztext2", typeof(string), null),
                new Field("Image", typeof(Bitmap), dummyBitmap));
            var records = new List<Record> { emptyRecord };

            return new Table("AbwasserVerbraucher", records);
        }

        /// <summary>
        /// All-null fittings record, wrapped in a single-record table.
        /// </summary>
        private Table GetDruckLeitungsArmaturenTableStructure()
        {
            Record emptyRecord = new Record(new Field("Bezeichnung", typeof(string), null),
                    new Field("Anzahl", typeof(int), null),
                    new Field("ZetaWert", typeof(ZetaWert), null),
                    new Field("Kurztext1", typeof(string), null),
                    new Field("Kurztext2", typeof(string), null));
            var records = new List<Record> { emptyRecord };
            return new Table("DruckLeitungsArmaturen", records);
        }

        /// <summary>
        /// One row per fitting line. Short texts come from the catalogue article of the line's
        /// product and stay null without product or article. An empty input gives a table with no
        /// records, unlike the consumer table.
        /// </summary>
        private Table GetTableDruckLeitungsArmaturen(
            string tableName,
            IEnumerable<DruckLeitungsArmaturZeile> abwasserSpender)
        {
            var records = new List<Record>();
            foreach (DruckLeitungsArmaturZeile druckLeitungsArmaturZeile in abwasserSpender)
            {
                IArticle? article = null;
                IProdukt? produkt = druckLeitungsArmaturZeile.Produkt;
                if (produkt != null)
                {
                    article = _materialRepository.TryGetArticle(produkt.DatanormLink.ToArticleLink());
                }

                records.Add(new Record(
                    new Field("Bezeichnung", typeof(string), druckLeitungsArmaturZeile.Bezeichnung),
                    new Field("Anzahl", typeof(int), druckLeitungsArmaturZeile.Anzahl),
                    new Field("ZetaWert", typeof(ZetaWert), druckLeitungsArmaturZeile.ZetaWert),
                    new Field("Kurztext1", typeof(string), article?.ShortText1),
                    new Field("Kurztext2", typeof(string), article?.ShortText2))
                );
            }

            return new Table(tableName, records);
        }

        /// <summary>
        /// One row per consumer line. The input is turned into an array only if it is not one
        /// already, so it is enumerated once even though it is checked for emptiness first. An
        /// empty input gives one all-null row.
        /// </summary>
        private Table GetTableAbwasserVerbraucher(string tableName,
            IEnumerable<AbwasserVerbraucherZeile> abwasserVerbraucher)
        {
            var records = new List<Record>();
            var abwasserSpender = abwasserVerbraucher as AbwasserVerbraucherZeile[] ?? abwasserVerbraucher.ToArray();
            if (!abwasserSpender.Any())
            {
                records.Add(new Record(new Field("Bezeichnung", typeof(string), null),
                    new Field("Anzahl", typeof(int), null),
                    new Field("AnschlussWert", typeof(Volumenstrom), null),
                    new Field("Kurztext1", typeof(string), null),
                    new Field("Kurztext2", typeof(string), null),
                    new Field("Image", typeof(Bitmap), null)));
            }

            foreach (AbwasserVerbraucherZeile abwasserVerbraucherZeile in abwasserSpender)
            {
                IArticle? article = null;
                IProdukt? produkt = abwasserVerbraucherZeile.Produkt;
                if (produkt != null)
                {
                    article = _materialRepository.TryGetArticle(produkt.DatanormLink.ToArticleLink());
                }

                // Without a catalogue article the designation doubles as the first short text, the
                // second short text is empty and the 1x1 resource image stands in for the product
                // image. The two branches exclude each other, so each line adds exactly one row.
                if (article == null)
                {
                    Bitmap dummyBitmap =
                        ImageHelper.ConvertToBitmap(ImageHelper.CreateBitmapImageFromResource(this,
                            @"\Images\dummy1x1.png"));
                    records.Add(new Record(new Field("Bezeichnung", typeof(string), abwasserVerbraucherZeile.Bezeichnung),
                        new Field("Anzahl", typeof(int), abwasserVerbraucherZeile.Anzahl),
                        new Field("AnschlussWert", typeof(Volumenstrom), abwasserVerbraucherZeile.AnschlussWert),
                        new Field("Kurztext1", typeof(string), abwasserVerbraucherZeile.Bezeichnung),
                        new Field("Kurztext2", typeof(string), string.Empty),
                        new Field("Image", typeof(Bitmap), dummyBitmap)));
                }

                if (article != null)
                {
                    records.Add(new Record(
                        new Field("Bezeichnung", typeof(string), abwasserVerbraucherZeile.Bezeichnung),
                        new Field("Anzahl", typeof(int), abwasserVerbraucherZeile.Anzahl),
                        new Field("AnschlussWert", typeof(Volumenstrom), abwasserVerbraucherZeile.AnschlussWert),
                        new Field("Kurztext1", typeof(string), article.ShortText1),
                        new Field("Kurztext2", typeof(string), article.ShortText2),
                        new Field("Image", typeof(Bitmap), _materialRepository.TryGetImage(article.ArticleLink))
                    ));
                }
            }

            return new Table(tableName, records);
        }

        /// <summary>
        /// Forwards one progress step to the report model. It throws if called before
        /// CreateReportDataModel has assigned the model.
        /// </summary>
        public void IncrementProgress()
        {
            _wasteWaterReportDataModel.IncrementProgress();
        }

        /// <summary>
        /// One record per vacuum pump, found by grouping the vacuum flow paths by their pump. Paths
        /// without a pump share a null key, whose record is all-null. GroupBy is deferred, so the
        /// check for emptiness and the loop each run the grouping.
        /// </summary>
        public Table GetVakuumpumpeTable()
        {
            var records = new List<Record>();

            var vakuumFließwege = _abwasserAuslegungsErgebnis.Fließwege
                .OfType<IVakuumFließweg>()
                .ToArray();

            var grouped = vakuumFließwege.GroupBy(fw => fw.TryGetVakuumPumpe());

            const string tabellenName = "Vakuumpumpen";

            if (!grouped.Any())
            {
                Record emptyRecord = GetVakuumpumpeRecord();
                return new Table(tabellenName, emptyRecord);
            }

            foreach (var group in grouped)
            {
                VakuumPumpe? pumpenBauteil = group.Key;
                Record record = GetVakuumpumpeRecord(pumpenBauteil);
                records.Add(record);
            }

            return new Table(tabellenName, records);
        }

        /// <summary>
        /// For a pump, the short texts come from its designed article and the limits from its
        /// product. The manufacturer is found through the article link's manufacturer id. The
        /// product image, the logo and the manufacturer id for the QR code are filled only when the
        /// catalogue article was found.
        /// </summary>
        private Record GetVakuumpumpeRecord(VakuumPumpe? pumpenBauteil = null)
        {


            if (pumpenBauteil == null)
            {
                return new Record(
                    new Field("AnzahlSammeltanksPumpe", typeof(int?), null),
                    new Field("AnzahlSammeltanksNetz", typeof(int?), null),
                    new Field("DeltaHDruckseitePumpe", typeof(Länge), null),
                    new Field("DeltaHSaughöhePumpe", typeof(Länge), null),
                    new Field("DeltaHSaughöheNetz", typeof(Länge), null),
                    new Field("Kurztext1", typeof(string), null),
                    new Field("Kurztext2", typeof(string), null),
                    new Field("Produktbild", typeof(Bitmap), null),
                    new Field("HerstellerLogo", typeof(Bitmap), null),
                    new Field("QRCode", typeof(string), null));
            }
            else
            {
                IArticle? artikel = pumpenBauteil.AusgelegterArtikel != null
                    ? _materialRepository.TryGetArticle(pumpenBauteil.AusgelegterArtikel.ToArticleLink())
                    : null;

                IVacuumPump? pump = pumpenBauteil.Produkt;
                Bitmap? herstellerLogoBitmap = null;
                string? herstellerId = null;
                DatanormLink? datanormLink = pumpenBauteil.AusgelegterArtikel;
                ManufacturerData? manufacturerData = null;
                if (datanormLink != null)
                {
                    manufacturerData =
                        _manufacturerRepository.TryGetManufacturer(datanormLink.HerstellerId);
                }

                Bitmap? produktBild = null;
                if (artikel != null)
                {
                    produktBild =
                        _materialRepository
                            .TryGetImage(artikel.ArticleLink)
                            .ConvertBitmapImage2PngBitmapWithTransparentBackground();
                    // Makes the bitmap's default transparent colour transparent, on top of the
                    // transparent-background conversion.
                    produktBild.MakeTransparent();
                    BitmapImage? herstellerLogoBitmapImage = manufacturerData?.TryGetLogo(_manufacturerRepository);
                    herstellerId = manufacturerData?.ManufacturerId;
                    if (herstellerLogoBitmapImage != null)
                    {
                        herstellerLogoBitmap = herstellerLogoBitmapImage.ConvertBitmapImage2PngBitmapWithTransparentBackground();
                    }
                }

                string? artikelId = artikel?.ArticleLink.ArticleNumber;
                string? sortiment = _derivat.Sortiment;

                return new Record(
                    new Field("AnzahlSammeltanksPumpe", typeof(int?), pump?.MaximaleAnzahlSammelTanks),
                    new Field("AnzahlSammeltanksNetz", typeof(int?), pumpenBauteil.AnzahlAngeschlosseneSammeltanks),
                    new Field("DeltaHDruckseitePumpe", typeof(Länge), pump?.MaximaleHöheDruckseite),
                    new Field("DeltaHSaughöhePumpe", typeof(Länge), pump?.MaximaleHöheSaugseite),
                    new Field("DeltaHSaughöheNetz", typeof(Länge),
                        pumpenBauteil.DeltaHSaugseiteUngünstigsterFließweg),
                    new Field("Kurztext1", typeof(string), artikel?.ShortText1),
                    new Field("Kurztext2", typeof(string), artikel?.ShortText2),
                    new Field("Produktbild", typeof(Bitmap), produktBild),
                    new Field("HerstellerLogo", typeof(Bitmap), herstellerLogoBitmap),
                    new Field("QRCode", typeof(string), TryGetArticleUrl(herstellerId, artikelId, sortiment)));
            }
        }

        /// <summary>
        /// One record per condensate collection tank, with a nested table of the vacuum flow paths
        /// draining into it. Single requires each vacuum path to contain exactly one
        /// KondensatSammeltank and throws otherwise. Without vacuum paths the table holds the
        /// all-null record from GetKondensatSammlerRecord(null, null).
        /// </summary>
        public Table GetKondensatSammlerTable()
        {
            const string tabellenName = "KondensatSammler";
            var records = new List<Record>();

            IVakuumFließweg[] vakuumFließwege = _abwasserAuslegungsErgebnis.Fließwege
                .OfType<IVakuumFließweg>()
                .ToArray();

            var grouped = vakuumFließwege.GroupBy(fließweg => fließweg.Bauteile.OfType<KondensatSammeltank>().Single());

            if (!grouped.Any())
            {
                Record emptyRecord = GetKondensatSammlerRecord(null, null);
                return new Table(tabellenName, emptyRecord);
            }

            foreach (var group in grouped)
            {
                KondensatSammeltank sammler = group.Key;
                // Copies the group's paths into an array for the nested table.
                IVakuumFließweg[] fließwege = [.. group.Select(fw => fw)];
                records.Add(GetKondensatSammlerRecord(sammler, fließwege));
            }

            return new Table(tabellenName, records);
        }

        /// <summary>
        /// The article lookup casts the tank's product to IProdukt, which throws for a product of
        /// another type; it runs before the null check but only for a real tank. A null tank gives
        /// all-null fields. Its nested table is the all-null path table, since fließwege is null in
        /// that call.
        /// </summary>
        private Record GetKondensatSammlerRecord(KondensatSammeltank? sammler, IVakuumFließweg[]? fließwege)
        {
            IArticle? artikel = sammler != null
                ? _materialRepository.TryGetArticle(((IProdukt)sammler.Produkt).DatanormLink.ToArticleLink())
                : null;
            // Built before the branch, so both the all-null and the real record get the same
            // nested table shape.
            Table fließwegeTable = GetSammeltankFließwegeTable(fließwege);

            if (sammler == null)
            {
                return new Record(new Table[] { fließwegeTable },
                    new Field("Kurztext1", typeof(string), null),
                    new Field("Kurztext2", typeof(string), null),
                    new Field("QRCode", typeof(string), null),
                    new Field("Produktbild", typeof(Bitmap), null),
                    new Field("ZuEntwässerndeAblaufpunkte", typeof(int), null),
                    new Field("SummeLängeSal", typeof(int), null),
                    new Field("Bezeichnung", typeof(string), null),
                    new Field("MaximaleAnzahlAnzuschliessenderAbläufe", typeof(int), null),
                    new Field("MaximalZulässigeGesamtlängeEal", typeof(int), null),
                    new Field("HerstellerLogo", typeof(Bitmap), null),
                    new Field("DeltaHSteigleitung", typeof(Länge), null),
                    new Field("DeltaHSammelleitung", typeof(Länge), null));
            }
            else
            {
                Bitmap? produktBild = null;
                Bitmap? herstellerLogoBitmap = null;
                string? herstellerId = null;
                DatanormLink? datanormLink = sammler.AusgelegterArtikel;
                ManufacturerData? manufacturerData = null;
                if (datanormLink != null)
                {
                    manufacturerData =
                        _manufacturerRepository.TryGetManufacturer(datanormLink.HerstellerId);
                }
                // As for the vacuum pump, the product image, the logo and the manufacturer id for
                // the QR code depend on the catalogue article being found.
                if (artikel != null)
                {
                    produktBild =
                        _materialRepository
                            .TryGetImage(artikel.ArticleLink)
                            .ConvertBitmapImage2PngBitmapWithTransparentBackground();
                    herstellerId = manufacturerData?.ManufacturerId;
                    BitmapImage? herstellerLogoBitmapImage = manufacturerData?.TryGetLogo(_manufacturerRepository);
                    if (herstellerLogoBitmapImage != null)
                    {
                        herstellerLogoBitmap = herstellerLogoBitmapImage.ConvertBitmapImage2PngBitmapWithTransparentBackground();
                    }
                }

                string? artikelId = artikel?.ArticleLink.ArticleNumber;
                string? sortiment = _derivat.Sortiment;

                return new Record(new Table[] { fließwegeTable },
                    new Field("Kurztext1", typeof(string), artikel?.ShortText1),
                    new Field("Kurztext2", typeof(string), artikel?.ShortText2),
                    new Field("QRCode", typeof(string), TryGetArticleUrl(herstellerId, artikelId, sortiment)),
                    new Field("Produktbild", typeof(Bitmap), produktBild),
                    new Field("ZuEntwässerndeAblaufpunkte", typeof(int), sammler.AnzahlAngeschlosseneAbläufe),
                    new Field("SummeLängeSal", typeof(int), sammler.LängeSammelanschlussleitung),
                    new Field("Bezeichnung", typeof(string), sammler.BauteilId),
                    new Field("MaximaleAnzahlAnzuschliessenderAbläufe", typeof(int), sammler.MaximaleAnzahlEingänge),
                    new Field("MaximalZulässigeGesamtlängeEal", typeof(int), sammler.MaximalZulässigeGesamtlängeEal),
                    new Field("HerstellerLogo", typeof(Bitmap), herstellerLogoBitmap),
                    new Field("DeltaHSteigleitung", typeof(Länge), sammler.DeltaHSteigleitung),
                    new Field("DeltaHSammelleitung", typeof(Länge), sammler.DeltaHSammelleitung));
            }
        }

        /// <summary>
        /// Lists each vacuum path of one tank with its drain, path length and single connection
        /// pipe length. Each path must contain exactly one KondensatAblauf, or Single throws. A
        /// null array gives one all-null record.
        /// </summary>
        private Table GetSammeltankFließwegeTable(IVakuumFließweg[]? fließwege)
        {
            const string tabellenName = "KondensatSammlerFließwege";
            var records = new List<Record>();

            if (fließwege == null)
            {
                Record emptyRecord = new Record(
                    new Field("FließwegNr", typeof(int), null),
                    new Field("BezeichnungAblauf", typeof(string), null),
                    new Field("Fließweglänge", typeof(Länge), null),
                    new Field("LängeEal", typeof(Länge), null)
                );
                return new Table(tabellenName, emptyRecord);
            }

            foreach (IVakuumFließweg fw in fließwege)
            {
                KondensatAblauf ablauf = fw.Bauteile.OfType<KondensatAblauf>().Single();

                Record record = new Record(
                    new Field("FließwegNr", typeof(int), fw.LaufendeNummer),
                    new Field("BezeichnungAblauf", typeof(string), ablauf.BauteilId),
                    new Field("Fließweglänge", typeof(Länge), fw.Länge),
                    new Field("LängeEal", typeof(Länge), fw.Teilstrecken.GetEinzelanschlussleitungslänge())
                );

                records.Add(record);
            }

            return new Table(tabellenName, records);
        }

        /// <summary>
        /// Shared by the lifting station, vacuum pump and condensate tank records to fill their
        /// QRCode fields. It returns whatever the article extension builds from the three values,
        /// which may be null.
        /// </summary>
        internal static string? TryGetArticleUrl(string? herstellerId, string? articleId, string? sortiment)
        {
            return ArticlesExtensions.TryGetRalmeriaArticlesUrl(herstellerId, articleId, sortiment);
        }
    }
}
