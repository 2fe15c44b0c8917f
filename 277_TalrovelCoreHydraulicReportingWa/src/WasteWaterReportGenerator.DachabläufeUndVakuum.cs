/*
 * Builds report records and tables for roof drains, vacuum pumps and condensate collecting tanks
 * with their vacuum flow paths. Vacuum flow paths from the design result are grouped either by
 * their pump or by their condensate tank, and each group yields one record. Product data is
 * resolved in two steps: the article (short texts, image) comes from _materialRepository, and the
 * manufacturer (id, logo) from _manufacturerRepository. Both feed a QR-code string built with the
 * current assortment. Each table method falls back to a single record with null fields when there
 * is nothing to report, so the report layout still receives its field names and types.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Graphics;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    internal partial class WasteWaterReportGenerator : IReportGenerator
    {
        /// <summary>
        /// With no arguments this yields a record whose fields are all null, including Tabellentyp.
        /// With an Ablauf, Tabellentyp is "Notentwässerung" only when istNotentwässerung is true;
        /// false and null both give "Normalentwässerung".
        /// </summary>
        private Record CreateEntwässerungsTabellenRecord(Ablauf ablauf = null, bool? istNotentwässerung = null)
        {
            var systemNr = ablauf?.Abwassersystem.Nummer;
            var dachablauf = ablauf?.Dachablauf;
            // The article is looked up only when the Ablauf has a Dachablauf. Without one, the
            // short texts, image, manufacturer id and article number all stay null.
            var ablaufArticle = dachablauf != null
                ? _materialRepository.TryGetArticle(dachablauf.Produkt.DatanormLink.ToArticleLink())
                : null;
            var produktKurztext1 = ablaufArticle?.ShortText1;
            var produktKurztext2 = ablaufArticle?.ShortText2;
            // Actual and target flow come from the Dachablauf itself, so they are filled even when
            // the article lookup returns null.
            var produktIstAbfluss = dachablauf?.RegenwasserIstAbfluss;
            var produktSollAbfluss = dachablauf?.RegenwasserSollAbfluss;
            var fließwegId = ablauf?.FließwegNummer;
            var produktImage = default(Bitmap);
            if (ablaufArticle is not null)
            {
                produktImage = _materialRepository.TryGetImage(ablaufArticle.ArticleLink)
                    .GetBitmapFromBitmapImage();
            }

            var tabellentyp = ablauf != null
                ? (istNotentwässerung == true ? "Notentwässerung" : "Normalentwässerung")
                : null;

            var herstellerId = default(string);
            if (ablaufArticle is not null)
            {
                // Here the manufacturer is resolved from the article. The pump and tank records
                // instead use the HerstellerId of the designed article link.
                herstellerId = _manufacturerRepository.TryGetManufacturer(ablaufArticle)?.Id;
            }
            var artikelNummer = ablaufArticle?.ArticleLink.ArticleNumber;
            var sortiment = MaterialHelper.GetCurrentAssortment();

            return new Record(
                new Field("Tabellentyp", typeof(string), tabellentyp),
                new Field("SystemNummer", typeof(int), systemNr),
                new Field("FließwegNummer", typeof(int), fließwegId),
                new Field("Kurztext1", typeof(string), produktKurztext1),
                new Field("Kurztext2", typeof(string), produktKurztext2),
                new Field("Produktbild", typeof(Bitmap), produktImage),
                new Field("IstAbfluss", typeof(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom), produktIstAbfluss),
                new Field("SollAbfluss", typeof(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom), produktSollAbfluss),
                new Field("QRCode", typeof(string), TryGetArticleUrl(herstellerId, artikelNummer, sortiment)));
        }

        /// <summary>
        /// One record per distinct pump, however many vacuum flow paths share it. For example,
        /// three paths where two use pump A and one uses pump B give two records. If
        /// TryGetVakuumPumpe returns null for some paths, those form their own group, which yields
        /// the all-null record.
        /// </summary>
        public Table GetVakuumpumpeTable()
        {
            var pumpentabelle = new List<Record>();

            var pumpenGruppen = _abwasserAuslegungsErgebnis.Fließwege
                .OfType<IVakuumFließweg>().ToArray()
                .GroupBy(fw => fw.TryGetVakuumPumpe()).ToArray();

            // With no vacuum flow paths, the table holds a single record with null fields.
            if (!pumpenGruppen.Any())
            {
                return new Table("Vakuumpumpen", GetVakuumpumpeRecord(null));
            }

            foreach (var pumpenGruppe in pumpenGruppen)
            {
                var pumpenBauteil = pumpenGruppe.Key;
                var pumpenRecord = GetVakuumpumpeRecord(pumpenBauteil);
                pumpentabelle.Add(pumpenRecord);
            }
            return new Table("Vakuumpumpen", pumpentabelle);
        }

        /// <summary>
        /// A null pump gives a record with the same ten field names and types but no values.
        /// </summary>
        private Record GetVakuumpumpeRecord(VakuumPumpe pumpenBauteil)
        {
            if (pumpenBauteil == null)
            {
                return new Record(
                    new Field("AnzahlSammeltanksPumpe", typeof(int?), null),
                    new Field("AnzahlSammeltanksNetz", typeof(int?), null),
                    new Field("DeltaHDruckseitePumpe", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), null),
                    new Field("DeltaHSaughöhePumpe", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), null),
                    new Field("DeltaHSaughöheNetz", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), null),
                    new Field("Kurztext1", typeof(string), null),
                    new Field("Kurztext2", typeof(string), null),
                    new Field("Produktbild", typeof(Bitmap), null),
                    new Field("HerstellerLogo", typeof(Bitmap), null),
                    new Field("QRCode", typeof(string), null));
            }

            // The article is resolved only when the pump has a designed article. Otherwise the
            // short texts, image, logo and QR-code inputs stay null.
            var pumpenArtikel = pumpenBauteil.AusgelegterArtikel != null
                        ? _materialRepository.TryGetArticle(pumpenBauteil.AusgelegterArtikel.ToArticleLink())
                        : null;

            // Pump-side limits come from Produkt through null-conditional access, so they can be
            // empty while the network-side values (connected tanks, worst-path suction height) are
            // still filled from the component.
            IVacuumPump pumpe = pumpenBauteil.Produkt;

            var logo = default(Bitmap);
            var herstellerId = default(string);

            var herstellerLink = pumpenBauteil.AusgelegterArtikel;

            var herstellerRepository = _manufacturerRepository;
            var hersteller = default(Talrovel.Material.Articles.Contract.Model.Manufacturer);
            // The manufacturer is looked up by the HerstellerId of the designed article link,
            // independent of whether the article itself is found.
            if (herstellerLink is not null)
            {
                hersteller = herstellerRepository.TryGetManufacturer(herstellerLink.HerstellerId);
            }

            var image = default(Bitmap);
            // The image, manufacturer id and logo are set only when the article was found. A
            // manufacturer found without its article therefore contributes neither logo nor id to
            // the QR code.
            if (pumpenArtikel is not null)
            {
                image = _materialRepository.TryGetImage(pumpenArtikel.ArticleLink).GetBitmapFromBitmapImage();
                // Of the product images in this file, only the pump image is made transparent. The
                // drain and tank images are used as loaded.
                image.MakeTransparent();
                if (hersteller is not null)
                {
                    herstellerId = hersteller.Id;
                    logo = hersteller.GetLogo().GetBitmapFromBitmapImage();
                }
            }
            var artikelNummer = pumpenArtikel?.ArticleLink.ArticleNumber;
            var sortiment = MaterialHelper.GetCurrentAssortment();

            var kurztext1 = pumpenArtikel?.ShortText1;
            var kurztext2 = pumpenArtikel?.ShortText2;

            return new Record(
                new Field("AnzahlSammeltanksPumpe", typeof(int?), pumpe?.MaximaleAnzahlSammelTanks),
                new Field("AnzahlSammeltanksNetz", typeof(int?), pumpenBauteil.AnzahlAngeschlosseneSammeltanks),
                new Field("DeltaHDruckseitePumpe", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), pumpe?.MaximaleHöheDruckseite),
                new Field("DeltaHSaughöhePumpe", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), pumpe?.MaximaleHöheSaugseite),
                new Field("DeltaHSaughöheNetz", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), pumpenBauteil.DeltaHSaugseiteUngünstigsterFließweg),
                new Field("Kurztext1", typeof(string), kurztext1),
                new Field("Kurztext2", typeof(string), kurztext2),
                new Field("Produktbild", typeof(Bitmap), image),
                new Field("HerstellerLogo", typeof(Bitmap), logo),
                new Field("QRCode", typeof(string), TryGetArticleUrl(herstellerId, artikelNummer, sortiment)));
        }

        /// <summary>
        /// One record per condensate collecting tank, each with a subtable of the vacuum flow paths
        /// draining into it.
        /// </summary>
        public Table GetKondensatSammlerTable()
        {
            var tableName = "KondensatSammler";

            var records = new List<Record>();

            var sammlerGruppen = _abwasserAuslegungsErgebnis.Fließwege
                .OfType<IVakuumFließweg>().ToArray()
                .GroupBy(fließweg => fließweg.Bauteile.OfType<KondensatSammeltank>().Single()).ToArray();

            // With no vacuum flow paths, the table holds one record built from null inputs, which
            // carries a one-row empty flow-path subtable.
            if (!sammlerGruppen.Any())
            {
                return new Table(tableName, GetKondensatSammlerRecord(null, null));
            }

            foreach (var sammlerGruppe in sammlerGruppen)
            {
                var sammler = sammlerGruppe.Key;
                // The group is copied into an array because GetKondensatSammlerRecord and
                // GetSammeltankFließwegeTable take an array.
                var fließwege = sammlerGruppe
                .Select(fw => fw)
                .ToArray();
                var record = GetKondensatSammlerRecord(sammler, fließwege);
                records.Add(record);
            }
            return new Table(tableName, records);
        }

        private Record GetKondensatSammlerRecord(KondensatSammeltank sammler, IVakuumFließweg[] fließwege)
        {
            // The article lookup runs before the null check. For a null tank it stays null without
            // touching Produkt.
            var sammlerArticle = sammler != null
                        ? _materialRepository.TryGetArticle(sammler.Produkt.DatanormLink.ToArticleLink())
                        : null;

            // The subtable is built before the branch, so both the empty record and the filled one
            // carry it. A null array gives the placeholder row.
            var fließwegeTabelle = GetSammeltankFließwegeTable(fließwege);

            // Same field names and types as the filled record below, all with null values.
            if (sammler == null)
            {
                return new Record(
                        new[] { fließwegeTabelle },
                        new Field("Kurztext1", typeof(string), null),
                        new Field("Kurztext2", typeof(string), null),
                        new Field("QRCode", typeof(string), null),
                        new Field("Produktbild", typeof(Bitmap), null),
                        new Field("ZuEntwässerndeAblaufpunkte", typeof(int), null),
                        new Field("SummeLängeSal", typeof(int), null),
                        new Field("Bezeichnung", typeof(string), null),
                        new Field("MaximaleAnzahlAnzuschliessenderAbläufe", typeof(int), null),
                        new Field("MaximalZulässigeGesamtlängeEal", typeof(int), null),
                        new Field("HerstellerLogo", typeof(Bitmap), null),
                        new Field("DeltaHSteigleitung", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), null),
                        new Field("DeltaHSammelleitung", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), null));
            }

            var logo = default(Bitmap);
            var herstellerId = default(string);

            // Manufacturer resolution follows the same steps as in GetVakuumpumpeRecord: the id
            // comes from the designed article link, and the logo and id are set only when the
            // article was found.
            var herstellerLink = sammler.AusgelegterArtikel;

            var herstellerRepository = _manufacturerRepository;
            var hersteller = default(Talrovel.Material.Articles.Contract.Model.Manufacturer);
            if (herstellerLink is not null)
            {
                hersteller = herstellerRepository.TryGetManufacturer(herstellerLink.HerstellerId);
            }

            var image = default(Bitmap);
            if (sammlerArticle is not null)
            {
                image = _materialRepository.TryGetImage(sammlerArticle.ArticleLink).GetBitmapFromBitmapImage();
                if (hersteller is not null)
                {
                    herstellerId = hersteller.Id;
                    logo = hersteller.GetLogo().GetBitmapFromBitmapImage();
                }
            }
            var artikelNummer = sammlerArticle?.ArticleLink.ArticleNumber;
            var sortiment = MaterialHelper.GetCurrentAssortment();

            return new Record(
                new[] { fließwegeTabelle },
                new Field("Kurztext1", typeof(string), sammlerArticle?.ShortText1),
                new Field("Kurztext2", typeof(string), sammlerArticle?.ShortText2),
                new Field("QRCode", typeof(string), TryGetArticleUrl(herstellerId, artikelNummer, sortiment)),
                new Field("Produktbild", typeof(Bitmap), image),
                new Field("ZuEntwässerndeAblaufpunkte", typeof(int), sammler.AnzahlAngeschlosseneAbläufe),
                new Field("SummeLängeSal", typeof(int), sammler.LängeSammelanschlussleitung),
                new Field("Bezeichnung", typeof(string), sammler.BauteilId),
                new Field("MaximaleAnzahlAnzuschliessenderAbläufe", typeof(int), sammler.MaximaleAnzahlEingänge),
                new Field("MaximalZulässigeGesamtlängeEal", typeof(int), sammler.MaximalZulässigeGesamtlängeEal),
                new Field("HerstellerLogo", typeof(Bitmap), logo),
                new Field("DeltaHSteigleitung", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), sammler.DeltaHSteigleitung),
                new Field("DeltaHSammelleitung", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), sammler.DeltaHSammelleitung));
        }

        /// <summary>
        /// Lists the given flow paths in array order, one row each, under the table name
        /// KondensatSammlerFließwege.
        /// </summary>
        private Table GetSammeltankFließwegeTable(IVakuumFließweg[] fließwege)
        {
            var tableName = "KondensatSammlerFließwege";
            var rows = new List<Record>();

            // A null array, used for the empty tank record, gives one row with null fields.
            if (fließwege == null)
            {
                var row = new Record(
                    new Field("FließwegNr", typeof(int), null),
                    new Field("BezeichnungAblauf", typeof(string), null),
                    new Field("Fließweglänge", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), null),
                    new Field("LängeEal", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), null));
                return new Table(tableName, row);
            }

            foreach (var fließweg in fließwege)
            {
                // Single requires exactly one KondensatAblauf per flow path, otherwise an
                // InvalidOperationException is thrown.
                var ablauf = fließweg.Bauteile.OfType<KondensatAblauf>().Single();
                // LängeEal is computed from the path's sections by
                // GetEinzelanschlussleitungslänge, while Fließweglänge is the path's own length.
                var row = new Record(
                    new Field("FließwegNr", typeof(int), fließweg.LaufendeNummer),
                    new Field("BezeichnungAblauf", typeof(string), ablauf.BauteilId),
                    new Field("Fließweglänge", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), fließweg.Länge),
                    new Field("LängeEal", typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), fließweg.Teilstrecken.GetEinzelanschlussleitungslänge()));
                rows.Add(row);
            }
            return new Table(tableName, rows);
        }
    }
}
