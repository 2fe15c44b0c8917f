/*
 * Assembles one position record as a line array: the opening tag, OZ, Menge and ME, then every
 * line from Beschreibung.GetObjektText, then the closing tag.
 */
using System.Text;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb2000
{
    public class PositionP81 : Position
    {
        public PositionP81(string oz, string kurztext) : base(oz, kurztext)
        {
        }

        public override string[] GetObjektText()
        {
            var text = new StringBuilder();
            text.AppendLine(OpeningObjektTag);
            text.AppendLine(OZ);
            text.AppendLine(Menge);
            text.AppendLine(ME);

            foreach (string item in Beschreibung.GetObjektText())
            {
                text.AppendLine(item);
            }

            // Append rather than AppendLine, so that the split below yields no empty trailing
            // entry.
            text.Append(ClosingObjektTag);

            return text.ToString().Split(new string[] { System.Environment.NewLine },
                                         System.StringSplitOptions.None);
        }
    }
}
