using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        private Reduzierstück[] _reduzierStücke = new Reduzierstück[0];

        /// <summary>
        /// Die von der Auslegung erzeugten Reduzierstücke am Übergang zur nachfolgenden Teilstrecke.
        /// </summary>
        public IEnumerable<Reduzierstück> ReduzierStücke => _reduzierStücke;

        /// <summary>
        /// Steht die Teilstrecke unter Druck (z. B. hinter einer Hebeanlage), braucht sie kraftschlüssige Verbindungen.
        /// </summary>
        public bool IstDruckbehaftet { get; set; }

        /// <summary>
        /// Ersetzt die Reduzierstücke der vorigen Auslegung. Sie gehören zu den Einbauteilen der Teilstrecke
        /// und liegen in Auslegungsfließrichtung an ihrem Ende.
        /// </summary>
        public void SetzeTeilstreckenReduzierStücke(IEnumerable<Reduzierstück> reduzierStücke)
        {
            foreach (var altesReduzierStück in _reduzierStücke)
            {
                _einbauteile.Remove(altesReduzierStück);
            }

            _reduzierStücke = reduzierStücke.ToArray();

            if (AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart)
                _einbauteile.InsertRange(0, Enumerable.Reverse(_reduzierStücke));
            else
                _einbauteile.AddRange(_reduzierStücke);
        }
    }
}
