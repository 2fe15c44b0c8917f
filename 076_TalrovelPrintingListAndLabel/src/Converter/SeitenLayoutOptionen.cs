/*
 * Implements ISeitenLayoutOptionen with every property fixed to an empty string; with no fields or
 * setters, each instance always returns the same values.
 */
using Talrovel.Printing.Contracts;

namespace Talrovel.Printing.ListAndLabel.Converter
{
    public class SeitenLayoutOptionen : ISeitenLayoutOptionen
    {
        public string Firmenlogo { get { return ""; } }

        /// <summary>
        /// The Fußzeile getters come in Links, Mitte and Rechts groups of three, each returning an
        /// empty string.
        /// </summary>
        public string FußzeileLinks1 { get { return ""; } }

        public string FußzeileLinks2 { get { return ""; } }

        public string FußzeileLinks3 { get { return ""; } }

        public string FußzeileMitte1 { get { return ""; } }

        public string FußzeileMitte2 { get { return ""; } }

        public string FußzeileMitte3 { get { return ""; } }

        public string FußzeileRechts1 { get { return ""; } }

        public string FußzeileRechts2 { get { return ""; } }

        public string FußzeileRechts3 { get { return ""; } }

        /// <summary>
        /// Kopfzeile1 and Kopfzeile2 likewise return an empty string.
        /// </summary>
        public string Kopfzeile1 { get { return ""; } }

        public string Kopfzeile2 { get { return ""; } }
    }
}
