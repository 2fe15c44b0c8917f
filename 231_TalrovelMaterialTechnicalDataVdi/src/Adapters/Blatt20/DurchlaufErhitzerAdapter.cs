/*
 * Turns the Durchlauferhitzer and ElektroWarmwasserspeicher sub-records of a Blatt 20 product into
 * a water heater's pressure loss, maximum operating pressure and stored volume. Each value is read
 * through GetErwärmerTypeDaten and converted to a domain unit. The pressure loss is computed once
 * and cached, and Schaltdruckdifferenz wraps that cached value in a constant characteristic, so
 * reading it first reads DruckVerlust.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20
{
    using Common.Domaintypes;
    using Common.Domaintypes.Geometrie;
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;
    using Exceptions;
    using TechnicalData.RohreFormstücke;
    using TrinkwasserErwärmer;
    using VDI3805.Blatt20.Records;
    using VDIErweiterungen.Model.Blatt20;

    public class DurchlaufErhitzerAdapter :
        DurchlaufErhitzerAdapterBase,
        IDurchlaufErhitzer
    {
        private INennweitenUnabhängigerDruckverlust _druckverlustPwcEingangPwhAusgang;
        /// <summary>
        /// Nullable so that "not computed yet" differs from a computed value; a failed lookup
        /// stores nothing, so the next read throws again.
        /// </summary>
        private DruckVerlust? _druckVerlust;

        public DurchlaufErhitzerAdapter( DatanormLink datanormLink, Kenngrößen kenngrößen, Blatt20ErweiterungsDaten vorlaufDaten ) : base( datanormLink, kenngrößen, vorlaufDaten )
        {
        }

        public DruckVerlust DruckVerlust => _druckVerlust ??= GetDruckVerlust();

        /// <summary>
        /// Throws MissingDataException when the Durchlauferhitzer sub-record is absent or has no
        /// trinkwasser-side differential pressure; it never falls back to a default.
        /// </summary>
        private DruckVerlust GetDruckVerlust()
        {
            var durchlaufErhitzer = GetErwärmerTypeDaten<Durchlauferhitzer>();

            if ( durchlaufErhitzer?.DifferenzdruckTrinkwasserseitig == null )
            {
                throw new MissingDataException( Bauteildaten.DisplayName, nameof(DruckVerlust) );
            }

            // The stored figure is in hectopascals, so a record value of 150 becomes a 150 hPa
            // pressure loss.
            return DruckVerlust.FromHPa( durchlaufErhitzer.DifferenzdruckTrinkwasserseitig.Value );
        }

        public INennweitenUnabhängigerDruckverlust Schaltdruckdifferenz
        {
            // The characteristic returns the same DruckVerlust at every flow rate and is built
            // only once. Because DruckVerlust is read here, this getter throws
            // MissingDataException when the pressure-loss data is missing.
            get { return _druckverlustPwcEingangPwhAusgang ?? ( _druckverlustPwcEingangPwhAusgang = new KonstanteKennlinieDruckverlustBerechnungsService( DruckVerlust ) ); }
        }

        /// <summary>
        /// Returns null for every medium; the record data is not consulted.
        /// </summary>
        public Temperatur? TryGetMaximaleBetriebsTemperatur( Medium medium )
        {
            return null;
        }

        public Druck? TryGetMaximalerBetriebsDruck( Medium medium )
        {
            // Only the two heating-water media have a permitted pressure in the record; every
            // other medium gives null.
            if ( medium == Medium.Heizwasser_60_20 || medium == Medium.HeizwasserPlus )
            {
                var durchlaufErhitzer = GetErwärmerTypeDaten<Durchlauferhitzer>();

                if ( durchlaufErhitzer?.ZulässigerBetrierbsüberdruckHeizwasserseite == null )
                {
                    return null;
                }

                // The permitted heating-side overpressure is stored in bar.
                return Druck.FromBar( durchlaufErhitzer.ZulässigerBetrierbsüberdruckHeizwasserseite.Value );
            }
            
            return null;
        }

        /// <summary>
        /// The medium argument is ignored. A volume exists only when an ElektroWarmwasserspeicher
        /// sub-record is present; a missing record or a missing nominal capacity both give zero
        /// rather than an error.
        /// </summary>
        public Volumen GetInhalt( Medium? medium = null )
        {
            var speicherErhitzer = GetErwärmerTypeDaten<ElektroWarmwasserspeicher>();

            if ( speicherErhitzer != null )
            {
                // The nominal capacity is in litres, so 80 becomes 80 L.
                return !speicherErhitzer.SpeicherNenninhalt.HasValue
                    ? Volumen.Zero
                    : Volumen.FromLtr( speicherErhitzer.SpeicherNenninhalt.Value );
            }

            return Volumen.Zero;
        }
    }
}
