/*
 * Tests for HSIFile covering reading, editing, saving, validation, import and removal of heating
 * surfaces, and its structure queries. Each test writes its input as XML fragments through Write
 * into a private temporary folder, opens it with HSIFile and, where data is stored, opens the file
 * again to check what was persisted. The fragments share keys of building, floor, room and index,
 * which tie boq items to surfaces.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Talrovel.HSI;
using Xunit;

namespace Interface.Tests
{
    /// <summary>The HSI data job (045): heating surfaces read from and written to an HSI file.</summary>
    public class HsiFileTests : IDisposable
    {
        /// <summary>
        /// Every file written by Write starts with this declaration and the root element; its
        /// version "1.0" is what the version checks compare against.
        /// </summary>
        private const string Head = "<?xml version=\"1.0\" encoding=\"iso-8859-2\"?><surfaces xmlns=\"http://talrovel.de/hsi\" version=\"1.0\">";
        /// <summary>
        /// A complete surface with the key A/EG/1.01/1, a power of 1450.5 and a height of 600; Boq1
        /// carries the same key and so belongs to it.
        /// </summary>
        private const string Surface1 = "<surface building=\"A\" floor=\"EG\" room=\"1.01\" index=\"1\"><desc>Wohnen</desc><kind>2</kind>"
            + "<tecdata><power>1450.5</power><flowtemp>70</flowtemp></tecdata><dimensions><height>600</height></dimensions></surface>";
        /// <summary>
        /// A surface with only a kind and no tecdata, so its power element does not exist; the
        /// numeric-default test relies on this.
        /// </summary>
        private const string Surface2 = "<surface building=\"A\" floor=\"OG\" room=\"2.01\" index=\"1\"><kind>4</kind></surface>";
        private const string Boq1 = "<boqitem building=\"A\" floor=\"EG\" room=\"1.01\" index=\"1\"><text>HK</text></boqitem>";
        /// <summary>
        /// The GUID makes the folder name unique, so parallel tests never share files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "hsi-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit creates one instance per test, so each test gets its own folder, and Dispose
        /// deletes it with all its contents.
        /// </summary>
        public HsiFileTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Returns the full path of a file whose body is placed between Head and the closing root
        /// tag, with the body unchanged.
        /// </summary>
        private string Write(string name, string body)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, Head + body + "</surfaces>");
            return path;
        }

        [Fact]
        public void ReadEditSaveAndReadBack()
        {
            string path = Write("a.hsi", Surface1 + Surface2 + Boq1);
            // Opening with only a path checks no required version.
            HSIFile file = new HSIFile(path);
            Assert.True(file.IsValid);
            HSISurface s = file.Surfaces[0];
            Assert.Equal(("Wohnen", 1450.5, 600), (s.Description, s.Power, s.GraphicHeight));
            s.Power = 1600.25;
            s.Flowtemp = 55;
            // Save writes to the path the file was opened from, which the second open reads.
            file.Save();

            // The second argument is the required version, which here matches the "1.0" in Head.
            HSIFile again = new HSIFile(path, "1.0");
            // On failure, the joined error messages show why the file was rejected.
            Assert.True(again.IsValid, string.Join(" ", again.ErrorMessages.Cast<string>()));
            // Three elements were written but the boq item is not a surface, so two are counted.
            Assert.Equal(2, again.Surfaces.Length);
            Assert.Equal(1600.25, again.Surfaces[0].Power);
            Assert.Equal(55, again.Surfaces[0].Flowtemp);
            // The stored text holds the value with a dot as the decimal separator.
            Assert.Contains(">1600.25<", File.ReadAllText(path));
        }

        [Fact]
        public void MalformedFileIsRejectedAndLeavesAnEmptyDocument()
        {
            // The surface lacks its room attribute and has a power that is no number.
            string path = Write("bad.hsi", "<surface building=\"A\" floor=\"EG\" index=\"1\"><tecdata><power>viel</power></tecdata></surface>");
            // Both the missing room and the non-numeric power are reported, so there are at least
            // two messages and the surface list is empty, not null.
            HSIFile file = new HSIFile(path);
            Assert.False(file.IsValid);
            Assert.True(file.ErrorMessages.Count >= 2);
            Assert.Empty(file.Surfaces);
        }

        [Fact]
        public void WrongRequiredVersionIsRejected()
        {
            string path = Write("v.hsi", Surface1);
            // The file says 1.0 but 2.0 is required.
            HSIFile file = new HSIFile(path, "2.0");
            Assert.False(file.IsValid);
            Assert.Contains("Version", file.ErrorMessages[0]);
            // After a version mismatch, Surfaces stays null rather than empty, unlike the
            // malformed case.
            Assert.Null(file.Surfaces);
        }

        [Fact]
        public void NewSurfaceIsPrependedAndValid()
        {
            // The file does not exist yet; the test reads it back without calling Save, so
            // AddSurface itself stores it.
            string path = Path.Combine(dir, "new.hsi");
            HSIFile file = new HSIFile(path);
            HSISurface s = file.CreateSuface();
            s.Building = "B";
            s.Floor = "KG";
            s.Room = "0.1";
            s.Index = "3";
            s.GraphicSegmentCount = 12;
            file.AddSurface(s);

            HSIFile again = new HSIFile(path, "1.0");
            Assert.True(again.IsValid, string.Join(" ", again.ErrorMessages.Cast<string>()));
            Assert.Equal(12, again.Surfaces[0].GraphicSegmentCount);
            // The ID joins HSI with building, floor, room and index using @, and the dot in room
            // 0.1 becomes an underscore: B, KG, 0.1 and 3 give HSI@B@KG@0_1@3.
            Assert.Equal("HSI@B@KG@0_1@3", again.Surfaces[0].InternalID);
        }

        [Fact]
        public void ImportMarksSurfacesAndReplacesBoqItems()
        {
            string source = Write("src.hsi", Surface1 + Boq1);
            string fresh = Path.Combine(dir, "fresh.hsi");
            // Importing into a missing file creates it, and every surface arrives marked as
            // imported.
            Assert.True(new HSIFile(source).ImportTo(fresh));
            Assert.True(new HSIFile(fresh).Surfaces.All(x => x.Imported));

            // An existing target keeps its own surfaces, loses the boq items no own surface has and gets the imported ones.
            string target = Write("dst.hsi", Surface2 + "<boqitem building=\"X\" floor=\"1\" room=\"1\" index=\"1\" />");
            // The target's only boq item has key X/1/1/1, which matches none of the target's own
            // surfaces.
            Assert.True(new HSIFile(source).ImportTo(target));
            HSIFile merged = new HSIFile(target);
            // The target's own surface stays first and the imported one follows.
            Assert.Equal(new[] { false, true }, merged.Surfaces.Select(x => x.Imported));
            XmlNodeList boq = merged.Document.SelectNodes("hsi:surfaces/hsi:boqitem", merged.Manager);
            // The unmatched item is gone, and only the imported EG item remains.
            Assert.Equal("EG", ((XmlElement)boq.Cast<XmlNode>().Single()).GetAttribute("floor"));
        }

        [Fact]
        public void ImportKeepsTheBoqItemsOfTheTargetsOwnSurfaces()
        {
            string source = Write("src.hsi", Surface1 + Boq1);
            // This boq item matches the target's own surface A/OG/2.01/1, so the import keeps it.
            string target = Write("dst.hsi", Surface2 + "<boqitem building=\"A\" floor=\"OG\" room=\"2.01\" index=\"1\" />");
            Assert.True(new HSIFile(source).ImportTo(target));
            HSIFile merged = new HSIFile(target);
            XmlNodeList boq = merged.Document.SelectNodes("hsi:surfaces/hsi:boqitem", merged.Manager);
            // The kept item comes before the imported one.
            Assert.Equal(new[] { "OG", "EG" }, boq.Cast<XmlElement>().Select(x => x.GetAttribute("floor")));
        }

        [Fact]
        public void ImportIntoATargetWithACommentKeepsTheComment()
        {
            string source = Write("src.hsi", Surface1);
            // The comment sits before the first surface and must survive the rewrite.
            string target = Write("dst.hsi", "<!-- Bestand -->" + Surface2);
            Assert.True(new HSIFile(source).ImportTo(target));
            HSIFile merged = new HSIFile(target);
            Assert.Equal(new[] { false, true }, merged.Surfaces.Select(x => x.Imported));
            Assert.Contains("<!-- Bestand -->", File.ReadAllText(target));
        }

        [Fact]
        public void RemovingAnImportedSurfaceRemovesAllImportedWithTheirBoqItems()
        {
            // The file holds one own surface, two imported copies of Surface1 with indices 1 and
            // 2, and Boq1, which matches the first copy.
            string path = Write("r.hsi", Surface2 + Surface1.Replace("index=\"1\">", "index=\"1\" imported=\"true\">")
                + Surface1.Replace("index=\"1\">", "index=\"2\" imported=\"true\">") + Boq1);
            HSIFile file = new HSIFile(path);
            // Removing only the index-2 copy also removes the other imported surface and Boq1;
            // reopening without Save shows that Remove stores the file.
            file.Remove(file.Surfaces[2]);
            HSIFile again = new HSIFile(path);
            Assert.Equal("OG", again.Surfaces.Single().Floor);
            Assert.Empty(again.Document.SelectNodes("hsi:surfaces/hsi:boqitem", again.Manager).Cast<XmlNode>());
        }

        [Fact]
        public void StructureQueriesListDistinctKeysInFileOrder()
        {
            // The four keys are A/EG/1.01/1, A/OG/2.01/1, A/EG/1.01/2 and B/EG/1.01/1.
            string path = Write("q.hsi", Surface1 + Surface2 + Surface1.Replace("index=\"1\"", "index=\"2\"")
                + Surface1.Replace("building=\"A\"", "building=\"B\""));
            // The queries are called on one surface but answer for the whole file.
            HSISurface s = new HSIFile(path).Surfaces[0];
            // Building A appears three times yet is listed once, before B, in the order of first
            // appearance.
            Assert.Equal(new[] { "A", "B" }, s.GetBuildings());
            Assert.Equal(new[] { "EG", "OG" }, s.GetFloors("A"));
            // Only surfaces under A/EG/1.01 count, so B's index 1 adds nothing.
            Assert.Equal(new[] { "1", "2" }, s.GetIndices("A", "EG", "1.01"));
        }

        [Fact]
        public void MissingOrBadNumbersReadAsZeroAndBoolsFromZeroOrOne()
        {
            // Surface2 has neither a power nor the element behind FHDNVirtual, so they read as 0
            // and false.
            string path = Write("n.hsi", Surface2);
            HSISurface s = new HSIFile(path).Surfaces[0];
            Assert.Equal(0, s.Power);
            Assert.False(s.FHDNVirtual);
            // Setters never create missing elements.
            s.Power = 5;
            // The set power was not stored, because there was no element to hold it.
            Assert.Equal(0, s.Power);
        }
    }
}
