/*
 * Turns a room book (buildings, floors, rooms) and its repository of room requirements into the
 * universal report model of tables, records and fields that the printing layer renders. The
 * constructor fetches article data up front for every equipment product in the repository and sets
 * up an image repository. After that, CreateReportDataModel builds six top-level tables and the
 * normative reference fields. Requirement records nest per-requirement room lists and, for
 * equipment, product lists, and each room record in the Raumbuch table nests its own requirement
 * records. The Raumbuch table's record filter reads the options of the stored model, so it works
 * only after CreateReportDataModel has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.ImageRepository;
using Talrovel.Common.ImageRepository.Contracts;
using Talrovel.Common.Utilities;
using Talrovel.Common.Utilities.Services;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.UI.ralmeria;
using Talrovel.Raumbuch.UI.ViewModels.AusstattungTab;
using Talrovel.ralmeria.wrapper.Model;
using ArticleLink = Talrovel.ralmeria.wrapper.Model.ArticleLink;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;
using Table = Talrovel.Printing.Contracts.UniversalReportModel.Table;

namespace Talrovel.Raumbuch.Reporting.ReportModel
{
    /// <summary>
    /// Each table is built with a template record made from null inputs, in which every field has a
    /// name and type but no value, followed by the real records. The same Field names must appear
    /// in both so the two match.
    /// </summary>
    public class RaumbuchReportGenerator
    {
        /// <summary>
        /// Supplies requirements by Id. Every room's RaumanforderungsIds must resolve to exactly
        /// one element here, because the lookups use Single.
        /// </summary>
        private readonly RaumanforderungsRepository _raumanforderungsRepository;
        /// <summary>
        /// Delegate called with manufacturer, article number and a flag. Its result becomes the
        /// QrCode field of each equipment product.
        /// </summary>
        private readonly TryGetRalmeriaArticleUrl _tryGetRalmeriaArticleUrl;
        private readonly Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch _raumbuch;
        /// <summary>
        /// Source of product images. It combines a CSV-backed repository at the configured path
        /// with a download service for the configured image URL.
        /// </summary>
        private readonly CachedImageRepository _imageRepository;
        /// <summary>
        /// Parses the building filter text from the report options into building numbers. It is
        /// used only by ImRaumbuchZuDruckendeGebäude.
        /// </summary>
        private readonly IntegerCollectionToStringConverter _integerCollectionToStringConverter = new IntegerCollectionToStringConverter();
        /// <summary>
        /// Article data for every distinct equipment product, keyed by ArticleLink.ToString(). It
        /// is filled once in the constructor and only read afterwards, by GetArticleData.
        /// </summary>
        private readonly IDictionary<string, Article> _articlesDictionary;
        /// <summary>
        /// Null until CreateReportDataModel runs. ImRaumbuchZuDruckendeGebäude reads the options
        /// from here, so the building filter depends on this field being set.
        /// </summary>
        private RaumbuchReportModel _raumbuchReportModel;
        
        public RaumbuchReportGenerator(Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch raumbuch, RaumanforderungsRepository raumanforderungsRepository, RalmeriaConfiguration ralmeriaConfiguration, TryGetRalmeriaArticleUrl tryGetRalmeriaArticleUrl)
        {
            _raumbuch = raumbuch;
            _raumanforderungsRepository = raumanforderungsRepository;
            _tryGetRalmeriaArticleUrl = tryGetRalmeriaArticleUrl;
            // The image repository is built before the article lookup but is used only later, when
            // equipment records ask for product bitmaps.
            var csvImageRepository = new CsvImageRepository(ralmeriaConfiguration.ImageRepositoryPath);
            _imageRepository = new CachedImageRepository(csvImageRepository,
                new ImageDownloadService(new Uri(ralmeriaConfiguration.ImageSourceUrl)));

            // All article data is fetched in one batch here, during construction, so record
            // building later needs only dictionary lookups and no backend calls per product.
            _articlesDictionary = ComputeRaumausstattungsProdukte(raumanforderungsRepository, ralmeriaConfiguration.RalmeriaBackendUrl);
        }

        public RaumbuchReportModel CreateReportDataModel()
        {
            // Each requirement table lists only requirements assigned to at least one room. The
            // Raumbuch table additionally carries the building filter. The list order is the order
            // the tables are handed to the model.
            var tables = new List<Table>
            {
                GetNutzungsAnforderungsTable(),
				GetTrinkwasserAnforderungsTable(),
                GetKlimaAnforderungsTable(),
                GetRaumAusstattungsAnforderungsTable(),
                GetRaumbuchTable(),
                GetRaumübersichtTable()
            };

            var fields = new List<Field>();
            // Adds the twelve constant normative reference texts as top-level fields of the
            // report.
            var fields1 = CreateNormativeReferenzenFields();
            fields.AddRange(fields1);

            // Default options supply the GebäudeFilter text that GebäudeFilter later evaluates
            // through ImRaumbuchZuDruckendeGebäude.
            var options = RaumbuchReportOptions.CreateDefault();
            // Stored before returning because GebäudeFilter runs later and needs this model's
            // options. Calling CreateReportDataModel again replaces the stored model.
            _raumbuchReportModel = new RaumbuchReportModel(fields, tables, "RaumbuchReport", options, true);

            return _raumbuchReportModel;
        }

        /// <summary>
        /// Produces one overview record per room, ordered by building Id, then floor Id, then room
        /// Id. The result is a flat list across all buildings with no filtering.
        /// </summary>
        private Table GetRaumübersichtTable()
        {
            var records = new List<Record>();
            foreach (var gebäude in _raumbuch.Gebäude.OrderBy(gebäude =>gebäude.Id))
            {
                foreach (var geschoss in gebäude.Geschosse.OrderBy(geschoss => geschoss.Id))
                {
                    foreach (var raum in geschoss.Räume.OrderBy(raum => raum.Id))
                    {
                        var record = GetRaumübersichtRecordFür(gebäude, geschoss, raum);
                        records.Add(record);
                    }
                }
            }
            // Template record with all values null. For example, its OKS field becomes ".."
            // because each null id formats to an empty string.
            var emptyRecord = GetRaumübersichtRecordFür(null, null, null);

            return new Table("Raumübersicht", emptyRecord, records);
        }

        /// <summary>
        /// Accepts nulls for all three arguments so the same method can build the template record.
        /// Every value is read through ?. and becomes null when its source is missing.
        /// </summary>
        private Record GetRaumübersichtRecordFür(Gebäude gebäude, Geschoss geschoss, Raum raum)
        {
            // The custom format has positive, negative and zero sections: building 3 and floor 0
            // give "03.00.", followed by the room Id in its default string form. A negative floor
            // such as -1 gives "-1".
            var oksField = new Field("OKS", typeof(string) ,$"{gebäude?.Id:00;-0;00}.{geschoss?.Id:00;-0;00}.{raum?.Id}");
            var raumNummerArchitektField = new Field("RaumNummerArchitekt", typeof(string), raum?.RaumNummerArchitekt);
            var raumNameField = new Field("RaumName", typeof(string), raum?.Name);
            var raumFlaecheField = new Field("RaumFläche",typeof(double), raum?.FlächeInQuadratMeter);
            var personenAnzahlField = new Field("PersonenAnzahl", typeof(string), raum?.PersonenAnzahl);
            var notizenField = new Field("Notizen", typeof(string), raum?.Notizen); 
            var gebäudeNrField = new Field("GebäudeNr", typeof(int), gebäude?.Id);
            var geschossNrField = new Field("GeschossNr", typeof(int), geschoss?.Id);
            var gebäudeNameField = new Field("GebäudeName", typeof(string), gebäude?.Name);
            var geschossNameField = new Field("GeschossName", typeof(string), geschoss?.Name);

            string trinkwasserName = null;
            string klimaName = null;
            string ausstattungsName = null;
            string nutzungsName = null;
            // Rooms without requirement ids skip the lookup, and their four requirement name
            // fields stay null.
            if (raum != null && raum.RaumanforderungsIds.Any())
            {
                // The repository is checked only here, when a room actually has requirement ids.
                // Templates and rooms without ids never touch it.
                if (_raumanforderungsRepository == null)
                {
                    throw new ArgumentNullException(nameof(_raumanforderungsRepository));
                }

                // Each id is matched against the four known requirement types. If a room holds two
                // requirements of the same type, the later one in RaumanforderungsIds overwrites
                // the name. An id of another type leaves all four names unchanged.
                foreach (var raumAnforderungsId in raum.RaumanforderungsIds)
                {
                    // Single throws InvalidOperationException when no element or more than one
                    // element has this id, which aborts the whole report.
                    var raumanforderung = _raumanforderungsRepository.Single(ra => ra.Id == raumAnforderungsId);
                    var nutzung = raumanforderung as Nutzung;
                    if (nutzung != null)
                    { 
                        nutzungsName = nutzung.Name;
                    }

                    var trinkwasserAnforderung = raumanforderung as TrinkwasserAnforderung;
                    if (trinkwasserAnforderung != null)
                    {
                        trinkwasserName = trinkwasserAnforderung.Name;
                    }

                    var klimaAnforderung = raumanforderung as KlimaAnforderung;
                    if (klimaAnforderung!= null)
                    {
                        klimaName = klimaAnforderung.Name;
                    }

                    var raumAusstattung = raumanforderung as RaumAusstattung;
                    if (raumAusstattung != null)
                    {
                        ausstattungsName = raumAusstattung.Name;
                    }
                }
            }
                        
            var trinkwasserNameField = new Field("TrinkwasserName", typeof(string) ,trinkwasserName);
            var klimaNameField = new Field("KlimaName",typeof(string), klimaName);
            var ausstattungsNameField = new Field("AusstattungsName",typeof(string), ausstattungsName);
            var nutzungsNameField = new Field("NutzungsName", typeof(string), nutzungsName);

            // The Record constructor receives the fields in this order. Field names, not
            // positions, identify the values.
            var field = new Record(oksField, raumNummerArchitektField, raumFlaecheField, personenAnzahlField, raumNameField, notizenField, trinkwasserNameField, klimaNameField, ausstattungsNameField, nutzungsNameField, gebäudeNrField, geschossNrField, gebäudeNameField, geschossNameField);
            return field;
        }

        /// <summary>
        /// Collects every distinct manufacturer/article-number pair over all equipment requirements
        /// in the repository, whether or not they are assigned to a room. It then fetches their
        /// articles in one call and pairs each link with the article at the same index.
        /// </summary>
        private static IDictionary<string, Article> ComputeRaumausstattungsProdukte(RaumanforderungsRepository raumanforderungsRepository, string ralmeriaBackendUrl)
        {
            var dictionary = new Dictionary<string, Article>();
            // Distinct relies on ArticleLink equality. The dictionary below is keyed by
            // ToString(), so Add throws ArgumentException if two distinct links yield the same
            // string.
            var articleLinks = raumanforderungsRepository.Elemente.OfType<RaumAusstattung>().SelectMany(ra => ra.AusstattungsProdukte.Select(produkt => new ArticleLink(produkt.Hersteller, produkt.Artikelnummer))).Distinct().ToArray();

            // The static backend URL has to be set before Instance is used for the fetch, because
            // the retriever is a process-wide singleton.
            ArticleDataRetriever.BackendUrl = ralmeriaBackendUrl;
            // The pairing below assumes GetArticles returns exactly one article per link, in the
            // same order. A shorter result makes articles[index] throw IndexOutOfRangeException.
            var articles = ArticleDataRetriever.Instance.GetArticles(articleLinks).ToArray();

            var index = 0;
            foreach(var articleLink in articleLinks) 
            {
                var article = articles[index];
                dictionary.Add(articleLink.ToString(), article);
                index++;
            }
            return dictionary;
        }

        /// <summary>
        /// Produces one full room record per room, in building, floor and room Id order, including
        /// nested requirement sub-tables. Unlike the overview table, it gets GebäudeFilter so the
        /// printer can limit output to the selected buildings.
        /// </summary>
        private Table GetRaumbuchTable()
        {
            var records = new List<Record>();
            foreach (var gebäude in _raumbuch.Gebäude.OrderBy(gebäude => gebäude.Id))
            {
                foreach (var geschoss in gebäude.Geschosse.OrderBy(geschoss => geschoss.Id))
                {
                    foreach (var raum in geschoss.Räume.OrderBy(raum => raum.Id))
                    {
                        var record = GetRaumRecordFür(gebäude, geschoss, raum);
                        records.Add(record);
                    }
                }
            }
            var emptyRecord = GetRaumRecordFür(null, null, null);
            
            // RecordFilter is evaluated on each record of this table. Those records carry the
            // "GebäudeNummer" field that GebäudeFilter reads.
            return new Table("Raumbuch", emptyRecord, records){RecordFilter = GebäudeFilter};
        }

        /// <summary>
        /// Walks all Nutzung elements in repository order. An element is kept only if some room in
        /// any building lists its Id, so unassigned requirements never appear in the report.
        /// </summary>
        private Table GetNutzungsAnforderungsTable()
        {
            var records = new List<Record>();
            foreach (var nutzung in _raumanforderungsRepository.Elemente.OfType<Nutzung>())
            {
                // The nested Any calls stop at the first room that references the requirement. The
                // worst case is one scan of all rooms per requirement.
                var anforderungIsInLeastOneRaumAssigned = _raumbuch.Gebäude.Any(geb => geb.Geschosse.Any(gesch => gesch.Räume.Any(raum => raum.RaumanforderungsIds.Contains(nutzung.Id))));
                if (anforderungIsInLeastOneRaumAssigned)
                {
                    var nutzungRecord = GetNutzungsAnforderungsRecord(nutzung);
                    records.Add(nutzungRecord);
                }
            }
            // The template record is built from null and carries empty sub-tables for
            // interruptions and rooms.
            var emptyRecords = GetNutzungsAnforderungsRecord(null);
            var table = new Table("NutzungsAnforderungen", emptyRecords, records);
            return table;
        }

        /// <summary>
        /// Same selection rule as the Nutzung table: only drinking-water requirements referenced by
        /// at least one room are listed, in repository order.
        /// </summary>
        private Table GetTrinkwasserAnforderungsTable()
        {
            var records = new List<Record>();
            foreach (var trinkwasserAnforderung in _raumanforderungsRepository.Elemente.OfType<TrinkwasserAnforderung>())
            {
                var anforderungIsInLeastOneRaumAssigned = _raumbuch.Gebäude.Any(geb => geb.Geschosse.Any(gesch => gesch.Räume.Any(raum => raum.RaumanforderungsIds.Contains(trinkwasserAnforderung.Id))));
                if (anforderungIsInLeastOneRaumAssigned)
                {
                    var trinkwasserRecord = GetTrinkwasserAnforderungsRecord(trinkwasserAnforderung);
                    records.Add(trinkwasserRecord);
                }
            }
            var emptyRecords = GetTrinkwasserAnforderungsRecord(null);
            var table = new Table("TrinkwasserAnforderungen", emptyRecords, records);
            return table;
        }


        /// <summary>
        /// Keeps a Raumbuch record only if its building number is among the buildings selected in
        /// the report options. Single throws if the record does not have exactly one
        /// "GebäudeNummer" field.
        /// </summary>
        private bool GebäudeFilter(Record record)
        {
            var gebäudenummerInRecord =
                record.Fields.Single(f => f.Name == "GebäudeNummer");
            // Unboxes the stored value as int. This works for real room records, where the
            // building Id was passed in.
            var gebäudenummerInTable = (int)gebäudenummerInRecord.Value;

            return ImRaumbuchZuDruckendeGebäude.Contains(gebäudenummerInTable);
        }

        /// <summary>
        /// Converts the GebäudeFilter text of the stored report options into building numbers, with
        /// 1 and the current building count passed as bounds. Before CreateReportDataModel it is
        /// empty, so GebäudeFilter would reject every record.
        /// </summary>
        public IEnumerable<int> ImRaumbuchZuDruckendeGebäude 
        {
            get 
            {
                if (_raumbuchReportModel != null)
                {
                    // The cast assumes the model was created with RaumbuchReportOptions, which
                    // CreateReportDataModel guarantees by using
                    // RaumbuchReportOptions.CreateDefault.
                    var selectedGebäudeInput = ((RaumbuchReportOptions)_raumbuchReportModel.Optionen).GebäudeFilter;
                    var numberArray = _integerCollectionToStringConverter.ConvertStringToIntegerCollection(selectedGebäudeInput, 1, _raumbuch.Gebäude.Count());
                    return numberArray;
                }

                return Enumerable.Empty<int>();
            } 
        }

        /// <summary>
        /// Lists climate requirements assigned to at least one room, in repository order, with the
        /// same selection rule as the other requirement tables.
        /// </summary>
        private Table GetKlimaAnforderungsTable()
        {
            var records = new List<Record>();
            foreach (var klimaanforderung in _raumanforderungsRepository.Elemente.OfType<KlimaAnforderung>())
            {
                var anforderungIsInLeastOneRaumAssigned = _raumbuch.Gebäude.Any(geb => geb.Geschosse.Any(gesch => gesch.Räume.Any(raum => raum.RaumanforderungsIds.Contains(klimaanforderung.Id))));
                if (anforderungIsInLeastOneRaumAssigned)
                {
                    var nutzungRecord = GetKlimaAnforderungsRecord(klimaanforderung);
                    records.Add(nutzungRecord);
                }
            }
            var emptyRecords = GetKlimaAnforderungsRecord(null);
            var table = new Table("KlimaAnforderungen", emptyRecords, records);
            return table;
        }

        /// <summary>
        /// Lists equipment requirements assigned to at least one room. Each record nests a room
        /// list and a product list built from the prefetched article data.
        /// </summary>
        private Table GetRaumAusstattungsAnforderungsTable()
        {
            var records = new List<Record>();
            foreach (var ausstattungsanforderung in _raumanforderungsRepository.Elemente.OfType<RaumAusstattung>())
            {
                var anforderungIsInLeastOneRaumAssigned = _raumbuch.Gebäude.Any(geb => geb.Geschosse.Any(gesch => gesch.Räume.Any(raum => raum.RaumanforderungsIds.Contains(ausstattungsanforderung.Id))));

                if (anforderungIsInLeastOneRaumAssigned)
                {
                    var nutzungRecord = GetRaumAusstattungsAnforderungsRecord(ausstattungsanforderung);
                    records.Add(nutzungRecord);
                }
            }
            var emptyRecords = GetRaumAusstattungsAnforderungsRecord(null);
            var table = new Table("AusstattungsAnforderungen", emptyRecords, records);
            return table;
        }

        /// <summary>
        /// Builds the record for one usage requirement, or the template when nutzung is null. It
        /// holds one boolean per weekday, the start and end of the usage time, the interruption
        /// table and the list of rooms using it.
        /// </summary>
        private Record GetNutzungsAnforderungsRecord(Nutzung nutzung)
        {
            var nutzungsNameField = new Field("NutzungsName", typeof(string), nutzung?.Name);
            var anforderungsTypField = new Field("AnforderungsTyp", typeof(string), "Nutzung");
            // Nutzungszeit is read once so each time field can use ?. on it. A null nutzung or a
            // null time leaves all four time fields null.
            var nutzungszeit = nutzung?.Nutzungszeit;
            var startHourField = new Field("NutzungszeitStartHour", typeof(int), nutzungszeit?.StartHour);
            var endHourField = new Field("NutzungszeitEndHour", typeof(int), nutzungszeit?.EndHour);
            var startMinuteField = new Field("NutzungszeitStartMinute", typeof(int), nutzungszeit?.StartMinute);
            var endMinuteField = new Field("NutzungszeitEndMinute", typeof(int), nutzungszeit?.EndMinute);
            var nutzungsartField = new Field("Nutzungsart", typeof(string), nutzung?.NutzungsartId);
            var notizenField = new Field("Notizen", typeof(string), nutzung?.Notizen);
            // For a null nutzung the ?. chain yields a null bool, so template weekday fields carry
            // no value rather than false.
            var montagField = new Field(Wochentag.Montag.ToString(), typeof(bool), nutzung?.Wochentage.Contains(Wochentag.Montag));
            var dienstagField = new Field(Wochentag.Dienstag.ToString(), typeof(bool), nutzung?.Wochentage.Contains(Wochentag.Dienstag));
            var mittwochField = new Field(Wochentag.Mittwoch.ToString(), typeof(bool), nutzung?.Wochentage.Contains(Wochentag.Mittwoch));
            var donnerstagField = new Field(Wochentag.Donnerstag.ToString(), typeof(bool), nutzung?.Wochentage.Contains(Wochentag.Donnerstag));
            var freitagField = new Field(Wochentag.Freitag.ToString(), typeof(bool), nutzung?.Wochentage.Contains(Wochentag.Freitag));
            var samstagField = new Field(Wochentag.Samstag.ToString(), typeof(bool), nutzung?.Wochentage.Contains(Wochentag.Samstag));
            var sonntagField = new Field(Wochentag.Sonntag.ToString(), typeof(bool), nutzung?.Wochentage.Contains(Wochentag.Sonntag));
            var erwarteteNutzungsunterbrechungField = new Field("ErwarteteNutzungsunterbrechung", typeof(string), GetDisplayName(nutzung?.ErwarteteNutzungsunterbrechung));

            var nutzungsunterbrechungen = nutzung?.Nutzungsunterbrechungen;
            var tableNutzungsunterbrechungen = GetTableNutzungsunterbrechungen(nutzungsunterbrechungen);
            // A null Id makes CreateRaumlisteTable return a table with only its template, so
            // isUsed is false for the template record.
            var tableVerwendeteRäume = CreateRaumlisteTable(nutzung?.Id);
            // For records in the top-level usage table this is true, because those requirements
            // passed the same room-assignment test that fills the room list.
            var isUsedField = new Field("IsNutzungsAnforderungUsed", typeof(bool), tableVerwendeteRäume.Records.Any());

            var record = new Record(new[] {tableNutzungsunterbrechungen, tableVerwendeteRäume},
                anforderungsTypField, montagField, dienstagField, mittwochField, donnerstagField, freitagField,
                samstagField, sonntagField, startHourField, endHourField, startMinuteField, endMinuteField,
                nutzungsNameField, nutzungsartField, notizenField, isUsedField, erwarteteNutzungsunterbrechungField);
            return record;
        }

        /// <summary>
        /// Maps the expected interruption interval to fixed German display text. Null gives null,
        /// and an interval outside the three handled values throws ArgumentOutOfRangeException
        /// while the record is built.
        /// </summary>
        private static string GetDisplayName(ErwarteteNutzungsunterbrechung erwarteteNutzungsunterbrechung)
        {
            if (erwarteteNutzungsunterbrechung == null)
                return null;

            switch (erwarteteNutzungsunterbrechung.ExpectedInterval) 
            {
                case ErwarteteNutzungsunterbrechung.Intervall.Täglich:
                    return "täglich";
                case ErwarteteNutzungsunterbrechung.Intervall.DreiTäglich:
                    return "alle drei Tage";
                case ErwarteteNutzungsunterbrechung.Intervall.Wöchentlich:
                    return "wöchentlich";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Builds the record for one drinking-water requirement, or the template when the argument
        /// is null. The nested room list lists every room that references it.
        /// </summary>
        private Record GetTrinkwasserAnforderungsRecord(TrinkwasserAnforderung trinkwasserAnforderung)
        {
            var anforderungsNameField = new Field("AnforderungsName", typeof(string), trinkwasserAnforderung?.Name);
            var anforderungsTypField = new Field("AnforderungsTyp", typeof(string), "Anforderungen Trinkwasser");
            var verbrühschutzWaschtischField = new Field("VerbrühschutzWaschtisch", typeof(bool), trinkwasserAnforderung?.VerbrühschutzWaschtisch);
            var verbrühschutzDuscheField = new Field("VerbrühschutzDusche", typeof(bool), trinkwasserAnforderung?.VerbrühschutzDusche);
            // The ?. short-circuits the whole chain, so GetDescription is not called on a null
            // requirement and the field value stays null.
            var komfortklassePwhField = new Field("KomfortklassePwh", typeof(string), trinkwasserAnforderung?.KomfortklassePwh.GetDescription());
            var maxAusstoßzeitPwcField = new Field("MaxAusstoßzeitPwc", typeof(string), trinkwasserAnforderung?.MaxAusstoßzeitPwc.GetDescription());
            var maxAusstoßzeitPwhField = new Field("MaxAusstoßzeitPwh", typeof(string), trinkwasserAnforderung?.MaxAusstoßzeitPwh.GetDescription());
            var temperaturMaxPwc25GradField = new Field("TemperaturMaxPwc25Grad", typeof(bool), trinkwasserAnforderung?.TemperaturMaxPwc25Grad);
            var temperaturMinPwh55GradField = new Field("TemperaturMinPwh55Grad", typeof(bool), trinkwasserAnforderung?.TemperaturMinPwh55Grad);
            var wasserzählerPwcField = new Field("WasserzählerPwc", typeof(bool), trinkwasserAnforderung?.WasserzählerPwc);
            var wasserzählerPwhField = new Field("WasserzählerPwh", typeof(bool), trinkwasserAnforderung?.WasserzählerPwh);
            var notizenField = new Field("Notizen", typeof(string), trinkwasserAnforderung?.Notizen);

            // The room list is computed here, so isUsed reflects whether any room references this
            // requirement.
            var tableVerwendeteRäume = CreateRaumlisteTable(trinkwasserAnforderung?.Id);
            var isUsedField = new Field("IsTrinkwasserAnforderungUsed", typeof(bool), tableVerwendeteRäume.Records.Any());
            var record = new Record(new[] { tableVerwendeteRäume },
                anforderungsTypField, anforderungsNameField, verbrühschutzWaschtischField, verbrühschutzDuscheField, komfortklassePwhField,
                maxAusstoßzeitPwcField, maxAusstoßzeitPwhField, temperaturMaxPwc25GradField, temperaturMinPwh55GradField, wasserzählerPwcField, wasserzählerPwhField, notizenField, isUsedField);
            return record;
        }

        /// <summary>
        /// Builds the record for one climate requirement, or the template when the argument is
        /// null. It holds the heating and cooling flags, their design temperatures and the rooms
        /// that use it.
        /// </summary>
        private Record GetKlimaAnforderungsRecord(KlimaAnforderung klimaAnforderung)
        {
            var anforderungsNameField = new Field("AnforderungsName", typeof(string), klimaAnforderung?.Name);
            var anforderungsTypField = new Field("AnforderungsTyp", typeof(string), "Anforderungen Klima");
            var beheiztField = new Field("Beheizt", typeof(bool), klimaAnforderung?.Beheizt);
            var gekühltField = new Field("Gekühlt", typeof(bool), klimaAnforderung?.Gekühlt);
            var heizungAuslegungstemperaturField = new Field("HeizungAuslegungstemperatur", typeof(double), klimaAnforderung?.HeizungAuslegungstemperatur);
            var kühlungAuslegungstemperaturField = new Field("KühlungAuslegungstemperatur", typeof(double), klimaAnforderung?.KühlungAuslegungstemperatur);
            var notizenField = new Field("Notizen", typeof(string), klimaAnforderung?.Notizen);

            var tableVerwendeteRäume = CreateRaumlisteTable(klimaAnforderung?.Id);
            var isUsedField = new Field("IsKlimaAnforderungUsed", typeof(bool), tableVerwendeteRäume.Records.Any());
            var record = new Record(new[] { tableVerwendeteRäume },
                anforderungsTypField, anforderungsNameField, beheiztField, gekühltField, heizungAuslegungstemperaturField, kühlungAuslegungstemperaturField, notizenField, isUsedField);
            return record;
        }

        /// <summary>
        /// Builds the record for one equipment requirement. It has a nested room list and a nested
        /// product list whose entries combine each AusstattungsProdukt with its prefetched article
        /// and image.
        /// </summary>
        private Record GetRaumAusstattungsAnforderungsRecord(RaumAusstattung raumAusstattung)
        {
            var anforderungsNameField = new Field("AnforderungsName", typeof(string), raumAusstattung?.Name);
            var anforderungsTypField = new Field("AnforderungsTyp", typeof(string), "Ausstattungsliste");
            var notizenField = new Field("Notizen", typeof(string), raumAusstattung?.Notizen);

            //ausstattungsListeTable
            var ausstattungsListeTable = GetAusstattungslisteTable(null);
            if (raumAusstattung != null)
            {
                // Links are built the same way as in ComputeRaumausstattungsProdukte, so every
                // product of a repository element finds its dictionary entry. An unknown key would
                // throw KeyNotFoundException.
                var articles = GetArticleData(raumAusstattung.AusstattungsProdukte.Select(produkt => new ArticleLink(produkt.Hersteller, produkt.Artikelnummer)));
                var ausstattungsProduktReportModels = new List<AusstattungsProduktReportModel>();
                var ausstattungsProdukte = raumAusstattung.AusstattungsProdukte.ToList();
                // GetArticleData returns one article per product in the same order, so index i
                // pairs each article with the product it was looked up for.
                for (var i = 0; i < articles.Length; i++)
                {
                    ausstattungsProduktReportModels.Add(CreateAusstattungsProduktReportModel(articles[i], ausstattungsProdukte[i]));
                }
                ausstattungsListeTable = GetAusstattungslisteTable(ausstattungsProduktReportModels);
            }

            var raumlisteTable = CreateRaumlisteTable(raumAusstattung?.Id);
            var isUsedField = new Field("IsAusstattungsAnforderungUsed", typeof(bool), raumlisteTable.Records.Any());
            var record = new Record(new[] { raumlisteTable, ausstattungsListeTable},
                anforderungsTypField, anforderungsNameField, notizenField, isUsedField);
            return record;
        }

        /// <summary>
        /// A null argument produces one placeholder record. A non-null but empty sequence produces
        /// no records. Either way the template is appended separately.
        /// </summary>
        private Table GetAusstattungslisteTable(IEnumerable<AusstattungsProduktReportModel> ausstattungsProduktReportModels)
        {
            var records = new List<Record>();
            if (ausstattungsProduktReportModels == null)
            {
                var tableRecord = GetAusstattungslisteRecord(null);
                records.Add(tableRecord);

            } else {
                foreach (var produkt in ausstattungsProduktReportModels)
                {
                    var record = GetAusstattungslisteRecord(produkt);
                    records.Add(record);
                }
            }
            var emptyRecords = GetAusstattungslisteRecord(null);
            var table = new Table("Ausstattungsliste", emptyRecords, records);
            return table;
        }

        private Record GetAusstattungslisteRecord(AusstattungsProduktReportModel produkt)
        {
            // The product image is a GDI+ Bitmap, or null when the repository has no image or the
            // template is built.
            var record = new Record(new Field("ProduktBild", typeof(System.Drawing.Bitmap), produkt?.Produktbild),
                new Field("QrCode", typeof(string), produkt?.QrCode),
                new Field("Kurztext1", typeof(string), produkt?.KurzText1),
                new Field("Kurztext2", typeof(string), produkt?.KurzText2),
                new Field("TechnischeDaten", typeof(string), produkt?.TechnischeDaten));
            return record;
        }

        /// <summary>
        /// Combines one product with its article. The image is looked up, the short texts are
        /// copied, the technical data are built from the article and the QR text comes from the URL
        /// delegate.
        /// </summary>
        private AusstattungsProduktReportModel CreateAusstattungsProduktReportModel(Article article, AusstattungsProdukt ausstattungsProdukt)
        {
            var model = new AusstattungsProduktReportModel
            {
                AusstattungsProdukt = ausstattungsProdukt,
                Produktbild = TryGetImage(new ArticleLink(ausstattungsProdukt.Hersteller, ausstattungsProdukt.Artikelnummer)),
                KurzText1 = article.ShortText1,
                KurzText2 = article.ShortText2,
                TechnischeDaten = TechnischeDatenFactory.CreateTechnicalData(article),
                QrCode = _tryGetRalmeriaArticleUrl(ausstattungsProdukt.Hersteller, ausstattungsProdukt.Artikelnummer, false)
            };
            return model;
        }

        /// <summary>
        /// Converts the wrapper's ArticleLink into the image repository's own ArticleLink type,
        /// then decodes the returned bytes into a Bitmap.
        /// </summary>
        private System.Drawing.Bitmap TryGetImage(ArticleLink articleLink)
        {
            return ConvertBinaryImageToBitmapImage(_imageRepository.Get(new Talrovel.Common.ImageRepository.Contracts.ArticleLink(articleLink.ManufacturerId, articleLink.ArticleNumber)));
        }

        /// <summary>
        /// Null input gives null. Otherwise the bytes are decoded and copied into a new Bitmap.
        /// </summary>
        private System.Drawing.Bitmap ConvertBinaryImageToBitmapImage(BinaryImage binaryImage)
        {
            if (binaryImage == null)
            {
                return null;
            }
            using (var memoryStream = new MemoryStream(binaryImage.Bytes))
            using (var streamBitmap = new System.Drawing.Bitmap(memoryStream))
            {
                // GDI+ requires the stream behind a stream-based Bitmap to stay open for the
                // Bitmap's lifetime. Copying into a new Bitmap detaches the image so the stream
                // and the temporary Bitmap can be disposed here.
                return new System.Drawing.Bitmap(streamBitmap);
            }
        }

        /// <summary>
        /// Looks up each link in the prefetched dictionary by its string form and keeps the input
        /// order. No backend call happens here.
        /// </summary>
        private Article[] GetArticleData(IEnumerable<ArticleLink> articleLinks) 
        {
            var retrievedArticles = new List<Article>();
            foreach (var articleLink in articleLinks)
            {
                var key = articleLink.ToString();
                retrievedArticles.Add(_articlesDictionary[key]);
            }

            return retrievedArticles.ToArray();
        }

        /// <summary>
        /// Lists every room whose requirement ids contain the given Id. A null Id yields only the
        /// template, which is how requirement templates get an empty room list.
        /// </summary>
        private Table CreateRaumlisteTable(Guid? guid)
        {
            var records = new List<Record>();
            if (guid != null)
            {
                // Rooms are sorted by Id within each floor, then the stable OrderBy groups them by
                // floor Id across buildings. For example, building 1 floor 1, building 2 floor 1,
                // then building 1 floor 2.
                var gebäudeGeschossRäume = _raumbuch.Gebäude.SelectMany(gebäude => gebäude.Geschosse.SelectMany(geschoss => geschoss.Räume.Where(raum => raum.RaumanforderungsIds.Contains(guid.Value)).OrderBy(t => t.Id).Select(raum =>
                      new { geschoss, raum }))).OrderBy(gebäude => gebäude.geschoss.Id).ToArray();

                foreach (var raum in gebäudeGeschossRäume)
                {
                    records.Add(GetRaumRecord(raum.geschoss, raum.raum));
                }
            }
            var emptyRecords = GetRaumRecord(null, null);
            var table = new Table("Raumliste", emptyRecords, records);
            return table;
        }

        /// <summary>
        /// Short room record for nested room lists. It carries no building fields, so GebäudeFilter
        /// could not be used on these tables.
        /// </summary>
        private Record GetRaumRecord(Geschoss geschoss, Raum raum)
        {
            var field1 = new Field("Geschoss", typeof(string), geschoss?.Name);
            var field2 = new Field("RaumNummer", typeof(RaumNummer), raum?.Id);
            var field3 = new Field("RaumName", typeof(string), raum?.Name);
            var field4 = new Field("RaumFläche", typeof(double), raum?.FlächeInQuadratMeter);
            var field5 = new Field("PersonenAnzahl", typeof(string), raum?.PersonenAnzahl);
            var record = new Record(field1, field2, field3, field4, field5);
            return record;
        }

        /// <summary>
        /// Builds a full room record, or the template when all arguments are null. It holds ids,
        /// names, area, occupancy, a composite id, flags per requirement type and one sub-table per
        /// requirement type.
        /// </summary>
        private Record GetRaumRecordFür(Gebäude gebäude, Geschoss geschoss, Raum raum)
        {
            var field1 = new Field("GebäudeNummer", typeof(int), gebäude?.Id);
            var field2 = new Field("GeschossNummer", typeof(int), geschoss?.Id);
            var field3 = new Field("Geschoss", typeof(string), geschoss?.Name);
            var field4 = new Field("RaumNummer", typeof(RaumNummer), raum?.Id);
            var field5 = new Field("RaumName", typeof(string), raum?.Name);
            var field6 = new Field("RaumFläche", typeof(double), raum?.FlächeInQuadratMeter);
            var field7 = new Field("PersonenAnzahl", typeof(string), raum?.PersonenAnzahl);
            // Each part is padded with zeros, and a null part becomes an empty string. Building 1,
            // floor 2 and room id "7" give "01/02/007", and the template gives "//".
            var field8 = new Field("KompletteRaumId", typeof(string), $"{gebäude?.Id.ToString().PadLeft(2,'0')}/{geschoss?.Id.ToString().PadLeft(2, '0')}/{raum?.Id.ToString().PadLeft(3, '0')}");
            var field9 = new Field("RaumNummerArchitekt", typeof(string), raum?.RaumNummerArchitekt);
            var field10 = new Field("Notizen", typeof(string), raum?.Notizen);

            //referenzTabelle
            var nutzungsAnforderungSubTable = new Table("RaumNutzungsAnforderung", GetNutzungsAnforderungsRecord(null));
            var klimaAnforderungSubTable = new Table("RaumKlimaAnforderung", GetKlimaAnforderungsRecord(null));
            var ausstattungsAnforderungSubTable = new Table("RaumAustattungsAnforderung", GetRaumAusstattungsAnforderungsRecord(null));
            var trinkwasserAnforderungSubTable = new Table("RaumTrinkwasserAnforderung", GetTrinkwasserAnforderungsRecord(null));

            bool hasTrinkwasserAnforderung = false;
            bool hasKlimaAnforderung = false;
            bool hasAusstattungsAnforderung = false;
            bool hasNutzungsAnforderung = false;
            // Rooms without requirement ids keep the template-only sub-tables and all four flags
            // stay false.
            if (raum != null && raum.RaumanforderungsIds.Any())
            {
                if (_raumanforderungsRepository == null)
                {
                    throw new ArgumentNullException(nameof(_raumanforderungsRepository));
                }

                // Each match replaces the sub-table with one holding a single record. If a room
                // lists two requirements of the same type, only the later one remains.
                foreach (var raumAnforderungsId in raum.RaumanforderungsIds)
                {
                    // Single throws if the id has no element, or more than one, in the repository.
                    var raumanforderung = _raumanforderungsRepository.Single(ra => ra.Id == raumAnforderungsId);
                    if (raumanforderung is Nutzung nutzung)
                    {
                        // The nested requirement record builds its own room list with
                        // GetRaumRecord rather than this method, so the nesting stops after one
                        // level.
                        var record = GetNutzungsAnforderungsRecord(nutzung);
                        nutzungsAnforderungSubTable = new Table("RaumNutzungsAnforderung", GetNutzungsAnforderungsRecord(null), new[] { record });
                        hasNutzungsAnforderung = true;
                    }

                    if (raumanforderung is TrinkwasserAnforderung trinkwasserAnforderung)
                    {
                        var record = GetTrinkwasserAnforderungsRecord(trinkwasserAnforderung);
                        trinkwasserAnforderungSubTable = new Table("RaumTrinkwasserAnforderung", GetTrinkwasserAnforderungsRecord(null), new[] { record });
                        hasTrinkwasserAnforderung = true;
                    }

                    if (raumanforderung is KlimaAnforderung klimaAnforderung)
                    {
                        var record = GetKlimaAnforderungsRecord(klimaAnforderung);
                        klimaAnforderungSubTable = new Table("RaumKlimaAnforderung", GetKlimaAnforderungsRecord(null), new[] { record });
                        hasKlimaAnforderung = true;
                    }

                    if (raumanforderung is RaumAusstattung ausstattung)
                    {
                        var record = GetRaumAusstattungsAnforderungsRecord(ausstattung);
                        ausstattungsAnforderungSubTable = new Table("RaumAustattungsAnforderung", GetRaumAusstattungsAnforderungsRecord(null), new[] { record });
                        hasAusstattungsAnforderung = true;
                    }
                }
            }

            // These flags tell whether each sub-table holds a real record or only its template.
            var field11 = new Field("GibtEsTrinkwasserAnforderungen", typeof(bool), hasTrinkwasserAnforderung);
            var field12 = new Field("GibtEsKlimaAnforderungen", typeof(bool), hasKlimaAnforderung);
            var field13 = new Field("GibtEsAusstattungsAnforderungen", typeof(bool), hasAusstattungsAnforderung);
            var field14 = new Field("GibtEsNutzungsAnforderungen", typeof(bool), hasNutzungsAnforderung);

            var record1 = new Record(new []{nutzungsAnforderungSubTable, trinkwasserAnforderungSubTable, klimaAnforderungSubTable, ausstattungsAnforderungSubTable}, field1, field2, field3, field4, field5, field6, field7, field8, field9, field10, field11, field12, field13, field14);
            return record1;
        }

        /// <summary>
        /// Turns the usage interruptions into records in list order. A null list, as for the
        /// template, yields only the template record.
        /// </summary>
        private Table GetTableNutzungsunterbrechungen(List<Nutzungsunterbrechung> nutzungsunterbrechungen)
        {
            var records = new List<Record>();
            if (nutzungsunterbrechungen != null)
            {
                foreach (var nutzungsunterbrechung in nutzungsunterbrechungen)
                {
                    records.Add(GetNutzungsUnterbrechungsRecord(nutzungsunterbrechung));
                }
            }
            var emptyRecords = GetNutzungsUnterbrechungsRecord(null);
            var table = new Table("Nutzungsunterbrechungen", emptyRecords, records);
            return table;
        }

        /// <summary>
        /// Each interruption is stored as start and end day and month plus its name. For example,
        /// an interruption from day 24 of month 12 to day 2 of month 1 gives StartTag 24,
        /// StartMonat 12, EndTag 2 and EndMonat 1.
        /// </summary>
        private Record GetNutzungsUnterbrechungsRecord(Nutzungsunterbrechung nutzungsunterbrechung)
        {
            var record = new Record(new Field("StartTag", typeof(int), nutzungsunterbrechung?.StartDay),
                new Field("EndTag", typeof(int), nutzungsunterbrechung?.EndDay),
                new Field("StartMonat", typeof(int), nutzungsunterbrechung?.StartMonth),
                new Field("EndMonat", typeof(int), nutzungsunterbrechung?.EndMonth),
                new Field("Bezeichnung", typeof(string), nutzungsunterbrechung?.Name));
            return record;
        }

        /// <summary>
        /// Returns twelve fields of fixed reference text, each with a unique name. Each call builds
        /// the same content, and the texts use CRLF line breaks between title and body.
        /// </summary>
        private IEnumerable<Field> CreateNormativeReferenzenFields()
        {
            var list = new List<Field>();
            var field1 = new Field("Din1988_200_36Betriebstemperatur", typeof(string), "DIN 1988-200, 3.6 Betriebstemperatur\r\nBei bestimmungsgemäßem Betrieb darf maximal 30 s nach dem vollen Öffnen einer Entnahmestelle die Temperatur des Trinkwassers kalt 25 °C nicht übersteigen und die Temperatur des Trinkwassers warm muss mindestens 55 °C erreichen.");
            list.Add(field1);
            var field2 = new Field("VdiDvgw6023_2013_04Zeile2", typeof(string), "VDI/DVGW 6023:2013-04\r\nHygiene in Trinkwasser-Installationen - Anforderungen an Planung, Ausführung, Betrieb und Instandhaltung.\r\nDie Leitungsführung und die Anordnung der Entnahmestellen sind so zu planen, dass ein höchstmöglicher Wasseraustausch erreicht wird. Einzelzuleitungen sollen auch im Hinblick auf Ausstoßzeiten so kurz wie möglich sein.");
            list.Add(field2);
            var field3 = new Field("DvgwForschungsvorhabenLegionellenImKaltwasserJuli2019", typeof(string), "DVGW Forschungsvorhaben: Legionellen im Kaltwasser (Juli 2019)\r\nAnforderungen an den bestimmungsgemäßen Betrieb kaltgehender Trinkwasser-Installationen unter dem Gesichtspunkt der Vermehrung von Legionellen (W 201629).\r\nBei Einhaltung der Vorgaben in den Regelwerken DIN 1988-200 und VDI/DVGW 6023 (04/2013) (d. h. im Kaltwasser wird maximal 30 Sekunden nach Öffnen der Entnahmestelle eine Temperatur von 25 °C nicht überschritten) wird eine Vermehrung von Legionellen sicher vermieden.\r\nDabei wird unterstellt, dass in einer bestimmungsgemäß betriebenen Trinkwasserinstallation mehrmals am Tag das Wasser in allen Leitungsteilen ausgetauscht wird.");
            list.Add(field3);
            var field4 = new Field("DvgwInformationWasserNr90Juli2016Zeile4", typeof(string), "DVGW-Information WASSER Nr. 90, Juli 2016\r\nInformationen und Erläuterungen zu Anforderungen des DVGW Arbeitsblattes W 551.\r\nDamit[...] das Trinkwasser (kalt) in Technikzentralen sowie Installationsschächten und -kanälen mit Wärmequellen nicht auf eine Temperatur von über 25 °C erwärmt wird, ist ein ausreichender Wasseraustausch sicherzustellen.");
            list.Add(field4);
            var field5 = new Field("DvgwInformationWasserNr90Juli2016Zeile5", typeof(string), "DVGW-Information WASSER Nr. 90, Juli 2016\r\nIn der Praxis hat sich gezeigt, dass bei Trinkwassertemperaturen unter 20 °C nur sehr selten Legionellen nachgewiesen werden (DVGW-Information Wasser Nr. 74).");
            list.Add(field5);
            var field6 = new Field("RobertKochInstitutFebruar2013EpidemiologischesBulletinNr8", typeof(string), "Robert Koch Institut (Februar 2013) Epidemiologisches Bulletin Nr. 8\r\nLegionellen können sich bei Temperaturen unter 20 °C nicht nennenswert vermehren.");
            list.Add(field6);
            var field7 = new Field("Din1988_300_81Trinkwasserentnahmestellen", typeof(string), "DIN 1988-300, 8.1 Trinkwasserentnahmestellen\r\nEinzelzuleitungen zu Entnahmearmaturen müssen so kurz wie möglich sein. Ein Wasservolumen von 3 l ist als Obergrenze einzuhalten; kleinere Wasservolumina sind anzustreben.");
            list.Add(field7);
            var field8 = new Field("VdiDvgw6023_2013_04Zeile8", typeof(string), "VDI/DVGW 6023:2013-04\r\nHygiene in Trinkwasser-Installationen - Anforderungen an Planung, Ausführung, Betrieb und Instandhaltung.\r\nEinzelzuleitungen sollen auch im Hinblick auf Ausstoßzeiten so kurz wie möglich sein.");
            list.Add(field8);
            var field9 = new Field("DvgwArbeitsblattW551_64Zirkulationssysteme", typeof(string), "DVGW Arbeitsblatt W 551, 6.4 Zirkulationssysteme\r\nZirkulationssysteme [...] sind so zu betreiben, dass die Wassertemperatur im System um nicht mehr als 5 K gegenüber der Warmwasseraustrittstemperatur des Trinkwassererwärmers unterschritten wird.");
            list.Add(field9);
            var field10 = new Field("AnforderungenDerHygieneAnDieWasserversorgung", typeof(string), "Anforderungen der Hygiene an die Wasserversorgung, Anlage zu Ziffer 4.4.6 und 6.7 der 'Richtlinie für die Erkennung, Verhütung und Bekämpfung von Krankenhausinfektionen', Dezember 1988.\r\nFür die Installation von Systemen sind Zirkulationsleitungen mit möglichst kurzen Verbindungen zur Entnahmestelle anzustreben. In diesen Zirkulationsleitungen darf die Warmwassertemperatur 55°C nicht unterschreiten. Die Warmwassertemperatur muss unmittelbar vor dem Mischen am Auslaß noch mindestens 55 °C betragen.");
            list.Add(field10);
            var field11 = new Field("DvgwArbeitsblattW551_543Zirkulationssysteme", typeof(string), "DVGW Arbeitsblatt W 551, 5.4.3 Zirkulationssysteme\r\nStockwerks- und/oder Einzelzuleitungen mit einem Wasservolumen 3 Liter können ohne Zirkulationsleitungen gebaut werden.");
            list.Add(field11);
            var field12 = new Field("DvgwArbeitsblattW551_51AllgemeineAnforderungen", typeof(string), "DVGW Arbeitsblatt W 551, 5.1 Allgemeine Anforderungen\r\nDie [...] '3 Liter Wasservolumen' für Leitungsanlagen sind als Obergrenze zu verstehen, kleinere Wasservolumina sind anzustreben.");
            list.Add(field12);
            return list;
        }
    }
}
