using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch
{
    /// <summary>
    /// Computes flush times, stagnation temperatures and draw-off profiles for cold and hot water
    /// flow paths.
    /// </summary>
    public interface IAusstoßzeitErmittlungsService
    {
        /// <summary>
        /// Time needed to flush the cold water flow path until the given maximum temperature is met
        /// after the given maximum stagnation.
        /// </summary>
        TimeSpan GetAusstoßzeitBeiKaltwasser(IPwcPwhEntnahmeFließweg fließweg, Temperatur maxTemperatur, TimeSpan maxStagnationszeit);

        /// <summary>
        /// Time for the water in one section to change from the start temperature to the target
        /// temperature.
        /// </summary>
        TimeSpan GetTemperaturÄnderungsZeit(Teilstrecke teilstrecke, Temperatur startTemperaturTeilstrecke, Temperatur zielTemperaturTeilstrecke);

        /// <summary>
        /// Berechnet die Temperatur bezogen auf die aktuelle TK, bzw. aktualisiert die Temperatur im Bezug auf die aktuelle TK.
        /// </summary>
        /// <param name="teilstrecke">Die Teilstrecke an welcher die Stagnation berechnet werden soll und gegen deren Temperatur sich die TS im Sinne der Stagnation angleichen kann</param>
        /// <param name="stagnationszeit">Die angenommene Stagnationszeit</param>        
        Temperatur BerechneTemperatur(Teilstrecke teilstrecke, TimeSpan stagnationszeit);

        /// <summary>
        /// The flag also includes PWC sections that have been flushed in the stagnation
        /// calculation.
        /// </summary>
        Temperatur BerechneStagnationsTemperatur(Teilstrecke teilstrecke, TimeSpan stagnationszeit, bool stagnationAuchFürGespültePwcTeilstreckenBerechnen);

        /// <summary>zur Verwendung für NAWI CHECK</summary>
        Volumenstrom BerechneZapfvolumenstrom(IPwcPwhEntnahmeFließweg fließweg, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt);

        /// <summary>zur Verwendung für NAWI CHECK</summary>
        TimeSpan BerechneZeitspanneFürDurchfluss(IPwcPwhEntnahmeFließweg fließweg, Volumen durchflussVolumen, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt);

        /// <summary>
        /// Each pair maps a section to the value pair computed for it, in the order of the list.
        /// </summary>
        List<KeyValuePair<Teilstrecke, WertePaar>> BerechneZapfprofilBeiKaltwasser(IPwcPwhEntnahmeFließweg fließweg, TimeSpan maxStagnationszeit, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt);

        /// <summary>
        /// Draw-off profile for hot water that is not circulated.
        /// </summary>
        List<KeyValuePair<Teilstrecke, WertePaar>> BerechneNichtZirkulierendesPwhZapfprofil(IPwcPwhEntnahmeFließweg fließweg, TimeSpan maxStagnationszeit, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt);

        /// <summary>
        /// Draw-off profile for hot water.
        /// </summary>
        List<KeyValuePair<Teilstrecke, WertePaar>> BerechnePwhZapfprofil(IPwcPwhEntnahmeFließweg fließweg, TimeSpan maxStagnationszeit, AusstoßzeitBerechnungsArt ausstoßzeitBerechnungsArt);

        /// <summary>Zur Verwendung für NAWI CHECK</summary>
        /// <returns>Das zu spülende Volumen in Liter</returns>
        Volumen GetZuSpülendesVolumenBeiKaltwasser(IPwcPwhEntnahmeFließweg fließweg, Temperatur maxTemperatur, TimeSpan maxStagnationszeit);
    }
}
