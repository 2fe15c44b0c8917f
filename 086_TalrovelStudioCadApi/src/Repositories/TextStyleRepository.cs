/*
 * Abstract list of text styles for one CadDocument, keyed by StyleID. AddOrUpdate keeps at most
 * one entry per id, and lookups scan the list. Every enumeration first calls SyncWithDocument, and
 * subclasses supply ActivateTextStyle.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.CadApi.DocumentHandling;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.CadApi.Repositories
{
    public abstract class TextStyleRepository : ITextStyleRepository, IEnumerable<CadTextStyle>
    {
        /// <summary>
        /// Styles that CreateDefaultTextStyles writes into the document. At present this is only
        /// the default style.
        /// </summary>
        public static readonly CadTextStyle[] StandardTextStyles =
        {
            CadTextStyle.DefaultTextStyle
        };

        protected CadDocument Document { get; set; }
        protected List<CadTextStyle> TextStyles = new List<CadTextStyle>();

        public TextStyleRepository(CadDocument document)
        {
            Document = document;
        }

        public virtual void AddOrUpdate(CadTextStyle textStyle)
        {
            // A style whose StyleID is already present replaces that entry in place, so both the
            // list order and the one-entry-per-id rule are kept.
            var index = TextStyles.FindIndex(item => item.StyleID == textStyle.StyleID);
            if (index >= 0)
            {
                TextStyles[index] = textStyle;
                return;
            }

            TextStyles.Add(textStyle);
        }

        public virtual CadTextStyle TryGetTextStyle(string styleID)
        {
            // Returns the first match, or null when no style has that id. ExistsTextStyle relies
            // on this null.
            return TextStyles.Where(item => item.StyleID == styleID).FirstOrDefault();
        }

        public virtual void SyncWithDocument()
        {
            throw new NotImplementedException();
        }

        public virtual bool ExistsTextStyle(string styleID)
        {
            return TryGetTextStyle(styleID) != null;
        }

        public abstract void ActivateTextStyle(string styleID);

        /// <summary>
        /// Writes each standard style through Document.TextStyles rather than straight into this
        /// instance's list, then activates the default style by its id.
        /// </summary>
        public void CreateDefaultTextStyles()
        {
            foreach (var standardTextStyle in StandardTextStyles)
            {
                Document.TextStyles.AddOrUpdate(standardTextStyle);
            }

            ActivateTextStyle(CadTextStyle.DefaultTextStyle.StyleID);
        }

        public IEnumerator<CadTextStyle> GetEnumerator()
        {
            // Calls SyncWithDocument before every enumeration, so the enumerator runs over the
            // list as it stands after that sync.
            SyncWithDocument();
            return TextStyles.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            SyncWithDocument();
            return TextStyles.GetEnumerator();
        }
    }
}
