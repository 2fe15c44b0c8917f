/*
 * Represents a draw-off flow path that also carries comfort class, discharge-time inputs and the
 * other flow paths leading to the same consumer. Pressure loss is always calculated from each
 * section's design case. The hot water discharge time comes from the non-circulating volume and
 * the tap flow rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    [Serializable]
    public class PwcPwhEntnahmeFließweg : EntnahmeFließweg, IPwcPwhEntnahmeFließweg
    {
        public IEnumerable<IPwcPwhEntnahmeFließweg> WeitereFließwegeZumSelbenVerbraucher
        {
            get => _weitereFließwegeZumSelbenVerbraucher;
            // ToArray copies the sequence, so later changes to the source have no effect; a null
            // value throws ArgumentNullException.
            set => _weitereFließwegeZumSelbenVerbraucher = value.ToArray();
        }

        public PwcPwhEntnahmeFließweg(Fließweg fließweg, bool normVolumenströmeVerwenden) : base(fließweg, normVolumenströmeVerwenden)
        {
        }

        public AnforderungsstufeNachVdi6003? Komfortklasse { get; set; }

        public AusstoßzeitBerechnungsArt AusstoßzeitBerechnungsArt { get; set; }

        public Volumen? NichtZirkulierendesPwcPwhVolumen { get; set; }

        public Volumen? ZuSpülendesPwcVolumen { get; set; }

        public Volumenstrom? ZapfVolumenstrom { get; set; }

        public TimeSpan? Austoßzeit { get; set; }

        /// <summary>
        /// It starts empty, so the getter returns an array even before any assignment.
        /// </summary>
        private IPwcPwhEntnahmeFließweg[] _weitereFließwegeZumSelbenVerbraucher = new IPwcPwhEntnahmeFließweg[0];

        public override ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke)
        {
            return teilstrecke.AuslegungsFall;
        }

        public TimeSpan GetAusstoßzeitPwh()
        {
            // Both nullable values must be set. For example, 3 L at 0.25 L/s gives 12 s, and a
            // flow below 0.0001 L/s in magnitude gives TimeSpan.MaxValue instead of a division.
            return Math.Abs(ZapfVolumenstrom.Value.InLtrProSek) < 0.0001d ? TimeSpan.MaxValue : TimeSpan.FromSeconds(NichtZirkulierendesPwcPwhVolumen.Value.InLtr / ZapfVolumenstrom.Value.InLtrProSek);
        }
    }
}
