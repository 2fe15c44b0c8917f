using System;

namespace Talrovel.Studio.EntityModel.Material
{
    public class StuecklistenItem
    {
		String hersteller;

        /// <summary>
        /// Get or sets the firm of the item.
        /// </summary>
        public String Hersteller
        {
            get
            {
                return hersteller;
            }
            set
            {
                hersteller = value;
            }
        }

		String artikel;

        /// <summary>
        /// Get or sets the unique art-Nummer.
        /// </summary>
        public String Artikel
        {
            get
            {
                return artikel;
            }
            set
            {
                artikel = value;
            }
        }

		double menge;

        /// <summary>
        /// Get or sets the quantity of the item.
        /// </summary>
        public double Menge
        {
            get
            {
                return menge;
            }
            set
            {
                menge = value;
            }
        }



        public override string ToString()
        {
            return "<" + Menge + "x> " + Artikel;
        }
    }
}
