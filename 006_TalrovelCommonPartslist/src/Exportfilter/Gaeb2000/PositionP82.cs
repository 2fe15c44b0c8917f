/*
 * Assembles a position record in the same order as PositionP81, with EP and GB added after ME: the
 * opening tag, OZ, Menge, ME, EP, GB, the description lines, then the closing tag.
 */
using System.Text;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb2000
{
    public class PositionP82 : Position
    {
        public PositionP82(string oz, string kurztext) : base(oz, kurztext)
        {
        }

        public override string[] GetObjektText()
        {
            var text = new StringBuilder();
            text.AppendLine(OpeningObjektTag);
            text.AppendLine(OZ);
            text.AppendLine(Menge);
            text.AppendLine(ME);
            text.AppendLine(EP);
            text.AppendLine(GB);

            foreach (string item in Beschreibung.GetObjektText())
            {
                text.AppendLine(item);
            }

            text.Append(ClosingObjektTag);

            // Splitting on Environment.NewLine with None keeps blank values as empty entries, and
            // a value that itself contains newlines becomes several entries.
            return text.ToString().Split(new string[] { System.Environment.NewLine },
                                         System.StringSplitOptions.None);
        }
    }
}
