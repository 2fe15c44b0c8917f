/*
 * Fills the article-dependent fields of a Stück from an article record and a given price.
 */
using System;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Model;
using Talrovel.Common.Utilities;

namespace Talrovel.Common.Partslist.Extensions
{
    public static class StückExtensions
    {
        public static void SetArtikelDaten(
            this Talrovel.Common.Partslist.Model.Stück stück,
            IArticle article,
            decimal preis)
        {
            // A null article yields the placeholder text followed by a space. With an article, the
            // two short texts are joined by one space, and a null second text leaves a trailing
            // space.
            stück.ArtikelBezeichnung = (article?.ShortText1 ?? "<Keine Datanorm Daten hinterlegt>") + " " + (article?.ShortText2 ?? string.Empty);
            stück.MengenEinheit = article?.QuantityUnit?.GetDescription() ?? "";
            stück.Einzelpreis = preis;
            // The mounting time is always reset to zero here, whatever it held before.
            stück.MontageZeit = TimeSpan.FromMinutes(0);
        }
    }
}
