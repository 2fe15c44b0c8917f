/*
 * Holds two sizing switches and decides, per section type and medium, whether a section is sized
 * purely by flow velocity. GetAusschließlichNachFließgeschwindigkeitDimensionieren checks floor
 * ring mains first, then delegates to the floor and single-feed test, which is the only path that
 * consults the switch.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    [Serializable]
    public class NennweitenBerechnungsOptionen
    {
        public NennweitenBerechnungsOptionen(
            bool stockwerkUndEinzelzuleitungenNachFließgDimensionieren, 
            bool hauptVerteilungsleitungenTendenziellKleiner)
        {
            StockwerkUndEinzelzuleitungenNachFließgDimensionieren =
                stockwerkUndEinzelzuleitungenNachFließgDimensionieren;
            HauptVerteilungsleitungenTendenziellKleiner = hauptVerteilungsleitungenTendenziellKleiner;
        }

        public bool StockwerkUndEinzelzuleitungenNachFließgDimensionieren { get; }
        public bool HauptVerteilungsleitungenTendenziellKleiner { get; }

        /// <summary>
        /// This is static, so it is the same 2 m/s for every instance and is not set by the
        /// constructor.
        /// </summary>
        public static readonly StrömungsGeschwindigkeit VorgegebeneFließgeschwindigkeitFürStockwerkUndEinzelZuleitungen = StrömungsGeschwindigkeit.FromMeterProSec(2);

        public bool GetAusschließlichNachFließgeschwindigkeitDimensionieren(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // Floor ring mains return true regardless of the switch and the medium, even for
            // DruckLuft.
            if (teilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung)
            {
                return true;
            }

            if (IstNachFließgeschwindigkeitZuDimensionierendeStockwerkOderEinzelZuleitung(teilstreckenTyp, medium))
            {
                return true;
            }

            return false;
        }

        public bool IstNachFließgeschwindigkeitZuDimensionierendeStockwerkOderEinzelZuleitung(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // With the switch off this returns false for every type. The caller still returns true
            // for floor ring mains because it checks them first.
            if (!StockwerkUndEinzelzuleitungenNachFließgDimensionieren)
            {
                return false;
            }

            // Example with the switch on: Heizung.StockwerksLeitung with PWC gives true. The same
            // type with DruckLuft or AbwasserNEU gives false, and
            // Trinkwasser.StockwerksRingleitung gives false here.
            return (teilstreckenTyp == TeilstreckenTyp.Trinkwasser.EinzelZuleitung ||
                    teilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksLeitung ||
                    teilstreckenTyp == TeilstreckenTyp.Heizung.EinzelZuleitung ||
                    teilstreckenTyp == TeilstreckenTyp.Heizung.StockwerksLeitung) && 
                medium != Medium.DruckLuft && medium != Medium.AbwasserNEU; 
        }
    }
}
