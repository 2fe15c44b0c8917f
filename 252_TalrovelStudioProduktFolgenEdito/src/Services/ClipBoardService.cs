/*
 * Moves article items between the editor and the system clipboard as JSON text: Copy serializes
 * the ProduktfolgeItem of each view model into one array, and TryGetClipBoardArticles reads the
 * text back, yielding null when it cannot be parsed as such an array.
 */
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Studio.ProduktFolgenEditor.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Talrovel.Studio.ProduktFolgenEditor.Services
{
    class ClipBoardService
    {
        public static void Copy(IEnumerable<ArtikelViewModel> artikelViewModels)
        {
            Clipboard.Clear();
            Clipboard.SetText(JsonConvert.SerializeObject(artikelViewModels.Select(a => a.ProduktfolgeItem).ToArray()));
        }

        internal static ProduktfolgeItem[] TryGetClipBoardArticles()
        {
            ProduktfolgeItem[] articles = null;

            try
            {
                articles = JsonConvert.DeserializeObject<ProduktfolgeItem[]>(Clipboard.GetText());
            }
            catch (Exception) { /*Clipboard did not contain an article*/ }

            return articles;
        }

        /// <summary>
        /// Parses the whole clipboard text on every read, so checking this and then calling
        /// TryGetClipBoardArticles parses it twice.
        /// </summary>
        public static bool ArticlesInClipBoard => TryGetClipBoardArticles() != null;
    }
}
