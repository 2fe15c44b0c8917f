/*
 * Checks splitting-list files in a directory tree and returns one message for each splitting entry
 * whose article the given handler cannot find. All *.pipesplitting files below the directory are
 * loaded into a PipeSplittingRepository, and each list in each file is checked entry by entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.PipeSplitting;
using Talrovel.Material.PipeSPlitting.Persistence;

namespace Talrovel.Common.Partslist.Services.Optimierung.Splitten
{
    public class StückelungsListenValidationService
    {
        private readonly TryGetArticleHandler _tryGetArticleHandler;

        public StückelungsListenValidationService(TryGetArticleHandler tryGetArticleHandler)
        {
            _tryGetArticleHandler = tryGetArticleHandler;
        }

        public IEnumerable<string> ValidateStückelungsListen(string stückelungsListenVerzeichnis)
        {
            // Errors while listing the files, such as a missing directory, happen outside the try
            // block and reach the caller.
            var stückelungsListen =
                Directory.GetFiles(stückelungsListenVerzeichnis, "*.pipesplitting", SearchOption.AllDirectories)
                    .ToArray();

            var result = new List<string>();

            try
            {
                var pipeSplittingRepository = new PipeSplittingRepository(stückelungsListen);

                foreach (var pipeSplittingListFromFile in pipeSplittingRepository.StückelungsListenDateien)
                {
                    // AddRange enumerates the lazy per-entry check right here, so exceptions from
                    // the article handler are also caught below.
                    result.AddRange(ValidateStückelungsListenVonDatei(pipeSplittingListFromFile.StückelungsListenDatei,
                        pipeSplittingListFromFile.StückelungsListen));
                }
            }
            catch (System.Exception ex)
            {
                // Any exception while loading or checking discards the messages collected so far
                // and returns its own message alone.
                return new[] { ex.Message };
            }

            // An empty result means the article of every entry was found.
            return result;
        }

        private IEnumerable<string> ValidateStückelungsListenVonDatei(string dateiName,
            IEnumerable<SplittingList> stückelungsListen)
        {
            var result = new List<string>();

            foreach (var stückelungsListe in stückelungsListen)
            {
                result.AddRange(ValidateStückelungsListeVonDatei(dateiName, stückelungsListe));
            }

            return result;
        }

        private IEnumerable<string> ValidateStückelungsListeVonDatei(string dateiName, SplittingList stückelungsListe)
        {
            foreach (var stückelung in stückelungsListe.Splitting)
            {
                DatanormLink datanormLink = new DatanormLink(stückelung.ManufacturerId, stückelung.ArticleId);

                // A null from the handler is the only case that yields a message, and the message
                // names the file so the entry can be located.
                var artikel = _tryGetArticleHandler(datanormLink.ToArticleLink());

                if (artikel == null)
                {
                    yield return
                        $"Es gibt keinen Artikel mit dem Datanormlink '{datanormLink}'. Datei: {dateiName}";
                }
            }
        }
    }
}
