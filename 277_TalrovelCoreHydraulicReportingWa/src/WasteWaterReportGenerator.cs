/*
 * Builds the report data model for a waste-water design result. CreateReportDataModel first checks
 * that the result has flow paths. It then gathers a message table, per-medium flow-path tables,
 * several settings and component tables, and a general table of flags, and wraps them all in a
 * WasteWaterReportModel that it also keeps in a field. For free-surface flow paths, each path of a
 * medium becomes one record built by GetFließwegRecord, enriched with article short texts and
 * roof-drain data of its drained object. Progress is published per path, and a cancel request
 * aborts the whole report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Messages.Contracts;
using Talrovel.Common.Utilities.Services;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.SanitärObjekte;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    /// <summary>
    /// Dieser Report ist für Fliesswege im Abwassersystem gedacht. Aber theoretisch sollte dieser Report auch für Regen und Schmutzwasser diesen Report verwenden können, weil der in den neueren Versionen auch einen Report in abhängigkeit Medium machen
    /// </summary>
    internal partial class WasteWaterReportGenerator : IReportGenerator
    {
        private readonly IEnumerable<IMessage> _messages;
        private readonly IAbwasserAuslegungsErgebnis _abwasserAuslegungsErgebnis;
        private readonly IDocumentDataRepository _objectRepository;
        private readonly IntegerCollectionToStringConverter _integerCollectionToStringConverter = new IntegerCollectionToStringConverter();



        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
        private readonly IAktiveRohrfolgenRepository _aktiveRohrfolgenRepository;
        private readonly IProductData _productData;
        private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper;
        private readonly ProgressManager _progressManager;
        private readonly AbwasserTeilstreckenOptionen _abwasserTeilstreckenOptions;
        private readonly Talrovel.Core.Material.Contracts.IMaterialRepository _materialRepository;
        private readonly IMessageGroupProvider _messageGroupProvider;
        private readonly ICadImageHighlightService _cadImageHighlightService;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly ProjektPostLeitZahlGetter _projektPostLeitZahlGetter;
        private readonly RegenwasserOptionen _regenwasserOptions;
        private readonly IReadableDachflächenRepository _readableDachflächenRepository;

        /// <summary>
        /// Set only by CreateReportDataModel; stays null until that method has run successfully
        /// once.
        /// </summary>
        private WasteWaterReportModel _wasteWaterReportModel;

        public WasteWaterReportGenerator(IEnumerable<IMessage> messages, IAuslegungsErgebnis auslegungsErgebnis,
            IDocumentDataRepository objectRepository, AbwasserTeilstreckenOptionen abwasserTeilstreckeOptions,
            Func<IRohrfolgeProvider> rohrfolgeProviderFactory, IAktiveRohrfolgenRepository aktiveRohrfolgenRepository, IProductData productData, ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper, ProgressManager progressManager, IMaterialRepository materialRepository, IMessageGroupProvider messageGroupProvider, ICadImageHighlightService cadImageHighlightService, IManufacturerRepository manufacturerRepository, ProjektPostLeitZahlGetter projektPostLeitZahlGetter, RegenwasserOptionen regenwasserOptions, IReadableDachflächenRepository readableDachflächenRepository)
        {
            _messages = messages;
            // Dadurch gehen wir davon aus, dass wir mit diesem ReportGenerator nur Hydraulikberechnungsergebnisse auswerten können
            _abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;
            _objectRepository = objectRepository;
            _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
            _aktiveRohrfolgenRepository = aktiveRohrfolgenRepository;
            _productData = productData;
            _teilstreckenTypToBauteilIdMapper = teilstreckenTypToBauteilIdMapper;
            _progressManager = progressManager;
            _materialRepository = materialRepository;
            _messageGroupProvider = messageGroupProvider;
            _cadImageHighlightService = cadImageHighlightService;
            _manufacturerRepository = manufacturerRepository;
            _projektPostLeitZahlGetter = projektPostLeitZahlGetter;
            _regenwasserOptions = regenwasserOptions;
            _readableDachflächenRepository = readableDachflächenRepository;
            _abwasserTeilstreckenOptions = abwasserTeilstreckeOptions;
        }

        public WasteWaterReportModel CreateReportDataModel()
        {
            // An empty result is reported to the user in a message box and then ends the run with
            // OperationCanceledByUserException, so callers handle it like a user cancellation
            // rather than getting an empty report.
            if (!_abwasserAuslegungsErgebnis.Fließwege.Any())
            {
                string str = "Es gibt keine Fließwege im Berechnungsergebnis";
                MessageBox.Show(str);
                throw new OperationCanceledByUserException(str);
            }

            var messageTableGenerator = new MessageTableGenerator(_messages, _messageGroupProvider);
            // The list order is the order in which the tables are handed to the report model; each
            // free-surface medium gets its own table, even when that medium has no flow paths.
            List<Table> reportTables = new List<Table>()
            {
                messageTableGenerator.GetMessageTable(),
                GetFreispiegelFließwegTableForMedium(Medium.Schmutzwasser),
                GetFreispiegelFließwegTableForMedium(Medium.Mischwasser),
                GetFreispiegelFließwegTableForMedium(Medium.Regenwasser),
                GetFreispiegelFließwegTableForMedium(Medium.Regenwasserschmutzwasser),
                GetDruckentwässerungsFließwegTableForMedium(Medium.Grauwasser),
                GetDruckentwässerungsFließwegTableForMedium(Medium.Fäkalabwasser), 
                GetRohreUndDämmungVoreinstellungenTabelle(), 
                GetVerwendeteRohrreihenTabelle(), 
                GetBerechnungsOptionenTabelle(),

                GetHebeanlageTable(),
                GetDruckentwässerungsVoreinstellungenTabelle(), 
                GetDachflächenTable(), 
                GetVakuumpumpeTable(), 
                GetKondensatSammlerTable()
            };

            // A single record of flags and constants that the report layout can use to show or
            // hide whole sections; MitRegenwasser is true as soon as any section carries a medium
            // that counts as rain-water compatible.
            var generalTable = new Table("AllgemeineAngaben", new[]
            {
                new Record(new Field("MitHebeAnlage", typeof(bool), _abwasserAuslegungsErgebnis.GetAbwasserHebeAnlagenErgebnisse(_materialRepository).Any()),
                    new Field("BetrieblicheFreispiegelRohrRauheit", typeof(Länge), AbwasserTeilstrecke.BetrieblicheFreispiegelRohrRauheit),
                    new Field("BetrieblicheDruckentwässerungsRohrRauheit", typeof(Länge), DruckentwässerungsTeilstrecke.BetrieblicheDruckentwässerungsRohrRauheit), 
                    new Field("MitDruckentwässerung", typeof(bool), _abwasserAuslegungsErgebnis.Fließwege.OfType<IDruckentwässerungsFließweg>().Any()),
                    new Field("MitSicherheitstrennstation", typeof(bool), _abwasserAuslegungsErgebnis.GetAbwasserHebeAnlagenErgebnisse(_materialRepository).Any()),
                    new Field("MitRegenwasser", typeof(bool), _abwasserAuslegungsErgebnis.Teilstrecken.Any(ts=>ts.Medium.IstRegenwasserKompatiblesMedium()))
                    ) });

            reportTables.Add(generalTable);
            var reportOptions = WasteWaterReportOptions.CreateDefault();
            // Uses the highest running number, not the count: paths numbered 1, 3 and 7 give 7,
            // while the count passed below is 3.
            reportOptions.MaximaleFließwegAnzahl = _abwasserAuslegungsErgebnis.Fließwege.Any() ? _abwasserAuslegungsErgebnis.Fließwege.Max(f => f.LaufendeNummer) : 0;
            _wasteWaterReportModel = new WasteWaterReportModel(_abwasserAuslegungsErgebnis, _progressManager,
                Enumerable.Empty<Field>(), reportTables, "AbwasserReport", reportOptions, _abwasserAuslegungsErgebnis.Fließwege.Count(), true);
            return _wasteWaterReportModel;

        }

        private Table GetFreispiegelFließwegTableForMedium(Medium medium)
        {
            // Each call starts a fresh progress event whose total is the number of all flow paths,
            // not just this medium's, so the bar restarts for every medium and may not reach its
            // end.
            var evt = new ProgressEvent("Erstelle Bericht...", _abwasserAuslegungsErgebnis.Fließwege.Count());

            _progressManager.PublishProgress(evt);

            var records = new List<Record>();
            // Materialised once with ToArray because the set is checked for emptiness, iterated,
            // and checked again below; only free-surface paths whose medium matches exactly are
            // taken.
            var fließwege = _abwasserAuslegungsErgebnis.Fließwege.OfType<IFreispiegelFließweg>().Where(fl => fl.Medium == medium).ToArray();
            if (!fließwege.Any())
            {
                // With no matching paths, one record with every field empty is still added, so the
                // table and its layout exist in the report.
                records.Add(GetFließwegRecord());
            }
            else
            {
                foreach (var fließweg in fließwege)
                {
                    var verbraucher = fließweg.TryGetEntwässerungsObjekt();
                    string kurztext1 = null;
                    string kurztext2 = null;
                    string dachflächenbezeichnung = null;
                    Fläche? zuEntwässerndeFläche = null;
                    // Stays null when no drained object is found, leaving the Anschlusswert field
                    // empty rather than zero.
                    Volumenstrom? vstrom = null;
                    if (verbraucher != null)
                    {
                        var sanitärObjekt = verbraucher.Produkt as ISanitärObjekt;
                        // A drained object whose product is not a sanitary object gets
                        // Volumenstrom.Zero, which tells it apart from a path with no drained
                        // object at all.
                        vstrom = sanitärObjekt?.Du ?? Volumenstrom.Zero;
                        var dataNormLink = verbraucher.AusgelegterArtikel;
                        // The article lookup runs only when a designed article link exists; a
                        // missing article leaves both short texts null.
                        var artikel = dataNormLink == null ? null : _materialRepository.TryGetArticle(dataNormLink.ToArticleLink());
                        kurztext1 = artikel?.ShortText1;
                        kurztext2 = artikel?.ShortText2;

                        // Only roof-drain objects supply the area label and the area to be
                        // drained; for every other object both stay null.
                        if (verbraucher is DachEntwässerungsObjekt dachEntwässerungsObjekt)
                        {
                            dachflächenbezeichnung = dachEntwässerungsObjekt.DachablaufMerkmale?.Entwässerungsflächenbezeichnung;
                            zuEntwässerndeFläche = dachEntwässerungsObjekt.ZuEntwässerndeFläche;
                        }
                    }

                    records.Add(GetFließwegRecord(fließweg, verbraucher, vstrom, kurztext1, kurztext2, dachflächenbezeichnung, zuEntwässerndeFläche));
                    evt.ProgressValue++;
                    _progressManager.PublishProgress(evt);

                    // The cancel flag is read after the record was added and progress published,
                    // so the exception discards the report even though the current path was
                    // already processed.
                    if (evt.IsCanceled)
                    {
                        throw new OperationCanceledByUserException();
                    }
                }
            }

            // Table name is the medium's ToString text followed by Fließwege, so the report
            // template must use the same names.
            string name = medium.ToString() + "Fließwege";

            if (!fließwege.Any())
            {
                // The placeholder table gets no record filter, so its single empty record is never
                // filtered out.
                return new Table(name, records);
            }
            else
            {
                // Only tables with real flow-path records get RecordFilter attached.
                return new Table(name, records) { RecordFilter = RecordFilter };
            }
        }

        /// <summary>
        /// All parameters are optional so the same method also builds the empty placeholder record;
        /// every field derived from a missing argument becomes null.
        /// </summary>
        private Record GetFließwegRecord(IAbwassersystemFließweg abwasserFließweg = null, IEntwässerungsObjekt verbraucher = null, Volumenstrom? vstrom = null, string kurztext1 = null, string kurztext2 = null, string dachflächenbezeichnung = null, Fläche? zuEntwässerndeFläche = null)
        {
            // The nested section table is built first, and for the placeholder it receives null
            // instead of a section list.
            var tableTeilstrecken = GetTeilstreckenTabelle(abwasserFließweg?.Teilstrecken);

            // First throws on an empty sequence, so every real flow path must have at least one
            // section; for the placeholder the null-conditional makes this null.
            var erste = abwasserFließweg?.Teilstrecken.First();
            AbwasserTeilstreckenErgebnis abwasserTeilstreckenErgebnis = null;
            // Rain-water discharge and emergency-drainage values come only from the first
            // section's design-case data, and are skipped for sections whose medium is
            // Undefiniert.
            if (erste != null && erste.Medium != Medium.Undefiniert) abwasserTeilstreckenErgebnis = erste.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Auslegung).GetAbwasserDaten();

            // The record carries the section table as a child table, so each flow path's sections
            // are printed under its own row.
            return new Record(new[] { tableTeilstrecken },
                new Field("Image", typeof(Bitmap),
                    abwasserFließweg == null
                        ? null
                        : new LazyFließwegImage(abwasserFließweg, this, _cadImageHighlightService)),
                new Field("Nummer", typeof(int), abwasserFließweg?.LaufendeNummer),
                new Field("Id", typeof(int), abwasserFließweg?.FließwegId),
                new Field("Medium", typeof(string), abwasserFließweg?.Medium),
                new Field("Länge", typeof(double), abwasserFließweg?.Länge),
                new Field("LängeEinzelanschlussleitungen", typeof(Länge), abwasserFließweg?.Teilstrecken.GetEinzelanschlussleitungslänge()),
                new Field("LängeSammelanschlussleitungen", typeof(Länge), abwasserFließweg?.Teilstrecken.GetSammelanschlussleitungslänge()), 
                new Field("Verbraucher.Name", typeof(string), verbraucher?.Name),
                new Field("Verbraucher.DisplayName", typeof(string), verbraucher?.DisplayName),
                new Field("Verbraucher.TechnischeDaten", typeof(string), verbraucher?.TechnischeDaten),
                new Field("Anschlussnennweite", typeof(string), verbraucher?.MindestAnschlussNennweite),
                new Field("Anschlusswert", typeof(Volumenstrom), vstrom),
                new Field("SollVolumenstrom", typeof(Volumenstrom), GetSollVolumenstrom(abwasserFließweg)),
                new Field("Kurztext1", typeof(string), kurztext1),
                new Field("Kurztext2", typeof(string), kurztext2),
                new Field("Dachflächenbezeichnung", typeof(string), dachflächenbezeichnung),
                new Field("Regenwasserabfluss", typeof(string), abwasserTeilstreckenErgebnis?.RegenwasserabflussQr.InLtrProSek),
                new Field("MindestabflussvermögenNotentwässerungQnot", typeof(string), abwasserTeilstreckenErgebnis?.MindestabflussvermögenNotentwässerungQnot.InLtrProSek),
                new Field("ZuEntwässerndeFläche", typeof(Fläche?), zuEntwässerndeFläche)
            );
        }
    }
}
