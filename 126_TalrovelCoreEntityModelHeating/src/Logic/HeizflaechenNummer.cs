/*
 * Extends the room-book number with a heating-surface index written after a slash, plus a
 * root-document Guid; a derived class adds a second document Guid. The string constructor has the
 * base parse the text before the first slash and then requires one to four digits after it.
 * ToString writes the index as a plain integer.
 */
using System;
using System.Text.RegularExpressions;
using Talrovel.Common.Exceptions;

namespace Talrovel.Core.EntityModel.Heating.Logic
{
    [Serializable]
    public class HeizflaechenNummer : RaumbuchNummer
    {
        #region Member

        /// <summary>
        /// One to four digits with no sign; "12345", "-1" or "1a" fail.
        /// </summary>
        private const string Pattern = @"^\d{1,4}$";

        #endregion

        #region Property

        public int HeizflaechenIndex { get; set; }
        public Guid RootDocument { get; set; }

        #endregion

        public HeizflaechenNummer()
        {
           
        }

        /// <summary>
        /// The base parses the text before the first slash and throws first if that part is
        /// invalid; the index is checked only afterwards.
        /// </summary>
        public HeizflaechenNummer(string heizflaechenNummer) : 
            base(string.IsNullOrEmpty(heizflaechenNummer) ? "" : heizflaechenNummer.Split('/').Length == 0 ? "" : heizflaechenNummer.Split('/')[0])
        {
            // Example: 01.-1.007/01

            if (string.IsNullOrEmpty(heizflaechenNummer))
                return;

            string[] parts = heizflaechenNummer.Split('/');

            var query = new Regex(Pattern);
            // With no slash an empty string is tested, which fails, so the index is mandatory; any
            // segments after a second slash are ignored.
            var match = query.Match(parts.Length > 1 ? parts[1] : "");
            if (!match.Success)
                throw new InvalidUserOperationException("Ungültige Heizflächennummer. Format: [Einheit].[Etagennummer].[Raumnummer]/[Heizflächenindex]");

            // Leading zeros are dropped, so "01.-1.007/01" gets index 1 and ToString gives
            // "01.-1.007/1"; RootDocument stays Guid.Empty on this path.
            HeizflaechenIndex = int.Parse(match.Value);
        }

        public HeizflaechenNummer(Guid rootDocument, string einheit, string etage, string raumnummer, int heizflaechenIndex)
            : base(einheit, etage, raumnummer)
        {
            HeizflaechenIndex = heizflaechenIndex;
            RootDocument = rootDocument;
        }

        public override string ToString()
        {
            return $"{base.ToString()}/{HeizflaechenIndex}";
        }
    }

    [Serializable]
    public class HeizflächenNummerMitDocumentGuid : HeizflaechenNummer
    {
        public Guid DocumentGuid { get; set; }

        public HeizflächenNummerMitDocumentGuid(Guid rootDocument, Guid documentGuid, string einheit, string etage, string raumnummer, int heizflaechenIndex) :
            base(rootDocument, einheit, etage, raumnummer, heizflaechenIndex)
        {
            DocumentGuid = documentGuid;
        }
    }
}
