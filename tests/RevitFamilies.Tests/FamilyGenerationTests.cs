/*
 * Generates Revit family content from VDI 3805 product records loaded from the Data folder. The
 * generation services are resolved from a Unity container filled the way the plug-in fills its
 * own. The tests cover the whole family generator writing an .rfa file, the plug-in's own start-up
 * through a Revit host, the geometry generator (bodies, connectors, forms without a factory,
 * detail levels, prisms), material naming with an alpha share, and parameter creation with one bad
 * value. Every service shares the same ListLogWriter, so tests can assert exactly which failures
 * were logged. xUnit creates a new instance per test, so each test starts with an empty log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Microsoft.Practices.Unity;
using Talrovel.Revit.Families;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Attributes;
using Talrovel.Revit.Families.Contracts.Configuration.DataStandards;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.Revit.Families.Factories.Connectors;
using Talrovel.Revit.Families.Factories.Material;
using Talrovel.Revit.Families.Factories.Parameter;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Xunit;

namespace RevitFamilies.Tests
{
    public class FamilyGenerationTests
    {
        /// <summary>
        /// Keeps each logged message in order. The formatting overload goes through string.Format,
        /// which throws FormatException when the placeholders do not match the arguments.
        /// </summary>
        private class ListLogWriter : ILogWriter
        {
            public List<string> Messages { get; } = new List<string>();
            public void LogMessage(string message) => Messages.Add(message);
            public void LogMessage(string format, params object[] args) => Messages.Add(string.Format(format, args));
        }

        private readonly ListLogWriter _log = new ListLogWriter();

        /// <summary>
        /// The services as the plug-in's Unity set-up registers them: the factories under the form
        /// codes of their registration attributes.
        /// </summary>
        private IUnityContainer CreateContainer()
        {
            var container = new UnityContainer();
            // For each registration attribute, the type is registered as a named ISolidFactory or
            // IGeometryFactory under the attribute's Vdi3805Id, so that resolving with a form code
            // returns that factory. In Unity, a later registration under the same name replaces
            // the earlier one.
            foreach (var type in LoadableTypes())
            {
                // Passing false to GetCustomAttributes leaves out attributes that are declared
                // only on base classes.
                foreach (var a in type.GetCustomAttributes(typeof(SolidFactoryRegistrationAttribute), false).Cast<SolidFactoryRegistrationAttribute>())
                    container.RegisterType(typeof(ISolidFactory), type, a.Vdi3805Id);
                foreach (var a in type.GetCustomAttributes(typeof(GeometrieFactoryRegistrationAttribute), false).Cast<GeometrieFactoryRegistrationAttribute>())
                    container.RegisterType(typeof(IGeometryFactory), type, a.Vdi3805Id);
            }
            container.RegisterType<IFamilyGenerator, FamilyGenerator>();
            container.RegisterType<IGeometryGenerator, GeometryGenerator>();
            container.RegisterType<IMaterialFactory, MaterialFactory>();
            container.RegisterType<IConnectorFactory, ConnectorFactory>();
            // Registered as an instance, so every resolved service writes to this test's _log
            // instead of a new writer.
            container.RegisterInstance<ILogWriter>(_log);
            container.RegisterType<IParameterGenerator, ParameterFactory>();
            container.RegisterType<ISettings, GenerationSettings>();
            return container;
        }

        // Mono has no WPF: the assembly's dialog types cannot be loaded here and are skipped.
        private static IEnumerable<Type> LoadableTypes()
        {
            try
            {
                // GetTypes throws ReflectionTypeLoadException when some types cannot be loaded.
                // Its Types array holds null in their places, and the filter keeps the rest.
                return typeof(GeometryGenerator).Assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>
        /// Loads one record file from the Data folder next to the test assembly. Single requires
        /// the flattened records to contain exactly one TgaNummer and throws on none or several.
        /// </summary>
        private static TgaNummer LoadValve(string file = "Ventil.vdi")
        {
            var library = new Vdi3805Library(AppDomain.CurrentDomain.BaseDirectory);
            library.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", file));
            return library.GetFlattenRecords().OfType<TgaNummer>().Single();
        }

        [Fact]
        public void GeneratesTheFamilyOfAProductWithParametersGeometryAndConnector()
        {
            // The family document is made from the template that 012 ships beside its assembly.
            var target = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(target);
            try
            {
                var generator = CreateContainer().Resolve<IFamilyGenerator>();
                var messages = new List<string>();
                // Records the sub-step's message when there is one and the main message otherwise,
                // so that messages from both levels can be asserted.
                generator.ProgressChanged += (s, e) => messages.Add(e.SubProgress?.StateMessage ?? e.StateMessage);

                var path = generator.Generate(new Autodesk.Revit.ApplicationServices.Application(), LoadValve(), target);

                Assert.Equal(Path.Combine(target, "Thermostatventil DN 15 Eckform.rfa"), path);
                // The written family file is read back as text lines, and each assertion looks for
                // one whole line or a line with a given start or end.
                var family = File.ReadAllLines(path);
                Assert.Contains("OMNICLASS_CODE = 23.65.55.14", family);
                Assert.Contains("UNIFORMAT_CODE = ", family);
                Assert.Contains("Type: DN 15", family);
                Assert.Contains("Parameter: TGA-Nummer := \"0010010000010000000000000000000000000000000000000100000001?????\"", family);
                Assert.Contains("Parameter: Beschreibung := \"Thermostatventil DN 15 Eckform\"", family);
                // The Generator value must have its %VERSION% token replaced.
                Assert.Contains(family, l => l.StartsWith("Parameter: Generator := \"Talrovel ") && !l.Contains("%VERSION%"));
                // The generation id parameter carries the same value as TGA-Nummer.
                Assert.Contains("Parameter: Talrovel_GenerationId := \"0010010000010000000000000000000000000000000000000100000001?????\"", family);
                Assert.Contains(family, l => l.EndsWith(": Material Generation_127127127000"));
                Assert.Contains(family, l => l.EndsWith(": Material Generation_Connector"));
                // Exactly two extrusions: the valve body and the connector's form, which the next
                // test shows is an Extrusion too.
                Assert.Equal(2, family.Count(l => l.Contains(": Extrusion")));
                Assert.Contains(family, l => l.Contains(": ConnectorElement"));
                // A complete run with the default settings logs nothing.
                Assert.Empty(_log.Messages);
                Assert.Contains("Erstelle Parameter 'TGA-Nummer'", messages);
                Assert.Contains("Erstelle grobe Geometrien (1/1)", messages);
            }
            finally
            {
                Directory.Delete(target, true);
            }
        }

        [Fact]
        public void RevitStartsThePlugInWhoseContainerGeneratesAFamily()
        {
            // TextWriter.Null discards the host's output. Run starts the plug-in assembly's
            // application and returns one result for OnStartup and one for OnShutdown, each keyed
            // by class and method.
            var host = new RevitHost.RevitHostExample(TextWriter.Null);
            var results = host.Run(typeof(Talrovel.Revit.Unity.GenerationApplication).Assembly);

            Assert.Equal(new[] { "GenerationApplication.OnStartup: Succeeded", "GenerationApplication.OnShutdown: Succeeded" },
                results.Select(r => r.Key + ": " + r.Value));
            // The static container is still filled after OnShutdown, so it can be checked here.
            var container = Talrovel.Revit.Unity.GenerationUnity.UnityContainer;
            // Resolving the form code KUGL returning SphereFactory shows that the plug-in
            // registers factories under the codes of their attributes.
            Assert.Equal("SphereFactory", container.Resolve<ISolidFactory>("KUGL").GetType().Name);
            var document = new Document("Ventil", true);
            // Follows the product's geometry cross-reference to its linked general geometry
            // record, which holds the body and material records.
            var geometrie = (AllgemeineGeometriedaten)LoadValve().GetQuerverweisGeometrie().IndexzeigerAufSatzart970.LinkedRecord;
            using (var transaction = new DaldeLinevitTransaction(document, "Geometrie", _log))
            {
                // The plug-in's container makes the same two elements as the test container: the
                // body and the connector form.
                Assert.Equal(2, container.Resolve<IGeometryGenerator>().Create(document, geometrie).Count());
                transaction.Commit();
            }
        }

        [Fact]
        public void GeometryGeneratorPlacesBodiesAndConnectorsAndLogsFormsItCannotBuild()
        {
            var tga = LoadValve();
            var geometrie = (AllgemeineGeometriedaten)tga.GetQuerverweisGeometrie().IndexzeigerAufSatzart970.LinkedRecord;
            // The valve data hold exactly one shape record, the valve body.
            var unknown = (Gestaltdaten)geometrie.SubRecords.OfType<Gestaltdaten>().Single();
            var document = new Document("Ventil", true);

            using (var transaction = new DaldeLinevitTransaction(document, "Geometrie", _log))
            {
                // The form code is changed before Create to one that has no factory registered
                // under it.
                unknown.Bausteinform = "XXXX";
                var elements = CreateContainer().Resolve<IGeometryGenerator>().Create(document, geometrie).ToArray();
                transaction.Commit();

                // The body that has no factory is left out and logged; the connector is still made.
                var connectorForm = Assert.IsType<Extrusion>(Assert.Single(elements));
                // The single message names the form code, its index, the fitting and the fitting's
                // index.
                Assert.Contains("Die 3D Geometrie 'XXXX' (Index 1) der Armatur 'Ventilkörper' (Index 1) konnte nicht erstellt werden!", Assert.Single(_log.Messages));
                var connector = document.Elements.OfType<ConnectorElement>().Single();
                // 15 mm diameter; the connection's local x axis is -X, so its face lies behind the
                // connection point at +X and looks along +X.
                Assert.Equal(15 / 304.8 / 2, connector.get_Parameter(BuiltInParameter.CONNECTOR_RADIUS).AsDouble(), 9);
                Assert.True(connector.Origin.IsAlmostEqualTo(new XYZ(0.01, 0, 0), 1e-9), connector.Origin.ToString());
                Assert.True(connector.Direction.IsAlmostEqualTo(XYZ.BasisX, 1e-9), connector.Direction.ToString());
                var material = document.Elements.OfType<Material>().Single(m => m.Name == "Generation_Connector");
                // The connector form's Material parameter holds the id of the material named
                // Generation_Connector.
                Assert.Equal(material.Id.IntegerValue, connectorForm.LookupParameter("Material").AsInteger());
            }
        }

        [Fact]
        public void ShapesOfOnlyOneQualityShowInItsDetailLevels()
        {
            var tga = LoadValve("Qualitaeten.vdi");
            var geometrie = (AllgemeineGeometriedaten)tga.GetQuerverweisGeometrie().IndexzeigerAufSatzart970.LinkedRecord;
            var document = new Document("Ventil", true);

            using (var transaction = new DaldeLinevitTransaction(document, "Geometrie", _log))
            {
                // Cast throws InvalidCastException if any created element is not a GenericForm.
                var forms = CreateContainer().Resolve<IGeometryGenerator>().Create(document, geometrie).Cast<GenericForm>().ToArray();
                transaction.Commit();

                // The raw body (15 mm radius) shows in coarse and medium, the smooth one (16 mm) in fine.
                string Shown(GenericForm f) => $"{f.GetVisibility().IsShownInCoarse} {f.GetVisibility().IsShownInMedium} {f.GetVisibility().IsShownInFine}";
                Assert.Equal(new[] { "True True False", "False False True" }, forms.Select(Shown));
                // Reads the radius of the first arc in the first profile of each sketch: 15 mm and
                // 16 mm, converted to feet.
                Assert.Equal(new[] { 15 / 304.8, 16 / 304.8 }, forms.Cast<Extrusion>().Select(e => e.Sketch.get_Item(0).OfType<Arc>().First().Radius));
                Assert.Empty(_log.Messages);
            }
        }

        [Fact]
        public void APrismHasItsCornersOnTheCircleOfItsOuterDiameter()
        {
            var geometrie = (AllgemeineGeometriedaten)LoadValve().GetQuerverweisGeometrie().IndexzeigerAufSatzart970.LinkedRecord;
            var prism = geometrie.SubRecords.OfType<Gestaltdaten>().Single();
            // The form code and Parameter3 = 6 make the body the six-cornered prism that the later
            // assertions expect.
            prism.Bausteinform = "VKNT";
            prism.Parameter3 = "6";
            var document = new Document("Ventil", true);

            using (var transaction = new DaldeLinevitTransaction(document, "Geometrie", _log))
            {
                var form = (Extrusion)CreateContainer().Resolve<IGeometryGenerator>().Create(document, geometrie).First();
                transaction.Commit();

                // A hexagon 15 mm across its corners: each corner lies 7.5 mm from the axis.
                var corners = form.Sketch.get_Item(0).Select(c => c.GetEndPoint(0)).ToArray();
                Assert.Equal(6, corners.Length);
                Assert.All(corners, c => Assert.Equal(7.5 / 304.8, c.GetLength(), 9));
            }
        }

        [Fact]
        public void ATranslucentMaterialIsMadeUnderANameWithItsAlphaShare()
        {
            var geometrie = (AllgemeineGeometriedaten)LoadValve().GetQuerverweisGeometrie().IndexzeigerAufSatzart970.LinkedRecord;
            var materialdaten = geometrie.SubRecords.OfType<Materialdaten>().Single();
            // A share of one like the colour shares: half opaque.
            materialdaten.AlphaanteilDerGlanzlichtfarbe = "0.5";
            var document = new Document("Ventil", true);

            using (var transaction = new DaldeLinevitTransaction(document, "Material", _log))
            {
                Assert.Equal("Generation_127127127064", new MaterialFactory().Create(document, materialdaten).Name);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns the same property set for every product, so a test can decide exactly which
        /// parameters are created.
        /// </summary>
        private class FixedSettings : ISettings
        {
            public propertyset PropertySet { get; set; }
            public string CurrentCurlture { get; set; }
            public string CurrentConfiguration { get; set; }
            public string GenerationIdPropertyName => "Id";
            public propertyset GetPropertySet(TgaNummer tgaNummer) => PropertySet;
        }

        [Fact]
        public void AParameterThatCannotBeCreatedIsLoggedAndTheOthersAreStillMade()
        {
            var settings = new FixedSettings
            {
                PropertySet = new propertyset
                {
                    omniclass = "23.65",
                    property = new[]
                    {
                        new property { name = "Anzahl", type = GenerationParameterType.Integer, group = BuiltInParameterGroup.PG_DATA, value = "viele" },
                        new property { name = "Gewicht", type = GenerationParameterType.Number, group = BuiltInParameterGroup.PG_DATA, value = "1,5" },
                    }
                }
            };
            var document = new Document("Ventil", true);

            using (var transaction = new DaldeLinevitTransaction(document, "Parameter", _log))
            {
                // Made directly with the fixed settings and the test's log, so only the two
                // properties above are created.
                new ParameterFactory(settings, _log).CreateParameters(document, LoadValve());
                transaction.Commit();
            }

            // The value is read in German: 1,5 is one and a half.
            Assert.Equal("1.5", RevitApiAbstraction.GetParameterByName(document, "Gewicht").Formula);
            Assert.StartsWith("Fehler beim anlegen des Parameters 'Anzahl': ", Assert.Single(_log.Messages));
            // The omniclass value of the property set ends up in OMNICLASS_CODE, while
            // UNIFORMAT_CODE is left as an empty string.
            Assert.Equal("23.65", document.OwnerFamily.get_Parameter(BuiltInParameter.OMNICLASS_CODE).AsString());
            Assert.Equal("", document.OwnerFamily.get_Parameter(BuiltInParameter.UNIFORMAT_CODE).AsString());
            // The family's current type is named after the nominal size in the valve record.
            Assert.Equal("DN 15", document.FamilyManager.CurrentType.Name);
        }
    }
}
