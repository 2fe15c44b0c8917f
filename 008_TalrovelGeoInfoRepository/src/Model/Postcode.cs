/*
 * Declares the country codes that GeoInfoRepository returns from town lookups and uses as indices
 * into its per-country town tables. Also holds a small postcode value with a factory for German
 * codes.
 */
namespace Talrovel.GeoInfoRepository.Model
{
    public class Postcode
    {
        /// <summary>
        /// Codes für die Länder
        /// </summary>
        public enum CountryCode
        {
            /// <summary>
            /// Deutschland
            /// </summary>
            // ReSharper disable once InconsistentNaming
            DE = 0,

            /// <summary>
            /// Schweiz
            /// </summary>
            // ReSharper disable once InconsistentNaming
            CH = 1,

            /// <summary>
            /// Österreich
            /// </summary>
            // ReSharper disable once InconsistentNaming
            AT = 2,

            /// <summary>
            /// Ungültig
            /// </summary>
            Invalid = 3
        }

        private CountryCode _countryCode;
        private readonly int _plz;

        /// <summary>
        /// The constructor is private, so the static factory below is the way to build an instance.
        /// </summary>
        private Postcode(CountryCode countryCode, int plz)
        {
            _countryCode = countryCode;
            _plz = plz;
        }

        public static Postcode CreateGermanPostcode(int plz)
        {
            return new Postcode(CountryCode.DE, plz);
        }

        public override string ToString()
        {
            // "D5" pads to five digits, so 1067 prints as "01067"; a six-digit value prints
            // unchanged.
            return _plz.ToString("D5");
        }
    }
}
