/*
 * Builds the text of a GAEB 2000 Beschreibung object as lines: the opening tag, the Kurztext, the
 * Langtext only when it is not empty, then the closing tag.
 */
using System.Text;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb2000
{
    public class Beschreibung : Gaeb2000Objekt
    {
        private string _kurztext;
        private string _langtext;

        public Beschreibung(string kurztext)
        {
            _kurztext = kurztext;
        }

        public string Kurztext
        {
            get => GetElement("Kurztext", _kurztext);
            set => _kurztext = value;
        }

        public string Langtext
        {
            get => GetElement("Langtext", _langtext);
            set => _langtext = value;
        }

        public override string Schlüsselwort => "Beschreibung";

        public override string[] GetObjektText()
        {
            var sb = new StringBuilder();
            sb.AppendLine(OpeningObjektTag);
            sb.AppendLine(Kurztext);
            if (!string.IsNullOrEmpty(Langtext))
            {
                sb.AppendLine(Langtext);
            }

            sb.Append(ClosingObjektTag);

            // AppendLine uses Environment.NewLine, so splitting on it gives one entry per line;
            // the closing tag is appended without a newline, so there is no empty last entry.
            return sb.ToString().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
        }
    }
}
