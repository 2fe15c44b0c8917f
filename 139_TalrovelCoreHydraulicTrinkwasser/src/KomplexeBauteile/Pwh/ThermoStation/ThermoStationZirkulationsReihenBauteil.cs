/*
 * Builds the circulation-return series of a thermo station: a pump, a non-return valve and a PWH-C
 * apparatus, in that order. The pump's inlet "PWH_C" is the externally reachable connector, and
 * the apparatus outlet "PWH_C_out" is the internal end. Both are looked up by name in the
 * inherited Anschlüsse collection. The pump and the apparatus are exposed as readonly fields,
 * while the valve is held only in Einbauteile.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation
{
    [Serializable]
    public class ThermoStationZirkulationsReihenBauteil : ReihenBauteil
    {
        public readonly ApparatAlsUnterBauteil PwhcEinbauteil;

        public readonly Pumpe Pumpe;
        /// <summary>
        /// These constants are used both as connector names in the constructor and as lookup keys
        /// in the two properties, so changing one changes both together.
        /// </summary>
        private const string NameExternerAnschluss = "PWH_C";
        private const string NameInternerAnschluss = "PWH_C_out";

        /// <summary>
        /// Erreicht man über den Anschluss 'PWH_C' am ThermoBox. 
        /// </summary>
        /// <remarks>
        /// Siehe 'ThermoStation.ErzeugeReihenBauteil' für die Erzeugung der Topologie.
        /// </remarks>
        public Anschluss ExternerPwhcAnschluss
        {
            get { return Anschlüsse[NameExternerAnschluss]; }
        }

        /// <summary>
        /// Einzige Quelle für AnschlussDaten der ThermoBox-Position (gilt für alle Einbauteile mit interner (nicht-externer) Position).
        /// </summary>
        public Anschluss InternerPwhcAnschluss
        {
            get { return Anschlüsse[NameInternerAnschluss]; }
        }

        public ThermoStationZirkulationsReihenBauteil()
        {
            var anschluss1 = new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Eingang,
                Medium = Medium.PWH_C,
                Name = NameExternerAnschluss
            };
            var anschluss2 = new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Ausgang,
                Medium = Medium.PWH_C,
                Name = "pumpe_out"
            };
            // The pump gets its own connector pair. Its outlet "pumpe_out" is not exposed by any
            // property.
            Pumpe = new TrinkwasserPumpe(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(anschluss1, anschluss2))
            {
                Name = "Thermostation-Pumpe"
            };

            // Created with its default connectors; no reference to it is kept outside Einbauteile.
            var rückflussverhinderer = new Rückflussverhinderer();

            var anschluss3 = new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Eingang,
                Medium = Medium.PWH_C,
                Name = "PWH_C_in"
            };
            var anschluss4 = new TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Ausgang,
                Medium = Medium.PWH_C,
                Name = NameInternerAnschluss
            };
            // Its outlet "PWH_C_out" is the connector returned by InternerPwhcAnschluss.
            var pwhcEinbauteil = new ApparatAlsUnterBauteil(
                    "PWH-C mit Pumpe",
                    new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(anschluss3, anschluss4)
            );
            pwhcEinbauteil.Name = "Thermostation-Pwhc";

            PwhcEinbauteil = pwhcEinbauteil;

            // Anordnung der Bauteile: Pumpe --> Rückflussverhinderer --> PWH-C-Segment
            Einbauteile = new BauteilMitZweiAnschlüssen[]
            {
                Pumpe,
                rückflussverhinderer,
                PwhcEinbauteil
            };
        }

        /// <summary>
        /// The series is represented by the apparatus's own representative, not by the pump or the
        /// valve.
        /// </summary>
        public override Einbauteil Repräsentant => PwhcEinbauteil.Repräsentant;
    }
}
