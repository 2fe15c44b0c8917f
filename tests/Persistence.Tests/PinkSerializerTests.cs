/*
 * Exercises the PinkSerializer of the Core namespace in several areas. These are writing and
 * reading an object graph with a map read from a pinkmap file, stepwise migration of an old file,
 * and the pretty printer. They also cover map equality, refusal of files it cannot load or types
 * it cannot write, and the migration text format. Helpers build a map of the Lamp type at version
 * 0.0.3, parse migrations from lines, and wrap fields into a one-object LAMP file of a given
 * version. A file older than the map is brought up to it by chaining migrations whose versions
 * join end to start.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Core.PinkPersistence;
using Talrovel.Core.PinkPersistence.Exceptions;
using Talrovel.Core.PinkPersistence.Helper;
using Talrovel.Core.PinkPersistence.Migration;
using Talrovel.Core.PinkPersistence.Schema;
using Talrovel.Core.PinkPersistence.XML;
using Talrovel.PinkPersistence.Demo.App.Model;
using Xunit;

namespace Persistence.Tests
{
    /// <summary>
    /// The map is built from these public fields, so a migrated file must end up naming them Farbe
    /// and Watt.
    /// </summary>
    [Serializable]
    public class Lamp
    {
        public string Farbe;
        public int Watt;
    }

    public class PinkSerializerTests
    {
        private static PinkMigration Migration(params string[] lines)
        {
            // Lines are joined with CR LF and end with one, so each migration is parsed as a
            // complete file text; a parse error throws here.
            return PinkMigrationIO.ReadFrom(new StringReader(string.Join("\r\n", lines) + "\r\n"));
        }

        private static PinkSerializer LampSerializer(params PinkMigration[] migrations)
        {
            var map = PinkMapBuilder.CreateMapForTypes(new[] { typeof(Lamp) }, new SemanticVersion(0, 0, 3));
            return new PinkSerializer(map) { Migrations = migrations };
        }

        private static string LampFile(string version, string fields)
        {
            // The fields text is inserted as is; an empty string gives an object with no fields.
            return $"<pinkObjectList formatName=\"LAMP\" version=\"{version}\"><object id=\"1\" type=\"Lamp\">{fields}</object></pinkObjectList>";
        }

        [Fact]
        public void WritesAnObjectGraphWithTheMapOfAPinkmapFileAndReadsItBack()
        {
            // The map comes from Diagram.pinkmap in the test output folder, and its version 0.0.2
            // is what gets written into the file.
            var map = PinkMap.ReadFromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Diagram.pinkmap"));
            var serializer = new PinkSerializer(map);
            var circle = new Circle(new Point { X = 1.0, Y = 2.0 }, 5.0) { Color = "GREEN" };

            // The same circle is stored twice; the assertions show it comes back as one shared
            // instance, not two copies.
            string xml = serializer.Serialize(new Diagram { Shapes = new IShape[] { circle, circle } }, "DIAGRAM");
            var read = serializer.DeserializeFromString<Diagram>(xml);

            Assert.Contains("version=\"0.0.2\"", xml);
            Assert.Equal(2, read.Shapes.Length);
            Assert.Same(read.Shapes[0], read.Shapes[1]);
            var readCircle = (Circle)read.Shapes[0];
            Assert.Equal("GREEN", readCircle.Color);
            Assert.Equal(5.0, readCircle.Radius);
            Assert.Equal(2.0, readCircle.Center.Y);
            // The circle's point array comes back with all 20 entries, and its coordinates match
            // the original to 12 decimals.
            Assert.Equal(20, readCircle.Points.Length);
            Assert.Equal(circle.Points[3].Y, readCircle.Points[3].Y, 12);
        }

        [Fact]
        public void MigratesAnOldFileStepByStepRenamingDeletingAndSettingFields()
        {
            // Migrations are passed newest first, yet the serializer still applies 0.0.1 to 0.0.2
            // before 0.0.2 to 0.0.3. As a result the rename, the deletion of Sockel and the fixed
            // Watt of 60 all take effect.
            var serializer = LampSerializer(
                Migration("0.0.2 -> 0.0.3", "Lamp -> Lamp:", "  delete: Int32 Sockel", "  setValue: Int32 Watt: 60"),
                Migration("0.0.1 -> 0.0.2", "Lamp -> Lamp:", "  String Colour -> String Farbe"));

            var lamp = serializer.DeserializeFromString<Lamp>(LampFile("0.0.1",
                "<field id=\"Colour\" serializer=\"String\" type=\"String\" value=\"rot\" />" +
                "<field id=\"Sockel\" serializer=\"Primitive\" type=\"Int32\" value=\"27\" />"));

            Assert.Equal("rot", lamp.Farbe);
            Assert.Equal(60, lamp.Watt);
            // LastVersionLoaded reports the version the file had, not the map's 0.0.3.
            Assert.Equal("0.0.1", serializer.LastVersionLoaded.ToString());
        }

        [Fact]
        public void ThePrettyPrinterListsTheValuesOfAnArrayField()
        {
            // The raw XML is read straight into the pinkObjectList type, without a map, so the
            // printer sees the stored form, including an Int32 array field with two elements.
            var list = (pinkObjectList)new System.Xml.Serialization.XmlSerializer(typeof(pinkObjectList)).Deserialize(new StringReader(
                "<pinkObjectList formatName=\"LAMP\" version=\"0.0.3\"><object id=\"1\" type=\"Lamp\">" +
                "<field id=\"Farbe\" serializer=\"String\" type=\"String\" value=\"rot\" />" +
                "<field id=\"Stufen\" serializer=\"Array\" type=\"Int32\">" +
                "<field serializer=\"Primitive\" type=\"Int32\" value=\"40\" /><field serializer=\"Primitive\" type=\"Int32\" value=\"60\" /></field>" +
                "</object></pinkObjectList>"));

            var text = new PrettyPrinter().Format(list);

            // A plain field prints as its name, an equals sign and its value; the array field's
            // elements appear with their values 40 and 60.
            Assert.Contains("> Farbe = rot", text);
            Assert.Contains("Stufen =", text);
            Assert.Contains("= 40", text);
            Assert.Contains("= 60", text);
        }

        [Fact]
        public void AMapWithARenamedFieldIsNotEqualToTheMapItCameFrom()
        {
            var map = PinkMapBuilder.CreateMapForTypes(new[] { typeof(Lamp) }, new SemanticVersion(0, 0, 3));
            var renamed = PinkMapBuilder.CreateMapForTypes(new[] { typeof(Lamp) }, new SemanticVersion(0, 0, 3));
            // Renaming Watt to Leistung in a second map built from the same type makes == return
            // false, while a third fresh map equals the first.
            var watt = renamed.types.Single().pinkData.Single(d => d.id == "Watt");
            watt.id = "Leistung";
            watt.name = "Leistung";

            Assert.True(map == PinkMapBuilder.CreateMapForTypes(new[] { typeof(Lamp) }, new SemanticVersion(0, 0, 3)));
            Assert.False(map == renamed);
        }

        [Fact]
        public void RefusesAFileOfANewerVersionAndOneNoMigrationChainReaches()
        {
            var serializer = LampSerializer(Migration("0.0.2 -> 0.0.3", "Lamp -> Lamp:", "  setValue: Int32 Watt: 60"));

            // 0.1.0 is newer than the map's 0.0.3, so loading is refused before any field matters.
            var tooNew = Assert.Throws<CannotLoadNewVersionException>(() => serializer.DeserializeFromString<Lamp>(LampFile("0.1.0", "")));
            Assert.Contains("neueren Version (0.1.0)", tooNew.Message);
            // 0.0.1 is older, but the only migration starts at 0.0.2, so no chain reaches it.
            var noChain = Assert.Throws<CannotMigrateToPinkMapVersionException>(() => serializer.DeserializeFromString<Lamp>(LampFile("0.0.1", "")));
            Assert.Contains("bis Version 0.0.1", noChain.Message);
        }

        [Fact]
        public void RefusesToWriteATypeTheMapDoesNotHold()
        {
            var serializer = LampSerializer();

            // Point is not part of the Lamp map, and the error message names the type.
            var error = Assert.Throws<PinkPersistanceException>(() => serializer.Serialize(new Point(), "POINT"));
            Assert.Contains("Point", error.Message);
        }

        [Fact]
        public void ReadsBackAMigrationFileItWrote()
        {
            var migration = Migration("0.0.1 -> 0.0.2", "Lamp -> Lamp:", "  String Colour -> String Farbe");
            var file = Path.GetTempFileName();
            // Writing the migration and reading it back must give the same text form.
            migration.WriteToFile(file);

            Assert.Equal(migration.ToString(), PinkMigration.ReadFromFile(file).ToString());
            File.Delete(file);
        }

        [Fact]
        public void RejectsAMigrationWithoutVersionArrow()
        {
            // Without an arrow on the first line the version pair cannot be read, and parsing
            // throws.
            Assert.Throws<PinkPersistanceException>(() => Migration("0.0.1 0.0.2", "Lamp -> Lamp:"));
        }
    }
}
