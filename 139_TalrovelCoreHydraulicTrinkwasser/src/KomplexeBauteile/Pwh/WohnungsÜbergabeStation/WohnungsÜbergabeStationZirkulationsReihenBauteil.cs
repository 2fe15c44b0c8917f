/*
 * A series part for the return path. Its constructor builds a circulation pump, a check valve and
 * a return apparatus and chains them in that order. The pump's inlet is the external return
 * connection and the apparatus outlet is the internal one. Both are found again by name in the
 * inherited Anschlüsse collection, and the representative is the apparatus's representative.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation
{
    [Serializable]
    public class WohnungsÜbergabeStationZirkulationsReihenBauteil : ReihenBauteil
    {
        public readonly ApparatAlsUnterBauteil PwhcEinbauteil;
        public readonly Pumpe Pumpe;

        /// <summary>
        /// These names serve as keys for the lookups below, so they must match the names given to
        /// the connections in the constructor.
        /// </summary>
        private const string NameExternerAnschluss = "PWH_C";
        private const string NameInternerAnschluss = "PWH_C_out";

        /// <summary>
        /// Each access looks the connection up by name in the inherited collection.
        /// </summary>
        public Anschluss ExternerPwhcAnschluss => Anschlüsse[NameExternerAnschluss];
        public Anschluss InternerPwhcAnschluss => Anschlüsse[NameInternerAnschluss];


        public WohnungsÜbergabeStationZirkulationsReihenBauteil()
        {
            // Trinkwasserpumpe für Zirkulationskreis
            Pumpe = new TrinkwasserPumpe(
                new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Einlass, Medium = Medium.Zirkulationswasser, Name = NameExternerAnschluss },
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Auslass, Medium = Medium.Zirkulationswasser, Name = "pumpe_out" }
                ))
            { Name = "Wohnungsübergabestation-Pumpe" };

            var rückflussverhinderer = new Rückflussverhinderer();

            PwhcEinbauteil = new ApparatAlsUnterBauteil("PWH-C mit Pumpe",
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Einlass, Medium = Medium.Zirkulationswasser, Name = "PWH_C_in" },
                    new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.Auslass, Medium = Medium.Zirkulationswasser, Name = NameInternerAnschluss }
                ))

            { Name = "Wohnungsübergabestation-Pwhc" };

            // The array order sets the series order: pump, then check valve, then apparatus. This
            // puts PWH_C on the pump at one end and PWH_C_out on the apparatus at the other.
            Einbauteile = new BauteilMitZweiAnschlüssen[] { Pumpe, rückflussverhinderer, PwhcEinbauteil };
        }

        public override Einbauteil Repräsentant => PwhcEinbauteil.Repräsentant;
    }
}
