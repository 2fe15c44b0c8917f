/*
 * Extends the tap-fitting adapter with data from a separate extension record and with a chosen
 * output connection. Both maximum delivery flows, one for a single inlet and one for two inlets,
 * are returned unchanged from that extension on every read. The output connection is picked from
 * the connection list once and then cached.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class SicherheitsTrennstationAdapter : EntnahmeArmaturAdapter, ISicherheitsTrennstation
    {
        /// <summary>
        /// Supplied by the constructor and read on each property access, so both flow values follow
        /// this object.
        /// </summary>
        private readonly SicherheitsTrennstationErweiterung _sicherheitsTrennstationErweiterung;
        private IGeometrieAnschlussDaten _awAusgang;

        public SicherheitsTrennstationAdapter(
            DatanormLink datanormLink,
            VentilGrunddaten bauteildaten,
            Blatt17ErweiterungsDaten erweiterungsDaten,
            SicherheitsTrennstationErweiterung sicherheitsTrennstationErweiterung)
            : base(datanormLink, bauteildaten, erweiterungsDaten)
        {
            _sicherheitsTrennstationErweiterung = sicherheitsTrennstationErweiterung;
        }

        public Volumenstrom MaximalerFörderstromEinZulauf
        {
            get
            {
                return _sicherheitsTrennstationErweiterung.MaximalerFörderstromEinZulauf;
            }
        }

        public Volumenstrom MaximalerFörderstromZweiZuläufe
        {
            get
            {
                return _sicherheitsTrennstationErweiterung.MaximalerFörderstromZweiZuläufe;
            }
        }

        public IGeometrieAnschlussDaten AwAusgang
        {
            get
            {
                // Picks the last connection with function code "A", so with functions E, A, A the
                // third one is used. If none matches, Last throws and nothing is cached, so the
                // next read searches again.
                return _awAusgang ??= new ArmaturenGeometrieAnschlussDatenAdapter(GetAnschlüsse().Last(a => a.Anschlussfunktion == "A"));
            }
        }
    }
}
