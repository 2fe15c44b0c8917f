/*
 * Adapts a fresh-water station record to IFrischwasserStation by joining two sources. Cascade
 * count, heat exchanger type, sizes, power and pressure-loss curves come from a Blatt 20 extension
 * entry that matches the article number. Switch-on and maximum flow rates come from the
 * Durchlauferhitzer sub-record. The extension entry, both curves and their pressure-loss services
 * are built on first access and cached. Building a curve reads AnzahlGeräte, and every
 * extension-based member throws MissingDataException when no extension entry matches.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20
{
    using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Adapters.Blatt44;
    using Common.Domaintypes;
    using Common.Domaintypes.Geometrie;
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;
    using Common.Physics.Kennlinien;
    using Exceptions;
    using Extensions;
    using TrinkwasserErwärmer;
    using VDI3805.Blatt20.Records;
    using VDIErweiterungen.Model.Blatt20;

    public class FrischwasserStationAdapter :
        DurchlaufErhitzerAdapterBase,
        IFrischwasserStation
    {
        private FrischwasserstationDaten _frischwasserstationDaten;

        private INennweitenUnabhängigerKennlinienDruckverlust _druckverlustPrimär;
        private INennweitenUnabhängigerKennlinienDruckverlust _druckverlustSekundär;
        private DatenReihe<Volumenstrom, DruckVerlust> _kennliniePrimär;
        private DatenReihe<Volumenstrom, DruckVerlust> _kennlinieSekundär;

        /// <summary>
        /// Cached after the first successful lookup; a failed lookup throws and is retried on the
        /// next read.
        /// </summary>
        public FrischwasserstationDaten FrischwasserstationDaten => _frischwasserstationDaten ?? ( _frischwasserstationDaten = GetDurchlauferhitzer( DatanormLink ) );

        public FrischwasserStationAdapter(
            DatanormLink datanormLink,
            Kenngrößen kenngrößen,
            Blatt20ErweiterungsDaten vorlaufDaten ) : base( datanormLink, kenngrößen, vorlaufDaten )
        {
        }

        protected FrischwasserstationDaten GetDurchlauferhitzer( DatanormLink datanormLink )
        {
            // SingleOrDefault also throws InvalidOperationException when more than one extension
            // entry has the same article number.
            var erweiterung = VorlaufDaten
                .Frischwasserstationen
                .SingleOrDefault( a => datanormLink.ArtikelId == a.ArtikelNummer );

            if ( erweiterung == null )
            {
                throw new MissingDataException( Beschreibung, nameof(FrischwasserstationDaten) );
            }

            return erweiterung;
        }

        /// <summary>
        /// The number of cascaded units. CreateKennlinie multiplies each curve's flow rates by this
        /// value.
        /// </summary>
        public int AnzahlGeräte => FrischwasserstationDaten.AnzahlKaskade;

        public TechnicalData.TrinkwasserErwärmer.WärmetauscherAusführung WärmetauscherAusführung
        {
            get
            {
                // Maps the extension model's enum onto the TechnicalData enum. Only the plate and
                // tube-bundle types are handled; any other value throws.
                switch ( FrischwasserstationDaten.WärmetauscherAusführung )
                {
                    case global::Talrovel.VDIErweiterungen.Model.Blatt20.WärmetauscherAusführung.Plattenerwärmer:
                        return TechnicalData.TrinkwasserErwärmer.WärmetauscherAusführung.Plattenerwärmer;

                    case global::Talrovel.VDIErweiterungen.Model.Blatt20.WärmetauscherAusführung.Rohrbündelerwärmer:
                        return TechnicalData.TrinkwasserErwärmer.WärmetauscherAusführung.Rohrbündelerwärmer;

                    default:
                        throw new Exception( $"Der Wert '{FrischwasserstationDaten.WärmetauscherAusführung}' des Typs '{nameof(WärmetauscherAusführung)}' kann nicht konvertiert werden." );
                }
            }
        }

        /// <summary>
        /// When the extension entry has no Gerät value, the station is treated as Kompakt.
        /// Otherwise the value is cast, so both enums must keep matching numeric values.
        /// </summary>
        public GeräteTyp GeräteTyp => FrischwasserstationDaten.Gerät is Gerät gerät ? (GeräteTyp)gerät : GeräteTyp.Kompakt;

        public int Nennweite => FrischwasserstationDaten.Nennweite;

        public int Plattenanzahl => FrischwasserstationDaten.Plattenanzahl;

        public Länge MinimaleAufstellflächenBreite => FrischwasserstationDaten.MinimaleAufstellflächenBreite;

        public Länge MinimaleAufstellflächenTiefe => FrischwasserstationDaten.MinimaleAufstellflächenTiefe;

        public Volumenstrom MindestVolumenstrom
        {
            get
            {
                // Read directly from the sub-records on every access and not cached.
                // SingleOrDefault throws when the product has more than one Durchlauferhitzer
                // record.
                var durchlaufErhitzer = Bauteildaten.SubRecords.OfType<Durchlauferhitzer>().SingleOrDefault();
                if ( durchlaufErhitzer?.Einschaltzapfmenge == null )
                {
                    // A missing record and a missing switch-on flow both throw here, unlike the
                    // pressure lookup, which returns null.
                    throw new MissingDataException( Bauteildaten.DisplayName, nameof(MindestVolumenstrom) );
                }

                // The record stores l/min.
                return Volumenstrom.FromLtrProMin( durchlaufErhitzer.Einschaltzapfmenge.Value );
            }
        }

        public Volumenstrom MaximalerEntnahmeVolumenstrom
        {
            get
            {
                // Same lookup as MindestVolumenstrom: not cached, and an error when the record or
                // value is missing.
                var durchlaufErhitzer = Bauteildaten.SubRecords.OfType<Durchlauferhitzer>().SingleOrDefault();
                if ( durchlaufErhitzer?.MaximaleEntnahmemenge == null )
                {
                    throw new MissingDataException( Bauteildaten.DisplayName, nameof(MaximalerEntnahmeVolumenstrom) );
                }

                return Volumenstrom.FromLtrProMin( durchlaufErhitzer.MaximaleEntnahmemenge.Value );
            }
        }

        public Leistung LeistungBei75Grad => FrischwasserstationDaten.LeistungBei75GradC;
        public DatanormLink IntegriertePumpe => FrischwasserstationDaten.IntegriertePumpe;

        public INennweitenUnabhängigerKennlinienDruckverlust DruckverlustPrimär
        {
            // The service is built on the cascade-scaled primary curve, so it reflects
            // AnzahlGeräte at first access.
            get { return _druckverlustPrimär ?? ( _druckverlustPrimär = new KennlinienDruckverlustBerechnungsService( KennliniePrimär ) ); }
        }

        public INennweitenUnabhängigerKennlinienDruckverlust DruckverlustSekundär
        {
            get { return _druckverlustSekundär ?? ( _druckverlustSekundär = new KennlinienDruckverlustBerechnungsService( KennlinieSekundär ) ); }
        }

        /// <summary>
        /// Built once, so a later change to the extension data or cascade count does not reach a
        /// curve that has already been built.
        /// </summary>
        public DatenReihe<Volumenstrom, DruckVerlust> KennlinieSekundär => _kennlinieSekundär ?? ( _kennlinieSekundär = CreateKennlinie( FrischwasserstationDaten.SekundärDruckverlustKennlinie ) );

        public DatenReihe<Volumenstrom, DruckVerlust> KennliniePrimär => _kennliniePrimär ?? ( _kennliniePrimär = CreateKennlinie( FrischwasserstationDaten.PrimärDruckverlustKennlinie ) );

        /// <summary>
        /// Scales only the flow axis. With three cascaded units, a point of 20 l/min at 150 hPa
        /// becomes 60 l/min at 150 hPa. Point order and count are kept, and a null list makes
        /// Select throw.
        /// </summary>
        private DatenReihe<Volumenstrom, DruckVerlust> CreateKennlinie( List<DruckverlustKennlinienPunkt> druckverlustKennlinie )
        {
            return new DatenReihe<Volumenstrom, DruckVerlust>(
                druckverlustKennlinie.Select( kp => new WertePaar<Volumenstrom, DruckVerlust>( kp.Volumenstrom * AnzahlGeräte, kp.DruckVerlust ) ) );
        }

        /// <summary>
        /// Returns null for every medium.
        /// </summary>
        public Temperatur? TryGetMaximaleBetriebsTemperatur( Medium medium )
        {
            return null;
        }

        public Druck? TryGetMaximalerBetriebsDruck( Medium medium )
        {
            // As in DurchlaufErhitzerAdapter, only the two heating-water media return a permitted
            // pressure in bar; all other media, or a missing record or value, give null.
            if ( medium == Medium.Heizwasser_60_20 || medium == Medium.HeizwasserPlus )
            {
                var durchlaufErhitzer = GetErwärmerTypeDaten<Durchlauferhitzer>();

                if ( durchlaufErhitzer?.ZulässigerBetrierbsüberdruckHeizwasserseite == null )
                {
                    return null;
                }

                return Druck.FromBar( durchlaufErhitzer.ZulässigerBetrierbsüberdruckHeizwasserseite.Value );
            }

            return null;
        }
    }
}
