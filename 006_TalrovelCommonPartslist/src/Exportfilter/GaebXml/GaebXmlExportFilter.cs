/*
 * Builds a GAEB DA XML award document from GaebExportDaten: CreateStream fills header, project
 * info, award and bill of quantities, then passes each Stück on so that the BeginneEbene,
 * ExportEbene and BeendeEbene overrides can fill one XmlGliederungsEbenenStatus per outline level.
 * Category levels create tgBoQCtgy entries whose BoQBody is the next level's body, so the finished
 * tree hangs off the body of level 0. The two subclasses differ in award phase (81 or 82), in the
 * BoQ label and in whether prices are written. IDs and level statuses are instance state, and
 * GetTgBoQ reads the statuses, so they must exist before it runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using Talrovel.Common.Partslist.Model;
using Talrovel.KTS.Material.Reports.Materialauszug.ExportFilter.GaebXml;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.Partslist.Exportfilter.GaebXml
{
    public abstract class GaebXmlExportFilter : PartsExportFilter
    {
        private readonly GaebProgressHandler _gaebProgressHandler;
        private readonly TryGetHerstellerNameHandler _tryGetHerstellerNameHandler;

        /// <summary>
        /// Source of the "ID&lt;n&gt;" values; it is only ever incremented, so IDs stay unique
        /// within one filter instance, also across several CreateStream calls.
        /// </summary>
        private int _idCounter;
        /// <summary>
        /// One status per outline level, index 0 being the top; ErzeugeGliederung also reads index
        /// ZuExportierendeEbenen.Length for the item level, so the array needs at least one entry
        /// more than there are exported levels.
        /// </summary>
        private XmlGliederungsEbenenStatus[] _gliederungsEbenenStatus;
        
        protected override int MaxAnzahlEbenen { get; set; }

        protected GaebXmlExportFilter(string name, string fileExtension, TryGetLangTextHandler tryGetLangTextHandler, GaebProgressHandler gaebProgressHandler, TryGetHerstellerNameHandler tryGetHerstellerNameHandler) : base(name, fileExtension, tryGetLangTextHandler)
        {
            _gaebProgressHandler = gaebProgressHandler;
            _tryGetHerstellerNameHandler = tryGetHerstellerNameHandler;
        }

        #region abstract Members

        protected abstract tgBoQ GetTgBoQ(GaebExportDaten exportDaten);

        protected abstract void AddKosten(tgItem tgItem, IGroupAble stück);

        protected abstract tgAward GetTgAward(GaebExportDaten exportdaten);

        #endregion

        public override MemoryStream CreateStream(GaebExportDaten exportDaten)
        {
            var progressMessage = Properties.Resources.GaebExport_Progress_Export;
            int progressValue = 0;

            // The first progress call passes the total number of Stücke; the later calls pass 0 as
            // the third argument and only advance the value.
            _gaebProgressHandler?.Invoke(progressMessage, progressValue, exportDaten.Stücke.Count());

            var gaebInfo = new tgGAEBInfo
            {
                Version = tgGAEBInfoVersion.Item31,
                VersDate = tgGAEBInfoVersDate.Item200912,
                Date = DateTime.Now,
                Time = DateTime.Now.ToLocalTime(),
                ProgSystem = CompanyName,
                ProgName = ProductName,
            };

            var tgGaeb = new tgGAEB { GAEBInfo = gaebInfo };
            var prjInfo = new tgPrjInfo { NamePrj = exportDaten.Projektbezeichnung, LblPrj = exportDaten.Projektbezeichnung };
            tgGaeb.PrjInfo = prjInfo;
            // Only GetTgBoQ draws an ID here, so on a fresh instance the BoQ gets "ID0" before any
            // category or item.
            var award = GetTgAward(exportDaten);
            // Must come before GetTgBoQ, because ErzeugeGliederung inside it reads
            // ZiffernAnzahlEbenenZähler from these statuses.
            _gliederungsEbenenStatus = CreateGliederungsEbenenStatus<XmlGliederungsEbenenStatus>(exportDaten).ToArray();
            var tgBoQ = GetTgBoQ(exportDaten);

            IGroupAble lastExportedGroupAble = null;
            foreach (var stück in exportDaten.Stücke)
            {
                ExportStück(stück, lastExportedGroupAble);
                progressValue++;
                _gaebProgressHandler?.Invoke(progressMessage, progressValue, 0);
                lastExportedGroupAble = stück;
            }
            // Closes the levels still open after the loop; with no Stücke, LastOrDefault yields
            // null.
            BeendeEbenenVonLetztemStück(exportDaten.Stücke.LastOrDefault());

            // Level 0's body is the root, since each deeper body was attached to its parent's
            // category in BeginneEbene.
            tgBoQ.BoQBody = _gliederungsEbenenStatus[0].tgBoQBody;
            award.BoQ = tgBoQ;
            tgGaeb.Award = award;
            MemoryStream stream = tgGaeb.CreateStream();
            return stream;
        }

        public override void Save(GaebExportDaten exportDaten, string fileName)
        {
            // Reads the serialized XML back as text from the stream's current position and writes
            // it with File.WriteAllText, which encodes as UTF-8 without a byte-order mark.
            using (MemoryStream memoryStream = this.CreateStream(exportDaten))
            {
                using (StreamReader reader = new StreamReader(memoryStream))
                {
                    string content = reader.ReadToEnd();

                    System.IO.File.WriteAllText(fileName, content);
                }
            }
        }

        /// <summary>
        /// Describes the outline for BoQInfo: one numbered BoQLevel entry per exported level,
        /// labelled with its name, then a final Item entry labelled "Stücke"; Length is the digit
        /// count used for that level's RNoPart. Example: two levels with 2 and 3 digits and 4 item
        /// digits give BoQLevel "2", BoQLevel "3", Item "4".
        /// </summary>
        protected tgBoQBkdn[] ErzeugeGliederung(GaebExportDaten exportDaten)
        {
            var retVal = new List<tgBoQBkdn>();
            var ebenenAnzahl = exportDaten.ZuExportierendeEbenen.Length;
            var idx = 0;

            for (; idx < ebenenAnzahl; idx++)
            {
                var tgBoQBkdn = new tgBoQBkdn
                {
                    Type = tgBoQBkdnType.BoQLevel, 
                    LblBoQBkdn = exportDaten.ZuExportierendeEbenen[idx], 
                    Length = _gliederungsEbenenStatus[idx].ZiffernAnzahlEbenenZähler.ToString(), 
                    Num = tgYesNo.Yes
                };
                retVal.Add(tgBoQBkdn);
            }

            // After the loop idx equals the level count, so this reads the status after the last
            // category level, the one for items.
            var idxList = new tgBoQBkdn
            {
                Type = tgBoQBkdnType.Item, 
                LblBoQBkdn = "Stücke", 
                Length = _gliederungsEbenenStatus[idx].ZiffernAnzahlEbenenZähler.ToString(), 
                Num = tgYesNo.Yes
            };

            retVal.Add(idxList);

            return retVal.ToArray();
        }

        /// <summary>
        /// Starts a fresh list, counter and body for the level. For a deeper level the new body
        /// becomes the BoQBody of the category last created on the level above, so ExportEbene must
        /// already have set that tgBoQCtgy; otherwise this access fails with a null reference.
        /// </summary>
        protected override void BeginneEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            _gliederungsEbenenStatus[indexGliederungsEbene].tgItemList = new List<object>();
            _gliederungsEbenenStatus[indexGliederungsEbene].AnzahlItems = 0;
            _gliederungsEbenenStatus[indexGliederungsEbene].tgBoQBody = new tgBoQBody();
            if (indexGliederungsEbene > 0)
            {
                _gliederungsEbenenStatus[indexGliederungsEbene - 1].tgBoQCtgy.BoQBody = _gliederungsEbenenStatus[indexGliederungsEbene].tgBoQBody;
            }
        }

        protected override void ExportEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            // Gliederung bestückt
            object item;
            // Computed before the new entry is added, so it is the entry's 1-based position among
            // its siblings in the current body.
            var rnoPart = GetRNoPart(indexGliederungsEbene);
            
            // Levels above the Stück's last level become categories named after the Stück's
            // outline entry; the Stück's own last level becomes an item.
            if (indexGliederungsEbene < indexLetzteEbeneVonStück)
            {
                _gliederungsEbenenStatus[indexGliederungsEbene].tgBoQCtgy = new tgBoQCtgy
                {
                    LblTx = CreatetgMlText(stück.GliederungsEbenen[indexGliederungsEbene].DisplayName),
                    RNoPart = rnoPart,
                    ID = GetAndIncrementId()
                };
                // The category stays in the status so that BeginneEbene of the next level can
                // attach its body to it.
                item = _gliederungsEbenenStatus[indexGliederungsEbene].tgBoQCtgy;

            }
            else
            {
                item = CreatetgItem(stück, TryGetLangTextHandler, rnoPart);
            }

            _gliederungsEbenenStatus[indexGliederungsEbene].tgItemList.Add(item);
            _gliederungsEbenenStatus[indexGliederungsEbene].AnzahlItems++;
        }

        protected override void BeendeEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            // Category bodies hold their categories directly; the item level wraps its items in
            // one tgItemlist and resets AnzahlItems.
            var item = _gliederungsEbenenStatus[indexGliederungsEbene].tgItemList.ToArray();
            if (indexGliederungsEbene < indexLetzteEbeneVonStück)
            {
                _gliederungsEbenenStatus[indexGliederungsEbene].tgBoQBody.Items = item;
            }
            else
            {
                _gliederungsEbenenStatus[indexGliederungsEbene].tgBoQBody.Items = new object[] { new tgItemlist { Items = item } };
                _gliederungsEbenenStatus[indexGliederungsEbene].AnzahlItems = 0;
            }
        }
        
        /// <summary>
        /// Each line from SplitString2Array becomes a tgspan followed by an empty string, all
        /// inside one tgp paragraph; for lines "a" and "b" the items are span a, "", span b, "".
        /// textWidth is fixed at 55.
        /// </summary>
        private tgFText CreatetgFText(string text)
        {
            var zeilen = text.SplitString2Array(); // split long texts in small peaces

            var spaned = zeilen.SelectMany(l => new object[] { new tgspan { Value = l }, "" });
            var p = new tgp {Items = spaned.ToArray()};

            var tgfText = new tgFText
            {
                Items = new object[] { p },
                ItemsElementName = new[] { ItemsChoiceType.p },
                textWidth = "55"
            };
            return tgfText;
        }

        private tgItem CreatetgItem(IGroupAble stück, TryGetLangTextHandler tryGetLangTextHandler, string rnoPart)
        {
            // A missing long text becomes an empty detail text instead of null.
            var langText = tryGetLangTextHandler(stück.Stück.DatanormLink) ?? string.Empty;


            var description = new tgDescription
            {
                Item1 = new tgCompleteText
                {
                    DetailTxt = new object[] { CreatetgFText(langText) },
                    OutlineText = new tgOutlineText
                    {
                        OutlTxt = new object[] { CreatetgMlText(stück.Stück.ArtikelBezeichnung) }
                    }
                }
            };

            // The manufacturer name falls back to the raw HerstellerId when the handler returns
            // null; the other address fields are set to empty strings.
            var tgProduct = new tgProduct
            {
                Article = new[] { CreatetgArticle(stück) },
                Address = new tgAddress
                {
                    Name1 = _tryGetHerstellerNameHandler.Invoke(stück.Stück.DatanormLink.HerstellerId) ?? stück.Stück.DatanormLink.HerstellerId,
                    Name2 = string.Empty,
                    Name3 = string.Empty,
                    Name4 = string.Empty,
                    Street = string.Empty,
                    PCode = string.Empty,
                }
            };

            // The double total quantity is cast to decimal and set on both Items and Item1; the
            // cast throws OverflowException for NaN, infinity or values outside decimal's range.
            var tgItem = new tgItem
            {
                QU = KonvertiereMengenEinheit(stück.Stück.MengenEinheit),
                Items = new object[] { (decimal)stück.AnzahlGesamt }, // Stueck
                Item1 = (decimal)stück.AnzahlGesamt, // Stueck
                RNoPart = rnoPart,
                ID = GetAndIncrementId(),
                Description = description,
                Product = tgProduct
            };

            // Prices are added by the subclass once all other fields are set.
            AddKosten(tgItem, stück);

            return tgItem;
        }

        /// <summary>
        /// The article carries the ArtikelId as number, quantity 1 in the Stück's converted unit
        /// and an empty outline text.
        /// </summary>
        private tgArticle CreatetgArticle(IGroupAble stück)
        {
            var tgArticle = new tgArticle
            {
                ArtNo = stück.Stück.DatanormLink.ArtikelId,
                Qty = decimal.One,
                QU = KonvertiereMengenEinheit(stück.Stück.MengenEinheit),
                ArtOutline = new tgMLText()
            };

            return tgArticle;
        }

        /// <summary>
        /// Wraps plain text as one tgpMLText holding one tgspan.
        /// </summary>
        private tgMLText CreatetgMlText(string text)
        {
            var pMLText = new tgpMLText { Items = CreatetgSpan(text) };
            var mlText = new tgMLText { Items = new object[]{ pMLText } };
            return mlText;
        }

        private static object[] CreatetgSpan(string text)
        {
            return new object[] { new tgspan { Value = text } };
        }

        /// <summary>
        /// Post-increment returns the value before the step: with the counter at 0 this returns
        /// "ID0" and leaves 1.
        /// </summary>
        protected string GetAndIncrementId()
        {
            return $"ID{_idCounter++:d}";
        }

        /// <summary>
        /// Example: 2 entries already in the level and 3 digits give candidate 3, formatted with
        /// "D3" as "003"; a number with more digits than maxLength is written in full.
        /// </summary>
        private string GetRNoPart(int indexGliederungsEbene)
        {
            var candidate = _gliederungsEbenenStatus[indexGliederungsEbene].tgItemList.Count + 1;
            var maxLength = _gliederungsEbenenStatus[indexGliederungsEbene].ZiffernAnzahlEbenenZähler;

            var result = candidate.ToString($"D{maxLength:D}");
            
            return result;
        }

        /// <summary>
        /// Extends the level status with the XML objects under construction: the level's body, the
        /// category last created on it and the entries collected for that body.
        /// </summary>
        private class XmlGliederungsEbenenStatus : GliederungsEbenenStatus
        {
            public tgBoQBody tgBoQBody { get; set; }
            public tgBoQCtgy tgBoQCtgy { get; set; }
            public List<object> tgItemList { get; set; }
        }
    }

    /// <summary>
    /// Exports without prices: AddKosten does nothing, the award phase is 81 and the BoQ is
    /// labelled "Leistungsverzeichnis".
    /// </summary>
    public class GaebXmlExportFilterX81 : GaebXmlExportFilter
    {
        public GaebXmlExportFilterX81(TryGetLangTextHandler tryGetLangTextHandler, GaebProgressHandler gaebProgressHandle, TryGetHerstellerNameHandler tryGetHerstellerNameHandler, CultureInfo cultureInfo = null) : base(Properties.ResourceUtils.LoadString("GaebFilter_GAEB_XML_ohne_Preis", cultureInfo), ".x81", tryGetLangTextHandler, gaebProgressHandle, tryGetHerstellerNameHandler)
        {
        }

        protected override tgBoQ GetTgBoQ(GaebExportDaten exportDaten)
        {
            var tgBoQ = new tgBoQ
            {
                ID = GetAndIncrementId(),
                BoQInfo = new tgBoQInfo
                {
                    Name = "Aufbau",
                    LblBoQ = "Leistungsverzeichnis",
                    OutlCompl = tgBoQInfoOutlCompl.AllTxt,
                    BoQBkdn = ErzeugeGliederung(exportDaten),
                }
            };

            return tgBoQ;
        }

        protected override void AddKosten(tgItem tgItem, IGroupAble stück)
        {
            // P81 has no prices
        }

        /// <summary>
        /// Currency code and label are still taken from the export data.
        /// </summary>
        protected override tgAward GetTgAward(GaebExportDaten exportDaten)
        {
            var award = new tgAward
            {
                DP = tgAwardDP.Item81, AwardInfo = new tgAwardInfo { Cur = exportDaten.WaehrungKurz, CurLbl = exportDaten.WaehrungLang }
            };
            return award;
        }
    }

    /// <summary>
    /// Exports with prices: award phase 82, BoQ label "Kostenanschlag", and each item gets total
    /// and unit price.
    /// </summary>
    public class GaebXmlExportFilterX82 : GaebXmlExportFilter
    {
        public GaebXmlExportFilterX82(TryGetLangTextHandler tryGetLangTextHandler, GaebProgressHandler gaebProgressHandle, TryGetHerstellerNameHandler tryGetHerstellerNameHandler, CultureInfo cultureInfo = null) : base(Properties.ResourceUtils.LoadString("GaebFilter_GAEB_XML_mit_Preis", cultureInfo), ".x82", tryGetLangTextHandler, gaebProgressHandle, tryGetHerstellerNameHandler)
        {
        }

        protected override tgBoQ GetTgBoQ(GaebExportDaten exportDaten)
        {
            var tgBoQ = new tgBoQ
            {
                ID = GetAndIncrementId(),
                BoQInfo = new tgBoQInfo
                {
                    Name = "Aufbau",
                    LblBoQ = "Kostenanschlag",
                    OutlCompl = tgBoQInfoOutlCompl.AllTxt,
                    BoQBkdn = ErzeugeGliederung(exportDaten),
                }
            };

            return tgBoQ;
        }

        protected override void AddKosten(tgItem tgItem, IGroupAble stück)
        {
            tgItem.IT = stück.Stück.GesamtPreis;
            // With XmlSerializer, IT is written only when ITSpecified is true.
            tgItem.ITSpecified = true;
            tgItem.UP = stück.Stück.Einzelpreis;
        }

        protected override tgAward GetTgAward(GaebExportDaten exportDaten)
        {
            var award = new tgAward
            {
                DP = tgAwardDP.Item82, AwardInfo = new tgAwardInfo { Cur = exportDaten.WaehrungKurz, CurLbl = exportDaten.WaehrungLang }
            };
            return award;
        }
    }
}
