/*
 * Tests the XML-file repositories: user data saved and read back, user data falling back to
 * application defaults, keyed objects and a backup copy of a project store, and XML serialization
 * by entry name or by file path. xUnit makes a new instance for each test, so each test works in
 * its own temporary folder, which Dispose deletes afterwards.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Services.Persistence;
using Xunit;

namespace Repositories.Tests
{
    public class Options
    {
        /// <summary>
        /// Defaults to 'Standard', which is what a load returns when nothing was stored.
        /// </summary>
        public string Layout { get; set; } = "Standard";
        public int Abstand { get; set; }
    }

    public class DocumentInfos
    {
        public string[] OpenDocuments { get; set; }
    }

    public sealed class DataRepositoryTests : IDisposable
    {
        /// <summary>
        /// The folder is not created here, so saving must create it before the file can exist.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "RepositoriesTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Checked first, because a test may never write a file.
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
        }

        [Fact]
        public void ObjectSavedInUserDataRepositoryIsReadBackFromItsFile()
        {
            var fileName = Path.Combine(_dir, "UserDataRepository.xml");
            IUserDataRepository repository = new UserDataRepository(fileName);

            repository.SaveObject(new Options { Layout = "Kompakt", Abstand = 25 });

            Assert.True(File.Exists(fileName));
            // A second repository on the same file shows that the values come from disk.
            var loaded = new UserDataRepository(fileName).LoadObject<Options>();
            Assert.Equal("Kompakt", loaded.Layout);
            Assert.Equal(25, loaded.Abstand);
        }

        [Fact]
        public void MissingUserDataFallsBackToACopyOfTheApplicationDefaults()
        {
            var applicationData = new ApplicationDataRepository(Path.Combine(_dir, "ApplicationDataRepository.xml"));
            applicationData.SaveObject(new Options { Layout = "Firma", Abstand = 10 });
            // The user file does not exist, so loads fall through to the parent repository.
            var userData = new UserDataRepository(Path.Combine(_dir, "user", "UserDataRepository.xml")) { ParentRepository = applicationData };

            Assert.Equal("Firma", userData.LoadObject<Options>().Layout);
            var options = userData.GetObject<Options>();
            Assert.Equal(10, options.Abstand);

            options.Abstand = 99;
            // Changing the object got from the user repository leaves the application repository's
            // value at 10.
            Assert.Equal(10, applicationData.GetObject<Options>().Abstand);
            // With no file and no parent, the load gives an object with the class defaults.
            Assert.Equal("Standard", new UserDataRepository(Path.Combine(_dir, "none.xml")).LoadObject<Options>().Layout);
        }

        [Fact]
        public void ProjectRepositoryKeepsKeyedObjectsAndWritesBackupUnderItsOwnName()
        {
            var storage = Path.Combine(_dir, "Projekt.tpr.storage");
            var project = new ProjectDataRepository(storage);
            // GetObject without a key hands back a stored Options, so this change is saved along
            // with it.
            project.GetObject<Options>().Abstand = 3;
            project.SetObject(new Options { Layout = "Plan A" }, "A");
            project.SaveRepository();
            // Saving a copy under another name leaves the repository's own file name and folder
            // unchanged, as the asserts below show.
            project.SaveRepositoryAs(storage + ".bak", false);

            Assert.Equal("Projekt.tpr.storage", project.FileName);
            Assert.Equal(_dir, project.FilePath);
            // Only the last extension counts, '.storage' and not '.tpr.storage'.
            Assert.Equal(".storage", project.DefaultFileExtension);
            var reopened = new ProjectDataRepository(storage + ".bak");
            Assert.Equal(3, reopened.GetObject<Options>().Abstand);
            Assert.Equal("Plan A", reopened.GetObject<Options>("A").Layout);
            // With the last argument false, a type that was never stored gives null instead of a
            // new object.
            Assert.Null(reopened.GetObject<DocumentInfos>("", false));
        }

        [Fact]
        public void XmlSerializationWritesNamedEntriesAndFilesWithPath()
        {
            var repository = new ObjectRepository(Path.Combine(_dir, "Projekt.tpr.storage"));
            var userFile = Path.Combine(_dir, "Projekt.user");

            repository.SaveObjectUsingXmlSerialization(new Options { Layout = "Deckblatt" }, "ProjectDeckblatt");
            // A plain name is kept as an entry in the store. A path is written as its own XML
            // file, whose root holds OpenDocuments with one string child per entry.
            repository.SaveObjectUsingXmlSerialization(new DocumentInfos { OpenDocuments = new[] { "a.dwg" } }, userFile);

            Assert.Equal("a.dwg", XDocument.Load(userFile).Root.Element("OpenDocuments").Element("string").Value);
            // A new repository on the same store path reads both back, the named entry from the
            // store and the other from its own file.
            var reopened = new ObjectRepository(Path.Combine(_dir, "Projekt.tpr.storage"));
            Assert.Equal("Deckblatt", reopened.LoadObjectUsingXmlSerialization<Options>("ProjectDeckblatt").Layout);
            Assert.Equal(new[] { "a.dwg" }, reopened.LoadObjectUsingXmlSerialization<DocumentInfos>(userFile).OpenDocuments);
        }
    }
}
