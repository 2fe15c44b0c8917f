/*
 * Tests the image store chain, in which CachedImageRepository looks in a CsvImageRepository on
 * disk and falls back to an ImageDownloadService that fetches from a LocalHttpServer. Each test
 * instance gets its own temp folder, which Dispose removes. Repositories are disposed and reopened
 * on the same folder to show what survived on disk. The tests also cover failed downloads,
 * escaping of path segments, clearing per manufacturer and an empty folder path.
 */
using System;
using System.IO;
using Talrovel.Common.ImageRepository;
using Talrovel.Common.ImageRepository.Contracts;
using Xunit;

namespace Utilities.Tests
{
    public class ImageRepositoryTests : IDisposable
    {
        private static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ImageRepoTests_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // The folder may never be created, as with the empty repository path, so it is checked
            // first.
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void A_missing_image_is_downloaded_once_and_then_served_from_the_local_repository()
        {
            using (var server = new LocalHttpServer())
            {
                server.Files["/images/hersteller/4711"] = Png;
                using (var csvRepository = new CsvImageRepository(_folder))
                {
                    // The server only answers /images/hersteller/4711, so a hit there shows the
                    // service puts manufacturer and article number below the images/ base.
                    var repository = new CachedImageRepository(csvRepository, new ImageDownloadService(new Uri(server.BaseUrl + "images/")));
                    var link = new ArticleLink("hersteller", "4711");

                    Assert.Equal(Png, repository.Get(link).Bytes);
                    // The second Get must come from the CSV repository, which is why the request
                    // count stays at 1.
                    Assert.Equal(Png, repository.Get(link).Bytes);
                    Assert.Equal(1, server.RequestCount("/images/hersteller/4711"));
                }

                // A new repository on the same folder still finds the image, so the download was
                // written to disk.
                using (var reopened = new CsvImageRepository(_folder))
                    Assert.Equal(Png, reopened.Get(new ArticleLink("hersteller", "4711")).Bytes);
            }
        }

        [Fact]
        public void A_failed_download_gives_no_image_and_stores_nothing()
        {
            using (var server = new LocalHttpServer())
            using (var csvRepository = new CsvImageRepository(_folder))
            {
                var repository = new CachedImageRepository(csvRepository, new ImageDownloadService(new Uri(server.BaseUrl)));

                // The server has no files and answers 404, so the cached repository returns null
                // and, as the next line checks, stores nothing in the CSV repository.
                Assert.Null(repository.Get(new ArticleLink("hersteller", "fehlt")));
                Assert.Null(csvRepository.Get(new ArticleLink("hersteller", "fehlt")));
            }
        }

        [Fact]
        public void Manufacturer_and_article_number_are_sent_escaped_as_two_path_segments()
        {
            using (var server = new LocalHttpServer())
            {
                // The server matches the raw request path, so the key is the escaped form. The
                // space becomes %20 and the slash in the article number becomes %2F, which keeps
                // the article number one segment.
                server.Files["/a%20b/12%2F34"] = Png;
                var service = new ImageDownloadService(new Uri(server.BaseUrl));

                Assert.Equal(Png, service.Get(new ArticleLink("a b", "12/34")).Bytes);
            }
        }

        [Fact]
        public void Clearing_one_manufacturer_keeps_the_images_of_the_others()
        {
            using (var repository = new CsvImageRepository(_folder))
            {
                repository.Put(new BinaryImage(Png), new ArticleLink("a", "1"));
                repository.Put(new BinaryImage(new byte[] { 7 }), new ArticleLink("b", "1"));

                repository.Clear("a");

                Assert.Null(repository.Get(new ArticleLink("a", "1")));
                Assert.Equal(new byte[] { 7 }, repository.Get(new ArticleLink("b", "1")).Bytes);
            }
            using (var reopened = new CsvImageRepository(_folder))
            {
                Assert.Null(reopened.Get(new ArticleLink("a", "1")));
                Assert.NotNull(reopened.Get(new ArticleLink("b", "1")));
                // Clear without a manufacturer removes all remaining images.
                reopened.Clear();
                Assert.Null(reopened.Get(new ArticleLink("b", "1")));
            }
        }

        [Fact]
        public void An_empty_repository_path_keeps_nothing()
        {
            using (var repository = new CsvImageRepository(string.Empty))
            {
                repository.Put(new BinaryImage(Png), new ArticleLink("a", "1"));
                Assert.Null(repository.Get(new ArticleLink("a", "1")));
            }
        }
    }
}
