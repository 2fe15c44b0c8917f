/*
 * Holds the topology of one consumer branch in a one-pipe circuit, with temperatures and mass
 * flows alongside. The constructor fixes the consumer, its valve and the supply, return, before
 * and after segments as read-only references. The five temperature and flow properties stay at
 * their defaults until a caller assigns them.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model
{
	public class EinrohrVerbraucherInfo
	{
        #region Constructors

        public EinrohrVerbraucherInfo(IThermischerVerbraucher verbraucher,
                                    EinrohrVentil ventil,
                                    Teilstrecke verbraucherVorlaufTeilstrecke,
                                    Teilstrecke verbraucherRücklaufTeilstrecke,
                                    Teilstrecke[] einrohrVorlaufTeilstrecken,
                                    Teilstrecke[] einrohrRücklaufTeilstrecken,
                                    Teilstrecke ventilTeilstrecke)
        {
            Verbraucher = verbraucher;
            Ventil = ventil;
            VerbraucherVorlaufTeilstrecke = verbraucherVorlaufTeilstrecke;
            VerbraucherRücklaufTeilstrecke = verbraucherRücklaufTeilstrecke;
            // The arrays are stored as passed; EinrohrKreisInfo hands in fresh ToArray copies of
            // its working lists.
            EinrohrVorlaufTeilstrecken = einrohrVorlaufTeilstrecken;
            EinrohrRücklaufTeilstrecken = einrohrRücklaufTeilstrecken;
            VentilTeilstrecke = ventilTeilstrecke;
        }

        #endregion Constructors

        #region Public Properties

        public IThermischerVerbraucher Verbraucher { get; }
		public EinrohrVentil Ventil { get; }
		public Teilstrecke VerbraucherVorlaufTeilstrecke { get; }
		public Teilstrecke VerbraucherRücklaufTeilstrecke { get; }
		public Teilstrecke[] EinrohrVorlaufTeilstrecken { get; }
		public Teilstrecke[] EinrohrRücklaufTeilstrecken { get; }
		public Teilstrecke VentilTeilstrecke { get; }

		public Temperatur VorlaufTemperatur { get; set; }
		public Temperatur RücklaufTemperatur { get; set; }
		public Temperatur VerbraucherRücklaufTemperatur { get; set; }
		/// <summary>
		/// ByPassMassenstrom and VerbraucherMassenstrom are independent settable values; nothing
		/// here keeps their sum consistent with the circuit's Massenstrom.
		/// </summary>
		public Massenstrom ByPassMassenstrom { get; set; }
		public Massenstrom VerbraucherMassenstrom { get; set; }

		#endregion Public Properties
	}
}
