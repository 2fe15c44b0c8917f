/*
 * Carries per-segment working data: successor segments, reached consumers, relevant generators,
 * corresponding system temperatures, mass flows and a computed flag.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model
{
    internal class TeilstreckenInfo
    {
        #region Properties

        /// <summary>
        /// The three collections start empty and never null; only RelevanteThermischerErzeuger can
        /// be replaced by another set.
        /// </summary>
        public IList<Teilstrecke> NachfolgerTeilstrecken { get; } = new List<Teilstrecke>();
        public HashSet<IThermischerVerbraucher> WärmeVerbraucher { get; } = new HashSet<IThermischerVerbraucher>();
        public HashSet<IThermischerErzeuger> RelevanteThermischerErzeuger { get; set; } = new HashSet<IThermischerErzeuger>();

		/// <summary>
		/// Only the supply temperature is nullable, so "not known" can be told apart from a value;
		/// the return temperature always holds one.
		/// </summary>
		public Temperatur? KorrespondierendeSystemVorlauftemperatur { get; set; }
        public Temperatur KorrespondierendeSystemRücklauftemperatur { get; set; }
        public TeilstreckenMassenströme VorlaufTeilstreckenMassenströme { get; set; }
        public TeilstreckenMassenströme RücklaufTeilstreckenMassenströme { get; set; }
        /// <summary>
        /// Starts false until a caller sets it.
        /// </summary>
        public bool IstBerechnet { get; set; }

        #endregion Properties
    }
}
