/*
 * Wraps one deserialized accessory rule and exposes its conditions, state, id and suppress flag
 * straight from it. The constructor works out once whether the rule's article counts are relative
 * or absolute, and rejects a rule whose articles mix both kinds. EnumerateZubehörArtikel turns the
 * rule's article entries into accessory articles, merging entries for the same manufacturer and
 * article number by adding their counts.
 */
namespace Talrovel.Common.Partslist.Services.Accessories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Partslist.XML;

    /// <summary>
    /// A rule for determining additional parts.
    /// </summary>
    public class Regel : IRegel
    {
        private readonly rule _regel;

        public Regel(rule regel)
        {
            this._regel = regel;
            // Runs in the constructor, so a rule with mixed or unknown article kinds fails here
            // with an ArgumentException and no Regel is created.
            this.MengenAngabeArt = this.GetMengenAngabenArt();
        }

        #region Implementation of IRegel

        public condition[] Conditions
        {
            get
            {
                return this._regel.conditions;
            }
        }

        public bool? IsEnabled
        {
            get
            {
                // Undefined maps to null, enabled to true and any other state to false.
                return this._regel.state == ruleState.undefined ? (bool?)null : this._regel.state == ruleState.enabled;
            }
        }

        public string Id
        {
            get
            {
                return this._regel.id;
            }
        }

        public MengenAngabe MengenAngabeArt { get; set; }

        public bool SuppressOriginal
        {
            get
            {
                return this._regel.suppressOriginal;
            }
        }

        public IEnumerable<ZubehörArtikel> EnumerateZubehörArtikel()
        {
            var artikeln = new Dictionary<string, ZubehörArtikel>();
            foreach (var article in _regel.articles)
            {
                // Manufacturer plus datanorm identifies an article, so entries with counts 2 and 3
                // under the same key give one article with count 5; the description of the last
                // such entry is kept.
                var key = $"{article.manufacturer};{article.datanorm}";
                ZubehörArtikel zubehörArtikel;
                if (artikeln.TryGetValue(key, out var existing))
                {
                    zubehörArtikel = new ZubehörArtikel(article.manufacturer, article.datanorm, article.description, article.count + existing.Count);
                }
                else
                {
                    zubehörArtikel = new ZubehörArtikel(article.manufacturer, article.datanorm, article.description, article.count);
                }

                artikeln[key] = zubehörArtikel;
            }

            return artikeln.Values;
        }

        #endregion

        private MengenAngabe Convert(articleKind kind)
        {
            switch (kind)
            {
                case articleKind.relative: return MengenAngabe.Relativ;
                case articleKind.absolute: return MengenAngabe.Absolut;
                default: throw new ArgumentException($"Unbekannter Enum-Wert '{kind}'.", nameof(kind));
            }
        }

        private MengenAngabe GetMengenAngabenArt()
        {
            // With no articles this is default(MengenAngabe), which is Relativ because it is the
            // first enum member.
            var erstesKind = this._regel.articles.Length == 0 ? default : Convert(_regel.articles[0].kind);

            // Converts every article, so an unknown kind throws from Convert even when it is not
            // the first one.
            if (_regel.articles.Any(article => Convert(article.kind) != erstesKind))
            {
                throw new ArgumentException("Alle Artikel müssen die gleiche Mengenangabe-Art haben.");
            }

            return erstesKind;
        }
    }
}
