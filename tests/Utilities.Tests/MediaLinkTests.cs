/*
 * Loads a small XML media link catalogue through MediaLinkRepository from a LocalHttpServer. The
 * tests check lookups by id, merging of repeated ids, failed loads and remembered unavailable
 * addresses. The Catalogue constant has three entries, two of them for Heizlast, and the merge
 * test relies on that. Each test starts its own server on its own port, so every address is new to
 * whatever the repository remembers.
 */
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Talrovel.MediaLink;
using Xunit;

namespace Utilities.Tests
{
    public class MediaLinkTests
    {
        private const string Catalogue =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<MediaIds><MediaIdList>" +
            "<MediaId><Id>Heizlast</Id><MediaLinks>" +
            "<MediaLink><MediaType>Youtube</MediaType><Link>https://video.example/heizlast</Link><ToolTip>Einfuehrung</ToolTip></MediaLink>" +
            "</MediaLinks></MediaId>" +
            "<MediaId><Id>Trinkwasser</Id><MediaLinks>" +
            "<MediaLink><MediaType>Pdf</MediaType><Link>https://docs.example/pw.pdf</Link><ToolTip>Handbuch</ToolTip></MediaLink>" +
            "</MediaLinks></MediaId>" +
            "<MediaId><Id>Heizlast</Id><MediaLinks>" +
            "<MediaLink><MediaType>Help</MediaType><Link>https://help.example/heizlast</Link><ToolTip>Hilfe</ToolTip></MediaLink>" +
            "</MediaLinks></MediaId>" +
            "</MediaIdList></MediaIds>";

        [Fact]
        public void Catalogue_is_loaded_from_a_web_address_and_links_are_found_by_id()
        {
            using (var server = new LocalHttpServer())
            {
                server.Files["/medialinks.xml"] = Encoding.UTF8.GetBytes(Catalogue);
                var repository = new MediaLinkRepository();

                Assert.True(repository.TryLoadMediaLinksFromUri(server.BaseUrl + "medialinks.xml"));

                var links = repository.GetMediaLinksFromId("Trinkwasser").Single();
                Assert.Equal(MediaType.Pdf, links.MediaType);
                Assert.Equal("https://docs.example/pw.pdf", links.Uri.AbsoluteUri);
                // An unknown id gives an empty sequence, not null.
                Assert.Empty(repository.GetMediaLinksFromId("Unbekannt"));
            }
        }

        [Fact]
        public void Links_of_a_repeated_id_are_joined_in_file_order()
        {
            using (var server = new LocalHttpServer())
            {
                server.Files["/medialinks.xml"] = Encoding.UTF8.GetBytes(Catalogue);
                var repository = new MediaLinkRepository();
                repository.TryLoadMediaLinksFromUri(server.BaseUrl + "medialinks.xml");

                // The two Heizlast entries are the first and third in the file, so their links
                // come back as Youtube then Help.
                Assert.Equal(new[] { MediaType.Youtube, MediaType.Help }, repository.GetMediaLinksFromId("Heizlast").Select(l => l.MediaType).ToArray());
            }
        }

        [Fact]
        public void A_failed_load_keeps_the_links_of_the_earlier_load()
        {
            using (var server = new LocalHttpServer())
            {
                server.Files["/medialinks.xml"] = Encoding.UTF8.GetBytes(Catalogue);
                server.Files["/broken.xml"] = Encoding.UTF8.GetBytes("<MediaIds><MediaIdList>");
                // well-formed, but its second entry has no id
                server.Files["/noid.xml"] = Encoding.UTF8.GetBytes(Catalogue.Replace("<Id>Trinkwasser</Id>", ""));
                var repository = new MediaLinkRepository();
                repository.TryLoadMediaLinksFromUri(server.BaseUrl + "medialinks.xml");

                // Malformed XML, a 404 and a well-formed file missing an id each return false. The
                // final check shows that none of them replaced the links of the first load.
                Assert.False(repository.TryLoadMediaLinksFromUri(server.BaseUrl + "broken.xml"));
                Assert.False(repository.TryLoadMediaLinksFromUri(server.BaseUrl + "missing.xml"));
                Assert.False(repository.TryLoadMediaLinksFromUri(server.BaseUrl + "noid.xml"));

                Assert.Single(repository.GetMediaLinksFromId("Trinkwasser"));
            }
        }

        [Fact]
        public void An_unavailable_address_is_remembered_and_not_asked_again()
        {
            using (var server = new LocalHttpServer())
            {
                var repository = new MediaLinkRepository();
                var uri = server.BaseUrl + "late.xml";

                // The first call gets a 404 because late.xml is not registered yet.
                Assert.False(repository.TryLoadMediaLinksFromUri(uri));
                server.Files["/late.xml"] = Encoding.UTF8.GetBytes(Catalogue);

                // A different repository, asked after the file exists, still fails without sending
                // a request. The count stays at 1, so the failed address is kept beyond the one
                // instance.
                Assert.False(new MediaLinkRepository().TryLoadMediaLinksFromUri(uri));
                Assert.Equal(1, server.RequestCount("/late.xml"));
                Assert.Empty(repository.GetMediaLinksFromId("Heizlast"));
            }
        }

        [Fact]
        public void A_new_address_loaded_by_several_repositories_at_once_is_loaded_by_each()
        {
            using (var server = new LocalHttpServer())
            {
                server.Files["/medialinks.xml"] = Encoding.UTF8.GetBytes(Catalogue);
                var uri = server.BaseUrl + "medialinks.xml";
                // The barrier releases all four tasks at once so their loads of the same new
                // address overlap.
                var start = new Barrier(4);

                // LongRunning gives each task its own thread, so all four can wait at the barrier
                // together without depending on thread pool growth.
                var loads = Enumerable.Range(0, 4).Select(_ => Task.Factory.StartNew(() =>
                {
                    start.SignalAndWait();
                    return new MediaLinkRepository().TryLoadMediaLinksFromUri(uri);
                }, TaskCreationOptions.LongRunning)).ToArray();

                // All four must return true although they load the same address at the same time.
                Assert.All(loads, load => Assert.True(load.Result));
            }
        }
    }
}
