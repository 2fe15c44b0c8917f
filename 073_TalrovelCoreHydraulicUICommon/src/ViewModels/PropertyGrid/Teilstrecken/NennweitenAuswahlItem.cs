/*
 * Represents one entry of a nominal-diameter choice whose display text comes from ToString. A null
 * diameter shows a resource text, an available one shows the number alone, and an unavailable one
 * gets a resource suffix after the number.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken
{
    public class NennweitenAuswahlItem
    {
        private static NennweitenAuswahlItem _nullObjektNennweite;
        /// <summary>
        /// Created on first access and reused after that; its null diameter makes it show the
        /// resource text.
        /// </summary>
        public static NennweitenAuswahlItem NullObjektNennweite => _nullObjektNennweite ?? (_nullObjektNennweite = new NennweitenAuswahlItem(null));

        public int? Nennweite { get; }
        public bool IstVerfügbareNennweite
        {
            get => _istVerfügbareNennweite;
            set => _istVerfügbareNennweite = value;
        }

        private bool _istVerfügbareNennweite = true;

        public NennweitenAuswahlItem(int? nennweite)
        {
            Nennweite = nennweite;
        }

        public string Bezeichnung { get => ToString(); }

        public override string ToString()
        {
            if(Nennweite == null)
            {
                return Talrovel.Core.Hydraulic.UI.Common.Properties.Resources.NennweitenAuswahlItem_wird_berechnet;
            }
            if (IstVerfügbareNennweite == true)
            {
                return Nennweite.ToString();
            }
            return Nennweite + Talrovel.Core.Hydraulic.UI.Common.Properties.Resources.NennweitenAuswahlItem_Nicht_verfügbar;
        }

        /// <summary>
        /// Only Nennweite is compared, so entries that differ just in availability are equal;
        /// GetHashCode hashes the same value to keep hashing consistent with this.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is NennweitenAuswahlItem objItem)
            {
                return objItem.Nennweite == this.Nennweite;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Nennweite.GetHashCode();
        }

    }
}
