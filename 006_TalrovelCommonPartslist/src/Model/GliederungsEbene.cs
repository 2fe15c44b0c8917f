/*
 * One outline level for grouping report rows. Two levels are equal when their Id matches, whatever
 * their display name or long text, and the hash code also comes from Id alone. ToString shows the
 * display name and falls back to the id.
 */
namespace Talrovel.Common.Partslist.Model
{
    public class GliederungsEbene
    {
        /// <summary>
        /// Matches the Ebene1 to Ebene5 columns that GroupableStück exposes.
        /// </summary>
        public static int MaximalUnterstützteAnzahlVonEbenen => 5;

        public GliederungsEbene(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public string DisplayName { get; set; }

        public string Langtext { get; set; }

        public override bool Equals(object obj)
        {
            // wenn die referenzen gleich sind
            if (ReferenceEquals(this, obj))
            {
                // als gleich gelten
                return true;
            }

            // zu eigenem Typ casten
            if (!(obj is GliederungsEbene other))
            {
                // wenn nicht geht, als ungleich gelten
                return false;
            }

            return Id == other.Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            return DisplayName ?? Id;
        }
    }
}
