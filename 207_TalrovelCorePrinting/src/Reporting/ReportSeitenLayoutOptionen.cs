/*
 * Exposes a SeitenLayoutOptionen instance through the ISeitenLayoutOptionen interface as read-only
 * properties for the logo, nine footer fields and two header lines. Each property forwards to the
 * wrapped object on every read, so later changes to that object show up here.
 */
using Talrovel.Printing.Contracts;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;

namespace Talrovel.Core.Printing.Reporting
{
    public class ReportSeitenLayoutOptionen : ISeitenLayoutOptionen
    {
        /// <summary>
        /// Set once in the constructor and never replaced; the wrapper stores no values of its own.
        /// </summary>
        readonly SeitenLayoutOptionen _seitenLayoutOptionen;
        public ReportSeitenLayoutOptionen(SeitenLayoutOptionen seitenLayoutOptionen)
        {
            // Not checked for null, so a null argument only fails later, when the first property
            // is read.
            _seitenLayoutOptionen = seitenLayoutOptionen;
        }

        public string Firmenlogo { get { return _seitenLayoutOptionen.Firmenlogo; } }
        public string FußzeileLinks1 { get { return _seitenLayoutOptionen.FußzeileLinks1; } }
        public string FußzeileLinks2 { get { return _seitenLayoutOptionen.FußzeileLinks2; } }
        public string FußzeileLinks3 { get { return _seitenLayoutOptionen.FußzeileLinks3; } }
        public string FußzeileMitte1 { get { return _seitenLayoutOptionen.FußzeileMitte1; } }
        public string FußzeileMitte2 { get { return _seitenLayoutOptionen.FußzeileMitte2; } }
        public string FußzeileMitte3 { get { return _seitenLayoutOptionen.FußzeileMitte3; } }
        public string FußzeileRechts1 { get { return _seitenLayoutOptionen.FußzeileRechts1; } }
        public string FußzeileRechts2 { get { return _seitenLayoutOptionen.FußzeileRechts2; } }
        public string FußzeileRechts3 { get { return _seitenLayoutOptionen.FußzeileRechts3; } }
        public string Kopfzeile1 { get { return _seitenLayoutOptionen.Kopfzeile1; } }
        public string Kopfzeile2 { get { return _seitenLayoutOptionen.Kopfzeile2; } }
    }
}
