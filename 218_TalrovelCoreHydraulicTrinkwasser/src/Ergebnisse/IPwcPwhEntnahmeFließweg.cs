/*
 * Extends the withdrawal flow path with results for PWC and PWH draws: nullable volumes, tapping
 * flow, ejection time, comfort class per VDI 6003 and the ejection-time calculation mode, all
 * settable so they can be filled after construction, plus methods for the PWH ejection time and
 * the fixture pressure loss.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface IPwcPwhEntnahmeFließweg : IEntnahmeFließweg
    {
        Volumen? NichtZirkulierendesPwcPwhVolumen { get; set; }
        Volumen? ZuSpülendesPwcVolumen { get; set; }
        Volumenstrom? ZapfVolumenstrom { get; set; }
        TimeSpan? Austoßzeit { get; set; }
        TimeSpan GetAusstoßzeitPwh();

        /// <summary>
        /// Settable list of further flow paths of this kind that lead to the same consumer.
        /// </summary>
        IEnumerable<IPwcPwhEntnahmeFließweg> WeitereFließwegeZumSelbenVerbraucher { get; set; }

        AnforderungsstufeNachVdi6003? Komfortklasse { get; set; }
        DruckVerlust GetApparateDruckverlust();
        AusstoßzeitBerechnungsArt AusstoßzeitBerechnungsArt { get; set; }
    }
}
