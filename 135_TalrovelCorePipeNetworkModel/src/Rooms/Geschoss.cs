/*
 * Immutable floor record holding an id, a name and its rooms, with the id padded to two digits for
 * display.
 */
namespace Talrovel.Core.PipeNetwork.Model.Rooms
{
    using System.Collections.Generic;
    using System.Linq;

    public class Geschoss
    {
        public int Id { get; }

        public string FormattedId => GetFormattedId(this.Id);

        public string Name { get; }

        public IEnumerable<Raum> Räume { get; }

        public Geschoss(int id, string name, IEnumerable<Raum> räume)
        {
            this.Id = id;
            this.Name = name;
            // The rooms are copied into an array once, so the floor is unaffected by later changes
            // to the source sequence.
            this.Räume = räume.ToArray();
        }

        public static string GetFormattedId(int id)
        {
            return string.Format("{0:00;-0;00}", id);
        }

        public override string ToString()
        {
            return this.Name + " (" + this.FormattedId + ")";
        }
    }
}
