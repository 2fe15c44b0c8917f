/*
 * Decides whether a pipe section is sized purely by flow velocity instead of by RWert.
 * GetAusschließlichNachFließgeschwindigkeitDimensionieren is the entry point. It forces velocity
 * sizing for the surface-water pump suction line. For every other section it defers to
 * IstNachFließgeschwindigkeitZuDimensionierendeStockwerkOderEinzelZuleitung, which depends on the
 * StockwerkUndEinzelzuleitungenNachFließgDimensionieren flag, the section type and the medium.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;


namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class NennweitenBerechnungsOptionen
    {
        /// <summary>
        /// Fixed velocity of 2 m/s, shared by all instances and not changed by any option.
        /// </summary>
        public static readonly StrömungsGeschwindigkeit VorgegebeneFließgeschwindigkeitFürStockwerkUndEinzelZuleitungen =
            StrömungsGeschwindigkeit.FromMeterProSec(2);

        /// <summary> <see cref="StockwerkUndEinzelzuleitungenNachFließgDimensionieren" /> </summary>
        public bool StockwerkUndEinzelzuleitungenNachFließgDimensionieren { get; set; }

        /// <summary>
        /// Teilstrecken für kleine und Hauptverteilungsleitungen sind tendenziell kleiner zu dimensionieren
        /// </summary>
        public bool HauptVerteilungsleitungenTendenziellKleiner { get; set; }

        /// <summary>
        ///     Gibt an, ob die TS eines bestimmten Typs ausschließlich nach Fließgeschwindigkeit dimensioniert werden soll.
        /// </summary>
        /// <remarks>
        ///     Um die Dimensionierung nach Fließgeschwindigkeit zu erzwingen, müssen die gewünschten Einstellungen nicht
        ///     geändert werden. Sie sind bereits aktiv. Die Info ist verwendbar,
        ///     wenn die Nennweitendimensionierung nach R-Wert ändern möchte.
        /// </remarks>
        public bool GetAusschließlichNachFließgeschwindigkeitDimensionieren(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // This case ignores both the flag and the medium, so a suction line always returns
            // true.
            if (teilstreckenTyp == (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.PumpenOberflächenWasserSaugLeitung)
            {
                return true;
            }

            if (IstNachFließgeschwindigkeitZuDimensionierendeStockwerkOderEinzelZuleitung(
                teilstreckenTyp,
                medium))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///     Gibt an, ob die TS eines bestimmten Typs ausschließlich nach Fließgeschwindigkeit dimensioniert werden soll.
        /// </summary>
        /// <param name="teilstreckenTyp">Der Teilstreckentyp</param>
        /// <returns>True wenn die Teilstrecken nach Fließgeschwindigkeit dimensioniert werden sollen, oder False</returns>
        /// <remarks>
        ///     Um die Dimensionierung nach Fließgeschwindigkeit zu erzwingen, müssen die gewünschten Einstellungen nicht
        ///     geändert werden. Sie sind bereits aktiv.
        /// </remarks>
        public bool IstNachFließgeschwindigkeitZuDimensionierendeStockwerkOderEinzelZuleitung(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // With the flag off, no section type qualifies, whatever the medium.
            if (!StockwerkUndEinzelzuleitungenNachFließgDimensionieren)
            {
                return false;
            }

            // Both conditions must hold: the type is a drinking-water or heating floor line or
            // single line, and the medium is not one of the two short-circulation cold media. For
            // example, with the flag on, a drinking-water floor line in
            // TrinkwasserKaltKurzzirkulation returns false, while the same line in another medium
            // returns true.
            return (teilstreckenTyp == (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.Etage ||
                    teilstreckenTyp == (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.Einzelanschlussleitung ||
                    teilstreckenTyp == (TeilstreckenTyp)TeilstreckenTyp.Heizung.Etage ||
                    teilstreckenTyp == (TeilstreckenTyp)TeilstreckenTyp.Heizung.Einzelleitung) &&
                   (medium != Medium.TrinkwasserKaltKurzzirkulation && medium != Medium.BrauchwasserKaltKurzzirkulation);
        }
    }
}
