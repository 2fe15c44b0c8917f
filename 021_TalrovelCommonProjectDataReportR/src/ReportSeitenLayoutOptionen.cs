/*
 * Provides report page layout values by reading each one from another ISeitenLayoutOptionen
 * instance given to the constructor, with no copying, caching or changes.
 */
using Talrovel.Printing.Contracts;

namespace Talrovel.Common.ProjectData.Report.Reporting
{
    public class ReportSeitenLayoutOptionen : ISeitenLayoutOptionen
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every property below reads from this
        /// same instance.
        /// </summary>
        private readonly ISeitenLayoutOptionen _seitenLayoutOptionen;

        public ReportSeitenLayoutOptionen(ISeitenLayoutOptionen seitenLayoutOptionen)
        {
            _seitenLayoutOptionen = seitenLayoutOptionen;
        }

        /// <summary>
        /// Each property reads the wrapped value when it is asked for, so later changes inside the
        /// wrapped object show through here.
        /// </summary>
        public string Firmenlogo => _seitenLayoutOptionen.Firmenlogo;

        public string FußzeileLinks1 => _seitenLayoutOptionen.FußzeileLinks1;

        public string FußzeileLinks2 => _seitenLayoutOptionen.FußzeileLinks2;

        public string FußzeileLinks3 => _seitenLayoutOptionen.FußzeileLinks3;

        public string FußzeileMitte1 => _seitenLayoutOptionen.FußzeileMitte1;

        public string FußzeileMitte2 => _seitenLayoutOptionen.FußzeileMitte2;

        public string FußzeileMitte3 => _seitenLayoutOptionen.FußzeileMitte3;

        public string FußzeileRechts1 => _seitenLayoutOptionen.FußzeileRechts1;

        public string FußzeileRechts2 => _seitenLayoutOptionen.FußzeileRechts2;

        public string FußzeileRechts3 => _seitenLayoutOptionen.FußzeileRechts3;

        public string Kopfzeile1 => _seitenLayoutOptionen.Kopfzeile1;

        public string Kopfzeile2 => _seitenLayoutOptionen.Kopfzeile2;
    }
}
