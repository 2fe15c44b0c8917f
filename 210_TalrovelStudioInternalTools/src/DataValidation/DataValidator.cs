using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Installation;
using Talrovel.Common.Partslist.Services.Optimierung.Splitten;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Extensions;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Rohrfolgen;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.ThermoTrenner;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.ProduktZuweisung;
using Talrovel.Core.Material;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.NormVolumenströme;
using Talrovel.Core.Produktdaten.Services.Validation;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.PipeSplitting;
using Talrovel.Material.PipeSPlitting.Persistence;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.ProductSet;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using Talrovel.Studio.ProduktFolgenEditor.Services;
using Talrovel.VDIErweiterungen.Repositories;
using KellermanSoftware.CompareNetObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.InternalTools.DataValidation
{
    /// <summary>
    /// Keeps the injected repositories for the active derivat. After Init it also keeps a
    /// DerivatDataRepository plus accessory and splitting validation services, whose contents
    /// depend on the flag passed to ValidateData. Instances also keep a manufacturer cache between
    /// runs, so one instance can be validated several times.
    /// </summary>
    public class DataValidator
    {
        /// <summary>
        /// Error marks a failed check together with its lines. Hint marks information, warnings,
        /// derivat delimiters and lines of a check that matched its expected error count. Success
        /// marks the header of a passed check.
        /// </summary>
        public enum MessageType { Error, Hint, Success }

        /// <summary>
        /// Immutable result line. ToString prefixes the type in brackets, e.g. MessageType.Hint
        /// with "Ausfuehrungsdauer: 12s." prints as "[Hint] Ausfuehrungsdauer: 12s.".
        /// </summary>
        public class DataValidatorMessage
        {
            public DataValidatorMessage(MessageType messageType, string message)
            {
                MessageType = messageType;
                Message = message;
            }

            public MessageType MessageType { get; }
            public string Message { get; }

            public override string ToString()
            {
                return $"[{MessageType}] {Message}";
            }
        }

        /// <summary>
        /// Adapter that exposes the symbol-to-prefix mappings of one loaded options file through
        /// IReadonlyBauteilPrefixRepository, so the product-assignment view model can resolve
        /// default name prefixes without a running application.
        /// </summary>
        private class BauteilPrefixRepository : IReadonlyBauteilPrefixRepository
        {
            public BauteilPrefixRepository(SymbolToPrefixMappingOptionen[] prefixMappings)
            {
                PrefixMappings = prefixMappings;
            }

            private SymbolToPrefixMappingOptionen[] PrefixMappings { get; }

            /// <summary>
            /// SingleOrDefault returns null when no mapping has this symbol id. It throws
            /// InvalidOperationException when two mappings share the id, so duplicate entries in an
            /// options file surface as an exception in whoever called this.
            /// </summary>
            public string TryGetPrefix(string symbolId)
            {
                return PrefixMappings.SingleOrDefault(m => m.SymbolId == symbolId)?.Prefix;
            }
        }

        /// <summary>
        /// Equals the number of Execute calls in ExecuteDerivatUnabhängigeTests; change it together
        /// with that list when adding or removing a check.
        /// </summary>
        public const int AnzahlDerivatUnabhängigeTests = 8;
        /// <summary>
        /// Equals the number of ExecuteWithDerivat calls in ExecuteDerivatAbhängigeTests, which run
        /// once per derivat; keep the two in step.
        /// </summary>
        public const int AnzahlDerivatAbhängigeTests = 12;

        /// <summary>
        /// Static, so it is shared by all instances. ValidateData sets it to today's date at the
        /// start of every run, and ValidateProduktfolgenArray uses it to compute article sales
        /// status.
        /// </summary>
        private static DateTime _now;
        /// <summary>
        /// Root of the installed data. The Material, Options, VDI3805 and BauteilLibrary folders
        /// and NormVolumenströme.xml are all resolved below it.
        /// </summary>
        private readonly string _programDataPath;
        private readonly IComponentRepository _bauteilRepository;
        private readonly IUnfilteredProductData _unfilteredProductData;
        private readonly ProduktfolgenValidierungsService _produktfolgenValidierungsService;
        private readonly IBauteilFactory _bauteilFactory;
        /// <summary>
        /// Created by Init rather than the constructor, because the service needs
        /// TryGetArticleAlleDerivate, which reads the derivat repository.
        /// </summary>
        private ZubehörValidationService _zubehörValidationService;
        private StückelungsListenValidationService _stückelungsListenValidationService;
        private readonly IMaterialRepository _aktivesMaterialRepository;
        private readonly IManufacturerRepository _aktivesManufacturerRepository;
        private readonly IPickerDataRepository _pickerDataRepository;
        /// <summary>
        /// The derivat the application is currently running with. TryGetArticleAlleDerivate
        /// searches it first, and it must be a key of DerivatDatas, otherwise that lookup fails.
        /// </summary>
        private readonly Derivat _aktivesDerivat;
        /// <summary>
        /// Optional progress callback for the current run. Execute and ExecuteWithDerivat call it
        /// with the check method's name before each check.
        /// </summary>
        private Action<string> _showProgress;
        /// <summary>
        /// Replaced by a new list at the start of each ValidateData call. Every check's messages
        /// are appended here in execution order.
        /// </summary>
        private List<DataValidatorMessage> _messages;
        private DerivatDataRepository _derivatDataRepository;
        /// <summary>
        /// Null until the first Init, so the first call always builds the repositories. It then
        /// remembers the flag the repositories were built for.
        /// </summary>
        private bool? _alleDerivateValidieren;

        /// <summary>
        /// Keyed by trade id. The pipe-series checks read AllRohrSymbolIds from it, and any trade
        /// id missing here makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<string, ITeilstreckenTypToBauteilIdMapper> BauteilIdMapper =
            new Dictionary<string, ITeilstreckenTypToBauteilIdMapper>
            {
                {TrinkwasserGewerk.Gewerk.Id, new TrinkwasserTeilstreckenTypToBauteilIdMapper()},
                {HeizungsGewerk.Gewerk.Id, new HeizungsTeilstreckenTypToBauteilIdMapper()},
                {AbwasserGewerk.Gewerk.Id, new AbwasserTeilstreckenTypToBauteilIdMapper()}
            };

        /// <summary>
        /// Manufacturer ids whose article links IsDatanormLinkToIgnore skips in every derivat,
        /// whatever articles they have.
        /// </summary>
        private static readonly HashSet<string> HerstellerIdsToIgnore = new HashSet<string>
        {
            "zaltenix-intern",
            "fh-muenster"
        };

        /// <summary>
        /// Ids of graphic sections, compared case-sensitively with Graphic.Id in the symbol-file
        /// checks.
        /// </summary>
        private const string Schema = "schema";
        private const string Plan = "plan";
        private const string SchemaDin = "schemaDIN";
        private const string Graphic3D = "3D";

        /// <summary>
        /// Graphic sections each trade demands. Pruefe_Bauteil_Symbol_Dateien takes the union over
        /// a component's trades, so a component of Heizung and HeizUndKühllast needs schema, plan,
        /// schemaDIN and 3D. Indexing with a trade id missing here throws.
        /// </summary>
        public static readonly IDictionary<string, string[]> GraphicsVonGewerk = new Dictionary<string, string[]>
        {
            {"Trinkwasser", new[] {Schema, Plan, SchemaDin, Graphic3D}},
            {"Heizung", new[] {Schema, Plan, SchemaDin, Graphic3D}},
            {"Abwasser", new[] {Schema, Plan, SchemaDin, Graphic3D}},
            {"HeizUndKühllast", new[] {Plan, Graphic3D}}
        };

        /// <summary>
        /// Whitelist for component property names, matched exactly and case-sensitively by
        /// PrüfePropertyNamen. Any property a component file uses must appear here, otherwise it is
        /// reported.
        /// </summary>
        private static readonly HashSet<string> GültigePropertyNamen = new HashSet<string>
        {
            "AwObjektTyp",
            "CanUserEditSpülRelevanz",
            "DurchflussBerechnungsTypDefault", "EntnahmeSpülventilMerkmale1.PickerDataTypeId",
            "EntnahmeSpülventilMerkmale2.PickerDataTypeId",
            "HatVerbrühschutz",
            "Is30SekundenRegel",
            "IstBodengleich",
            "IstOffenerSchacht",
            "IstSpülrelevant",
            "IstVentil",
            "IstVollstromAbsperrventil",
            "HatWandarmatur",
            "HatZirkulation",
            "PickerDataTypeId",
            "RegelungsTypDefault",
            "SpülventilMerkmale.IsRegelungHinzugefügtDefault",
            "SpülventilMerkmale.PickerDataTypeId",
            "SpülventilMerkmale.RegelungsTypDefault",
            "StandardAnbindeArt",
            "SymbolMitVerbrühschutz",
            "SymbolGeschlossen",
            "VerbraucherVariante",
            "Vdi6003KomfortklassenVerbraucherTyp",
            "IstTwe",
            "IstHygienespülung",
            "Direction",
            "Beschriftungsbauteil",
            "HatProbenahmestelle"
        };

        /// <summary>
        /// Built from the enum's member names when the type is initialised, so renaming or adding a
        /// VerbraucherVariante member changes which property values are accepted without editing
        /// this file.
        /// </summary>
        private static readonly HashSet<string> VerbraucherVarianten =
            new HashSet<string>(Enum.GetNames(typeof(VerbraucherVariante)));

        /// <summary>
        /// Trinkwasser categories whose components are treated as draw-off fittings.
        /// PrüfeVerbraucherVarianteProperty demands a VerbraucherVariante property for them.
        /// </summary>
        private static readonly HashSet<string> TrinkwasserVerbraucherGruppen = new HashSet<string>
        {
            "WC",
            "Urinal",
            "Waschtisch",
            "Dusche",
            "Badewanne",
            "Spüle",
            "Zapfstelle",
            "Gesundheitstechnik",
            "Weitere Verbraucher",
        };

        /// <summary>
        /// Symbols that only need the listed graphic sections, even though their trades demand more
        /// in GraphicsVonGewerk. A missing section that is not listed here is not reported for
        /// these symbols.
        /// </summary>
        public static readonly IDictionary<string, string[]> SymbolsNotSupportingAllGraphics = new Dictionary<string, string[]>
        {
            {"RA_RFB", new []{Plan}},
            {"RA_FFB", new []{Plan}},
            {"RA_UKRD", new []{Plan}},
            {"REGENRUECKHALTERAUM_RUND", new []{Plan}},
        };

        /// <summary>
        /// Shared empty list meaning "no symbol excluded". A type mapped to it is exempt for every
        /// symbol.
        /// </summary>
        private static readonly string[] EmptyArray = new string[] {};

        /// <summary>
        /// Component classes that may have no products without being reported. The array names
        /// symbol ids for which the exemption does not hold, so a ThermischerErzeuger with symbol
        /// TWE_GAS_DURCHLAUFERHITZER is checked like any other class.
        /// </summary>
        private static readonly Dictionary<Type, string[]> ZuIgnorierendeBauteileOhneProduktDefault = new Dictionary<Type, string[]>
        {
            {typeof(DoppelDose), EmptyArray},
            {typeof(PwcThermotrenner), EmptyArray},
            {typeof(PwhThermotrenner), EmptyArray},
            {typeof(InlinerFußBauteilPwc), EmptyArray},
            {typeof(InlinerFußBauteilPwh), EmptyArray},
            {typeof(InlinerKopfBauteilPwc), EmptyArray},
            {typeof(InlinerKopfBauteilPwh), EmptyArray},
            {typeof(Kupplung), EmptyArray},
            {typeof(Kompensator), EmptyArray},
            {typeof(HeizungsAnfangsÜbergabePunkt), EmptyArray},
            {typeof(HeizungsAnfangsÜbergabePunktOhnePumpe), EmptyArray},
            {typeof(KälteAnfangsÜbergabePunkt), EmptyArray},
            {typeof(KälteAnfangsÜbergabePunktOhnePumpe), EmptyArray},
            {typeof(VentilHeizkörper), EmptyArray},
            {typeof(DruckErhöhungsAnlage), EmptyArray},
            {typeof(ThermischerErzeuger), new []{"TWE_GAS_DURCHLAUFERHITZER"}},
            {typeof(Therme), EmptyArray},
            {typeof(WärmeTauscher), EmptyArray},
        };

        /// <summary>
        /// Member names CompareLogic leaves out when it compares several products that share one
        /// article link and runtime type.
        /// </summary>
        private static readonly HashSet<string> PropertiesToIgnore = new HashSet<string>
        {
            "Rohrsystem",
            "Einschubtiefe",
            "Bauteildaten",
            "Produktname",
            "EinsatzBereiche",
            "ArmaturenArt",
            "Beschreibung",
            "Normale",
            "PositionInMeter"
        };

        /// <summary>
        /// Per trade, the symbols that must have no default product series in an options file. A
        /// missing default is accepted for them, while a set default is reported. The indexer
        /// throws for a trade id not listed.
        /// </summary>
        private static readonly Dictionary<string,HashSet<string>> SymboleOhneAktiveProduktfolgeDefault = new Dictionary<string, HashSet<string>>
        {
            {TrinkwasserGewerk.Gewerk.Id, new HashSet<string>
                {
                    "TRINKWERWAERMER", "TRINKWERWAERMER_RECHTS", "TWE_FRISCHWASSERSTATION",
                    "EINZELARMATUR", "EINZELARMATUR_PWC", "EINZELARMATUR_PWH", "EINZELARMATUR_NPW",
                    "MISCHARMATUR",
                    "ANSCHLUSSTEIL", "ANSCHLUSSTEIL_PWC", "ANSCHLUSSTEIL_NPW", "ANSCHLUSSTEIL_PWH"
                }
            },
            {HeizungsGewerk.Gewerk.Id, new HashSet<string>
                {
                    "PUFFERSPEICHERMULTI1_END","PUFFERSPEICHERMULTI2_END","PUFFERSPEICHERMULTI3_END", "PUFFERSPEICHER_NDF_END",
                    "TRINKWERWAERMER", "TRINKWERWAERMER_RECHTS","TWE_GAS_DURCHLAUFERHITZER",
                    "VENTILEINSATZ",
                    "FBHVERTEILER_ENDBAUTEIL", "FBHVERTEILER_ENDBAUTEIL_RECHTS"
                }
            },
            {AbwasserGewerk.Gewerk.Id, new HashSet<string>
                {
                    "STOPFEN",
                    "EINZELARMATUR", "EINZELARMATUR_PWC", "EINZELARMATUR_PWH", "EINZELARMATUR_NPW",
                    "MISCHARMATUR",
                    "ANSCHLUSSTEIL", "ANSCHLUSSTEIL_FT", "ANSCHLUSSTEIL_RW", "ANSCHLUSSTEIL_SW", "ANSCHLUSSTEIL_AMW"
                }
            }
        };

        /// <summary>
        /// Only stores dependencies. Nothing is read from disk until ValidateData calls Init.
        /// </summary>
        public DataValidator(IApplicationFolders applicationFolders, IComponentRepository bauteilRepository, IUnfilteredProductData unfilteredProductData,
            ProduktfolgenValidierungsService produktfolgenValidierungsService, IBauteilFactory bauteilFactory,
            IMaterialRepository aktivesMaterialRepository, IManufacturerRepository aktivesManufacturerRepository,
            IPickerDataRepository pickerDataRepository, Derivat aktivesDerivat)
        {
            _programDataPath = applicationFolders.ProgramData;
            _bauteilRepository = bauteilRepository;
            _unfilteredProductData = unfilteredProductData;
            _produktfolgenValidierungsService = produktfolgenValidierungsService;
            _bauteilFactory = bauteilFactory;
            _aktivesMaterialRepository = aktivesMaterialRepository;
            _aktivesManufacturerRepository = aktivesManufacturerRepository;
            _pickerDataRepository = pickerDataRepository;
            _aktivesDerivat = aktivesDerivat;
        }

        /// <summary>
        /// Rebuilds the derivat repository and both services only when the flag differs from the
        /// one used last time. With the same flag, later runs reuse the loaded data. The services
        /// get TryGetArticleAlleDerivate as a delegate, so they always search the repository
        /// current at call time.
        /// </summary>
        private void Init(bool alleDerivateValidieren)
        {
            if (_alleDerivateValidieren == alleDerivateValidieren)
            {
                return;
            }

            _alleDerivateValidieren = alleDerivateValidieren;
            // GetStandardGewerkIds throws NotImplementedException if the known trades differ from
            // the three handled here. Such a mismatch therefore stops the run before any check
            // starts.
            _derivatDataRepository = new DerivatDataRepository(_programDataPath, _unfilteredProductData, _aktivesMaterialRepository, _aktivesDerivat,
                GetStandardGewerkIds(), alleDerivateValidieren);
            _zubehörValidationService = new ZubehörValidationService(TryGetArticleAlleDerivate,
                () => SpecialArticleLinks.ArticleLinksToIgnore, _aktivesManufacturerRepository);
            _stückelungsListenValidationService = new StückelungsListenValidationService(TryGetArticleAlleDerivate);
        }

        /// <summary>
        /// Runs each check once, in this order, which is also the order of their messages. Each
        /// call reports progress and appends the check's messages to _messages.
        /// </summary>
        private void ExecuteDerivatUnabhängigeTests()
        {
            // Derivatsunabhängige Tests
            Execute(Pruefe_NormVolumenstromRepository);
            Execute(ValidateProduktSets);
            Execute(Pruefe_DatanormLinksInStueckelungslisten);
            Execute(Pruefe_Bauteil_Symbol_Dateien);
            Execute(Pruefe_GewerksBauteilGruppen);
            Execute(Pruefe_Zubehoerregeln);
            Execute(Pruefe_PickerDaten);
            Execute(Pruefe_StueckelungVonStueckelungslisten);
        }

        /// <summary>
        /// Entry point. Returns all messages of one run, with the elapsed time first. Passing true
        /// or false selects how the derivat repository is built (see Init), and showProgress may be
        /// null.
        /// </summary>
        public DataValidatorMessage[] ValidateData(bool alleDerivateValidieren, Action<string> showProgress = null)
        {
            var sw = new Stopwatch();
            sw.Start();

            // Date only, without time of day, so sales-status checks within one run compare
            // against the same day.
            _now = DateTime.Today;
            _showProgress = showProgress;
            _messages = new List<DataValidatorMessage>();
            Init(alleDerivateValidieren);
            // InitDerivatRepositories is only called when a progress callback is supplied. Without
            // one, the repositories are used as Init left them.
            if (showProgress != null)
            {
                _derivatDataRepository.InitDerivatRepositories(showProgress);
            }

            // A check or the repository can end the run early with
            // OperationCanceledByUserException. Messages gathered up to that point stay in the
            // result.
            try
            {
                ExecuteDerivatUnabhängigeTests();

                // Derivatsabhängige Tests
                foreach (DerivatData derivatData in _derivatDataRepository.DerivatDatas.Values)
                {
                    // Delimiter hints that bracket each derivat's block of results in the output.
                    _messages.Add(new DataValidatorMessage(MessageType.Hint, $">>>>>>>>> Start Tests Derivat {derivatData.Derivat}"));
                    ExecuteDerivatAbhängigeTests(derivatData);
                    _messages.Add(new DataValidatorMessage(MessageType.Hint, $"<<<<<<<<<< Ende Tests Derivat {derivatData.Derivat}"));
                }
            }
            catch (OperationCanceledByUserException ex)
            {
                // The cancellation text goes to the top. Because the duration line is inserted at
                // index 0 afterwards, the final order is duration, cancellation note, then the
                // check results.
                _messages.Insert(0, new DataValidatorMessage(MessageType.Hint, ex.Message));
            }

            sw.Stop();
            // Elapsed time in whole seconds. F0 rounds, e.g. 12.6 s prints as "13s.".
            _messages.Insert(0, new DataValidatorMessage(MessageType.Hint, $"Ausfuehrungsdauer: {sw.Elapsed.TotalSeconds:F0}s."));
            return _messages.ToArray();
        }

        /// <summary>
        /// Runs each derivat-dependent check for one derivat. PruefeOptionen uses the second
        /// ExecuteWithDerivat overload because it needs per-manufacturer document data.
        /// </summary>
        private void ExecuteDerivatAbhängigeTests(DerivatData derivatData)
        {
            // Derivatsabhängige Tests
            ExecuteWithDerivat(derivatData, Pruefe_Rohrfolgen_auf_ValidateDruckverlustBerechnung);
            ExecuteWithDerivat(derivatData, Pruefe_Rohrfolgen_auf_korrekte_InlinerDefinitionen);
            ExecuteWithDerivat(derivatData, Pruefe_Gleiches_Produkt_bei_gleichem_DatanormLink);
            ExecuteWithDerivat(derivatData, PruefeOptionen);
            ExecuteWithDerivat(derivatData, Pruefe_Produkt_Bauteile_auf_gueltige_Klassen_und_Produktzuweisung);
            ExecuteWithDerivat(derivatData, Pruefe_Tw_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke);
            ExecuteWithDerivat(derivatData, Pruefe_Hz_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke);
            ExecuteWithDerivat(derivatData, Pruefe_Aw_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke);
            ExecuteWithDerivat(derivatData, Pruefe_Abwasser_Kreuzstuecke);
            ExecuteWithDerivat(derivatData, ValidateProduktfolgen);
            ExecuteWithDerivat(derivatData, Pruefe_Produktfolgen_auf_gueltige_VdiProdukte);
            ExecuteWithDerivat(derivatData, Pruefe_VentilEinsatzProduktfolgen_auf_ein_Artikel_je_Produktfolge);
        }

        /// <summary>
        /// Reports the check's method name with the derivat, e.g. "ValidateProduktfolgen
        /// (&lt;derivat&gt;)", then appends the check's messages.
        /// </summary>
        private void ExecuteWithDerivat(DerivatData derivatData, Func<DerivatData, IEnumerable<DataValidatorMessage>> prüfMethode)
        {
            _showProgress?.Invoke($"{prüfMethode.Method.Name} ({derivatData.Derivat})");
            _messages.AddRange(prüfMethode(derivatData));
        }

        /// <summary>
        /// For checks that need document-specific data: hands over the derivat and a factory that
        /// builds DerivatData for a given manufacturer id and trade id from this derivat's data.
        /// </summary>
        private void ExecuteWithDerivat(DerivatData derivatData, Func<Derivat, Func<string, string, DerivatData>, IEnumerable<DataValidatorMessage>> prüfMethode)
        {
            _showProgress?.Invoke($"{prüfMethode.Method.Name} ({derivatData.Derivat})");
            _messages.AddRange(prüfMethode(derivatData.Derivat, (herstellerId, gewerkId) => _derivatDataRepository.CreateDocumentDerivatData(derivatData, herstellerId, gewerkId)));
        }

        /// <summary>
        /// Runs one derivat-independent check. Method.Name of the method group gives the progress
        /// text, e.g. "Pruefe_PickerDaten".
        /// </summary>
        private void Execute(Func<IEnumerable<DataValidatorMessage>> prüfMethode)
        {
            _showProgress?.Invoke($"{prüfMethode.Method.Name}");
            _messages.AddRange(prüfMethode());
        }

        // Kein Datenfehler in SC4-Projektdateien
        private readonly HashSet<string> _produktFolgenGruppenOhneTechnischeDaten = new HashSet<string>{"THERMOSTATKOPF1K",
            "THERMOSTATKOPF2K",
            "STRANGREGAUTOVENTIL_ANTRIEB"};

        /// <summary>
        /// Memo for HatHerstellerProdukteFürDerivat, keyed by manufacturer id and derivat id. It is
        /// never cleared, so it lasts for the lifetime of the instance across runs.
        /// </summary>
        private readonly Dictionary<string, bool> _herstellerDerivatHatProdukt =
            new Dictionary<string, bool>();

        /// <summary>
        /// True when the derivat's material repository has at least one article from this
        /// manufacturer. The first query per key scans all articles, and later queries are answered
        /// from the cache.
        /// </summary>
        private bool HatHerstellerProdukteFürDerivat(string manufacturerId, Derivat derivat)
        {
            // Example key: manufacturer "abc" and derivat id DE_G give "abc;DE_G". The semicolon
            // keeps manufacturer and derivat apart in the combined string.
            var key = manufacturerId + ";" + derivat.Id;
            if (!_herstellerDerivatHatProdukt.TryGetValue(key, out var hatProdukteFürHerstellerUndDerivat))
            {
                hatProdukteFürHerstellerUndDerivat = false;
                if (_derivatDataRepository.DerivatDatas[derivat].MaterialRepository.GetArticles().Any(a => a.ArticleLink.ManufacturerId == manufacturerId))
                {
                    hatProdukteFürHerstellerUndDerivat = true;
                }
                _herstellerDerivatHatProdukt[key] = hatProdukteFürHerstellerUndDerivat;
            }

            return hatProdukteFürHerstellerUndDerivat;
        }

        /// <summary>
        /// Validates every accessory rule file found under Material. Each file becomes its own
        /// test, so one bad file fails only its own entry.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Zubehoerregeln()
        {
            var messages = new List<DataValidatorMessage>();
            foreach (var zubehoerFile in GetAccFiles())
            {
                // Every accessory file is expected to be free of errors. Any error string left
                // after sorting fails that file's test.
                const int expectedErrorCount = 0;
                var baugruppenName = Path.GetFileNameWithoutExtension(zubehoerFile);
                // Files named Neutral_AW_Formteile are skipped, in any letter case and with either
                // accessory extension.
                if (string.Equals(baugruppenName, "Neutral_AW_Formteile", StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }

                var result = _zubehörValidationService.ValidateZubehörRegeln(zubehoerFile).ToArray();
                // Splits the service's strings into errors and warnings. Missing-article messages
                // can become warnings through TreatMissingZubehörArticleMessageAsWarning.
                SortMessagesIntoErrorsAndWarnings(result, TreatMissingZubehörArticleMessageAsWarning, out var error, out var warning);
                // The file name goes into the test label, e.g. "Pruefe_Zubehoerregeln(MyRules)"
                // for MyRules.accessories.
                var unitTestName = "Pruefe_Zubehoerregeln(" + baugruppenName + ")";
                messages.AddRange(ConvertToDataValidatorMessage(unitTestName, error, expectedErrorCount, warning));
            }
            return messages.ToArray();
        }

        /// <summary>
        /// The idea was that all data shall be valid for derivat CH_GA. Articles only existing for DE were exceptions.
        /// Now the CH validation has become the standard case and it's expected that CH_GA data is fine.
        /// Therefore only very limited exceptions to this CH rule are defined.
        /// </summary>
        private bool TreatMissingZubehörArticleMessageAsWarning(string message)
        {
            // Returns true only when the repositories were built with the flag false, the active
            // derivat is not CH_N, and the message contains one of the _chOnlyArtikel entries. In
            // every other case missing articles stay errors.
            if (_alleDerivateValidieren == false && _aktivesDerivat != Derivat.CH_N)
            {
                // Only for local testing (_alleDerivateValidieren == false)
                foreach (var artikelMitHerstellerUndId in _chOnlyArtikel)
                {
                    // Plain substring match, so a message only needs to mention the
                    // manufacturer;article text somewhere.
                    if (message.Contains(artikelMitHerstellerUndId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Manufacturer and article id pairs in "manufacturer;article" form, matched as substrings
        /// of accessory messages by TreatMissingZubehörArticleMessageAsWarning.
        /// </summary>
        private readonly string[] _chOnlyArtikel =
        {
            "telviro;3690502000",
            "telviro;3690502500"
        };

        /// <summary>
        /// Sorts service messages into errors and warnings. Messages containing " --&gt;" are
        /// always warnings. The four missing-article texts become warnings only when the predicate
        /// returns true, and everything else is an error. An empty input gives two empty arrays.
        /// </summary>
        private void SortMessagesIntoErrorsAndWarnings(string[] messages, Func<string, bool> treatMissingArticleMessageAsWarning, out string[] errorArray, out string[] warningArray)
        {
            var errors = new List<string>();
            var warnings = new List<string>();
            if (messages.Any())
            {
                foreach (var message in messages)
                {
                    // The " -->" marker takes priority, so such a message is a warning even if it
                    // also matches one of the missing-article texts.
                    if (message.Contains(" -->"))
                    {
                        warnings.Add(message);
                    }
                    else if (!message.Contains("Fehler in den conditions. Der DatanormLink") &&
                             !message.Contains("Fehler in den conditions. Der manufacturer '") &&
                             !message.Contains("Es gibt keinen Artikel mit dem Datanormlink") &&
                             !message.Contains("Fehler in den articles. Der DatanormLink") ||
                             !treatMissingArticleMessageAsWarning(message))
                    {
                        // && binds tighter than ||: a message is an error when it matches none of
                        // the four missing-article texts, or when the predicate declines to
                        // downgrade it. Example: "Es gibt keinen Artikel mit dem Datanormlink X"
                        // is an error unless the predicate returns true for it.
                        errors.Add(message);
                    }
                    else
                    {
                        warnings.Add(message);
                    }
                }
            }
            errorArray = errors.ToArray();
            warningArray = warnings.ToArray();
        }


        /// <summary>
        /// Finds accessory rule files recursively under Material. The .accessories files come
        /// first, then the .prevaccessories files.
        /// </summary>
        private string[] GetAccFiles()
        {
            var materialPath = Path.Combine(_programDataPath, "Material");
            var enumerateFiles1 = Directory.EnumerateFiles(materialPath, "*.accessories", SearchOption.AllDirectories);
            var enumerateFiles2 = Directory.EnumerateFiles(materialPath, "*.prevaccessories", SearchOption.AllDirectories);
            return enumerateFiles1.Concat(enumerateFiles2).ToArray();
        }

        /// <summary>
        /// Runs the splitting-list link check over the whole Material folder. The predicate always
        /// returns false, so only " --&gt;" messages are warnings here, and zero errors are
        /// expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_DatanormLinksInStueckelungslisten()
        {
            var materialPath = Path.Combine(_programDataPath, "Material");
            var messagesArray = _stückelungsListenValidationService.ValidateStückelungsListen(materialPath).ToArray();
            SortMessagesIntoErrorsAndWarnings(messagesArray, _ => false, out var error, out var warning);
            return ConvertToDataValidatorMessage(nameof(Pruefe_DatanormLinksInStueckelungslisten), error, 0, warning);
        }

        /// <summary>
        /// Trinkwasser T-piece completeness. CH_N currently expects 5 errors and all other derivats
        /// expect none.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Tw_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke(DerivatData derivatData)
        {
            return Pruefe_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke(derivatData, TrinkwasserGewerk.Gewerk.Id, derivatData.Derivat.Id == Derivat.CH_N ? 5 : 0);
        }

        /// <summary>
        /// Heizung T-piece completeness. CH_N currently expects 1 error and all other derivats
        /// expect none.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Hz_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke(DerivatData derivatData)
        {
            return Pruefe_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke(derivatData, HeizungsGewerk.Gewerk.Id, derivatData.Derivat.Id == Derivat.CH_N ? 1 : 0);
        }

        /// <summary>
        /// Abwasser T-piece completeness. CH_N currently expects 8 errors and all other derivats
        /// expect 11.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Aw_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke(DerivatData derivatData)
        {
            return Pruefe_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke(derivatData, AbwasserGewerk.Gewerk.Id, derivatData.Derivat.Id == Derivat.CH_N ? 8 : 11);
        }

        /// <summary>
        /// Collects the product series of every pipe symbol of the trade and asks the validation
        /// service for T-piece gaps. CallerMemberName fills unitTestName with the wrapper's name,
        /// so each trade gets its own label.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Rohrfolgen_auf_Vollstaendigkeit_der_Tstuecke(DerivatData derivatData, string gewerkId, int expectedErrorCount = 0, [CallerMemberName] string unitTestName = null)
        {
            var produktFolgenRepository = derivatData.GewerksProductData[gewerkId].ProduktfolgenGruppenRepository;
            // GetProduktfolgenGruppe is called for each pipe symbol id of the trade's mapper. The
            // series are gathered lazily and read when the service enumerates them.
            var produktfolgen = BauteilIdMapper[gewerkId].AllRohrSymbolIds.SelectMany(rohrSymbolId => produktFolgenRepository.GetProduktfolgenGruppe(rohrSymbolId).Produktfolgen);
            var messages = new List<string>();
            try
            {
                // Links the derivat should not check (see IsDatanormLinkToIgnore) are passed as an
                // ignore predicate so the service can skip them.
                messages = _produktfolgenValidierungsService.ValidateTstücke(produktfolgen, derivatData.MaterialRepository,
                    true, d => IsDatanormLinkToIgnore(d, derivatData.Derivat)).ToList();
            }
            catch (Exception ex)
            {
                // An exception becomes one error line. Against CH_N Trinkwasser's expected 5, that
                // single line still fails the check with "weniger Fehler".
                messages.Add($"Exception beim Validieren der TStuecke von Derivat {derivatData.Derivat} " +
                             $"und Gewerk '{gewerkId}': {ex.Message}");
            }
            return ConvertToDataValidatorMessage($"{unitTestName} ({derivatData.Derivat})", messages.ToArray(), expectedErrorCount);
        }

        /// <summary>
        /// Checks the cross pieces for all Abwasser pipe series against the derivat's articles,
        /// skipping ignored links. CH_N currently expects 2 errors, other derivats none.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Abwasser_Kreuzstuecke(DerivatData derivatData)
        {
            var produktFolgenRepository = derivatData.GewerksProductData[AbwasserGewerk.Gewerk.Id].ProduktfolgenGruppenRepository;
            var produktfolgen = BauteilIdMapper[AbwasserGewerk.Gewerk.Id].AllRohrSymbolIds.SelectMany(rohrSymbolId => produktFolgenRepository.GetProduktfolgenGruppe(rohrSymbolId).Produktfolgen);
            var messages = _produktfolgenValidierungsService.ValidateKreuzstücke(produktfolgen, derivatData.MaterialRepository, d => IsDatanormLinkToIgnore(d, derivatData.Derivat));
            return ConvertToDataValidatorMessage($"{nameof(Pruefe_Abwasser_Kreuzstuecke)} ({derivatData.Derivat})", messages, derivatData.Derivat.Id == Derivat.CH_N ? 2 : 0);
        }

        /// <summary>
        /// Checks adapter creation for the trade's pipe series. The last argument is true only for
        /// Abwasser. The label comes from the caller's member name followed by the derivat.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Rohrfolgen_auf_Adapterbildung(DerivatData derivatData, string gewerkId, int expectedErrorCount = 0, [CallerMemberName] string unitTestName = null)
        {
            var produktFolgenRepository = derivatData.GewerksProductData[gewerkId].ProduktfolgenGruppenRepository;
            var produktfolgen = BauteilIdMapper[gewerkId].AllRohrSymbolIds.SelectMany(rohrSymbolId => produktFolgenRepository.GetProduktfolgenGruppe(rohrSymbolId).Produktfolgen);
            var messages = _produktfolgenValidierungsService.ValidateAdapterCreation(produktfolgen, gewerkId, false,
                gewerkId == AbwasserGewerk.Gewerk.Id);
            return ConvertToDataValidatorMessage($"{unitTestName} ({derivatData.Derivat})", messages, expectedErrorCount);
        }

        /// <summary>
        /// Checks that every article of every product series exists in the derivat, for all three
        /// trades. Sales status is not checked here. CH_N currently expects 371 errors, other
        /// derivats none.
        /// </summary>
        private IEnumerable<DataValidatorMessage> ValidateProduktfolgen(DerivatData derivatData)
        {
            var messages = new List<string>();
            foreach (var gewerkId in GetStandardGewerkIds())
            {
                foreach (var produktfolgenGruppe in derivatData.GewerksProductData[gewerkId].ProduktfolgenGruppenRepository.ProduktfolgenGruppen)
                {
                    // Groups carrying another trade's id prefix are skipped for this trade (see
                    // IsValidProduktfolgenGruppe).
                    if (IsValidProduktfolgenGruppe(produktfolgenGruppe, gewerkId))
                    {
                        messages.AddRange(ValidateProduktfolgenGruppe(produktfolgenGruppe, gewerkId, derivatData, false));
                    }
                }
            }
            // The test label uses the name ValidateProduktfolgenGruppe, not this method's name.
            return ConvertToDataValidatorMessage($"{nameof(ValidateProduktfolgenGruppe)} ({derivatData.Derivat})", messages.ToArray(), derivatData.Derivat.Id == Derivat.CH_N ? 371 : 0);
        }

        /// <summary>
        /// Rejects a group whose id starts with another trade's prefix, e.g. "HZ-PUMPE" under
        /// Trinkwasser. The own prefix, unprefixed ids and any other trade id are accepted.
        /// </summary>
        private static bool IsValidProduktfolgenGruppe(ProduktfolgenGruppe gruppe, string gewerkId)
        {
            if (gewerkId == TrinkwasserGewerk.Gewerk.Id)
            {
                if (gruppe.Id.StartsWith("AW-") || gruppe.Id.StartsWith("HZ-"))
                {
                    return false;
                }
            }
            else if (gewerkId == HeizungsGewerk.Gewerk.Id)
            {
                if (gruppe.Id.StartsWith("AW-") || gruppe.Id.StartsWith("TW-"))
                {
                    return false;
                }
            }
            else if (gewerkId == AbwasserGewerk.Gewerk.Id)
            {
                if (gruppe.Id.StartsWith("TW-") || gruppe.Id.StartsWith("HZ-"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates one group's series, prefixing each message with the group id.
        /// </summary>
        private string[] ValidateProduktfolgenGruppe(ProduktfolgenGruppe gruppe, string gewerkId, DerivatData derivatData, bool validateSalesStatus)
        {
            return ValidateProduktfolgenArray(gruppe.Produktfolgen.Cast<IProduktfolge>().ToArray(), gewerkId,
                derivatData, validateSalesStatus, "ProduktfolgenGruppe '" + gruppe.Id + "'. ");
        }

        /// <summary>
        /// Checks each product of each series against the derivat's material repository. Ignored
        /// links are skipped, a missing article is reported, and with validateSalesStatus articles
        /// outside their sales period are reported too. Returns one string per finding.
        /// </summary>
        private string[] ValidateProduktfolgenArray(IProduktfolge[] produktfolgen, string gewerkId, DerivatData derivatData, bool validateSalesStatus, string messagePrefix1)
        {
            var messages = new List<string>();
            foreach (var produktfolge in produktfolgen)
            {
                // Example prefix: "ProduktfolgenGruppe 'G'. Derivat D, Gewerk Trinkwasser,
                // Produktfolge 'P1' (Name): " before the actual finding.
                string messagePrefix2 = $"Derivat {derivatData.Derivat}, Gewerk {gewerkId}, Produktfolge '{produktfolge.Id}' ({produktfolge.Name}): ";
                var messagePrefix = messagePrefix1 + messagePrefix2;
                foreach (var produktFolgeItem in produktfolge.Produkte)
                {
                    if (IsDatanormLinkToIgnore(produktFolgeItem.DatanormLink, derivatData.Derivat))
                    {
                        continue;
                    }

                    // The product's link is converted to an ArticleLink because the material
                    // repository is keyed by ArticleLink.
                    ArticleLink articleLink = produktFolgeItem.DatanormLink.ToArticleLink();
                    IArticle article = derivatData.MaterialRepository.TryGetArticle(articleLink);
                    if (article == null)
                    {
                        messages.Add(messagePrefix + $"Artikel '{produktFolgeItem.DatanormLink}' nicht verfuegbar.");
                    }
                    else if (validateSalesStatus)
                    {
                        // Status is computed against _now. Only OutOfPeriod and BeforePeriod
                        // produce messages; any other status passes.
                        switch (article.ComputeSalesStatus(_now))
                        {
                            case SalesStatus.OutOfPeriod:
                                messages.Add(messagePrefix + $"Artikel '{produktFolgeItem.DatanormLink}' ist nicht mehr verfuegbar.");
                                break;
                            case SalesStatus.BeforePeriod:
                                messages.Add(messagePrefix + $"Artikel '{produktFolgeItem.DatanormLink}' ist erst in Zukunft verfuegbar.");
                                break;
                        }
                    }
                }
            }
            return messages.ToArray();
        }

        /// <summary>
        /// Looks an article up in the active derivat first, then in every other derivat, and
        /// returns the first hit or null. Accessory rules, splitting lists and product sets use it,
        /// so an article from any derivat satisfies them.
        /// </summary>
        private IArticle TryGetArticleAlleDerivate(ArticleLink articleLink)
        {
            // The active derivat must be a key of DerivatDatas for this lookup to succeed.
            var derivatData = _derivatDataRepository.DerivatDatas[_aktivesDerivat];
            var article = derivatData.MaterialRepository.TryGetArticle(articleLink);
            if (article != null)
            {
                return article;
            }
            foreach (var derivatDataFromRepository in _derivatDataRepository.DerivatDatas.Values)
            {
                // Skips the active derivat's entry, which was already searched above.
                if (derivatDataFromRepository != derivatData)
                {
                    article = derivatDataFromRepository.MaterialRepository.TryGetArticle(articleLink);
                    if (article != null)
                    {
                        return article;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A link is ignored when its manufacturer has no articles in the derivat, when it is in
        /// SpecialArticleLinks.ArticleLinksToIgnore, or when its manufacturer is in
        /// HerstellerIdsToIgnore.
        /// </summary>
        private bool IsDatanormLinkToIgnore(DatanormLink datanormLink, Derivat derivat)
        {
            // Checked first. A manufacturer without any articles in this derivat has its links
            // skipped before the ignore lists are consulted.
            if (!HatHerstellerProdukteFürDerivat(datanormLink.HerstellerId, derivat))
            {
                return true;
            }

            return SpecialArticleLinks.ArticleLinksToIgnore.Contains(datanormLink.ToArticleLink()) || HerstellerIdsToIgnore.Contains(datanormLink.HerstellerId);
        }

        /// <summary>
        /// Asks the service to check the valve-insert series of all trades, in the distinct set
        /// that GetProduktfolgen returns. Zero errors are expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_VentilEinsatzProduktfolgen_auf_ein_Artikel_je_Produktfolge(DerivatData derivatData)
        {
            var produktfolgen = GetProduktfolgen(derivatData);
            var messages = _produktfolgenValidierungsService.ValidateVentilEinsatzProduktfolgen(produktfolgen);
            return ConvertToDataValidatorMessage($"{nameof(Pruefe_VentilEinsatzProduktfolgen_auf_ein_Artikel_je_Produktfolge)} ({derivatData.Derivat})", messages);
        }

        /// <summary>
        /// Validates technical product data of all series except the groups listed in
        /// _produktFolgenGruppenOhneTechnischeDaten, with the service's own list of properties to
        /// ignore. Zero errors are expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Produktfolgen_auf_gueltige_VdiProdukte(DerivatData derivatData)
        {
            var produktfolgen = GetProduktfolgen(derivatData, id => !_produktFolgenGruppenOhneTechnischeDaten.Contains(id));
            var messages = _produktfolgenValidierungsService.ValidateVdi(produktfolgen, VdiValidationService.DatanormLinksWithPropertiesToIgnore);
            return ConvertToDataValidatorMessage($"{nameof(Pruefe_Produktfolgen_auf_gueltige_VdiProdukte)} ({derivatData.Derivat})", messages);
        }

        /// <summary>
        /// Validates each .vcr record set in the VDI3805 folder with a fake progress indicator. A
        /// failing file adds a header line plus its own messages, so it counts at least two errors.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Vdi_Daten()
        {
            var vdiRoot = Path.Combine(_programDataPath, "VDI3805");
            var messages = new List<string>();

            var vdiLibrary = new VdiLibraryProvider(new VdiDatenProviderErweiterungsRepository(vdiRoot, true));
            var vdiValidator = new VdiValidationService(new FakeExceptionalProgressIndicator(), vdiLibrary);
            // No SearchOption is given, so only files directly in VDI3805 are read, not those in
            // subfolders.
            foreach (var datei in Directory.EnumerateFiles(vdiRoot, "*.vcr"))
            {
                var vdiMessages = vdiValidator.ValidateDatensatz(datei).ToArray();
                if (vdiMessages.Any())
                {
                    messages.Add($"VDI-Datensatz '{Path.GetFileName(datei)}' hat den Test nicht bestanden.");
                }
                foreach (var vdiMessage in vdiMessages)
                {
                    messages.Add(vdiMessage);
                }
            }

            return ConvertToDataValidatorMessage(nameof(Pruefe_Vdi_Daten), messages.ToArray());
        }

        /// <summary>
        /// Runs the pressure-loss calculation check with series and technical data resolved per
        /// trade from this derivat. The label carries no derivat name, so it reads the same for
        /// every derivat, and 2 errors are expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Rohrfolgen_auf_ValidateDruckverlustBerechnung(DerivatData derivatData)
        {
            // The component classes must be loadable before the factory creates components for the
            // calculation.
            LadeBauteilKlassenAssemblies();
            // The lambdas look up series groups and technical data by trade only when the service
            // asks for them.
            var messages = ProduktfolgenValidierungsService.ValidateDruckverlustBerechnung(_bauteilRepository, _bauteilFactory,
                (symbolId, gewerkId) => derivatData.GewerksProductData[gewerkId].ProduktfolgenGruppenRepository.GetProduktfolgenGruppe(symbolId),
                gewerkId => derivatData.GewerksProductData[gewerkId].TechnischeDatenRepository);
            return ConvertToDataValidatorMessage(nameof(Pruefe_Rohrfolgen_auf_ValidateDruckverlustBerechnung), messages, 2);
        }

        /// <summary>
        /// Called before each check that asks _bauteilFactory for component classes. The created
        /// objects are not kept.
        /// </summary>
        private void LadeBauteilKlassenAssemblies()
        {
            // Der folgende Code fängt die Bauteklassen-Assemblies ( HydraulikKernTrinkwasserv2.dll, HydraulikKernHeizung.dll etc)
            // Der Code dazu könnte beliebig gelöscht oder hinzugefügt werden, den diese Dateien werden vom BauteilFactory zur Laufzeit vom Assembly-Ordner geladen.
            // Das Löschen von solchen Code ist nur schwer kontrollierbar.
            new AbsperrVentil();
            new Rückflussverhinderer();
            new HeizKörper();
            new AnbindungsKanal();
            new RegulierVentilMerkmale();
        }

        /// <summary>
        /// Turns one check's error strings into a header plus detail lines. The check passes only
        /// if the error count equals expectedErrorCount. Example: expected 5 with 3 errors gives
        /// "weniger Fehler (3) als erwartet (5)", expected 5 with 7 gives "mehr Fehler", and
        /// expected 0 with 2 gives "es gab 2 Fehler".
        /// </summary>
        private DataValidatorMessage[] ConvertToDataValidatorMessage(string unitTestName, string[] errors, 
            int expectedErrorCount = 0, string[] warnings = null)
        {
            var result = new List<DataValidatorMessage>();
            var messageType = MessageType.Hint;
            // The comparison is exact in both directions, so fixing data below the expected count
            // also fails the check until the expected number is lowered.
            if (expectedErrorCount != errors.Length)
            {
                if (errors.Length < expectedErrorCount)
                {
                    result.Add(new DataValidatorMessage(MessageType.Error,
                        $"Test '{unitTestName}' fehlgeschlagen: es gab weniger Fehler ({errors.Length}) als erwartet ({expectedErrorCount})."));
                }
                else if (expectedErrorCount > 0)
                {
                    result.Add(new DataValidatorMessage(MessageType.Error, 
                        $"Test '{unitTestName}' fehlgeschlagen: es gab mehr Fehler ({errors.Length}) als erwartet ({expectedErrorCount})."));
                }
                else
                {
                    result.Add(new DataValidatorMessage(MessageType.Error, $"Test '{unitTestName}' fehlgeschlagen: es gab {errors.Length} Fehler."));
                }
                // On a mismatch each error line is typed Error. On a match the lines keep the Hint
                // type, because they are known, expected findings.
                messageType = MessageType.Error;
            }
            else
            {
                // A match may still list errors: with expected 2 and 2 errors, the Success header
                // is followed by a hint naming the 2 expected errors and the 2 lines.
                result.Add(new DataValidatorMessage(MessageType.Success, $"Test '{unitTestName}' erfolgreich bestanden."));
                if (expectedErrorCount > 0)
                {
                    result.Add(new DataValidatorMessage(MessageType.Hint,
                        $"Test hat zur Zeit {expectedErrorCount} erwartete Fehler."));
                }
            }
            
            foreach (var error in errors)
            {
                result.Add(new DataValidatorMessage(messageType, error));
            }
            // Warnings never affect the pass or fail verdict and are always added as hints after
            // the errors.
            if (warnings != null)
            {
                foreach (var warning in warnings)
                {
                    result.Add(new DataValidatorMessage(MessageType.Hint, warning));
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Returns the three trade ids, in the order Trinkwasser, Heizung, Abwasser, after checking
        /// that they are exactly the trades Gewerk.Gewerke knows. An added or removed trade throws
        /// until this list is updated.
        /// </summary>
        private static string[] GetStandardGewerkIds()
        {
            string[] gewerke = {TrinkwasserGewerk.Gewerk.Id, HeizungsGewerk.Gewerk.Id, AbwasserGewerk.Gewerk.Id};
            var unterstützteGewerke = Gewerk.Gewerke.Select(g => g.Id).ToArray();
            // Checks both directions: a trade known but missing here throws, and so does a trade
            // listed here but no longer known.
            if (unterstützteGewerke.Any(id => !gewerke.Contains(id)) ||
                gewerke.Any(id => !unterstützteGewerke.Contains(id)))
            {
                throw new NotImplementedException("DataValidator: bitte fehlendes Gewerk ergaenzen!");
            }
            return gewerke;
        }

        /// <summary>
        /// Flattens the series of all groups of the three trades, with an optional filter on group
        /// id, and removes duplicates with their default equality. A null predicate keeps every
        /// group.
        /// </summary>
        private IEnumerable<IProduktfolge> GetProduktfolgen(DerivatData derivatData, Predicate<string> validateProduktfolgenGruppenId = null)
        {
            return GetStandardGewerkIds().SelectMany(id =>
                derivatData.GewerksProductData[id].ProduktfolgenGruppenRepository.ProduktfolgenGruppen.Where(
                    produktfolgenGruppe => validateProduktfolgenGruppenId == null || validateProduktfolgenGruppenId(produktfolgenGruppe.Id))
                    .SelectMany(produktfolgenGruppe => produktfolgenGruppe.Produktfolgen)).Distinct().ToArray();
        }

        /// <summary>
        /// Checks every component of the repository: layers, category, properties, the
        /// scald-protection reference, VerbraucherVariante, pre-wall systems and derivat lists.
        /// Visible symbols additionally get their graphic sections and bitmap checked. Zero errors
        /// are expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Bauteil_Symbol_Dateien()
        {
            var messages = new List<string>();
            // The available pre-wall system keys are read once and shared by all components,
            // instead of querying picker data per component.
            var verfügbareVorwandsysteme = _pickerDataRepository.GetAvailableValues("Vorwandsystem").Select(s => s.Key).ToHashSet();
            foreach (var symbol in _bauteilRepository.Components)
            {
                PrüfeObLayerNamenBekanntSind(symbol, messages);
                PrüfeObKategorieGesetztIst(symbol, messages);
                PrüfePropertyNamen(symbol, messages);
                PrüfeSymbolMitVerbrühschutzProperty(symbol, _bauteilRepository.Components, messages);
                PrüfeVerbraucherVarianteProperty(symbol, messages);
                PrüfeVorwandsysteme(symbol, messages, verfügbareVorwandsysteme);
                PrüfeDerivate(symbol, messages);

                // Graphic checks run only for components with a visible symbol. Invisible or
                // symbol-less components skip them.
                if (symbol.Symbol != null && symbol.Symbol.Visible)
                {
                    var graphics = symbol.Symbol.Graphics.ToArray();
                    // Every graphic section required by any of the component's trades is checked
                    // once, since Distinct removes sections required by several trades.
                    foreach (var graphicId in symbol.GetUnterstützteGewerke().SelectMany(gewerkId => GraphicsVonGewerk[gewerkId]).Distinct().ToArray())
                    {
                        messages.AddRange(PrüfeObGraphicVorhanden(graphicId, symbol));
                    }

                    // If the count of distinct ids is smaller than the number of sections, at
                    // least two sections share an id. Example: 'plan', 'plan', 'schema' gives 3
                    // sections and 2 ids.
                    if (graphics.Length != graphics.GroupBy(g => g.Id).Count())
                    {
                        messages.Add($"Fehler: Bauteil '{symbol.Id}' hat mindestens 2 'Graphic'-Sections mit der gleichen ID.\r\n" +
                                     GetGraphicsInfo(symbol));
                    }

                    foreach (var graphic in graphics)
                    {
                        messages.AddRange(PrüfeGraphic(graphic, symbol));
                    }

                    PrüfeObZugriffAufBitmapOk(symbol, messages);
                }
            }
            return ConvertToDataValidatorMessage(nameof(Pruefe_Bauteil_Symbol_Dateien), messages.ToArray());
        }

        /// <summary>
        /// Checks the trade group files: each component id may be in only one group per trade, must
        /// be known to the repository, and must support that trade. Zero errors are expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_GewerksBauteilGruppen()
        {
            var messages = new List<string>();

            // The component repository must also implement IBauteilGruppenRepository, otherwise
            // the cast throws. Per trade, each component id is mapped to the names of the groups
            // that contain it.
            var gewerksBauteilGruppenDictionary = ((IBauteilGruppenRepository)_bauteilRepository).GewerksBauteilGruppen.ToDictionary(kv => kv.Key, kv => ComponentRepository.CreateComponentIdToBauteilGruppenNamenDictionary(kv.Key, kv.Value));

            foreach (var gewerksBauteilGruppe in gewerksBauteilGruppenDictionary)
            {
                foreach (var bauteilIdBauteilGruppenNamenKeyValueKeyValue in gewerksBauteilGruppe.Value)
                {
                    ComponentId bauteilId = bauteilIdBauteilGruppenNamenKeyValueKeyValue.Key;
                    string gewerk = gewerksBauteilGruppe.Key;
                    // More than one group name for the same component in the same trade is
                    // reported, with all group names joined by "; ".
                    if (bauteilIdBauteilGruppenNamenKeyValueKeyValue.Value.Length > 1)
                    {
                        messages.Add($"Fehler in '{gewerk}-Bauteile.groups'-Datei fuer '{bauteilId}': mehr als 1 Bauteilgruppe: " +
                                    string.Join("; ",bauteilIdBauteilGruppenNamenKeyValueKeyValue.Value));
                    }
                    // Unknown ids are reported. For known ones, the component must support the
                    // trade, except in HeizUndKühllast, whose group file is exempt from that
                    // check.
                    var bauteil = _bauteilRepository.TryGetComponent(bauteilId);
                    if (bauteil == null)
                    {
                        messages.Add($"Fehler in '{gewerk}-Bauteile.groups'-Datei: BauteilId '{bauteilId}' ist unbekannt.");
                    }
                    else if (!bauteil.GetUnterstützteNeueGewerke().Contains(gewerk) && gewerk != "HeizUndKühllast")
                    {
                        messages.Add($"Fehler in '{gewerk}-Bauteile.groups'-Datei: das Gewerk '{gewerk}' wird von Bauteil '{bauteilId}' nicht unterstuetzt.");
                    }
                }
            }
            return ConvertToDataValidatorMessage(nameof(Pruefe_GewerksBauteilGruppen), messages.ToArray());
        }

        /// <summary>
        /// Reports every property whose name is not in GültigePropertyNamen. A null or empty
        /// property list passes without a message.
        /// </summary>
        private void PrüfePropertyNamen(IComponent bauteil, List<string> messages)
        {
            if (bauteil.ComponentData.Properties?.Any() == true)
            {
                foreach (var property in bauteil.ComponentData.Properties)
                {
                    if (!GültigePropertyNamen.Contains(property.Name))
                    {
                        messages.Add($"Fehler: das Property '{property.Name}' von Bauteil '{bauteil.Id}' wird nicht unterstuetzt.");
                    }
                }
            }
        }

        /// <summary>
        /// If a component names a scald-protection variant symbol, that symbol must exist and carry
        /// HatVerbrühschutz with the exact value "True".
        /// </summary>
        private void PrüfeSymbolMitVerbrühschutzProperty(IComponent bauteil, IEnumerable<IComponent> bauteilRepositoryBauteile, List<string> messages)
        {
            var verbrühSchutzProperty = bauteil.ComponentData.Properties.FirstOrDefault(p => p.Name == "SymbolMitVerbrühschutz");
            if (verbrühSchutzProperty != null)
            {
                // Ids are compared as strings, so the property value has to match the component
                // id's string form exactly.
                var symbolMitVerbrühSchutz = bauteilRepositoryBauteile.FirstOrDefault(b => b.Id.ToString() == verbrühSchutzProperty.Value);
                if (symbolMitVerbrühSchutz == null)
                {
                    messages.Add($"Fehler: es gibt kein Symbol, das die ID '{verbrühSchutzProperty.Value}' hat, die im Property 'SymbolMitVerbrühschutz' von Bauteil '{bauteil.Id}' angegeben wurde.");
                    return;
                }
                var verbrühSchutzPropertyDesSymbols = symbolMitVerbrühSchutz.ComponentData.Properties.FirstOrDefault(p => p.Name == "HatVerbrühschutz");
                // The comparison is case-sensitive: a value of "true" or "TRUE" is reported like a
                // missing property.
                if (verbrühSchutzPropertyDesSymbols == null || verbrühSchutzPropertyDesSymbols.Value != "True")
                {
                    messages.Add($"Fehler: fuer das Symbol '{symbolMitVerbrühSchutz.Id}', das im Property 'SymbolMitVerbrühschutz' von Bauteil '{bauteil.Id}' angegeben wurde, muss das Property 'HatVerbrühschutz' auf 'True' gesetzt werden.");
                }
            }
        }
        /// <summary>
        /// For components with a symbol: every symbol layer must belong to one of the component's
        /// trades, and every connection layer must as well, where SELF and ALL are also accepted.
        /// Flag checks follow. A component with no trades has every layer reported.
        /// </summary>
        private void PrüfeObLayerNamenBekanntSind(IComponent bauteil, List<string> messages)
        {
            if (bauteil.Symbol != null)
            {
                // Includes the HeizUndKühllast fallback, so components with no trades that fall
                // under that fallback still have their layers checked against that trade.
                var gewerke = GetUnterstützteGewerkeInklusiveHeizlast(bauteil).ToArray();
                foreach (var layer in bauteil.Symbol.Layers)
                {
                    if (!IsLayerSupported(gewerke, layer))
                    {
                        messages.Add($"Fehler: Layer '{layer}' wird von keinem Gewerk des Bauteils '{bauteil.Id}' unterstuetzt.");
                    }
                }
                foreach (var graphic in bauteil.Symbol.Graphics)
                {
                    foreach (var connection in graphic.Elements.OfType<Connection>().ToArray())
                    {
                        foreach (var layer in connection.Layers)
                        {
                            // Only connection layers may use the special values SELF and ALL;
                            // symbol layers may not.
                            if (!IsLayerSupported(gewerke, layer, true))
                            {
                                messages.Add($"Fehler: der Connection-Layer '{layer}' von Graphic '{graphic.Id}' wird von keinem Gewerk des Bauteils '{bauteil.Id}' unterstuetzt.");
                            }
                        }
                    }
                }

                // Flag checks only run here, so components without a symbol never have their flags
                // checked.
                PrüfeBauteilFlags(bauteil, messages);
                PrüfeSpecificTradeFlag(bauteil, messages, gewerke);
            }
        }

        /// <summary>
        /// Reports each symbol flag that is not in BauteilFlags.AllFlags.
        /// </summary>
        private static void PrüfeBauteilFlags(IComponent bauteil, List<string> messages)
        {
            foreach (var flag in bauteil.Symbol.Flags)
            {
                if (!BauteilFlags.AllFlags.Contains(flag))
                {
                    messages.Add($"Fehler Symbol '{bauteil.Id}': das Flag '{flag}' ist unbekannt");
                }
            }
        }

        /// <summary>
        /// Applies only to symbols flagged "specifictrade" with more than one trade. Each
        /// connection must, for every trade, have at least one layer of that trade or SELF or ALL.
        /// Example: trades Trinkwasser and Heizung with connection layers of Trinkwasser only gives
        /// one message for Heizung.
        /// </summary>
        private static void PrüfeSpecificTradeFlag(IComponent bauteil, List<string> messages, string[] gewerke)
        {
            if (bauteil.Symbol.Flags.Contains("specifictrade") && gewerke.Length > 1)
            {
                foreach (var graphic in bauteil.Symbol.Graphics)
                {
                    foreach (var connection in graphic.Elements.OfType<Connection>().ToArray())
                    {
                        foreach (var gewerk in gewerke)
                        {
                            var gewerkPasst = false;
                            foreach (var l in connection.Layers)
                            {
                                // Layers are upper-cased before the lookup, so the comparison uses
                                // the upper-case form.
                                var layerToCheck = l.ToUpper();
                                if (layerToCheck == "SELF" || layerToCheck == "ALL" ||
                                    GewerkSettings.GewerksLayer[gewerk].Contains(layerToCheck))
                                {
                                    gewerkPasst = true;
                                    break;
                                }
                            }

                            // A separate message is added per trade a connection misses, so one
                            // connection can produce several messages.
                            if (!gewerkPasst)
                            {
                                messages.Add($"Fehler Symbol '{bauteil.Id}', Graphic='{graphic.Id}', Connection='{connection.Id}':" +
                                             $" weil das Flag 'specifictrade' angegeben wurde, muss der Anschluss zu allen Gewerken des Symbols kompatibel sein. Connection Layers='{string.Join(", ", connection.Layers)}' Gewerke='{string.Join(", ", gewerke)}'");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the component's supported trades. When there are none and its id, upper-cased,
        /// starts with "RLT_" or equals "WR" or "RS", it returns HeizUndKühllast instead.
        /// </summary>
        private IEnumerable<string> GetUnterstützteGewerkeInklusiveHeizlast(IComponent bauteil)
        {
            var result = bauteil.GetUnterstützteNeueGewerke().ToArray();
            if (!result.Any())
            {
                var id = bauteil.Id.ToString().ToUpper();
                if (id.StartsWith("RLT_") || id == "WR" || id == "RS")
                {
                    // Fuer DataValidator, Solange Datenstruktur nicht passt
                    return new[] { "HeizUndKühllast" };
                }
            }

            return result;
        }

        /// <summary>
        /// True when the upper-cased layer is in the layer list of at least one of the given
        /// trades. With allowSpecialLayers, SELF and ALL also pass in any case. An empty trade list
        /// returns false.
        /// </summary>
        private bool IsLayerSupported(IEnumerable<string> gewerkIds, string layer, bool allowSpecialLayers = false)
        {
            var layerToCheck = layer.ToUpper();
            if (allowSpecialLayers)
            {
                if (layerToCheck == "SELF" || layerToCheck == "ALL")
                {
                    return true;
                }
            }
            var gewerkPasst = false;
            foreach (var gewerkId in gewerkIds)
            {
                if (GewerkSettings.GewerksLayer[gewerkId].Contains(layerToCheck))
                {
                    gewerkPasst = true;
                    break;
                }
            }

            return gewerkPasst;
        }

        /// <summary>
        /// Reports every supported trade for which the component has no category, meaning it is in
        /// no group of that trade. Components without a symbol are never reported, because the
        /// check also requires a symbol.
        /// </summary>
        private void PrüfeObKategorieGesetztIst(IComponent bauteil, List<string> messages)
        {
            foreach (var unterstützteGewerk in bauteil.GetUnterstützteNeueGewerke())
            {
                if (string.IsNullOrEmpty(bauteil.ComponentProductInformation.GetKategorie(unterstützteGewerk)) && bauteil.Symbol != null)
                {
                    messages.Add($"Fehler: Bauteil '{bauteil.Id}' ist in keiner Bauteilgruppe von Gewerk '{unterstützteGewerk}' enthalten.");
                }
            }
        }

        /// <summary>
        /// A VerbraucherVariante property must name an enum member exactly, matched
        /// case-sensitively. Without the property, a component whose Trinkwasser category is a
        /// consumer group from TrinkwasserVerbraucherGruppen is reported.
        /// </summary>
        private void PrüfeVerbraucherVarianteProperty(IComponent bauteil, List<string> messages)
        {
            var verbraucherVarianteProperty = bauteil.ComponentData.Properties.FirstOrDefault(p => p.Name == "VerbraucherVariante");
            if (verbraucherVarianteProperty != null)
            {
                if (!VerbraucherVarianten.Contains(verbraucherVarianteProperty.Value))
                {
                    messages.Add($"Fehler: das Property 'VerbraucherVariante' von Bauteil '{bauteil.Id}' hat einen ungueltigen Wert.");
                }
            }
            else
            {
                var trinkwasserGruppe = bauteil.ComponentProductInformation.GetKategorie("Trinkwasser");
                // A null category, or one that is not a consumer group, needs no
                // VerbraucherVariante.
                if (trinkwasserGruppe != null && TrinkwasserVerbraucherGruppen.Contains(trinkwasserGruppe.ToString()))
                {
                    messages.Add($"Fehler Bauteil '{bauteil.Id}': das Property 'VerbraucherVariante' muss fuer alle Trinkwasser-Entnahmearmaturen angegeben werden.");
                }
            }
        }

        /// <summary>
        /// For each trade's series group with pre-wall system defaults: every available system
        /// needs a default, each id must exist in picker data, and each default's series id must
        /// exist in the group. A group without defaults is not checked.
        /// </summary>
        private void PrüfeVorwandsysteme(IComponent bauteil, List<string> messages, HashSet<string> verfügbareVorwandsysteme)
        {
            foreach (var gewerkAndProduktfolg in bauteil.ComponentProductInformation.GetGewerkProduktfolgenGruppen())
            {
                var gewerkId = gewerkAndProduktfolg.Key;
                var produktfolge = gewerkAndProduktfolg.Value;
                if (produktfolge.Vorwandsysteme.Any())
                {
                    // Compares counts only. Example: 2 defaults with 3 available systems are
                    // reported, while 3 defaults are accepted even if one id repeats, though an
                    // unknown id is still caught below.
                    if (produktfolge.Vorwandsysteme.Count < verfügbareVorwandsysteme.Count)
                    {
                        messages.Add($"Fehler Bauteil '{bauteil.Id}': es fehlen Defaults fuer Vorwandsysteme fuer Gewerk '{gewerkId}'. Angegeben: {produktfolge.Vorwandsysteme.Count}. Verfuegbar: {verfügbareVorwandsysteme.Count}.");
                    }

                    foreach (var vorwandsystem in produktfolge.Vorwandsysteme)
                    {
                        if (!verfügbareVorwandsysteme.Contains(vorwandsystem.Id))
                        {
                            messages.Add($"Fehler Bauteil '{bauteil.Id}': ungueltige Vorwandsystem-ID '{vorwandsystem.Id}' bei den Vorwandsystemen von Gewerk '{gewerkId}'.");
                        }
                        // All returns true when no series in the group has the referenced id,
                        // which means the default points nowhere.
                        if (produktfolge.Produktfolgen.All(pf => pf.Id != vorwandsystem.Produktfolge))
                        {
                            messages.Add($"Fehler Bauteil '{bauteil.Id}': ungueltige Produktfolgen-ID '{vorwandsystem.Produktfolge}' fuer Vorwandsystem '{vorwandsystem.Id}' von Gewerk '{gewerkId}'.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each series' derivat string is split into ids, and every id that Derivat.TryGet does not
        /// recognise is reported. Series without a derivat string are skipped.
        /// </summary>
        private void PrüfeDerivate(IComponent bauteil, List<string> messages)
        {
            //Produktfolge
            foreach (var item in bauteil.ComponentProductInformation.GetGewerkProduktfolgenGruppen())
            {
                foreach (var produktfolge in item.Value.Produktfolgen)
                {
                    if (produktfolge.Derivate == null) continue;
                    var derivatIds = Derivat.GetDerivateIdsFromString(produktfolge.Derivate);
                    foreach (var derivatId in derivatIds)
                    {
                        var derivat = Derivat.TryGet(derivatId);

                        if (derivat == null)
                        {
                            messages.Add(
                                $"Fehler Bauteil '{bauteil.Id}': ungueltige Derivat-Angabe '{derivatId}' in Produktfolge '{produktfolge.Id}'.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports a symbol without a bitmap. An exception thrown while reading the Bitmap property
        /// becomes a message instead of ending the check.
        /// </summary>
        private void PrüfeObZugriffAufBitmapOk(IComponent bauteil, List<string> messages)
        {
            //Bitmap
            try
            {
                if (bauteil.Symbol.Bitmap == null)
                {
                    messages.Add($"Fehler: es wurde keine Bitmap (= '.PNG'-Datei) fuer das Symbol '{bauteil.Id}' gefunden.");
                }
            }
            catch (Exception ex)
            {
                messages.Add($"Fehler beim Zugriff auf die Bitmap des Symbols '{bauteil.Id}': {ex.Message}");
            }
        }
        /// <summary>
        /// Yields an error when the symbol has no section with this id. Two exemptions apply:
        /// symbols whose id starts with "STRANG_" only need plan, and symbols in
        /// SymbolsNotSupportingAllGraphics only need their listed sections. Example: RA_RFB without
        /// schema is fine, but without plan it is reported.
        /// </summary>
        private IEnumerable<string> PrüfeObGraphicVorhanden(string graphicId, IComponent bauteil)
        {
            var graphics = bauteil.Symbol.Graphics.ToArray();
            if (graphics.All(g => g.Id != graphicId))
            {
                if (bauteil.Id.ToString().StartsWith("STRANG_") && graphicId != Plan)
                {
                    yield break;
                }
                if (SymbolsNotSupportingAllGraphics.TryGetValue(bauteil.Id.ToString(), out var supportedGraphics) && !supportedGraphics.Contains(graphicId))
                {
                    yield break;
                }
                // The message includes the sections actually present (see GetGraphicsInfo).
                yield return $"Fehler: Bauteil '{bauteil.Id}' enthaelt keine Graphic-Section vom Typ '{graphicId}'.\r\n" +
                             GetGraphicsInfo(bauteil);
            }
        }

        /// <summary>
        /// Yields one message per connection id that occurs more than once in this graphic section,
        /// with its count. Connections with an empty or null id are left out.
        /// </summary>
        private IEnumerable<string> PrüfeGraphic(Graphic graphic, IComponent bauteil)
        {
            var connections = graphic.Elements.OfType<Connection>().GroupBy(c => c.Id);
            foreach (var connectionGruppe in connections)
            {
                if (!string.IsNullOrEmpty(connectionGruppe.Key))
                {
                    var count = connectionGruppe.Count();

                    if (count > 1)
                    {
                        yield return $"Fehler: Connection ID '{connectionGruppe.Key}' kommt {count}-mal vor in Graphic Section '{graphic.Id}' von Bauteil '{bauteil.Id}'.";
                    }
                }
            }
        }

        /// <summary>
        /// Example result for two sections: "  Gefunden: 2: 'plan', 'schema'.".
        /// </summary>
        private string GetGraphicsInfo(IComponent bauteil)
        {
            return $"  Gefunden: {bauteil.Symbol.Graphics.Count()}: " +
                   $"{string.Join(", ", bauteil.Symbol.Graphics.Select(g => $"'{g.Id}'"))}.";
        }

        /// <summary>
        /// Returns true when the component class is in ZuIgnorierendeBauteileOhneProduktDefault and
        /// the symbol is not in that class's exclusion list. Example: ThermischerErzeuger with
        /// TWE_GAS_DURCHLAUFERHITZER gives false, with any other symbol true.
        /// </summary>
        private bool SollFehlendesProduktIgnoriertWerden(Type typeId, IComponent symbol)
        {
            var result = true;
            var symbolId = symbol.Id.ToString();
            if (!ZuIgnorierendeBauteileOhneProduktDefault.TryGetValue(typeId, out var symbolIdsToSkip))
            {
                result = false;
            }
            else if (symbolIdsToSkip.Contains(symbolId))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// For every visible symbol and every registered class of the same component kind, creates
        /// the component through the factory. It then checks that product series and
        /// IBauteilMitProdukt agree, tries assigning each product, and looks for duplicate series
        /// and for Trinkwasser consumers with more than one product.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Produkt_Bauteile_auf_gueltige_Klassen_und_Produktzuweisung(DerivatData derivatData)
        {
            LadeBauteilKlassenAssemblies();
            var messages = new List<string>();
            foreach (var symbol in _bauteilRepository.Components)
            {
                if (symbol.Symbol == null || !symbol.Symbol.Visible)
                {
                    continue;
                }
                // One check runs per class registered for the symbol's kind, so a symbol used by
                // several trades is checked once per trade.
                foreach (var componentKind in _bauteilFactory.GetRegisteredBauteilKlassen((string)null)
                    .Where(info => info.ComponentKind == symbol.ComponentKind))
                {
                    var gewerkId = componentKind.Trade.ToString();
                    var typeId = componentKind.BauteilType;
                    var symbolId = symbol.Id.ToString();
                    var bauteilName = symbol.Name;
                    // The component is created with the symbol id, name and trade only. The null
                    // arguments leave the other construction inputs unset.
                    var bauteil = _bauteilFactory.CreateBauteil(symbolId, bauteilName, null, null, gewerkId);

                    // A missing group is reported, and that symbol and trade combination is
                    // skipped.
                    var produktfolgenGruppe = derivatData.GewerksProductData[gewerkId].ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe(symbol.Id.ToString());
                    if (produktfolgenGruppe == null)
                    {
                        messages.Add($"Fehler: die Produktfolgengruppe von Bauteil '{symbol.Id}' konnte fuer Gewerk {gewerkId} nicht geladen werden.");
                        continue;
                    }

                    var produktfolgen = produktfolgenGruppe.Produktfolgen.ToArray();
                    // A group counts as having products when at least one of its series has one.
                    if (produktfolgen.Any(pf => pf.Produkte.Any()))
                    {
                        if (!(bauteil is IBauteilMitProdukt))
                        {
                            messages.Add($"Fehler: Entweder muss die Klasse '{typeId}' fuer Gewerk '{gewerkId}' von "+
                                         $"Bauteil '{symbol.Id}' das Interface '{nameof(IBauteilMitProdukt)}' "+
                                         $"implementieren oder es darf keine Produktfolge fuer dieses Bauteil angegeben werden.");
                        }
                        else
                        {
                            // Components whose product cannot be set by the user are not tried.
                            // Duplicate and single-product checks still apply to them.
                            if (!(bauteil is IIstBauteilMitNichtEinstellbaremProdukt))
                            {
                                // A class exempted from needing products but now having them is
                                // reported, so the exemption can be removed. In that case no
                                // assignment is tried.
                                if (SollFehlendesProduktIgnoriertWerden(typeId, symbol))
                                {
                                    messages.Add($"Fehler: da es nun Produkte fuer die Klasse '{typeId}' von Bauteil '{symbol.Id}' gibt, muss " +
                                                 $"die Klasse aus der Liste der zu ignorierenden Bauteile 'ZuIgnorierendeBauteileOhneProduktDefault' entfernt werden."
                                                 );
                                }
                                else
                                {
                                    PrüfeObProdukteZuweisungFunktioniert(derivatData, (IBauteilMitProdukt) bauteil,
                                        produktfolgenGruppe, gewerkId,
                                        messages);
                                }
                            }

                            PrüfeObEsDoppelteProduktfolgenGibt(produktfolgen, derivatData.Derivat, gewerkId, symbol.Id, messages);
                            PrüfeObEsGenau1ProduktFürTwVerbraucherGibt(bauteil, produktfolgen, derivatData.Derivat, gewerkId, symbol.Id, messages);
                        }
                    }
                    else
                    {
                        // Without products, the component is reported only if it takes a product,
                        // its product can be set, no under-construction file exists and its class
                        // is not exempt.
                        var istBauteilUnderConstruction = IstBauteilUnderConstruction(symbolId);
                        if (bauteil is IBauteilMitProdukt && !(bauteil is IIstBauteilMitNichtEinstellbaremProdukt) &&
                            istBauteilUnderConstruction == false && !SollFehlendesProduktIgnoriertWerden(typeId, symbol))
                        {
                            messages.Add($"Fehler: fuer die Klasse '{typeId}' fuer Gewerk '{gewerkId}' von Bauteil '{symbol.Id}' sind keine Produkte definiert, " +
                                         $"obwohl diese Klasse das Interface '{nameof(IBauteilMitProdukt)}' implementiert.");
                        }
                    }
                }
            }

            // Expected error counts per derivat: CH_N 0, DE_G 0, DE_X 13, all others 8.
            var sollExpectedErrorCount = derivatData.Derivat.Id == Derivat.CH_N ? 0 :
                derivatData.Derivat.Id == Derivat.DE_G ? 0 :
                derivatData.Derivat.Id == Derivat.DE_X ? 13 : 8;

            return ConvertToDataValidatorMessage($"{nameof(Pruefe_Produkt_Bauteile_auf_gueltige_Klassen_und_Produktzuweisung)} ({derivatData.Derivat})", messages.ToArray(),
                sollExpectedErrorCount);
        }

        /// <summary>
        /// Compares the first series with every later one, then recurses on the rest, so all pairs
        /// are covered. For A, B, C that is A-B, A-C, then B-C, which is n(n-1)/2 comparisons with
        /// a recursion depth of n-1.
        /// </summary>
        private void PrüfeObEsDoppelteProduktfolgenGibt(Produktfolge[] produktfolgen, Derivat derivat, string gewerkId,
            ComponentId symbolId, List<string> messages)
        {
            // Fewer than two series leaves no pair, which also ends the recursion.
            if (produktfolgen.Length < 2)
            {
                return;
            }
            // A first series without products is not compared, but the recursion still checks the
            // remaining pairs.
            var produktfolge = produktfolgen.First();
            var nachfolgendeProduktfolgen = produktfolgen.Skip(1).ToArray();
            // keine Produkte -> keine Vergleichskriterien -> Checks sind nicht noetig
            if (produktfolge.Produkte.Any())
            {
                foreach (var nachfolgendeProduktfolge in nachfolgendeProduktfolgen)
                {
                    if (SindProduktfolgenMitIdentischenProdukten(produktfolge, nachfolgendeProduktfolge))
                    {
                        messages.Add($"Fehler: Bauteil '{symbolId}' hat bei Derivat='{derivat}' und Gewerk='{gewerkId}' " +
                                     $"zwei Produktfolgen mit identischen Produkten: " +
                                     $"vgl. Produkte von '{produktfolge.Name}' (Id='{produktfolge.Id}') mit " +
                                     $"Produkten von '{nachfolgendeProduktfolge.Name}' ('Id={nachfolgendeProduktfolge.Id}.");
                    }
                }
            }

            // rekursiv fuer die naechsten Paare
            PrüfeObEsDoppelteProduktfolgenGibt(nachfolgendeProduktfolgen, derivat, gewerkId, symbolId, messages);
        }

        /// <summary>
        /// Only for Trinkwasser components that implement IVerbraucher: each of their series must
        /// have exactly one product. Three component types are exempt.
        /// </summary>
        private void PrüfeObEsGenau1ProduktFürTwVerbraucherGibt(RohrnetzBauteil bauteil, Produktfolge[] produktfolgen,Derivat derivat, string gewerkId,
            ComponentId symbolId, List<string> messages)
        {
            if (gewerkId != TrinkwasserGewerk.Gewerk.Id ||
                !(bauteil is IVerbraucher))
            {
                return;
            }
            // Spulventil-GWH-Kombi hat mehr als ein Produkt pro Pfkg
            if (bauteil is EntnahmeSpülventilC)
            {
                return;
            }
            // Fettabscheider hat mehr als ein Produkt pro Pfkg, für jede Dimension wird ein Produkt angegeben
            // fuer DE: es gibt 2 Arten von Fettabscheider: IsBuendigerEinbau = Yes  utnd = No
            if (bauteil is FettAbscheiderTw)
            {
                return;
            }
            // Tresor: Unterschiedliche Tresore benoetigen viele Produkte.
            if (bauteil is Tresor)
            {
                return;
            }
            foreach (var produktfolge in produktfolgen)
            {
                // Counts all products, enabled or not. Both an empty series and a series with two
                // products are reported.
                if (produktfolge.Produkte.Count != 1)
                {
                    messages.Add($"Fehler fuer Produktfolge '{produktfolge.Id}' von '{symbolId}' fuer Derivat='{derivat}' : " +
                                 $"pro Trinkwasser-Verbraucher-Bauteil darf nur 1 Produkt angegeben werden. Gefunden: {produktfolge.Produkte.Count}");
                }
            }
        }

        /// <summary>
        /// Two series are identical when their enabled products have the same article links in the
        /// same order. [X, Y] and [Y, X] differ, and disabled products do not count.
        /// </summary>
        private bool SindProduktfolgenMitIdentischenProdukten(Produktfolge produktfolge1, Produktfolge produktfolge2)
        {
            if (produktfolge1.Produkte.Where(p => p.IsEnabled).Select(p => p.DatanormLink).SequenceEqual(produktfolge2.Produkte.Where(p => p.IsEnabled).Select(p => p.DatanormLink)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when ProgramData\BauteilLibrary\_UnderConstruction holds
        /// "&lt;symbolId&gt;.component_x". Each call checks the disk again.
        /// </summary>
        private bool IstBauteilUnderConstruction(string symbolId)
        {
            var underConstructionDirectory = Path.Combine(Path.Combine(_programDataPath, @"BauteilLibrary\_UnderConstruction"));
            var underConstructionFile = Path.Combine(underConstructionDirectory, symbolId + ".component_x");
            if (File.Exists(underConstructionFile))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tries each product of each series in the group on the component and collects any
        /// failures.
        /// </summary>
        private void PrüfeObProdukteZuweisungFunktioniert(DerivatData derivatData, IBauteilMitProdukt bauteil, ProduktfolgenGruppe produktfolgenGruppe, string gewerkId, List<string> messages)
        {
            foreach (var produktfolge in produktfolgenGruppe.Produktfolgen)
            {
                foreach (var produktFolgeItem in produktfolge.Produkte)
                {
                    PrüfeObProduktZuweisungFunktioniert(derivatData, bauteil, produktFolgeItem.DatanormLink, gewerkId, messages);
                }
            }
        }

        /// <summary>
        /// Sets the product on the component the way the application would, then checks that every
        /// connection that can take adapters received geometry data. Any exception becomes a
        /// message naming the product and component.
        /// </summary>
        private void PrüfeObProduktZuweisungFunktioniert(DerivatData derivatData, IBauteilMitProdukt bauteil, DatanormLink datanormLink, string gewerkId, List<string> messages)
        {
            try
            {
                // Components that implement IBauteilMitDatanormLink take the link and resolve the
                // product themselves. All others get a product fetched from the trade's technical
                // data by link and product type.
                if (bauteil is IBauteilMitDatanormLink bauteilMitDatanormLink)
                {
                    bauteilMitDatanormLink.SetProduktMitProduktErmittlungsAttribut(derivatData.GewerksProductData[gewerkId].TechnischeDatenRepository, datanormLink);
                }
                else
                {
                    // A null link sets no product instead of querying technical data.
                    bauteil.SetProdukt(datanormLink == null ? null : derivatData.GewerksProductData[gewerkId].TechnischeDatenRepository.GetProdukt(datanormLink, bauteil.GetProduktType()));
                }

                // Pruefe, ob bei anschlussbildenden Bauteilen auch die Groessen vom Produkt holbar sind
                foreach (var anschluss in ((IRohrnetzBauteil)bauteil).Anschlüsse)
                {
                    // Only connections that can take adapters and still lack geometry after the
                    // assignment are reported.
                    if (anschluss.CanHaveAdapters && anschluss.GeometrieDaten == null)
                    {
                        // In Trinkwasser, connections with media CALD, CALD_ZIRK, CWHZ, ST or
                        // PW_ZIRK are exempt. In other trades every such connection is reported.
                        if (gewerkId != TrinkwasserGewerk.Gewerk.Id || (anschluss.Medium != Medium.CALD && anschluss.Medium != Medium.CALD_ZIRK && anschluss.Medium != Medium.CWHZ && anschluss.Medium != Medium.ST && anschluss.Medium != Medium.PW_ZIRK))
                        {
                            messages.Add($"Anschlussdaten fehlen: Anschluss='{anschluss.Name}', Bauteil='{((IRohrnetzBauteil)bauteil).DisplayName}' ({gewerkId}: {bauteil.GetType().Name}), Produkt='{datanormLink}'");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                messages.Add($"Fehler beim Versuch das Produkt '{datanormLink}' fuer Bauteil '{((IRohrnetzBauteil)bauteil).DisplayName}' ({bauteil.GetType().Name}) zu setzen: {exception.Message}");
            }
        }

        /// <summary>
        /// Article links that Pruefe_Gleiches_Produkt_bei_gleichem_DatanormLink skips when it
        /// compares products that share a link.
        /// </summary>
        private DatanormLink[] _ausgelassenDatanormLinksFürPropertyHerstellerVergleich = new DatanormLink[]
        {
            new DatanormLink("resideo", "V2000ELX15"),
            new DatanormLink("resideo", "V2000DLX15"),
            new DatanormLink("resideo", "V5001PY1015"),
            new DatanormLink("resideo", "V5001PY1020"),
            new DatanormLink("resideo", "V5001PY1025"),
            new DatanormLink("resideo", "V5001PY1032"),
            new DatanormLink("resideo", "V5001PY1040"),
            new DatanormLink("resideo", "V5001PY1050"),
            new DatanormLink("resideo", "V5001PY2015"),
            new DatanormLink("resideo", "V5001PY2020"),
            new DatanormLink("resideo", "V5001PY2025"),
            new DatanormLink("resideo", "V5001PY2032"),
            new DatanormLink("resideo", "V5001PY2040"),
            new DatanormLink("resideo", "V5001PY2050"),
            new DatanormLink("imi", "52265065"),
            new DatanormLink("imi", "52265080"),
            new DatanormLink("imi", "52265090"),
            new DatanormLink("imi", "52182020"),
            new DatanormLink("imi", "52182025"),
            new DatanormLink("imi", "52182032"),
            new DatanormLink("imi", "52182040"),
            new DatanormLink("imi", "52182050"),
            new DatanormLink("imi", "3931-02.000"),
            new DatanormLink("imi", "52181095"),
            new DatanormLink("imi", "52181096"),
            new DatanormLink("imi", "52181097"),
            new DatanormLink("resideo", "V5010Y0015"),
            new DatanormLink("resideo", "V5010Y0020"),
            new DatanormLink("resideo", "V5010Y0025"),
            new DatanormLink("resideo", "V5010Y0032"),
            new DatanormLink("resideo", "V5010Y0040"),
            new DatanormLink("resideo", "V5010X0015"),
            new DatanormLink("resideo", "V5010X0020"),
            new DatanormLink("resideo", "V5010X0025"),
            new DatanormLink("resideo", "V5010X0032"),
            new DatanormLink("resideo", "V5010X0040"),
            new DatanormLink("danfoss", "013G7371"),
            new DatanormLink("danfoss", "013G7370"),
            new DatanormLink("danfoss", "013G7724"),
            new DatanormLink("danfoss", "013G7726"),
            new DatanormLink("danfoss", "013G7723"),
            new DatanormLink("danfoss", "013G7725"),
            new DatanormLink("danfoss", "003Z1204"),
            new DatanormLink("danfoss", "003Z1205"),
            new DatanormLink("danfoss", "003Z1402"),
            new DatanormLink("danfoss", "003Z1403"),
            new DatanormLink("danfoss", "003Z1404"),
            new DatanormLink("danfoss", "003Z1405")
        };

        /// <summary>
        /// Per trade, gathers the distinct links of all series except two groups, and loads the
        /// products for each link not ignored. It groups the products by link and runtime type, and
        /// reports groups without an article id or with differing property values. Zero errors are
        /// expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_Gleiches_Produkt_bei_gleichem_DatanormLink(DerivatData derivatData)
        {
            // Kein Datenfehler in SC4-Projektdateien
            var produktFolgenGruppenOhneTechnischeDaten = new HashSet<string>{"THERMOSTATKOPF1K",
                                                                              "THERMOSTATKOPF2K"};
            // Messages from all three trades go into one list and one test result per derivat.
            var messages = new List<string>();
            foreach (var gewerkId in GetStandardGewerkIds())
            {
                // Stays null if gathering the links throws. The trade is then skipped after one
                // message, and the other trades continue.
                DatanormLink[] datanormLinks = null;
                try
                {
                    datanormLinks = derivatData.GewerksProductData[gewerkId].ProduktfolgenGruppenRepository.
                    ProduktfolgenGruppen.Where(pfg => !produktFolgenGruppenOhneTechnischeDaten.Contains(pfg.Id)).SelectMany(produktfolgenGruppe => produktfolgenGruppe.Produktfolgen).SelectMany(pf => pf.Produkte.Select(p => p.DatanormLink)).Distinct().ToArray();
                }
                catch (Exception ex)
                {
                    messages.Add("Abbruch des Tests, da es einen Fehler beim Ermitteln der zu pruefenden Produktfolgen gibt: " + ex.Message);
                }

                if (datanormLinks != null)
                {
                    // Key is the product's own link plus its runtime type. Products of different
                    // classes under one link land in separate groups and are never compared.
                    var produkteFürDatanormLinks = new Dictionary<Tuple<DatanormLink,Type>, IEnumerable<IProdukt>>();
                    foreach (var datanormLink in datanormLinks)
                    {
                        // Ignored links and the fixed skip list are left out before any products
                        // are loaded.
                        if (IsDatanormLinkToIgnore(datanormLink, derivatData.Derivat))
                        {
                            continue;
                        }

                        if (_ausgelassenDatanormLinksFürPropertyHerstellerVergleich.Contains(datanormLink))
                        {
                            continue; // Kein Datenfehler in SC4-Projektdateien
                        }
                                
                        try
                        {
                            // Exceptions per link are caught, so one bad link adds a message and
                            // the remaining links still get checked.
                            var produkte = derivatData.GewerksProductData[gewerkId].TechnischeDatenRepository.GetProdukte<IProdukt>(new[] { datanormLink });
                            foreach (var produkt in produkte)
                            {
                                var keyPair = new Tuple<DatanormLink, Type>(produkt.DatanormLink, produkt.GetType());
                                if (produkteFürDatanormLinks.ContainsKey(keyPair))
                                {
                                    // Later products are appended lazily to the group's sequence.
                                    // ToArray below materialises it.
                                    produkteFürDatanormLinks[keyPair] = produkteFürDatanormLinks[keyPair].Concat(new[] { produkt });
                                }
                                else
                                {
                                    produkteFürDatanormLinks.Add(keyPair, new[] { produkt});
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            messages.Add($"Fehler beim Ermitteln der Produkte zu '{datanormLink}' fuer Gewerk '{gewerkId}': {ex.Message}");
                        }
                    }

                    // Built per trade with the ignored member names from PropertiesToIgnore, then
                    // reused for all groups of that trade.
                    var comparisonConfig = new ComparisonConfig();
                    foreach (var propertyName in PropertiesToIgnore)
                    {
                        comparisonConfig.MembersToIgnore.Add(propertyName);
                    }
                    CompareLogic compareLogic = new CompareLogic(comparisonConfig);

                    foreach (var test in produkteFürDatanormLinks.Keys)
                    {
                        var datanormLink = test.Item1;
                        var productsWithSameDatanormLink = produkteFürDatanormLinks[test].ToArray();
                        // A group whose link has no article id is reported with its product count,
                        // whatever the count is.
                        if (string.IsNullOrEmpty(datanormLink.ArtikelId))
                        {
                            messages.Add($"Fehler: es gibt {productsWithSameDatanormLink.Length} Produkte von Hersteller '{datanormLink.HerstellerId}', die keine ArtikelId haben");
                        }
                        else if (productsWithSameDatanormLink.Length > 1)
                        {
                            try
                            {
                                // Groups with one product need no comparison. For larger groups
                                // the first difference found is described in the message.
                                if (!AreAllTypesAndPropertiesEqual(compareLogic, productsWithSameDatanormLink, out var unterschied))
                                {
                                    messages.Add(
                                   $"Fehler: {productsWithSameDatanormLink.Length} Produkte fuer DatanormLink '{datanormLink}'. {unterschied}" +
                                   ". Produkte: " +
                                   string.Join(", ",
                                       productsWithSameDatanormLink.Select(p => "'" + p.Beschreibung + "'")));
                                }
                            }
                            catch (Exception ex)
                            {
                                messages.Add($"Fehler beim Zugriff auf eines der Produkte von '{datanormLink}': {ex.Message}");
                            }
                        }
                    }
                }
            }

            return ConvertToDataValidatorMessage($"{nameof(Pruefe_Gleiches_Produkt_bei_gleichem_DatanormLink)} ({derivatData.Derivat})", messages.ToArray());
        }

        /// <summary>
        /// Prueft zweite Bedingung: "alle Produkte mit gleichem DatanormLink haben verschiedene Properties && Types"
        /// </summary>
        private static bool AreAllTypesAndPropertiesEqual<TProdukt>(CompareLogic compareLogic, IEnumerable<TProdukt> elementEnumeration, out string unterschied) where TProdukt : IProdukt
        {
            // Resets the out value so a true result leaves it null.
            unterschied = null;
            var elementArray = elementEnumeration as TProdukt[] ?? elementEnumeration.ToArray();
            // Zero or one element is trivially equal.
            if (elementArray.Length <= 1)
            {
                return true;
            }

            var firstElement = elementArray.First();
            Type firstType = firstElement.GetType();

            // 1-based position of the element compared with the first, e.g. a difference in the
            // third element prints "Produkt 1 vs Produkt 3: ".
            int zaehler = 1;
            foreach (TProdukt element in elementArray.Skip(1))
            {
                zaehler++;
                System.Type type = element.GetType();
                // Only elements of the first element's runtime type are compared. Others are
                // passed over.
                if (firstType != type)
                {
                    continue;
                }
                
                unterschied = "";
                // Returns at the first element that differs from the first one. Later elements are
                // not compared after that.
                var res = compareLogic.Compare(firstElement, element);
                if (!res.AreEqual)
                {
                    unterschied = $"Produkt 1 vs Produkt {zaehler}: ";
                    unterschied += String.Join(", ",
                        res.Differences.Select(diff =>
                            $"Property '{diff.PropertyName}': '{diff.Object1Value}' != '{diff.Object2Value}'"));
                    return false;
                }
            }

            unterschied = null;
            return true;
        }

        /// <summary>
        /// Picks the options folder, the manufacturer id for the document data and the expected
        /// error counts for each trade by derivat id. A derivat not matched here produces no
        /// messages.
        /// </summary>
        private IEnumerable<DataValidatorMessage> PruefeOptionen(Derivat derivat,
            Func<string, string, DerivatData> createDocumentDerivatData)
        {
            var messages = new List<DataValidatorMessage>();
            var optionsPath = Path.Combine(_programDataPath, "Options");
            if (derivat.Id == Derivat.CH_N)
            {
                // CH_N reads from a derivat-named subfolder and expects 11 Trinkwasser, 0 Heizung
                // and 34 Abwasser errors.
                messages.AddRange(LadeUndPrüfeTrinkwasserOptionen(Path.Combine(optionsPath, "talrovel\\"+Derivat.CH_N.Id), createDocumentDerivatData("telviro", TrinkwasserGewerk.Gewerk.Id), 11));
                messages.AddRange(LadeUndPrüfeHeizungsOptionen(Path.Combine(optionsPath, "talrovel\\" + Derivat.CH_N.Id), createDocumentDerivatData("telviro", HeizungsGewerk.Gewerk.Id)));
                messages.AddRange(LadeUndPrüfeAbwasserOptionen(Path.Combine(optionsPath, "talrovel\\" + Derivat.CH_N.Id), createDocumentDerivatData("telviro", AbwasserGewerk.Gewerk.Id), 34));
            }
            else if (derivat.Id == Derivat.DE_G)
            {
                // DE_G and DE_K each use their own folder and manufacturer and expect 7
                // Trinkwasser, 21 Heizung and 53 Abwasser errors.
                messages.AddRange(LadeUndPrüfeTrinkwasserOptionen(Path.Combine(optionsPath, "weltavia\\"), createDocumentDerivatData("weltavia", TrinkwasserGewerk.Gewerk.Id), 7));
                messages.AddRange(LadeUndPrüfeHeizungsOptionen(Path.Combine(optionsPath, "weltavia\\"), createDocumentDerivatData("weltavia", HeizungsGewerk.Gewerk.Id), 21));
                messages.AddRange(LadeUndPrüfeAbwasserOptionen(Path.Combine(optionsPath, "weltavia\\"), createDocumentDerivatData("weltavia", AbwasserGewerk.Gewerk.Id), 53));
            }
            else if (derivat.Id == Derivat.DE_K)
            {
                messages.AddRange(LadeUndPrüfeTrinkwasserOptionen(Path.Combine(optionsPath, "telviro\\"), createDocumentDerivatData("telviro", TrinkwasserGewerk.Gewerk.Id), 7));
                messages.AddRange(LadeUndPrüfeHeizungsOptionen(Path.Combine(optionsPath, "telviro\\"), createDocumentDerivatData("telviro", HeizungsGewerk.Gewerk.Id), 21));
                messages.AddRange(LadeUndPrüfeAbwasserOptionen(Path.Combine(optionsPath, "telviro\\"), createDocumentDerivatData("telviro", AbwasserGewerk.Gewerk.Id), 53));
            }
            else if (derivat.Id == Derivat.DE_N || derivat.Id == Derivat.DE_X)
            {
                // DE_N and DE_X share one folder and manufacturer and both expect 7, 21 and 53.
                messages.AddRange(LadeUndPrüfeTrinkwasserOptionen(Path.Combine(optionsPath, "talrovel\\"), createDocumentDerivatData("telviro", TrinkwasserGewerk.Gewerk.Id), 7));
                messages.AddRange(LadeUndPrüfeHeizungsOptionen(Path.Combine(optionsPath, "talrovel\\"), createDocumentDerivatData("telviro", HeizungsGewerk.Gewerk.Id), 21));
                messages.AddRange(LadeUndPrüfeAbwasserOptionen(Path.Combine(optionsPath, "talrovel\\"), createDocumentDerivatData("telviro", AbwasserGewerk.Gewerk.Id), 53));
            }
            return messages;
        }

        /// <summary>
        /// Loads AbwasserOptions.opt from the folder, takes its prefix mappings from
        /// CapturingOptions, and checks it as Abwasser.
        /// </summary>
        private IEnumerable<DataValidatorMessage> LadeUndPrüfeAbwasserOptionen(string path, DerivatData derivatData,
            int expectedErrorCount = 0)
        {
            var optionsFile = Path.Combine(path, @"AbwasserOptions.opt");
            var options = AbwasserXmlOptionsPersistor.Instance.Load(optionsFile);
            var prefixRepository = new BauteilPrefixRepository(options.CapturingOptions.SymbolToPrefixMappings);
            return PruefeOptionen(AbwasserGewerk.Gewerk, optionsFile, derivatData, options, prefixRepository, expectedErrorCount);
        }

        /// <summary>
        /// Loads HeizungsOptions.opt, takes its prefix mappings from HeizungsErfassungsOptionen,
        /// and checks it as Heizung.
        /// </summary>
        private IEnumerable<DataValidatorMessage> LadeUndPrüfeHeizungsOptionen(string path, DerivatData derivatData,
            int expectedErrorCount = 0)
        {
            var optionsFile = Path.Combine(path, @"HeizungsOptions.opt");
            var options = HeizungXmlOptionsPersistor.Instance.Load(optionsFile);
            var prefixRepository = new BauteilPrefixRepository(options.HeizungsErfassungsOptionen.SymbolToPrefixMappings);
            return PruefeOptionen(HeizungsGewerk.Gewerk, optionsFile, derivatData, options, prefixRepository, expectedErrorCount);
        }

        /// <summary>
        /// Loads TrinkwasserOptions.opt, whose prefix mappings sit directly on the options object,
        /// and checks it as Trinkwasser.
        /// </summary>
        private IEnumerable<DataValidatorMessage> LadeUndPrüfeTrinkwasserOptionen(string path, DerivatData derivatData,
            int expectedErrorCount = 0)
        {
            var optionsFile = Path.Combine(path, @"TrinkwasserOptions.opt");
            var options = TrinkwasserXmlOptionsPersistor.Instance.Load(optionsFile);
            var prefixRepository = new BauteilPrefixRepository(options.SymbolToPrefixMappings);
            return PruefeOptionen(TrinkwasserGewerk.Gewerk, optionsFile, derivatData, options, prefixRepository, expectedErrorCount);
        }

        /// <summary>
        /// Labels the result with derivat and shortened path, e.g. "Derivat D:
        /// PruefeOptionen-&lt;folder&gt;\TrinkwasserOptions.opt". Under-construction findings are
        /// passed on as warnings.
        /// </summary>
        private DataValidatorMessage[] PruefeOptionen(IGewerk gewerk, string optionsFileName, DerivatData derivatData, Optionen optionen, IReadonlyBauteilPrefixRepository prefixRepository, 
            int expectedErrorCount = 0)
        {
            var errors = PrüfeOptionenVonGewerk(optionen, prefixRepository, gewerk, optionsFileName, derivatData, out var warnings);
            return ConvertToDataValidatorMessage($"Derivat {derivatData.Derivat}: {nameof(PruefeOptionen)}-{GetShortOptionsPath(optionsFileName)}", errors.ToArray(), expectedErrorCount, warnings.ToArray());
        }

        /// <summary>
        /// Cuts everything up to and including "\Options\", matched case-insensitively, e.g.
        /// "...\Options\x\HeizungsOptions.opt" becomes "x\HeizungsOptions.opt". A path without that
        /// part, or starting with it, is returned unchanged.
        /// </summary>
        private string GetShortOptionsPath(string optionsFileName)
        {
            var optionsFolder = @"\Options\";
            int index = optionsFileName.IndexOf(optionsFolder, StringComparison.InvariantCultureIgnoreCase);
            if (index > 0)
            {
                return optionsFileName.Substring(index + optionsFolder.Length);
            }
            return optionsFileName;
        }

        /// <summary>
        /// Builds the product-assignment view models from the options file. For each symbol it
        /// checks the default series, its articles and the name prefix, then checks that every
        /// series mapping of a known symbol resolves. Findings for under-construction symbols
        /// become warnings.
        /// </summary>
        private IEnumerable<string> PrüfeOptionenVonGewerk(Optionen optionen, IReadonlyBauteilPrefixRepository prefixRepository, IGewerk gewerk, string optionsFileName, DerivatData derivatData, out IEnumerable<string> warningMessages)
        {
            var errorMessages = new List<string>();
            var warningOnlyMessages = new List<string>();
            // The out list is assigned before any work, so the early return after an exception
            // still hands back a valid warning list.
            warningMessages = warningOnlyMessages;
            var produktfolgenGruppenRepository = derivatData.GewerksProductData[gewerk.Id].ProduktfolgenGruppenRepository;
            AktiveRohrUndProduktfolgenRepository aktiveProduktfolgeRepository = new AktiveRohrUndProduktfolgenRepository(optionen.SymbolToProduktfolgeMappings);
            IEnumerable<AktiveProduktfolgeViewModel> produktfolgeViewModels;
            try
            {
                // The view models are created the same way the options dialog creates them. If
                // that throws, one error is returned and no further checks run for this file.
                produktfolgeViewModels = ProduktZuweisungsOptionenViewModel.CreateAktiveProduktfolgen(gewerk, _bauteilRepository, produktfolgenGruppenRepository, aktiveProduktfolgeRepository, prefixRepository);
            }
            catch (Exception ex)
            {
                errorMessages.Add($"Exception beim Ueberpruefen der Optionen-Datei '{optionsFileName}' fuer Gewerk '{gewerk.Id}' und Derivat '{derivatData.Derivat.Id}': " + ex.Message);
                return errorMessages;
            }

            // Throws KeyNotFoundException for a trade outside the three in
            // SymboleOhneAktiveProduktfolgeDefault.
            var symboleOhneAktiveProduktfolgeDefault = SymboleOhneAktiveProduktfolgeDefault[gewerk.Id];
            foreach (var produktfolgeViewModel in produktfolgeViewModels)
            {
                // in allen Dateien soll es für jedes Symbol eine Produktfolge geben
                if (string.IsNullOrEmpty(produktfolgeViewModel.AktiveProduktFolgeId))
                {
                    // A missing default is only reported for symbols that are not on the trade's
                    // no-default list.
                    if (!symboleOhneAktiveProduktfolgeDefault.Contains(produktfolgeViewModel.BauteilId))
                    {
                        AddErrorOrWarning(
                            $"Fehler: fuer das Symbol '{produktfolgeViewModel.BauteilId} ({produktfolgeViewModel.BauteilName})' fehlt die Angabe einer Default-Produktfolge in Datei '{optionsFileName}'.",
                            produktfolgeViewModel.BauteilId,
                            errorMessages, warningOnlyMessages);
                    }
                }
                else if (symboleOhneAktiveProduktfolgeDefault.Contains(produktfolgeViewModel.BauteilId))
                {
                    // A default set for a symbol on the no-default list is reported as well.
                    AddErrorOrWarning($"Fehler: fuer das Symbol '{produktfolgeViewModel.BauteilId} ({produktfolgeViewModel.BauteilName})' wurde faelschlicherweise eine Default-Produktfolge in Datei '{optionsFileName}' angegeben: '{produktfolgeViewModel.AktiveProduktFolgeId}'. Es soll aber keine Produktfolge fuer dieses Symbol gesetzt werden.",
                        produktfolgeViewModel.BauteilId,
                        errorMessages, warningOnlyMessages);
                }
                else
                {
                    // A default must be one of the symbol's available series. If it is, its
                    // articles are checked with sales status, and those findings are always
                    // errors, never warnings.
                    var produktfolge = produktfolgeViewModel.VerfügbareProduktfolgen.FirstOrDefault(pf => pf.Id == produktfolgeViewModel.AktiveProduktFolgeId);
                    if (produktfolge == null)
                    {
                        AddErrorOrWarning(
                            $"Fehler: die Default-Produktfolge '{produktfolgeViewModel.AktiveProduktFolgeId}' fuer das Symbol '{produktfolgeViewModel.BauteilId} ({produktfolgeViewModel.BauteilName})' ist nicht in den verfuegbaren Produktfolgen enthalten. Optionen-Datei: '{optionsFileName}'. ",
                            produktfolgeViewModel.BauteilId,
                            errorMessages, warningOnlyMessages);
                    }
                    else
                    {
                        // Pruefung auf valide Produkte
                        errorMessages.AddRange(
                            ValidateProduktfolgenArray(new [] {produktfolge}, gewerk.Id, derivatData, true, "Symbol '" + produktfolgeViewModel.BauteilId +
                                                                         $" ({produktfolgeViewModel.BauteilName})'. " + $"Options: '{optionsFileName}'. "));
                    }
                }

                // The name prefix is checked for every symbol, whatever the outcome of the series
                // checks above.
                if (string.IsNullOrEmpty(produktfolgeViewModel.BauteilBezeichnungsPrefix))
                {
                    AddErrorOrWarning(
                        $"Fehler: fuer das Symbol '{produktfolgeViewModel.BauteilId} ({produktfolgeViewModel.BauteilName})' fehlt die Angabe des Default-Prefix in Datei '{optionsFileName}'.",
                        produktfolgeViewModel.BauteilId,
                        errorMessages, warningOnlyMessages);
                }
            }

            // es darf nur Optionen geben zu gueltigen SymbolIds
            // und nur wenn diese in derivatData vorhanden sind
            foreach (var produktfolgeMapping in optionen.SymbolToProduktfolgeMappings)
            {
                // Mappings for unknown symbol ids, and mappings without a series id, are passed
                // over.
                if (_bauteilRepository.Components.Any(b => b.Id.ToString() == produktfolgeMapping.SymbolId))
                {
                    if (produktfolgeMapping.ProduktfolgeId != null)
                    {
                        try
                        {
                            // GetProduktfolgenGruppe may throw for a symbol without a group. Both
                            // that and a series id the group lacks produce the same text, with the
                            // exception message appended in the first case.
                            if (produktfolgenGruppenRepository.GetProduktfolgenGruppe(produktfolgeMapping.SymbolId).TryGetProduktfolge(produktfolgeMapping.ProduktfolgeId) == null)
                            {
                                AddErrorOrWarning(
                                    $"Datei '{optionsFileName}': {DitaTextFactory.OptionenProduktNichtVerfuegbar(produktfolgeMapping.SymbolId, produktfolgeMapping.ProduktfolgeId).Text}",
                                    produktfolgeMapping.SymbolId,
                                    errorMessages, warningOnlyMessages);
                            }
                        }
                        catch (Exception ex)
                        {
                            AddErrorOrWarning(
                                $"Datei '{optionsFileName}': {DitaTextFactory.OptionenProduktNichtVerfuegbar(produktfolgeMapping.SymbolId, produktfolgeMapping.ProduktfolgeId).Text}: {ex.Message}",
                                produktfolgeMapping.SymbolId,
                                errorMessages, warningOnlyMessages);
                        }
                    }
                }
            }

            return errorMessages;
        }

        /// <summary>
        /// Downgrades a finding to a warning when the symbol has an under-construction file (see
        /// IstBauteilUnderConstruction), so unfinished components do not fail the check.
        /// </summary>
        private void AddErrorOrWarning(string message, string symbolId, List<string> errors, List<string> warnings)
        {
            if (IstBauteilUnderConstruction(symbolId))
            {
                warnings.Add(message);
            }
            else
            {
                errors.Add(message);
            }
        }

        /// <summary>
        /// Checks every product set file found recursively under Material: the set's own article
        /// link and each part's link must exist in some derivat. Zero errors are expected.
        /// </summary>
        private DataValidatorMessage[] ValidateProduktSets()
        {
            var messages = new List<string>();
            var warnings = new List<string>();
            var fileNames = Directory.GetFiles(Path.Combine(_programDataPath, @"Material\"), "*.productSet", SearchOption.AllDirectories);
            foreach (var fileName in fileNames)
            {
                // Each file is loaded into its own collection, so every set is reported together
                // with the file it came from.
                var productSetRepository = new ProductSetCollection(new[] { fileName });
                foreach (var productSet in productSetRepository)
                {
                    PrüfeProduktSetDatanormLink(productSet.ArticleLink.ToDatanormLink(), productSet, fileName, messages, warnings);
                    foreach (var p in productSet.ProductSetParts)
                    {
                        PrüfeProduktSetDatanormLink(p.ArticleLink.ToDatanormLink(), productSet, fileName, messages, warnings);
                    }
                }
            }

            return ConvertToDataValidatorMessage(nameof(ValidateProduktSets), messages.ToArray(), 0, warnings.ToArray());
        }

        /// <summary>
        /// Links in SpecialArticleLinks.ArticleLinksToIgnore are skipped. Any other link is an
        /// error when no derivat has the article.
        /// </summary>
        private void PrüfeProduktSetDatanormLink(DatanormLink datanormLink, ProductSet produktSet, string produktSetFile, List<string> errors, List<string> warnings)
        {
            if (SpecialArticleLinks.ArticleLinksToIgnore.Contains(datanormLink.ToArticleLink()))
            {
                return;
            }
            if (TryGetArticleAlleDerivate(datanormLink.ToArticleLink()) == null)
            {
                string message = $"Produktset '{produktSet.Name}': DatanormLink '{datanormLink}' existiert nicht. Datei: '{produktSetFile}'.";
                errors.Add(message);
            }
        }

        /// <summary>
        /// Checks each entry of NormVolumenströme.xml: the key must be a VerbraucherVariante name,
        /// and flow and minimum flow pressure must be positive. Zero errors are expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_NormVolumenstromRepository()
        {
            var messages = new List<string>();
            var fileName = Path.Combine(_programDataPath, "NormVolumenströme.xml");
            var normVolumenstromRepository = new NormVolumenstromRepository(fileName);
            foreach (var kv in normVolumenstromRepository.VerbraucherVolumenströmeUndFließdrücke)
            {
                // Enum.TryParse is case-sensitive here and also accepts numeric strings, so a key
                // like "2" passes this check.
                if (!Enum.TryParse(kv.Key, out VerbraucherVariante _))
                {
                    messages.Add("Ungueltiger VerbraucherVarianten-Name '" + kv.Key + "' in Datei '" + fileName + "'.");
                }

                // Zero counts as invalid too: a flow of exactly Volumenstrom.Zero is reported, as
                // is a pressure of exactly Druck.Zero.
                if (kv.Value.BerechnungsDurchfluss <= Volumenstrom.Zero)
                {
                    messages.Add("Ungueltiger Volumenstrom fuer '" + kv.Key + "' in Datei '" + fileName + "'.");
                }

                if (kv.Value.MindestFließdruck <= Druck.Zero)
                {
                    messages.Add("Ungueltiger Mindestfliessdruck fuer '" + kv.Key + "' in Datei '" + fileName + "'.");
                }
            }

            return ConvertToDataValidatorMessage(nameof(Pruefe_NormVolumenstromRepository), messages.ToArray());
        }

        /// <summary>
        /// Checks all splitting files found recursively under Material. There must be at least four
        /// files, every list needs one or more entries, and sizes must be strictly descending and
        /// divisible by the smallest.
        /// </summary>
        private DataValidatorMessage[] Pruefe_StueckelungVonStueckelungslisten()
        {
            var stueckelungsListenDateien = Directory.GetFiles(
                Path.Combine(_programDataPath, @"Material"),
                "*.pipesplitting",
                SearchOption.AllDirectories);

            var messages = new List<string>();

            var serializableListFactory = new PipeSplittingRepository(stueckelungsListenDateien);

            // The count is checked, but the files are still examined when fewer than four exist.
            if (stueckelungsListenDateien.Length < 4)
            {
                messages.Add($"Es muessen mindestens 4 Stueckelungslisten existieren. Tatsaechlich gefunden: {stueckelungsListenDateien.Length}");
            }

            foreach (var stueckelungsListenDatei in serializableListFactory.StückelungsListenDateien)
            foreach (var serializableList in stueckelungsListenDatei.StückelungsListen)
            {
                if (!serializableList.Splitting.Any())
                {
                    messages.Add(
                        $"Eine Stueckelungsliste muss mindestens 1 Stueckelung enthalten. Datei: '{stueckelungsListenDatei.StückelungsListenDatei}'");
                }
                else
                {
                    // The last entry is taken as the smallest, which holds when the list is
                    // descending as checked below.
                    var minimumSplitting = serializableList.Splitting.Last();

                    Splitting lastSplitting = null;
                    foreach (var splitting in serializableList.Splitting)
                    {
                        var datanormLink = new DatanormLink(splitting.ManufacturerId, splitting.ArticleId);
                        if (lastSplitting != null)
                        {
                            // Each size must be smaller than the one before it. An increase and an
                            // equal size are reported as separate errors.
                            if (lastSplitting.Size < splitting.Size)
                            {
                                messages.Add(
                                    $"Artikel: '{datanormLink}': die Stueckelungen einer StueckelungsListe muessen beim Laden automatisch von gross nach klein sortiert werden. Datei: '{stueckelungsListenDatei.StückelungsListenDatei}'");
                            }

                            if (lastSplitting.Size == splitting.Size)
                            {
                                messages.Add($"Artikel: '{datanormLink}': Doppelte Groesse: {splitting.Size}. Die Groessen in einer StueckelungsListe " +
                                             $"muessen unterschiedlich sein. Datei: '{stueckelungsListenDatei.StückelungsListenDatei}'");
                            }
                        }

                        // Example: sizes 6, 4, 2 pass, because each is divisible by 2. With 6, 4,
                        // 3 the size 4 is reported, because 4 % 3 = 1.
                        if (splitting.Size % minimumSplitting.Size != 0)
                        {
                            messages.Add(
                                $"Die Stueckelungs-Groesse '{splitting.Size}' von Artikel '{datanormLink}' ist nicht teilbar durch '{minimumSplitting.Size}': " +
                                $"alle Stueckelungen einer Stueckelungsliste muessen durch die kleinste Groesse teilbar sein. Datei: '{stueckelungsListenDatei.StückelungsListenDatei}'");
                        }

                        lastSplitting = splitting;
                    }
                }
            }

            return ConvertToDataValidatorMessage(nameof(Pruefe_StueckelungVonStueckelungslisten), messages.ToArray());
        }


        /// <summary>
        /// Checks the derivat lists of the Vorwandsystem picker records. Zero errors are expected.
        /// </summary>
        private DataValidatorMessage[] Pruefe_PickerDaten()
        {
            var messages = new List<string>();
            var vorwandSysteme = _pickerDataRepository.GetAvailableValues("Vorwandsystem").ToArray();
            messages.AddRange(PrüfePickerRecords(vorwandSysteme));
            return ConvertToDataValidatorMessage(nameof(Pruefe_PickerDaten), messages.ToArray());
        }

        /// <summary>
        /// Reports every derivat id in a record's derivat string that Derivat.TryGet does not
        /// recognise. Records without a derivat string are skipped.
        /// </summary>
        private IEnumerable<string> PrüfePickerRecords(IEnumerable<IPickerRecord> pickerRecords)
        {
            var errors = new List<string>();
            foreach (var pickerData in pickerRecords)
            {
                if (pickerData.Derivate != null)
                {
                    var vorwandsystemDerivatIds = Derivat.GetDerivateIdsFromString(pickerData.Derivate);
                    foreach (var derivatId in vorwandsystemDerivatIds)
                    {
                        var vorwandsystemDerivat = Derivat.TryGet(derivatId);

                        if (vorwandsystemDerivat == null)
                        {
                            errors.Add($"Ungueltige Derivat-Angabe '{derivatId}' in 'Pickerdata.xml'.");
                        }
                    }
                }
            }
            return errors;
        }


        // Inliner Validierungsbedingungen
        private DataValidatorMessage[] Pruefe_Rohrfolgen_auf_korrekte_InlinerDefinitionen(DerivatData derivatData)
        {
            // Inliner definitions exist only in Trinkwasser, so only that trade's series and
            // technical data are read.
            var productData = derivatData.GewerksProductData[TrinkwasserGewerk.Gewerk.Id];
            // CH_N is passed as zero errors without validation. Other derivats run the checks
            // below.
            var error = derivatData.Derivat == Derivat.CH_N ? Array.Empty<string>() :
                ValidateInlinerRohrfolgen(productData.ProduktfolgenGruppenRepository,productData.TechnischeDatenRepository);
            return ConvertToDataValidatorMessage(nameof(Pruefe_Rohrfolgen_auf_korrekte_InlinerDefinitionen), error);
        }

        /// <summary>
        /// Requires exactly one series in group TW-INLINER with exactly one product whose technical
        /// data is a pipe, and one or more series in TW-INLINER_HÜLLROHR, each containing a pipe.
        /// </summary>
        private static string[] ValidateInlinerRohrfolgen(IProduktfolgenGruppenRepository produktfolgenRepository, ITechnischeDatenRepository technischeDatenRepository)
        {
            var result = new List<string>();
            var innenRohrProduktfolgen = produktfolgenRepository.GetProduktfolgenGruppe("TW-INLINER").Produktfolgen.ToArray();

            // With zero or several inner-pipe series, the remaining checks are skipped.
            if (innenRohrProduktfolgen.Length != 1)
            {
                result.Add($"Es muss genau EINE Rohrfolge fuer das Inlinerinnenrohr definiert sein. Gefunden wurden {innenRohrProduktfolgen.Length}");
                return result.ToArray();
            }

            if (innenRohrProduktfolgen[0].Produkte.Count(p => technischeDatenRepository.GetProdukt<IProdukt>(p.DatanormLink) is IRohr) != 1)
            {
                // The message reports the series' total product count, not the number of pipes
                // found.
                result.Add($"Es muss genau EIN Inlinerinnenrohr definiert sein. Gefunden wurden {innenRohrProduktfolgen[0].Produkte.Count}");
            }

            var hÜllRohrProduktfolgen = produktfolgenRepository.GetProduktfolgenGruppe("TW-INLINER_HÜLLROHR").Produktfolgen.ToArray();
            // Without casing-pipe series, the per-series pipe check has nothing to check, so the
            // method returns here.
            if (!hÜllRohrProduktfolgen.Any())
            {
                result.Add("Es fehlen Rohrfolgen fuer das Inliner-Huellrohr.");
                return result.ToArray();
            }

            foreach (var produktfolge in hÜllRohrProduktfolgen)
            {
                // Each product's technical data is looked up until a pipe is found. A series
                // without any pipe is reported.
                if (!produktfolge.Produkte.Any(p => technischeDatenRepository.GetProdukt<IProdukt>(p.DatanormLink) is IRohr))
                {
                    result.Add($"Die Rohrfolge {produktfolge} enthaelt kein Rohr");
                }
            }

            return result.ToArray();
        }
    }
}
