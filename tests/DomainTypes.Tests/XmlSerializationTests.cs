/*
 * Round-trips small sample classes through ObjectSerializer, which is built with the root types it
 * may handle. Each test writes an object to an XmlDocument, checks the element and attribute text,
 * and reads the document back into a new object. Every sample class has read-only properties
 * filled by its constructor, so the tests pin down which constructor is chosen when an object is
 * rebuilt from the stored values. Other tests check culture-independent numbers, omitted null
 * values, schema generation, indexers, dictionaries and single-value wrappers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Linq;
using System.Xml;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.XmlSerialization;
using Xunit;

namespace DomainTypes.Tests
{
    /// <summary>
    /// Its only constructor takes every property, with parameter names matching the property names
    /// in lower case, so reading it back relies on filling those parameters from the stored values;
    /// Volumenstrom is nullable so an optional value can be left out.
    /// </summary>
    public class Rohrabschnitt
    {
        public Rohrabschnitt(string name, Länge länge, Temperatur temperatur, Volumenstrom? volumenstrom, Masse masse)
        {
            Name = name;
            Länge = länge;
            Temperatur = temperatur;
            Volumenstrom = volumenstrom;
            Masse = masse;
        }

        public string Name { get; }
        public Länge Länge { get; }
        public Temperatur Temperatur { get; }
        public Volumenstrom? Volumenstrom { get; }
        public Masse Masse { get; }
    }

    /// <summary>
    /// The single constructor takes an int that matches no property, while Länge has a setter; the
    /// test below expects reading to throw SerializerException rather than fall back to the setter.
    /// </summary>
    public class Ohnekonstruktor
    {
        public Ohnekonstruktor(int anzahl) { }
        public Länge Länge { get; set; }
    }

    public class Strang
    {
        public Strang(string name, Länge länge)
        {
            Name = name;
            Länge = länge;
        }

        public string Name { get; }
        public Länge Länge { get; }
        /// <summary>
        /// An indexer is a property with a parameter; it returns Name for any index and is there
        /// only to show it doesn't break writing or reading.
        /// </summary>
        public string this[int index] => Name;
    }

    /// <summary>
    /// Has both a parameterless constructor and a full one. Anzeige is a computed property that no
    /// constructor takes, and Name and Temperatur have no setters, so only the two-parameter
    /// constructor can restore them.
    /// </summary>
    public class Messpunkt
    {
        public Messpunkt() { }
        public Messpunkt(string name, Temperatur temperatur)
        {
            Name = name;
            Temperatur = temperatur;
        }

        public string Name { get; }
        public Temperatur Temperatur { get; }
        public string Anzeige => Name + " " + Temperatur;
    }

    public class Zähler
    {
        public Zähler(Dictionary<string, int> stände)
        {
            Stände = stände;
        }

        public Dictionary<string, int> Stände { get; }
    }

    /// <summary>
    /// Wraps a single int; used as a nested value that should read back as its number or stay null.
    /// </summary>
    public class Kennung
    {
        public Kennung(int nummer)
        {
            Nummer = nummer;
        }

        public int Nummer { get; }
    }

    public class Ventil
    {
        public Ventil(string name, Kennung kennung)
        {
            Name = name;
            Kennung = kennung;
        }

        public string Name { get; }
        public Kennung Kennung { get; }
    }

    public class XmlSerializationTests
    {
        [Fact]
        public void Domain_values_are_written_as_attributes_and_read_back()
        {
            var serializer = new ObjectSerializer(new[] { typeof(Rohrabschnitt) });
            var abschnitt = new Rohrabschnitt("TS 1", Länge.FromMilliMeter(2500), Temperatur.FromGradC(60), Volumenstrom.FromLtrProSek(0.25), Masse.FromGr(1500));

            var document = serializer.SerializeObjectToXmlDocument(abschnitt);

            var root = document.DocumentElement;
            Assert.Equal("Rohrabschnitt", root.Name);
            // Attributes hold base-unit values in invariant format: 2500 mm is written as "2.5",
            // 60 °C as "60" and 1500 g as "1.5".
            Assert.Equal("2.5", root.GetAttribute("Länge"));
            Assert.Equal("60", root.GetAttribute("Temperatur"));
            Assert.Equal("1.5", root.GetAttribute("Masse"));

            var gelesen = serializer.DeserializeXmlDocumentObject<Rohrabschnitt>(document);
            Assert.Equal("TS 1", gelesen.Name);
            Assert.Equal(abschnitt.Länge, gelesen.Länge);
            Assert.Equal(abschnitt.Temperatur, gelesen.Temperatur);
            Assert.Equal(abschnitt.Volumenstrom, gelesen.Volumenstrom);
            Assert.Equal(abschnitt.Masse, gelesen.Masse);
        }

        [Fact]
        public void Numbers_do_not_depend_on_the_culture_and_a_missing_optional_value_stays_null()
        {
            var vorher = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as decimal separator, so a culture-dependent writer would produce
            // "0,75" instead of "0.75".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var serializer = new ObjectSerializer(new[] { typeof(Rohrabschnitt) });
                var document = serializer.SerializeObjectToXmlDocument(new Rohrabschnitt("TS 2", Länge.FromMeter(0.75), Temperatur.FromGradC(10.5), null, Masse.Zero));

                Assert.Equal("0.75", document.DocumentElement.GetAttribute("Länge"));
                // A null Volumenstrom produces no attribute at all, and reading leaves the
                // parameter null.
                Assert.False(document.DocumentElement.HasAttribute("Volumenstrom"));
                var gelesen = serializer.DeserializeXmlDocumentObject<Rohrabschnitt>(document);
                Assert.Null(gelesen.Volumenstrom);
                Assert.Equal(Temperatur.FromGradC(10.5), gelesen.Temperatur);
            }
            finally
            {
                // Restores the thread's culture so later tests on the same thread aren't run under
                // de-DE.
                Thread.CurrentThread.CurrentCulture = vorher;
            }
        }

        [Fact]
        public void Schema_declares_domain_values_as_double_attributes()
        {
            var schema = new ObjectSerializer(new[] { typeof(Rohrabschnitt) }).SchemaFromType("1.0", typeof(Rohrabschnitt));
            // The schema holds one complex type named after the class, and Länge is declared as an
            // attribute of XML type double.
            var typ = Assert.Single(schema.Items.OfType<System.Xml.Schema.XmlSchemaComplexType>(), t => t.Name == "Rohrabschnitt");
            var länge = Assert.Single(typ.Attributes.OfType<System.Xml.Schema.XmlSchemaAttribute>(), a => a.Name == "Länge");
            Assert.Equal("double", länge.SchemaTypeName.Name);
        }

        [Fact]
        public void A_type_whose_constructor_does_not_match_its_properties_is_refused()
        {
            var serializer = new ObjectSerializer(new[] { typeof(Ohnekonstruktor) });
            var document = new XmlDocument();
            // The input is written by hand because Ohnekonstruktor can't be rebuilt from its own
            // output.
            document.LoadXml("<Ohnekonstruktor Länge=\"1\" />");
            Assert.Throws<SerializerException>(() => serializer.DeserializeXmlDocumentObject<Ohnekonstruktor>(document));
        }

        [Fact]
        public void A_type_with_an_indexer_is_written_and_read_back()
        {
            var serializer = new ObjectSerializer(new[] { typeof(Strang) });

            var document = serializer.SerializeObjectToXmlDocument(new Strang("S 1", Länge.FromMeter(3)));

            var gelesen = serializer.DeserializeXmlDocumentObject<Strang>(document);
            Assert.Equal("S 1", gelesen.Name);
            Assert.Equal(Länge.FromMeter(3), gelesen.Länge);
        }

        [Fact]
        public void Values_beyond_any_constructor_do_not_make_the_parameterless_one_win()
        {
            var serializer = new ObjectSerializer(new[] { typeof(Messpunkt) });

            var document = serializer.SerializeObjectToXmlDocument(new Messpunkt("M 1", Temperatur.FromGradC(55)));

            var gelesen = serializer.DeserializeXmlDocumentObject<Messpunkt>(document);
            Assert.Equal("M 1", gelesen.Name);
            Assert.Equal(Temperatur.FromGradC(55), gelesen.Temperatur);
        }

        [Fact]
        public void A_dictionary_property_is_written_as_key_value_pairs_and_read_back()
        {
            var serializer = new ObjectSerializer(new[] { typeof(Zähler) });

            var document = serializer.SerializeObjectToXmlDocument(new Zähler(new Dictionary<string, int> { { "WZ 1", 12 }, { "WZ 2", 7 } }));

            var gelesen = serializer.DeserializeXmlDocumentObject<Zähler>(document);
            // Dictionary equality in xUnit compares the key/value pairs, so both entries must come
            // back with their counts.
            Assert.Equal(new Dictionary<string, int> { { "WZ 1", 12 }, { "WZ 2", 7 } }, gelesen.Stände);
        }

        [Fact]
        public void A_single_value_wrapper_is_read_back_as_its_value_and_a_missing_one_stays_null()
        {
            var serializer = new ObjectSerializer(new[] { typeof(Ventil) });

            var mit = serializer.DeserializeXmlDocumentObject<Ventil>(serializer.SerializeObjectToXmlDocument(new Ventil("V 1", new Kennung(7))));
            // A null Kennung must not become a Kennung with a default Nummer.
            var ohne = serializer.DeserializeXmlDocumentObject<Ventil>(serializer.SerializeObjectToXmlDocument(new Ventil("V 2", null)));

            Assert.Equal(7, mit.Kennung.Nummer);
            Assert.Equal("V 2", ohne.Name);
            Assert.Null(ohne.Kennung);
        }
    }
}
