/*
 * Building type that adds a free-text remark. As in its base, equality goes by name only, so the
 * remark is ignored.
 */
using System;

namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    [Serializable]
    public class SonderGebäudeTyp : GebäudeTyp
    {
        public SonderGebäudeTyp(string name, string bezugsgroesseBezeichnung, string bemerkung) : base(name, bezugsgroesseBezeichnung)
        {
            Bemerkung = bemerkung;
        }

        public string Bemerkung { get; }
    }
}
