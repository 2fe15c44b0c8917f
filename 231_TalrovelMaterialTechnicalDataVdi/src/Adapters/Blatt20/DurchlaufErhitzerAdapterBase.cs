/*
 * Base class for Blatt 20 heaters that exposes their pipe connections as geometry data wrapped in
 * TrinkwasserErwärmerGeometrieAnschlussDatenAdapter. The cold-water inlet and hot-water outlet are
 * fixed by position, at indexes 0 and 1 of the connection data, and each wrapper is created on
 * first read and then reused.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20
{
    using System.Collections.Generic;
    using System.Linq;
    using Anschlüsse;
    using Common.Domaintypes;
    using RohreFormstücke;
    using VDI3805.Blatt20.Records;
    using VDIErweiterungen.Model.Blatt20;

    public class DurchlaufErhitzerAdapterBase : PwErwärmerBase
    {
        private IGeometrieAnschlussDaten _pwcEingang;
        private IGeometrieAnschlussDaten _pwhAusgang;

        public IGeometrieAnschlussDaten PwcEingang
        {
            // Index 0 is taken to be the cold-water inlet; changing the record's connection order
            // changes which pipe this returns.
            get { return _pwcEingang ?? ( _pwcEingang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter( GetAnschlussDaten( 0 ) ) ); }
        }

        public IGeometrieAnschlussDaten PwhAusgang
        {
            // Index 1 is taken to be the hot-water outlet.
            get { return _pwhAusgang ?? ( _pwhAusgang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter( GetAnschlussDaten( 1 ) ) ); }
        }

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // Select is deferred and nothing is cached, so each enumeration creates new wrappers.
            // These objects are separate from the cached PwcEingang and PwhAusgang instances.
            return GetAnschlüsse().Select( a => new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter( a ) );
        }

        public DurchlaufErhitzerAdapterBase( DatanormLink datanormLink, Kenngrößen kenngrößen, Blatt20ErweiterungsDaten vorlaufDaten ) : base( datanormLink, kenngrößen, vorlaufDaten )
        {
        }
    }
}
