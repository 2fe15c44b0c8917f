/*
 * Indexes splitting lists by product so that the list for an ArticleLink, built from a
 * manufacturer id and an article id, can be looked up. Both constructors wrap their lists in
 * PipeSplittingListFromFile objects and pass them to Initialize. Initialize checks every entry and
 * fills the lookup dictionary. Problems are collected over the whole scan and thrown together, so
 * one exception reports the faults of every file.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Talrovel.Material.PipeSPlitting.Persistence;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Material.PipeSplitting
{
    public class PipeSplittingRepository
    {
        public PipeSplittingListFromFile[] StückelungsListenDateien
        {
            get;
            private set;
        }

        /// <summary>
        /// Each product key maps to the one list that contains it; Initialize rejects a product
        /// that appears again.
        /// </summary>
        private readonly Dictionary<ArticleLink, SplittingList> _produktStückelungslisten = new Dictionary<ArticleLink, SplittingList>();

        public PipeSplittingRepository(string[] stückelungsDateiNamen)
        {
            var stückelungsListenDateien = new List<PipeSplittingListFromFile>();
            foreach (var stückelungsDateiName in stückelungsDateiNamen)
            {
                var stückelungsListen = PipeSplittingListReader.LoadStückelungsListenFromXmlFile(stückelungsDateiName).ToArray();
                stückelungsListenDateien.Add(new PipeSplittingListFromFile(stückelungsDateiName, stückelungsListen));
            }

            Initialize(stückelungsListenDateien);
        }

        public PipeSplittingRepository(IEnumerable<SplittingList> stückelungsListen)
        {
            // All the given lists go into a single entry, and its fixed name appears in any
            // validation message.
            var stückelungsListenDateien = new[] { new PipeSplittingListFromFile("UnitTestDummyDatei", stückelungsListen.ToArray()) };
            Initialize(stückelungsListenDateien);
        }

        private void Initialize(IEnumerable<PipeSplittingListFromFile> stückelungsListenDateien)
        {
            StückelungsListenDateien = stückelungsListenDateien.ToArray();

            var messages = new List<string>();
            foreach (var stückelungsListenDatei in StückelungsListenDateien)
            {
                foreach (var produktStückelungsLister in stückelungsListenDatei.StückelungsListen)
                {
                    foreach (var produkt in produktStückelungsLister.Splitting)
                    {
                        // An entry that lacks either id is reported and skipped. ManufacturerId is
                        // checked first, so an entry that lacks both gets only the ManufacturerId
                        // message.
                        if (string.IsNullOrWhiteSpace(produkt.ManufacturerId))
                        {
                            messages.Add("Stücklisten-Splitregel: ManufacturerId-Angabe fehlt in Stückelungslisten-Produkt von Datei '" + stückelungsListenDatei.StückelungsListenDatei + "'.");
                        }
                        else if (string.IsNullOrWhiteSpace(produkt.ArticleId))
                        {
                            messages.Add("Stücklisten-Splitregel: ArticleId-Angabe fehlt in Stückelungslisten-Produkt von Datei '" + stückelungsListenDatei.StückelungsListenDatei + "'.");
                        }
                        else
                        {
                            var produktLink = new ArticleLink(produkt.ManufacturerId, produkt.ArticleId);
                            try
                            {
                                // Add throws ArgumentException on an existing key, so a repeat is
                                // reported and the first list keeps the product. For example, if
                                // product A is in lists X and Y, A maps to X and the message names
                                // Y's file. A product repeated within one list is reported too.
                                _produktStückelungslisten.Add(produktLink, produktStückelungsLister);
                            }
                            catch (ArgumentException)
                            {
                                messages.Add($"Stücklisten-Splitregel: das Produkt '{produktLink}' kommt in mehr als einer Stückelungsliste vor. " +
                                             "Datei: '" + stückelungsListenDatei.StückelungsListenDatei + "'");
                            }
                        }
                    }
                }
            }

            if (messages.Any())
            {
                // The messages are joined with newlines. Because the exception is thrown from the
                // constructor, no partly filled repository is left to use.
                throw new Exception(string.Join("\n", messages));
            }
        }

        /// <summary>
        /// Returns null instead of throwing when no list contains the product.
        /// </summary>
        public SplittingList TryGetStückelungsListe(ArticleLink articleLink)
        {
            if (!_produktStückelungslisten.TryGetValue(articleLink, out var sListe))
            {
                return null;
            }

            return sListe;
        }
    }
}
