/*
 * Immutable building record holding an id, a name and its floors, with the id padded to two digits
 * for display.
 */
namespace Talrovel.Core.PipeNetwork.Model.Rooms
{
    using System.Collections.Generic;
    using System.Linq;

    public class Gebäude
    {
        public int Id { get; }

        public string FormattedId => GetFormattedId(this.Id);

        public string Name { get; }

        public IEnumerable<Geschoss> Geschosse { get; }

        public Gebäude(int id, string name, IEnumerable<Geschoss> geschosse)
        {
            this.Id = id;
            this.Name = name;
            // ToArray snapshots the floors, so later changes to the passed sequence are not seen;
            // a null sequence throws.
            this.Geschosse = geschosse.ToArray();
        }

        public static string GetFormattedId(int id)
        {
            // Positive values get at least two digits (5 gives "05", 123 stays "123"), negatives
            // use "-0" (-5 gives "-5"), and zero gives "00".
            return string.Format("{0:00;-0;00}", id);
        }

        public override string ToString()
        {
            return this.Name + " (" + this.FormattedId + ")";
        }
    }
}
