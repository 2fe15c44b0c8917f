/*
 * Validates the accessory rules in one XML file against article lookups and known manufacturers.
 * For each rule, every article link in its accessory parts must resolve unless it is on the ignore
 * list. If any condition names article numbers, the rule's conditions must give exactly one
 * manufacturer value, and each number paired with it must also resolve. Every manufacturer value
 * in the conditions must match a known manufacturer id. The returned list holds only errors,
 * headed by the file name when there are any.
 */
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Model.Product;
using Talrovel.Material.Articles.Model.Accessories;
using Talrovel.Material.Articles.Persistence.Xml;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Studio.InternalTools.DataValidation
{
	public class ZubehörValidationService
	{
		private readonly TryGetArticleHandler _tryGetArticleHandler;
		private readonly GetArticlesToIgnoreHandler _getArticlesToIgnoreHandler;
		private readonly IManufacturerRepository _manufacturerRepository;


		public ZubehörValidationService(
			TryGetArticleHandler tryGetArticleHandler,
			GetArticlesToIgnoreHandler getArticlesToIgnoreHandler,
			IManufacturerRepository manufacturerRepository)
		{
			_tryGetArticleHandler = tryGetArticleHandler;
			_getArticlesToIgnoreHandler = getArticlesToIgnoreHandler;
			_manufacturerRepository = manufacturerRepository;
		}

		private AccessoryRule[] LoadRegeln(params string[] zubehörFiles)
		{
			return XmlRegelReader.LoadRegeln(zubehörFiles).ToArray();
		}

		/// <summary>
		/// Condition field names are compared with ==, so the match is exact and case-sensitive.
		/// </summary>
		private const string ArtikelNummerKey = "datanorm";
		private const string HerstellerKey = "manufacturer";
		public IEnumerable<string> ValidateZubehörRegeln(string filename)
		{
			List<string> errors = new List<string>();
			List<string> warnings = new List<string>();

			foreach (AccessoryRule regel in LoadRegeln(filename))
			{
				ValidateRegel(regel, errors, warnings);
			}

			if (errors.Any())
			{
				// An empty result means no rule produced an error, because the header line is
				// added only when errors exist.
				errors.Insert(0, Path.GetFileName(filename) + " -->");
			}

			return errors;
		}

		private void ValidateRegel(AccessoryRule regel, List<string> errors, List<string> warnings)
		{
			// The ignore list is fetched anew from the handler for every rule.
			HashSet<ArticleLink> ignoredArticles = new HashSet<ArticleLink>(_getArticlesToIgnoreHandler());

			//Datanorm-Hauptartikel im AccessoryPart
			ArticleLink[] datanormLinksInAccessoryParts = regel.CreateZubehörStücke(1).Select(z => z.DatanormLink.ToArticleLink()).ToArray();
			foreach (ArticleLink datanormLinkInAccessoryPart in datanormLinksInAccessoryParts)
			{
				// A link counts as missing only when the lookup returns null and the link is not
				// on the ignore list.
				if (_tryGetArticleHandler(datanormLinkInAccessoryPart) == null && !ignoredArticles.Contains(datanormLinkInAccessoryPart))
				{
					errors.Add($"Regel '{regel.Id}': Fehler in den articles. Der DatanormLink '{datanormLinkInAccessoryPart}' existiert nicht.");
				}
			}

			//Datanorm-Hauptartikel in Conditions
			string[] datanormLinksInConditions = regel.Conditions
				.Where(c => c.FieldName == ArtikelNummerKey)
				.SelectMany(c => c.Values)
				.ToArray();

			// Values from all manufacturer conditions are flattened together, so two conditions
			// with one value each count as two manufacturers.
			string[] herstellerInConditions = regel.Conditions
				.Where(c => c.FieldName == HerstellerKey)
				.SelectMany(c => c.Values)
				.ToArray();
			if (datanormLinksInConditions.Any())
			{
				if (herstellerInConditions.Length == 0)
				{
					errors.Add($"Regel '{regel.Id}': Fehler in den conditions. Es fehlt die Angabe des manufacturers, da mindestens ein DatanormLink in den conditions angegeben ist.");
				}
				else if (herstellerInConditions.Length > 1)
				{
					errors.Add($"Regel '{regel.Id}': Fehler in den conditions. Es darf nur ein manufacturer angegeben sein, da mindestens ein DatanormLink in den conditions angegeben ist.");
				}
				else
				{
					string herstellerId = herstellerInConditions[0];
					foreach (string datanormHauptartikelInCondition in datanormLinksInConditions)
					{
						// For example, manufacturer "M1" with article number "4711" is looked up
						// as ArticleLink("M1", "4711").
						ArticleLink datanormLink = new ArticleLink(herstellerId, datanormHauptartikelInCondition);
						if (_tryGetArticleHandler(datanormLink) == null && !ignoredArticles.Contains(datanormLink))
						{
							errors.Add($"Regel '{regel.Id}': Fehler in den conditions. Der DatanormLink '{datanormLink}' existiert nicht.");
						}
					}
				}
			}

			// This check runs for every manufacturer value, even when the rule has no
			// article-number conditions.
			foreach (string herstellerId in herstellerInConditions)
			{
				// The manufacturer list is fetched again for each value, and the value counts as
				// unknown only if no manufacturer id equals it.
				if (_manufacturerRepository.GetManufacturers().All(h => h.ManufacturerId != herstellerId))
				{
					errors.Add($"Regel '{regel.Id}': Fehler in den conditions. Der manufacturer '{herstellerId}' ist unbekannt.");
				}
			}
		}
	}
}
