/*
 * Checks accessory rule files for references that do not resolve. Each rule loaded from the given
 * XML file is checked in three steps. First, the article links of the pieces the rule creates are
 * looked up. Next, its "datanorm" condition values are paired with its single "manufacturer" value
 * and looked up. Finally, every manufacturer value is checked against the manufacturer repository.
 * Links in the ignore set never count as missing, and all findings are collected as German error
 * strings.
 */
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Utilities;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.Articles.Model.Accessories;
using Talrovel.Material.Articles.Persistence.Xml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Common.Partslist.Services.Zubehör
{
    public class ZubehörValidationService
    {
        private readonly TryGetArticleHandler _tryGetArticleHandler;
        private readonly GetArticlesToIgnoreHandler _getArticlesToIgnoreHandler;
        private readonly IManufacturerRepository _manufacturerRepository;

        /// <summary>
        /// Condition field names are matched with exact, case-sensitive string equality.
        /// </summary>
        private const string ArtikelNummerKey = "datanorm";
        private const string HerstellerKey = "manufacturer";

        public ZubehörValidationService(TryGetArticleHandler tryGetArticleHandler, GetArticlesToIgnoreHandler getArticlesToIgnoreHandler, IManufacturerRepository manufacturerRepository)
        {
            _tryGetArticleHandler = tryGetArticleHandler;
            _getArticlesToIgnoreHandler = getArticlesToIgnoreHandler;
            _manufacturerRepository = manufacturerRepository;
        }

        #region Zubehör Regeln - Validate

        private AccessoryRule[] LoadRegeln(string[] zubehörFiles)
        {            
            var regeln = XmlRegelReader.LoadRegeln(zubehörFiles, false).ToArray();

            return regeln;
        }

        /// <summary>
        /// Returns only error messages, an empty sequence when all rules pass. With two errors, for
        /// example, the result has three entries: the file name followed by " --&gt;", then both
        /// messages.
        /// </summary>
        public IEnumerable<string> ValidateZubehörRegeln(string filename)
        {
            var errors = new List<string>();
            var warnings = new List<string>();

            var regeln = LoadRegeln(new[] { filename });
            foreach (var regel in regeln)
            {
                ValidateRegel(regel, errors, warnings);
            }

            if (errors.Any())
                errors.Insert(0, Path.GetFileName(filename) + " -->");

            return errors;
        }

        private void ValidateRegel(AccessoryRule regel, List<string> errors, List<string> warnings)
        {
            // Rebuilt from the handler for every rule. A link in this set suppresses the "does not
            // exist" error for a missing article in both checks below.
            var articlesToIgnore = new HashSet<ArticleLink>(_getArticlesToIgnoreHandler());

            //Validiere Zubehörartikel      
            var zuStücke = regel.CreateZubehörStücke(1);
            // A rule whose pieces include an unknown link gets one error per such link, so
            // duplicate links produce duplicate errors.
            var datanormLinks = zuStücke.Select(z => z.DatanormLink.ToArticleLink());
            foreach (var link in datanormLinks)
            {
                var article = _tryGetArticleHandler(link);
                if (article == null && !articlesToIgnore.Contains(link))
                {
                    errors.Add($"Regel '{regel.Id}': Fehler in den articles. Der DatanormLink '{link}' existiert nicht.");
                }
            }

            //Validiere Bedingungen
            var datanormLinks2 = regel.Conditions.Where(c => c.FieldName == ArtikelNummerKey).SelectMany(c => c.Values).ToArray();
            var herstellerListe = regel.Conditions.Where(c => c.FieldName == HerstellerKey).SelectMany(c => c.Values).ToArray();
            // A datanorm value alone does not identify an article, so exactly one manufacturer is
            // required. For example, values A and B with manufacturer M are checked as links (M,
            // A) and (M, B). Zero or two manufacturers yield a single error and no lookups.
            if (datanormLinks2.Any())
            {
                if (herstellerListe.Length == 0)
                {
                    errors.Add($"Regel '{regel.Id}': Fehler in den conditions. Es fehlt die Angabe des {HerstellerKey}s, da mindestens ein DatanormLink in den conditions angegeben ist.");
                }
                else if (herstellerListe.Length > 1)
                {
                    errors.Add($"Regel '{regel.Id}': Fehler in den conditions. Es darf nur ein {HerstellerKey} angegeben sein, da mindestens ein DatanormLink in den conditions angegeben ist.");
                }
                else
                {
                    var herstellerId = herstellerListe[0];
                    foreach (var datanormNummerId in datanormLinks2)
                    {
                        var link = new ArticleLink(herstellerId, datanormNummerId);
                        var article = _tryGetArticleHandler(link);
                        if (article == null && !articlesToIgnore.Contains(link))
                        {
                            errors.Add($"Regel '{regel.Id}': Fehler in den conditions. Der DatanormLink '{link}' existiert nicht.");
                        }
                    }
                }
            }

            //Validiere die Existenz der Hersteller
            foreach (var herstellerId in herstellerListe)
            {
                // The manufacturer list is fetched again for each id. A manufacturer counts as
                // known only if some entry has an equal Id.
                if (_manufacturerRepository.GetManufacturers().All(h => h.Id != herstellerId))
                    errors.Add($"Regel '{regel.Id}': Fehler in den conditions. Der {HerstellerKey} '{herstellerId}' ist unbekannt.");
            }
        }
        #endregion
    }
}
