/*
 * Checks file helpers against a fresh temporary folder. They find the next free numbered file
 * name, find and copy the files that belong to a drawing, copy folders recursively, check file
 * names and test connections. Touch creates a file and any missing folders, with the file's own
 * relative name as content, so a copied file's content shows where it came from.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Internet;
using Talrovel.Common.IO;
using Xunit;

namespace Common.Tests
{
    public class FileIOHelperTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public FileIOHelperTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string Touch(string name)
        {
            var path = Path.Combine(_folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, name);
            return path;
        }

        [Fact]
        public void NextFreeNameCountsUpTheTrailingNumber()
        {
            // A name not yet taken comes back unchanged, without folder or extension.
            Assert.Equal("plan", FileIOHelper.IncrementFileName(Path.Combine(_folder, "plan.dwg"), _folder, null));
            Touch("plan.dwg");
            // With plan.dwg present, the number 1 is appended.
            Assert.Equal("plan1", FileIOHelper.IncrementFileName(Path.Combine(_folder, "plan.dwg"), _folder, null));
            Touch("plan1.dwg");
            Touch("plan09.pdf");
            // plan1.dwg is taken too, so the count goes on to 2.
            Assert.Equal("plan2", FileIOHelper.IncrementFileName(Path.Combine(_folder, "plan.dwg"), _folder, ".dwg"));
            // A name that already ends in digits counts them up, so plan09 becomes plan010.
            Assert.Equal("plan010", FileIOHelper.IncrementFileName(Path.Combine(_folder, "plan09.pdf"), _folder, null));
            // An empty folder argument gives null.
            Assert.Null(FileIOHelper.IncrementFileName("plan.dwg", "", null));
        }

        [Fact]
        public void NextFreeNameOfAFileWithoutExtension()
        {
            Touch("plan");
            Assert.Equal("plan1", FileIOHelper.IncrementFileName(Path.Combine(_folder, "plan"), _folder, null));
        }

        [Fact]
        public void NextFreeNameAfterADateTimeStamp()
        {
            Touch("plan20241231120000.dwg");
            // A long trailing run of digits is counted up by one in its last place.
            Assert.Equal("plan20241231120001", FileIOHelper.IncrementFileName(Path.Combine(_folder, "plan20241231120000.dwg"), _folder, null));
        }

        [Fact]
        public void RelatedDocumentsFollowTheDrawingToItsNewName()
        {
            var drawing = Touch("plan.dwg");
            Touch("plan.dwg.calc");
            Touch("plan.dwg.lock");
            Touch("plan.dwg.old.dwg");
            Touch("planB.dwg.calc");

            // Only a file named as the drawing plus one more extension counts; the lock file, the
            // longer chain and another drawing's file do not.
            Assert.Equal(new[] { "plan.dwg.calc" }, FileIOHelper.GetRelatedDocuments(drawing).Select(Path.GetFileName));
            // The copy takes the new drawing's name in place of the old one.
            FileIOHelper.CopyRelatedDocuments(drawing, Path.Combine(_folder, "kopie.dwg"));
            Assert.Equal("plan.dwg.calc", File.ReadAllText(Path.Combine(_folder, "kopie.dwg.calc")));
        }

        [Fact]
        public void FolderCopySkipsLocksAndOverwritesOnlyWhenAsked()
        {
            Touch(Path.Combine("quelle", "a.txt"));
            Touch(Path.Combine("quelle", "a.txt.lock"));
            Touch(Path.Combine("quelle", "unter", "b.txt"));
            var target = Path.Combine(_folder, "ziel");
            Directory.CreateDirectory(target);
            File.WriteAllText(Path.Combine(target, "a.txt"), "alt");

            // With the last flag false, the existing a.txt keeps its content, while the subfolder
            // is copied and the lock file skipped.
            FileIOHelper.RecursiveCopyFiles(Path.Combine(_folder, "quelle"), target, true, false);
            Assert.Equal("alt", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.True(File.Exists(Path.Combine(target, "unter", "b.txt")));
            Assert.False(File.Exists(Path.Combine(target, "a.txt.lock")));

            // With the flags reversed, the existing file is overwritten by the source.
            FileIOHelper.RecursiveCopyFiles(Path.Combine(_folder, "quelle"), target, false, true);
            Assert.Equal(Path.Combine("quelle", "a.txt"), File.ReadAllText(Path.Combine(target, "a.txt")));
        }

        [Fact]
        public void FileNamesWithSeparatorsOrSemicolonsAreRejected()
        {
            Assert.True(FileIOHelper.IsValidFileName("Schule 2.dwg"));
            Assert.False(FileIOHelper.IsValidFileName("a;b.dwg"));
            Assert.False(FileIOHelper.IsValidFileName("a/b.dwg"));
            Assert.False(FileIOHelper.IsValidFileName(""));
            // A missing file is reported as opened, while an existing closed one is not.
            Assert.True(FileIOHelper.IsFileOpened(Path.Combine(_folder, "fehlt.dwg")));
            Assert.False(FileIOHelper.IsFileOpened(Touch("da.dwg")));
        }

        [Fact]
        public void FilesAreAlwaysReachableAndUnreachableHostsStayDown()
        {
            var checker = new ConnectionChecker();

            // A file URI counts as available.
            Assert.True(checker.IsAvailable(new Uri(Path.Combine(_folder, "hilfe.html"))));
            Assert.False(checker.IsAvailable(new Uri("http://localhost:8080/hilfe")));
            // The same host in capitals, with another scheme and path, is also reported
            // unavailable.
            Assert.False(checker.UriAvalable(new Uri("https://LOCALHOST/andere")));
        }
    }
}
