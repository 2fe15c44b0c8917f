/*
 * Wraps one catalogue link as a choice in a picker list, with a label computed lazily and equality
 * based only on the link. The label is looked up once through the material repository and then
 * cached. A shared null-object instance with neither link nor repository stands for "no link", and
 * its label never touches the repository.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker
{
    using Talrovel.Core.Hydraulic.UI.Common.Properties;
    using Talrovel.Core.Material;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Extensions;

    /// <summary>
    /// Dieser Item beschreibt einen Datanorm-Link der für den Selektionsdialog verwendet wird.
    /// </summary>
    public class DatanormLinkAuswahlItem
    {
        /// <summary>
        /// Created on first access of NullObjektDatanormLink and reused afterwards, so every "no
        /// link" choice is the same instance.
        /// </summary>
        private static DatanormLinkAuswahlItem _nullObjektDatanormLink;
        /// <summary>
        /// May be null, as in the null object. It is only used when DatanormLink is not null.
        /// </summary>
        private readonly IMaterialRepository _materialRepository;
        private string _bezeichnung;

        /// <summary>
        /// NullObjekt-Instanz, die das Fehlen eines Datanorm-Links representiert.
        /// </summary>
        public static DatanormLinkAuswahlItem NullObjektDatanormLink => (_nullObjektDatanormLink ?? (_nullObjektDatanormLink = new DatanormLinkAuswahlItem(null, null)));

        /// <summary>
        /// Gibt den Datanorm-Link an.
        /// </summary>
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get; }

        /// <summary>
        /// Erzeugt einen neuen Datanorm-Link-Auswahl-Item.
        /// </summary>
        /// <param name="datanormLink">Der Datanorm-Link der in der GUI angezeigt und für den Auswahldialog verwendet wird.</param>
        /// <param name="materialRepository">MaterialRepository.</param>
        public DatanormLinkAuswahlItem(Talrovel.Common.Domaintypes.DatanormLink datanormLink, IMaterialRepository materialRepository)
        {
            _materialRepository = materialRepository;
            DatanormLink = datanormLink;
        }

        /// <summary>
        /// Gibt die Bezeichnung des Datanorm-Auswahl-Items für den Auswahldialog.
        /// </summary>
        public string Bezeichnung
        {
            get
            {
                // Null means the label has not been computed yet. Once set, it is returned
                // unchanged, so later repository changes do not update it.
                if (_bezeichnung == null)
                {
                    if (this.DatanormLink == null)
                    {
                        // A missing link gets the "no selection" text without using the
                        // repository, which is what lets the null object work with a null
                        // repository.
                        this._bezeichnung = Resources.DatanormLink_KeineAuswahl;
                    }
                    else
                    {
                        // The catalogue link is converted to an article link for the lookup, and a
                        // null result means the article was not found.
                        var article = this._materialRepository.TryGetArticle(this.DatanormLink.ToArticleLink());
                        if (article == null)
                        {
                            // Falls back to the link's own text followed by the "not available"
                            // text.
                            this._bezeichnung = string.Format("{0} {1}", this.DatanormLink, Resources.DatanormLink_Nicht_verfügbar);
                        }
                        else
                        {
                            // Joins both short texts with a space, and a null part becomes empty
                            // in the concatenation.
                            this._bezeichnung = article.ShortText1 + " " + article.ShortText2;
                        }
                    }
                }

                return _bezeichnung;
            }
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Die Bezeichnung des Datanorm-Links</returns>
        public override string ToString()
        {
            return this.Bezeichnung;
        }

        /// <inheritdoc cref="object.Equals(object)"/>
        public override bool Equals(object obj)
        {
            var item = obj as DatanormLinkAuswahlItem;

            if (item == null)
            {
                return false;
            }

            // Only the links are compared, using the link type's == operator. Two null-object
            // items are therefore equal.
            return this.DatanormLink == item.DatanormLink;
        }

        /// <inheritdoc cref="object.GetHashCode"/>
        public override int GetHashCode()
        {
            // A missing link hashes to 0, matching the null-link case in Equals.
            return this.DatanormLink?.GetHashCode() ?? 0;
        }
    }
}
