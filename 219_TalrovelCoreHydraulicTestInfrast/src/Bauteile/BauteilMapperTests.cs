/*
 * Base class for test suites that check that component feature objects ("Merkmale") survive a
 * round trip through the DataBlock persistence mapping.
 * AlleMerkmale_können_in_DataBlocks_gespeichert_werden walks every component in the library for
 * one trade ("Gewerk") and builds each one through the factory. It serializes and deserializes the
 * features, then hands the concrete features type to AssertThatPublicPropertiesAreMapped. That
 * method fills every writable property with a non-default value from CreateTestValue, maps the
 * object into a DataBlock and back, and fails on any property that comes back changed. Subclasses
 * supply test values for trade-specific property types by overriding
 * TryCreateGewerkSpecificTestValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Persistence.Exceptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Talrovel.Core.Hydraulic.TestInfrastructure.Bauteile
{
    /// <summary>
    /// Abstract: a derived test class supplies the mapper, the trade id and any extra test values,
    /// then calls the protected test methods.
    /// </summary>
    public abstract class BauteilMapperTests
    {
        /// <summary>
        /// Backing field for the MSTest TestContext property; it is only read to log
        /// under-construction components.
        /// </summary>
        private TestContext _testContext;

        /// <summary>
        /// Names skipped in the final comparison even after they were set and mapped, so a changed
        /// value for them never fails the test.
        /// </summary>
        private static readonly HashSet<string> ZuIgnorierendeProperties = new HashSet<string>
        {
            nameof(IBauteilAnbieter.HatZirkulation),
            nameof(IBauteilAnbieter.Ausgelegt),
            nameof(IBauteilAnbieter.ZetaWert),
            nameof(IBauteilAnbieter.SymbolGeschlossen)
        };

        /// <summary>
        /// Sets known values on a fresh instance of type, writes it into a new dataBlockType
        /// instance and reads it back into a second fresh instance, then compares property by
        /// property. Both types need public parameterless constructors, and dataBlockType must
        /// derive from DataBlock.
        /// </summary>
        protected void AssertThatPublicPropertiesAreMapped(Type type, Type dataBlockType, IronMapper mapper)
        {
            var merkmale = Activator.CreateInstance(type);

            // Records only the properties that were actually set; the comparison loop checks
            // nothing else.
            var expectedValues = new Dictionary<string, object>();
            foreach (var propertyInfo in type.GetProperties())
            {
                // Read-only properties cannot be given a test value, so they take no part in the
                // round trip.
                if (!propertyInfo.CanWrite)
                    continue;
                var name = propertyInfo.Name;

                // KvWert, ZetaWert and InnenDurchmesser are matched by name alone, so a property
                // with that name is skipped on every features type, not just on the type named in
                // nameof.
                if (name.Equals(nameof(Rohrwiderstand_1_0.KvWert)))
                    continue;
                if (name.Equals(nameof(Rohrwiderstand_1_0.ZetaWert)))
                    continue;
                if (name.Equals(nameof(Rohr_1_0.InnenDurchmesser)))
                    continue;

                // Names excluded from setting, again matched by name on any features type; they
                // keep their default value and are never compared.
                var ausgenommen = new[]
                {
                    nameof(BauteilMerkmale.IstVentil),
                    nameof(BauteilMerkmale.PickerDataTypeId),

                    nameof(Armatur_1_0.IsRegelungHinzugefügtDefault),
                    nameof(Armatur_1_0.RegelungsTypDefault),

                    nameof(Sicherheitseinbauteil_1_0.IstVollstromAbsperrventil),
                    nameof(Sicherheitseinbauteil_2_0.HatWandarmatur),

                    nameof(Verbraucher_1_0.VerbraucherVariante),
                    nameof(Verbraucher_1_0.StandardAnbindeArt),
                    nameof(Verbraucher_1_0.Is30SekundenRegel),

                    nameof(Shufferboiler_1_0.DurchflussBerechnungsTypDefault),
                    nameof(Shufferboiler_1_0.AbflussBerechnungsTypDefault),

                    nameof(Trinkwassererwaermer_1_0.HatVerbrühschutz),
                    nameof(Armatur_1_0.SymbolMitVerbrühschutz), 

                    nameof(VerteilanlageFrischwasser_1_0.IstOffenerSchacht),

                    nameof(TrinkwasserProbenahmestelle_1_0.HatProbenahmestelle)
                };

                if (ausgenommen.Contains(name))
                    continue;

                // A null test value means the property holds a nested features object, which is
                // left unset instead of built here.
                var expectedValue = CreateTestValue(propertyInfo.PropertyType);
                if (expectedValue == null)
                    continue;

                expectedValues.Add(name, expectedValue);
                // Setting the value through reflection can fail if the setter rejects it, which
                // fails the test before mapping starts.
                propertyInfo.SetValue(merkmale, expectedValue);
            }

            var dataBlock = (DataBlock)Activator.CreateInstance(dataBlockType);
            mapper.AssignObjectToDataBlock(merkmale, dataBlock);

            // The target is a new instance rather than the source object, so each value compared
            // later can only have come through the data block.
            var actual = Activator.CreateInstance(type);
            mapper.AssignDataBlockToObject(dataBlock, actual);

            // Identification properties that stay mapped even for data block types that lost their
            // other features.
            var bauteilProperties = new[]
            {
                nameof(IBauteilMerkmale.FestgelegterDatanormLink),
                nameof(IBauteilMerkmale.FestgelegteProduktfolgeId),
                nameof(IBauteilMerkmale.FestgelegteBauteilId)
            };

            foreach (var kvp in expectedValues)
            {
                var property = kvp.Key;
                // For the plug data block type only the three identification properties are
                // compared.
                if (dataBlockType == typeof(DataBlockStopfenMerkmale_1_0) && !bauteilProperties.Contains(property))
                    continue; // DataBlockStopfenMerkmale_1_0 hat 'dauerhaft' verloren, mehr deswegen in FeatureRequest 2865

                // For both safety separation station data block types, the minimum nominal size,
                // pre-wall system and equipment pattern properties are skipped; all other
                // properties are still compared.
                if ((dataBlockType == typeof(DataBlockSicherheitstrennstationMerkmale_1_0) ||
                     dataBlockType == typeof(DataBlockSicherheitstrennstationKategorie5Merkmale_1_0))
                    &&
                    !bauteilProperties.Contains(property) &&
                    (property == nameof(IBauteilMerkmale.FestgelegteMindestNennweite) ||
                     property == nameof(IBauteilMerkmale.VorwandSystemId) ||
                     property == nameof(IBauteilMerkmale.AusstattungsMusterId))
                )
                    continue; // DataBlockSicherheitstrennstationMerkmale_1_0, ..._2_0, ... hatte Properties, die keiner DB zugeordnet werden können, solange es keine normierten Lösungen dazu gibt.

                // Same rule as for plugs: the safety valve data block type only keeps the three
                // identification properties.
                if (dataBlockType == typeof(DataBlockSicherheitsVentilMerkmale_1_0) &&
                    !bauteilProperties.Contains(property))
                    continue; // DataBlockSicherheitsVentilMerkmale_1_1 hat 'dauerhaft' verloren, mehr deswegen in FeatureRequest 2865

                var originalValue = kvp.Value;

                // Merkmale haben im DataBlock viele Properties verloren.
                var propertyInfo = type.GetProperty(property);
                // Re-checks readability because the setup loop only required a setter; a
                // write-only property cannot be compared.
                if (!propertyInfo.CanRead || !propertyInfo.CanWrite)
                    continue;

                var actualValue = propertyInfo.GetValue(actual);

                if (ZuIgnorierendeProperties.Contains(propertyInfo.Name))
                    continue;

                // Arrays use reference equality under Equals, so ZubehörLink arrays are compared
                // element by element. Two single-link arrays with equal links pass here even
                // though they are different objects.
                if (originalValue is ZubehörLink[] originalZubehoerLinks &&
                    actualValue is ZubehörLink[] actualZubehoerLinks &&
                    originalZubehoerLinks.SequenceEqual(actualZubehoerLinks))
                    continue;
                // The static Equals also treats two nulls as equal, and it relies on the value
                // types overriding Equals.
                if (Equals(originalValue, actualValue))
                    continue;

                // The message names the type, the property and the data block type, so a failure
                // points straight to the missing mapping.
                Assert.Fail(
                    $"Dem Typ '{type}' fehlt ein Mapping für das Property '{propertyInfo.PropertyType.Name} {propertyInfo.Name}' [dataBlockType={dataBlockType.Name}].");
            }
        }

        /// <summary>
        /// Returns a non-default value for a property type, so a mapping that drops the value and
        /// leaves the default is detected. Returning null makes the caller skip the property; a
        /// type without a rule throws ArgumentException.
        /// </summary>
        private object CreateTestValue(Type propertyType)
        {
            // Nullable types use the rule for their underlying type; for example int? yields 42.
            var nullableType = Nullable.GetUnderlyingType(propertyType);
            if (nullableType != null)
                return CreateTestValue(nullableType);

            if (propertyType == typeof(string))
                return "The quick brown fox (üäßö;)";
            if (propertyType == typeof(StrömungsGeschwindigkeit))
                return StrömungsGeschwindigkeit.FromMeterProSec(1.12);
            if (propertyType == typeof(Volumenstrom))
                return Volumenstrom.FromLtrProSek(1.23);
            if (propertyType == typeof(Volumen))
                return Volumen.FromLtr(82.2);
            if (propertyType == typeof(Temperatur))
                return Temperatur.FromGradC(39);
            if (propertyType == typeof(TemperaturDifferenz))
                return TemperaturDifferenz.FromKelvin(5);
            if (propertyType == typeof(Wasserhärte))
                return Wasserhärte.FromGradDeutscherHärte(15);
            if (propertyType == typeof(Durchmesser))
                return Durchmesser.FromCm(2.54);
            if (propertyType == typeof(Länge))
                return Länge.FromCm(892);
            if (propertyType == typeof(Leistung))
                return Leistung.FromWatt(995);
            if (propertyType == typeof(RWert))
                return RWert.FromHPaProM(2.3);
            if (propertyType == typeof(DruckVerlust))
                return DruckVerlust.FromHPa(155.7);
            if (propertyType == typeof(Druck))
                return Druck.FromHPa(700.1);
            if (propertyType == typeof(Verhältnis))
                return Verhältnis.FromProzent(42);
            if (propertyType == typeof(Fläche))
                return Fläche.FromM2(1.23);
            if (propertyType == typeof(bool))
                return true;
            if (propertyType == typeof(int))
                return 42;
            if (propertyType == typeof(double))
                return 42.0;
            if (propertyType == typeof(DatanormLink))
                return new DatanormLink("ACME", "0815");
            if (propertyType == typeof(ZetaWert))
                return new ZetaWert(0.12);
            if (propertyType == typeof(KvWert))
                return new KvWert(0.35);
            if (propertyType == typeof(Winkel))
                return Winkel.FromGrad(45.0);
            if (propertyType == typeof(AusstattungsMusterId))
                return new AusstattungsMusterId("Beispiel-Ausstattungsmuster");
            if (propertyType == typeof(ZubehörLink[]))
                return new[] { new ZubehörLink(new DatanormLink("hersteller", "artikel"), 42.42) };

            // Checked after all fixed types, so any other type whose name contains "Merkmale" is
            // treated as a nested features object and skipped.
            if (propertyType.Name.Contains("Merkmale"))
                return null;
            // The last declared enum value is chosen because the first one is often the default.
            // An enum with one value or none could not be told apart from its default, so it
            // throws.
            if (propertyType.IsEnum)
            {
                var values = Enum.GetValues(propertyType);
                if (values.Length <= 1)
                    throw new ArgumentException($"Die enum '{propertyType}' hat nur einen Wert.");
                var enumValue = values.GetValue(values.Length - 1);
                return enumValue;
            }

            // Last chance before failing: the subclass hook can supply values for types this list
            // does not know.
            var optionalGewerkValue = TryCreateGewerkSpecificTestValue(propertyType);
            if (optionalGewerkValue.IsSome)
                return optionalGewerkValue.Value;

            throw new ArgumentException($"Methode 'CreateTestValue': es konnte kein Test-Wert für den Typ '{propertyType.Name}' erzeugt werden.");
        }

        /// <summary>
        /// Default hook returns None, so without an override any unknown property type ends in the
        /// ArgumentException above.
        /// </summary>
        protected virtual Optional<object> TryCreateGewerkSpecificTestValue(Type propertyType)
        {
            return Optional<object>.None();
        }

        /// <summary>
        /// MSTest sets this property on the test class instance before each test runs.
        /// </summary>
        public TestContext TestContext
        {
            get => _testContext;
            set => _testContext = value;
        }

        /// <summary>
        /// Runs the full serialize/deserialize check for every library component that has an entry
        /// for gewerkId. Missing data block mappings are collected and reported together at the
        /// end; other failures stop the test at once.
        /// </summary>
        protected void AlleMerkmale_können_in_DataBlocks_gespeichert_werden(BauteilMapper mapper, string gewerkId)
        {
            var dataBlockTypeMapping = new DataBlockTypeMapping();
            // The serializer and the property check share one DataBlockTypeMapping, so both look
            // up the same data block type for a component kind.
            var serializer = new BauteilUndTeilstreckenMerkmaleSerializer(mapper, dataBlockTypeMapping);
            // 20220126: Diese Factory aus dem Repository muss dieselben Daten bereits aus der TestInfrastructure bekommen, weil bereits DataBlockTypeMapping unterschiedlich initialisiert war. Diese TestInfrastructure wird für die Talrovel.Core.Hydraulic.DataBlocks.Update-Tests benutzt.
            IBauteilFactory factory = new Services.BauteilFactory(ComponentRepository.DefaultInstance);

            var testBasePath = GetBauteilLibraryPath(AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
            var repository = ComponentRepository.DefaultInstance;
            var missingMappings = new Dictionary<Type, StringBuilder>();
            // Each entry pairs a symbol key with the component description loaded from the library
            // path found above.
            foreach (var item in repository.CreateBauteile(testBasePath))
            {
                var symbolId = new CadSymbolId(item.Key.ToString());
                var bauteil = item.Value;
                
                // SingleOrDefault throws if a component lists the same trade id twice; components
                // without the trade are skipped.
                var serializationPceInfo = bauteil.ComponentProductInformation?.GewerkListe?.SingleOrDefault(s => s.Id == gewerkId);
                if (serializationPceInfo == null)
                    continue; // gibt es nicht im Bauteil

                // These component kinds are skipped before the factory is called.
                if (bauteil.ComponentKind == componentKind.Rauchansaugmelder ||
                    bauteil.ComponentKind == componentKind.DynamischerZuluftdurchlass ||
                    bauteil.ComponentKind == componentKind.Druckhalteventil ||
                    bauteil.ComponentKind == componentKind.PassiveTeilstrecke ||
                    bauteil.ComponentKind == componentKind.Wasserstrahlpumpe ||
                    bauteil.ComponentKind == componentKind.Schallungsmodul)
                    continue; // die haben keine classic Merkmale
                
                try
                {
                    var bauteil2 = CreateBauteil(factory, symbolId, bauteil.Name, gewerkId);
                    // A unique id per component lets the assertion after deserialization prove
                    // that the data really came from the data block.
                    var testwert = CreateBauteilId(bauteil);
                    bauteil2.Merkmale.FestgelegteBauteilId = testwert;
                    
                    // WICHTIG: das Serializen nutzt den eigentlichen Type des gelieferten Merkmale-Objektes und nicht die Methodenparameter oder Properties!
                    var bauteilUndTeilstreckenMerkmale = new BauteilUndTeilstreckenMerkmale{BauteilMerkmale = bauteil2.Merkmale};
                    // Taken from the created object because serialization follows the runtime
                    // type; the same type is used for deserializing, for the property check and as
                    // the key for missing mappings.
                    var actualType = bauteil2.Merkmale.GetType();
                    
                    try
                    {
                        var dataBlocks = serializer.Serialize(bauteilUndTeilstreckenMerkmale, bauteil.ComponentKind);

                        var deserializedMerkmale = serializer.Deserialize(dataBlocks, actualType);
                        // Checks only the injected id; every other property is covered by the
                        // following call.
                        Assert.AreEqual(testwert, deserializedMerkmale.BauteilMerkmale.FestgelegteBauteilId);
                        
                        AssertThatPublicPropertiesAreMapped(actualType, dataBlockTypeMapping.GetDataBlockType(bauteil.ComponentKind), mapper);
                    }
                    catch (MissingDataBlockTypeMappingException e)
                    {
                        // Components whose file sits in the developer "_UnderConstruction" folder
                        // are only logged, so unfinished components do not fail the test.
                        if (IstBauteilUnderConstruction(symbolId.Value))
                            TestContext.WriteLine($"_UnderConstruction-Bauteil '{symbolId.Value}': {e.Message}");
                        else
                        {
                            // Each entry looks like a switch case line, for example ` case
                            // "SymbolX": 'message'`, grouped per features type.
                            var error = $" case \"{symbolId.Value}\": '{e.Message}'";
                            if (!missingMappings.TryGetValue(actualType, out var stringBuilder))
                            {
                                stringBuilder = new StringBuilder();
                                missingMappings.Add(actualType, stringBuilder);
                            }

                            stringBuilder.AppendLine(error);
                        }
                    }
                }
                catch (SymbolNotFoundException e)
                {
                    // A missing symbol ends the whole test at once; no later components are
                    // checked.
                    Assert.Fail(e.Message + " (wahrscheinlich müssen vor Ausführung des Tests weitere Dummy-Bauteile erzeugt werden, damit entsprechende Assemblies geladen werden)");
                }
            }

            // One failure lists all missing mappings. Each group of case lines ends with a return
            // line such as "return typeof(DataBlockFooMerkmale_1_0_);" built from the features
            // type name plus a trailing underscore.
            if (missingMappings.Any())
            {
                var stringBuilder = new StringBuilder();
                foreach (var pair in missingMappings)
                {
                    stringBuilder.AppendLine(pair.Value.ToString());
                    stringBuilder.AppendLine($"    return typeof(DataBlock{pair.Key.Name}_);");
                    stringBuilder.AppendLine();
                }

                Assert.Fail(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// True when a "&lt;symbolId&gt;.component_x" file exists in the "_UnderConstruction"
        /// subfolder of the developer BauteilLibrary data folder.
        /// </summary>
        private bool IstBauteilUnderConstruction(string symbolId)
        {
            var developerDllFolder = Path.Combine(TestUtils.GetTalrovelDeveloperProgramDataFolder(), "BauteilLibrary", "_UnderConstruction");
            if (File.Exists(Path.Combine(developerDllFolder, $"{symbolId}.component_x")))
                return true;
            return false;
        }
        
        // dies muss sortiert gleich zu komponenten sein, weil Test sonst fehl schlägt 
        private string CreateBauteilId(Component bauteil) => $"{bauteil.Name}_{bauteil.ComponentKind}_SALT";

        /// <summary>
        /// The two null arguments are passed unchanged to the factory; only the symbol id, display
        /// name and trade id come from the caller.
        /// </summary>
        private IRohrnetzBauteil CreateBauteil(IBauteilFactory factory, CadSymbolId symbolId, string displayName, string gewerkId) // displayName only used by WDU
        {
            return factory.CreateBauteil(symbolId.Value, displayName, null, null, gewerkId);
        }

        /// <summary>
        /// Climbs one directory at a time from baseDir until a sibling "ProgramData" folder exists,
        /// then returns the full path of its "BauteilLibrary" subfolder. For example, starting from
        /// bin/Debug with ProgramData two levels up, it stops after adding "../..".
        /// </summary>
        private static string GetBauteilLibraryPath(string baseDir)
        {
            // Die Anzahl der Verzeichnisse die nach oben gesprungen werden muss, ist >nicht< immer identisch!
            // Daher wird erstmal versucht noch weiter nach oben zu springen, bis benötigte Verzeichnis gefunden wird.

            var testBaseDir = baseDir;
            var programDataParentFolderName = "ProgramData";
            while (!Directory.Exists(Path.Combine(testBaseDir, programDataParentFolderName)))
            {
                // Appends ".." rather than resolving the parent, so the path grows until
                // GetFullPath normalizes it at the end.
                testBaseDir = Path.Combine(testBaseDir, "..");
            }

            var path = Path.GetFullPath(Path.Combine(testBaseDir, programDataParentFolderName, "BauteilLibrary"));
            return path;
        }
    }
}
