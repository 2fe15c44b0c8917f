/*
 * Models a pipe section as a pipe plus a list of fitted parts. For a given flow rate, its pressure
 * drop is the sum of each part's own pressure drop. Parts join a section only through AddBauteil,
 * which also points each part back at this section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.KTS.Services.Berechnung.Hydraulik
{
    class Teilstrecke
    {
        private readonly List<Einbauteil> _einbauteile;

        public Teilstrecke()
        {
            _einbauteile = new List<Einbauteil>();
        }

        public IEnumerable<Einbauteil> Einbauteile
        {
            get { return _einbauteile; }
        }

        public IRohr Rohr { get; set; }

        public DruckVerlust BerechneDruckabfall(Volumenstrom volumenstrom)
        {
            // Only the fitted parts enter the sum. With no parts, the result is the sum of an
            // empty sequence.
            return Einbauteile.Select(bauteil => bauteil.BerechneDruckabfall(volumenstrom)).Sum();
        }

        internal void AddBauteil(Einbauteil einbauteil)
        {
            _einbauteile.Add(einbauteil);
            // Setting the back reference here keeps the list and each part's Teilstrecke
            // consistent.
            einbauteil.Teilstrecke = this;
        }
    }
}
