/*
 * Tests the hydraulic calculation result model: the consumer-chain service, flowpath and id
 * extensions, XML round trip, schema writing, the component registry, message equality and value
 * labels. Make builds model objects by reflection, matching given values to constructor parameter
 * names and filling the rest with neutral defaults. Network builds a small potable-water network
 * from these pieces, linked only through section ids and CAD handles. A section's last handle is
 * where the next section starts, and each flowpath lists its sections by id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Talrovel.Api.Hydraulic;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Armaturen;
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher;
using Talrovel.Api.Hydraulic.Extensions;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;
using Talrovel.Api.Hydraulic.Services;
using Talrovel.Api.Hydraulic.Trade.Heating;
using Talrovel.Api.Hydraulic.Trade.PotableWater;
using Xunit;
using ComponentData = Talrovel.Api.Hydraulic.Common.ComponentData.ComponentData;

namespace CalculationApi.Tests
{
    public class HydraulicResultTests
    {
        /// <summary>
        /// Calls the widest public constructor of T (or the one taking component data) with the
        /// named values and a neutral value (empty text, zero, null) for every other parameter.
        /// </summary>
        private static T Make<T>(params (string Name, object Value)[] values) => Make<T>(false, values);

        /// <summary>
        /// Names are compared with == on the declared parameter names, so they must match exactly,
        /// including case and umlauts such as "gesamtlänge"; with fromComponentData only
        /// constructors whose first parameter is ComponentData are considered, and of those the one
        /// with most parameters is used.
        /// </summary>
        private static T Make<T>(bool fromComponentData, params (string Name, object Value)[] values)
        {
            var constructor = typeof(T).GetConstructors()
                .Where(c => !fromComponentData || c.GetParameters()[0].ParameterType == typeof(ComponentData))
                .OrderByDescending(c => c.GetParameters().Length).First();
            var arguments = constructor.GetParameters().Select(p =>
            {
                var given = values.FirstOrDefault(v => v.Name == p.Name);
                // FirstOrDefault on the tuple array yields (null, null) when nothing matches, so a
                // null Name means "not given"; a match given as null still passes null through.
                if (given.Name != null) return given.Value;
                if (p.ParameterType == typeof(string)) return "";
                // Non-nullable value types get their default, such as 0 or false; Nullable<T>
                // falls through to null like reference types.
                if (p.ParameterType.IsValueType && Nullable.GetUnderlyingType(p.ParameterType) == null) return Activator.CreateInstance(p.ParameterType);
                return null;
            }).ToArray();
            return (T)constructor.Invoke(arguments);
        }

        /// <summary>
        /// The handle feeds the article text, the article and B numbers, and the CAD handle, so
        /// each component built from it is told apart by that handle.
        /// </summary>
        private static ComponentData Data(string handle) =>
            new ComponentData("Artikel " + handle, new ArticleNumber("A-" + handle), new CadHandle(handle), "Klasse", "Symbol",
                new ManufacturerId("ACME"), "Kurz 1", "Kurz 2", "B-" + handle, "Produkt", 20, "OKS");

        /// <summary>
        /// Built through the ComponentData constructor, so its BauteilHandle, checked later as "w1"
        /// or "w2", comes from the CAD handle inside Data.
        /// </summary>
        private static Einzelverbraucher Waschtisch(string handle) => Make<Einzelverbraucher>(true, ("componentdata", Data(handle)));

        private static GenericComponent Fitting(string handle) => Make<GenericComponent>(("bauteilhandle", new CadHandle(handle)), ("artikelnummer", new ArticleNumber("F")), ("hersteller", new ManufacturerId("ACME")));

        private static PotableWaterSection Section(string id, params string[] handles) =>
            Make<PotableWaterSection>(("id", new SectionId(id)), ("cadHandles", handles.Select(h => new CadHandle(h)).ToArray()), ("medium", Medium.PWC), ("gesamtlänge", 2.5));

        /// <summary>
        /// more is the text listing other paths that end at the same consumer, separated by
        /// semicolons; "2;1" names paths 2 and 1.
        /// </summary>
        private static PotableWaterTerminatedFlowpath Path(string id, int number, string more, params string[] sections) =>
            Make<PotableWaterTerminatedFlowpath>(("id", new FlowpathId(id)), ("laufendenummer", number), ("lengthinmeters", new LengthInMeters(4.0)),
                ("medium", Medium.PWC), ("sectionIds", sections.Select(s => new SectionId(s)).ToArray()), ("weiterefließwegezumselbenverbraucher", more));

        /// <summary>
        /// Riser s1 [h1,h2] ends at the tee h2; branch s2 [h2,h3,w1] ends at basin w1 and branch
        /// s3 [h2,w2] at basin w2. Path 1 runs up the riser, paths 2 and 3 along the branches.
        /// </summary>
        private static CalculationResult Network()
        {
            // h2 is the tee: s1 ends there, and s2 and s3 both start there.
            var components = new Component[] { Fitting("h1"), Fitting("h2"), Fitting("h3"), Waschtisch("w1"), Waschtisch("w2") };
            var sections = new Section[] { Section("s1", "h1", "h2"), Section("s2", "h2", "h3", "w1"), Section("s3", "h2", "w2") };
            // f1 has no further paths; f2 names 3 and f3 names 2 and 1.
            var flowpaths = new Flowpath[] { Path("f1", 1, null, "s1"), Path("f2", 2, "3", "s2"), Path("f3", 3, "2;1", "s3") };
            return new CalculationResult(sections, flowpaths, components, new Area[0], new Message[0], "user");
        }

        [Fact]
        public void EachConsumerGetsTheWholeChainOfSectionsFromTheSupply()
        {
            // Each consumer maps to a list of chains, and each chain is the sections from the
            // supply: s2 starts at h2, the last handle of s1, and s1 starts at h1, which ends no
            // section, so the chain is s1, s2.
            var chains = new TrinkwasserGesamtFließwegeErmittlungsService(Network()).ErmittleVerbraucherTeilstrecken();

            Assert.Equal(2, chains.Count);
            var w1 = chains.Single(c => c.Key.BauteilHandle.Value == "w1").Value;
            Assert.Equal(new[] { "s1", "s2" }, w1.Single().Select(s => s.Value));
            var w2 = chains.Single(c => c.Key.BauteilHandle.Value == "w2").Value;
            Assert.Equal(new[] { "s1", "s3" }, w2.Single().Select(s => s.Value));
        }

        [Fact]
        public void TwoPathsEndingAtTheSameStartMakeTheChainAmbiguous()
        {
            var result = Network();
            // s4 also ends at h2, so s2 and s3 now have two possible predecessors, s1 and s4, and
            // the service throws instead of choosing one.
            var twice = new CalculationResult(result.Sections.Concat(new[] { Section("s4", "h9", "h2") }).ToArray(),
                result.Flowpaths.Concat(new[] { Path("f4", 4, null, "s4") }).ToArray(), result.Components, new Area[0], new Message[0], null);

            Assert.Throws<InvalidOperationException>(() => new TrinkwasserGesamtFließwegeErmittlungsService(twice).ErmittleVerbraucherTeilstrecken());
        }

        [Fact]
        public void FlowpathsAreResolvedIntoTheirSectionsAndComponents()
        {
            var result = Network();
            var sections = result.GetSectionsDictionary();
            var components = result.GetComponentsDictionary();
            var f2 = (PotableWaterTerminatedFlowpath)result.Flowpaths[1];
            var f3 = (PotableWaterTerminatedFlowpath)result.Flowpaths[2];

            // The consumer of f2 is found among the components of its section s2.
            Assert.Equal("w1", f2.TryGetVerbraucher(sections, components).BauteilHandle.Value);
            // In the order h2, h3, w1 the first GenericComponent is h2; since no component is a
            // pump, the pump query gives null.
            Assert.Equal("h2", f2.TryGetFirstBauteilOfType<GenericComponent>(sections, components).BauteilHandle.Value);
            Assert.Null(f2.TryGetFirstBauteilOfType<Pumpe>(sections, components));
            // f3's "2;1" resolves to paths 1 and 2; the numbers are sorted so the order of the
            // returned paths does not matter.
            Assert.Equal(new[] { 1, 2 }, result.GetWeitereFließwegeZumSelbenVerbraucher(f3).Select(f => f.LaufendeNummer).OrderBy(n => n));
            // f1 names no further paths, so the result is empty rather than null.
            Assert.Empty(result.GetWeitereFließwegeZumSelbenVerbraucher((PotableWaterTerminatedFlowpath)result.Flowpaths[0]));
            // Unknown ids and handles are skipped, sections of another trade filtered out.
            Assert.Equal(new[] { "s1" }, new[] { new SectionId("s1"), new SectionId("x") }.ConvertToSectionsOfType<PotableWaterSection>(sections).Select(s => s.Id.Value));
            Assert.Empty(new[] { new SectionId("s1") }.ConvertToSectionsOfType<HeatingSection>(sections));
            // "nix" is not in the dictionary and is skipped, leaving h1 and w2.
            Assert.Equal(2, new[] { new CadHandle("h1"), new CadHandle("nix"), new CadHandle("w2") }.ConvertToComponents(components).Count());
        }

        [Fact]
        public void ACalculationResultGoesThroughXmlAndBack()
        {
            var result = Network();
            var message = new Message(new MessageGroup("Trinkwasser"), new MessageText("Fließdruck zu gering"), MessageLevel.Error, new[] { new CadHandle("w1") });
            var area = new Area("A1", "Hof", 120, 0.9, "Pflaster", 3.1, 4.2, 300);
            // A message and an area are added so that those parts of the result go through the
            // serializer too.
            var withMessage = new CalculationResult(result.Sections, result.Flowpaths, result.Components, new[] { area }, new[] { message }, "user");
            var serializer = new CalculationResultSerializer();

            XmlDocument xml = serializer.Serialize(withMessage);
            var back = serializer.Deserialize(xml);

            Assert.Equal("CalculationResult", xml.DocumentElement.Name);
            Assert.Equal("user", back.UserData);
            Assert.Equal(new[] { "s1", "s2", "s3" }, back.Sections.Select(s => s.Id.Value));
            Assert.Equal(2.5, back.Sections[0].Gesamtlänge);
            Assert.Equal(new[] { "h2", "h3", "w1" }, back.Sections[1].CadHandles.Select(h => h.Value));
            // Index 3 still holds w1 after the trip, so component order and concrete type are
            // kept.
            var w1 = Assert.IsType<Einzelverbraucher>(back.Components[3]);
            Assert.Equal(new ManufacturerId("ACME"), w1.Hersteller);
            // The further-paths text comes back unchanged as "3" and is not parsed into numbers.
            Assert.Equal("3", ((PotableWaterTerminatedFlowpath)back.Flowpaths[1]).WeitereFließwegeZumSelbenVerbraucher);
            Assert.Equal(4.0, back.Flowpaths[1].LengthInMeters.Value);
            // A read-back message compares equal to the original, so equality is by value.
            Assert.Equal(message, back.Messages.Single());
            Assert.Equal(120, back.Areas.Single().Fläche);
        }

        [Fact]
        public void TheSchemaDescribesEachValueWithItsUnitAndFormat()
        {
            var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".xsd");
            try
            {
                // The schema goes to a random temp file, which the finally block removes even when
                // an assertion fails.
                new CalculationResultSerializer().WriteSchemaFile(file);

                var schema = new XmlDocument();
                schema.Load(file);
                var descriptions = schema.GetElementsByTagName("ValueDescription").Cast<XmlElement>().ToArray();
                // Each ValueDescription element carries Description, Unit, ValueFormat and
                // Fullformat attributes; here the area value is picked by its description.
                var fläche = descriptions.First(d => d.GetAttribute("Description") == "Fläche (m²)");
                Assert.Equal("m²", fläche.GetAttribute("Unit"));
                Assert.Equal("F0", fläche.GetAttribute("ValueFormat"));
                Assert.Contains(descriptions, d => d.GetAttribute("Fullformat") == "DN{0}");
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ComponentsAreFoundByTheirNameBelowTheTradeWithADisplayLabel()
        {
            var all = ComponentUtils.GetAllComponents();
            // Lower-case trade and upper-case name still find the class, so the lookup ignores
            // case; FullName gives the registry's own spelling, and a single dotted path also
            // works.
            var hausdurchführung = ComponentUtils.TryGetComponent("abwasser.armaturen", "HAUSDURCHFÜHRUNG (ABWASSER)");

            Assert.Equal(typeof(Abwasserhausdurchführung), hausdurchführung.Type);
            Assert.Equal("Abwasser.Armaturen.Hausdurchführung (Abwasser)", hausdurchführung.FullName);
            // The registry holds neither PipeSegment kinds nor abstract classes.
            Assert.DoesNotContain(all, c => typeof(Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken.PipeSegment).IsAssignableFrom(c.Type));
            Assert.DoesNotContain(all, c => c.Type.IsAbstract);
            Assert.Null(ComponentUtils.TryGetComponent("Abwasser.Armaturen.Gibtesnicht"));
            Assert.StartsWith("Abwasser.", ComponentUtils.TryGetComponent("Abwasser.Armaturen.Schacht").DisplayName);
        }

        [Fact]
        public void MessagesOfTheSameFaultAtTheSamePlaceAreOne()
        {
            // The group, level and type id are fixed, so the four messages differ only in text,
            // handle order and solutions.
            Message Msg(string text, string[] handles, Solution[] solutions) =>
                new Message(new MessageGroup("G"), new MessageText(text), MessageLevel.Warning, handles.Select(h => new CadHandle(h)).ToArray(), solutions, new MessageTypeId("T"));
            var fix = new Solution(new SolutionId("ShowComponents"), new SolutionParam[0]);

            var messages = new[]
            {
                Msg("zu klein", new[] { "a", "b" }, new Solution[0]),
                Msg("zu klein", new[] { "a", "b" }, new[] { fix }),
                Msg("zu klein", new[] { "b", "a" }, new Solution[0]),
                Msg("zu groß", new[] { "a", "b" }, new Solution[0])
            };

            // Four messages give three distinct values: 0 and 1 differ only in solutions, 0 and 2
            // only in handle order, and 3 only in text.
            Assert.Equal(3, messages.Distinct().Count());
            // ToString has the form "[group - level] text".
            Assert.Equal("[G - Warning] zu klein", messages[0].ToString());
            Assert.Throws<ArgumentNullException>(() => new MessageText(null));
        }

        [Fact]
        public void ValueLabelsComeFromTheResourcesOrStayAsWritten()
        {
            // A label with a resource entry gets its localized text, which adds the degree sign
            // here; a label without one comes back as written.
            Assert.Equal("Umlenkung 30°", new ValueDescription("Umlenkung 30").LocalizedDescription);
            Assert.Equal("ohne Übersetzung", new ValueDescription("ohne Übersetzung").LocalizedDescription);
        }
    }
}
