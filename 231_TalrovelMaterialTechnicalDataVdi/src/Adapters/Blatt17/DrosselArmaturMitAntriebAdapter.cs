/*
 * Extends the manual throttle adapter with an actuator whose adjustment range is given as
 * temperatures. The range comes from the extension record whose article number matches the
 * Datanorm article id.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.VDIErweiterungen.Model.Blatt17;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class DrosselArmaturMitAntriebAdapter : DrosselArmaturManuellAdapter, IDrosselArmaturMitAntrieb
    {
        private DrosselarmaturMitAntriebErweiterung _drosselarmaturMitAntriebErweiterung;
        private readonly Blatt17ErweiterungsDaten _blatt17ErweiterungsDaten;

        public DrosselArmaturMitAntriebAdapter(DatanormLink datanormLink,
            VDI3805.Blatt17.Records.VentilGrunddaten bauteildaten,
            Blatt17ErweiterungsDaten blatt17ErweiterungsDaten)
            : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
            _blatt17ErweiterungsDaten = blatt17ErweiterungsDaten;
        }

        /// <summary>
        /// Null when the extension data, its list or a matching record is missing. SingleOrDefault
        /// throws if two records share the article number. A null result is not cached, so the
        /// lookup runs again on the next read.
        /// </summary>
        public DrosselarmaturMitAntriebErweiterung DrosselarmaturMitAntriebErweiterung => _drosselarmaturMitAntriebErweiterung ?? (_drosselarmaturMitAntriebErweiterung = _blatt17ErweiterungsDaten
                    ?.DrosselarmaturMitAntriebErweiterungen?.SingleOrDefault(e => e.ArtikelNummer == DatanormLink.ArtikelId));

        /// <summary>
        /// These three properties read straight through the extension record, so a matching record
        /// must exist.
        /// </summary>
        public Temperatur AdjustmentMin => DrosselarmaturMitAntriebErweiterung.AdjustmentMin;
        public Temperatur AdjustmentMax => DrosselarmaturMitAntriebErweiterung.AdjustmentMax;
        public Temperatur AdjustmentDefault => DrosselarmaturMitAntriebErweiterung.AdjustmentDefault;
    }
}
