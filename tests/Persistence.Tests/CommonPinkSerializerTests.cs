/*
 * Round-trips a field-based type through the PinkSerializer of the Common namespace and reads data
 * of an older format version through migrations defined as text. Each test builds a map from the
 * Pump type at version 1.1.0. A migration parsed from text is attached to the serializer, which
 * applies it when a file's version attribute is older than the map. Further tests write a
 * migration to a file and read it back, and compare maps by value.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.PinkPersistence.Migration;
using Talrovel.Common.PinkPersistence.Schema;
using Xunit;

namespace Persistence.Tests
{
    /// <summary>
    /// The map is built from the public fields, so the field ids are Name and Head.
    /// </summary>
    [Serializable]
    public class Pump
    {
        public string Name;
        public double Head;
    }

    public class CommonPinkSerializerTests
    {
        [Fact]
        public void WritesAnObjectAndReadsItBackAlsoFromAnOlderVersion()
        {
            var map = PinkMapBuilder.CreateMapForTypes(new[] { typeof(Pump) }, new SemanticVersion(1, 1, 0));
            // The migration text has a version arrow line, a type line ending in a colon, and
            // indented field lines with type and name on each side; here it renames Hoehe to Head
            // and keeps the type name.
            var serializer = new PinkSerializer(map)
            {
                Migrations = new[] { PinkMigrationIO.ReadFrom(new StringReader("1.0.0 -> 1.1.0\r\nPump -> Pump:\r\n  Double Hoehe -> Double Head\r\n")) }
            };

            // Serialize writes with format name PUMP, and the string goes straight back into
            // DeserializeFromString.
            var read = serializer.DeserializeFromString<Pump>(serializer.Serialize(new Pump { Name = "P1", Head = 4.5 }, "PUMP"));
            // A version 1.0.0 file holds only Hoehe, so after migration Head is 2.5, and Name,
            // which the file never had, stays null.
            var old = serializer.DeserializeFromString<Pump>(
                "<pinkObjectList formatName=\"PUMP\" version=\"1.0.0\"><object id=\"1\" type=\"Pump\">" +
                "<field id=\"Hoehe\" serializer=\"Primitive\" type=\"Double\" value=\"2.5\" /></object></pinkObjectList>");

            Assert.Equal("P1", read.Name);
            Assert.Equal(4.5, read.Head);
            Assert.Equal(2.5, old.Head);
            Assert.Null(old.Name);
        }

        [Fact]
        public void MigratesARenamedTypeWithAFixedValueFromAMigrationWithLineFeeds()
        {
            var map = PinkMapBuilder.CreateMapForTypes(new[] { typeof(Pump) }, new SemanticVersion(1, 1, 0));
            // These lines end in bare line feeds, and a blank line separates the rename from
            // setValue; the type line renames Pumpe to Pump, and setValue fills Name with P:1,
            // keeping its colon as part of the value.
            var serializer = new PinkSerializer(map)
            {
                Migrations = new[] { PinkMigrationIO.ReadFrom(new StringReader("1.0.0 -> 1.1.0\nPumpe -> Pump:\n  Double Hoehe -> Double Head\n\n  setValue: String Name: P:1\n")) }
            };

            // The stored object type is Pumpe, which the map knows only through the migration.
            var old = serializer.DeserializeFromString<Pump>(
                "<pinkObjectList formatName=\"PUMP\" version=\"1.0.0\"><object id=\"1\" type=\"Pumpe\">" +
                "<field id=\"Hoehe\" serializer=\"Primitive\" type=\"Double\" value=\"2.5\" /></object></pinkObjectList>");

            Assert.Equal(2.5, old.Head);
            Assert.Equal("P:1", old.Name);
        }

        [Fact]
        public void ReadsBackAMigrationFileItWrote()
        {
            var migration = PinkMigrationIO.ReadFrom(new StringReader("1.0.0 -> 1.1.0\r\nPump -> Pump:\r\n  Double Hoehe -> Double Head\r\n"));
            // Migrations are compared by their text form; the temporary file is removed after the
            // check.
            var file = Path.GetTempFileName();
            migration.WriteToFile(file);

            Assert.Equal(migration.ToString(), PinkMigration.ReadFromFile(file).ToString());
            File.Delete(file);
        }

        [Fact]
        public void AMapWithARenamedFieldIsNotEqualToTheMapItCameFrom()
        {
            var map = PinkMapBuilder.CreateMapForTypes(new[] { typeof(Pump) }, new SemanticVersion(1, 1, 0));
            var renamed = PinkMapBuilder.CreateMapForTypes(new[] { typeof(Pump) }, new SemanticVersion(1, 1, 0));
            // The map holds one type; changing both id and name of its Head entry in place gives a
            // map that differs only in that field.
            var head = renamed.types.Single().pinkData.Single(d => d.id == "Head");
            head.id = "Hoehe";
            head.name = "Hoehe";

            // == compares by content: a freshly built map from the same type and version equals
            // the first one.
            Assert.True(map == PinkMapBuilder.CreateMapForTypes(new[] { typeof(Pump) }, new SemanticVersion(1, 1, 0)));
            Assert.False(map == renamed);
        }
    }
}
