using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Material.Articles;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Extensions;

namespace Talrovel.Core.Hydraulic.Heizung
{
    /// <summary>
    /// Registers the heating trade once per process; the static constructor builds the single
    /// Gewerk instance that all callers share.
    /// </summary>
    public static class HeizungsGewerk
    {
        public static Gewerk Gewerk { get; }

        /// <summary>
        /// Runs once before the first access to Gewerk, so every component definition below is
        /// created exactly once and reused.
        /// </summary>
        static HeizungsGewerk()
        {
            // The component group is orientation-independent and stored lying; its default article
            // and material type is the single pair given here, used where no other article is
            // chosen.
            var bauteilGruppe = BauteilGruppeErstellung.Create(
                "Heizung", Bauteilart.NichtArmaturBauteil, ausrichtung: Ausrichtung.RichtungsunabhängigBauteil,
                lagerung: Lagerung.Liegend, standardArtikelUndMaterialtyp: new[] { (Bezeichnung.DIN_EN_1057_R220Bogenstück90Grad45Typ, MaterialtypKatalog.DIN_EN_1057_R220Bogenstück) },
                bauteile: new IBauteilDefinition[]
                {
					new WandreguliererDefinition(),
                    new TemperaturFühlerAmHeizkörperDefinition(),
                    new RücklaufverschraubungDefinition(),
                    new StrangregulierventilDefinition(),
                    new ThermostatventilDefinition(),
                    new EinzelverbraucherRegulierventilDefinition(),
                    new HeizflächenDefinition(),
                    new Starter1Definition(),
                    new KesselDefinition(),
                    new SolarwärmetauscherDefinition(),
                    new WärmepumpeDefinition(),
                    new StarterPufferDefinition(),
                    new AbsperrventilDefinition(),
                    new SicherungseinrichtungDefinition(),
                    new KesselpumpeDefinition(),
                    new StarterUpteDefinition(),
                    new PufferDefinition(),
                    new AbsperrklappeDefinition(),
                    new BatterieventilDefinition(),
                    new SolarpumpeDefinition(),
                    new AbscheiderDefinition(),
                    new MembranausdehnungsgefaessDefinition(),
                    new EinbauventilDefinition(),
                    new RüttelsichererRücklaufanschlusskombinationDefinition(),
                    new StellventilDefinition(),
                    new RücklaufverschraubungMitMotorventilundArmaturengruppeDefinition(),
                    new RücklaufverschraubungMitMotorventilDefinition(),
                    new TemperaturFühlerAnTeilstreckeDefinition(),
                    new RücklaufverschraubungMitMotorventilUndTrinkwasserWWKombiDefinition(),
                    new RücklaufverschraubungMitMotorventilUndTrinkwasserHeizungsventilkombiDefinition(),
                    new ventilkombinationDefinition(),
                    new InstallationswandFußbodenheizungDefinition(),
                    new RaumtemperaturReglerDefinition(),
                    new StrangregulierventilMitMotorventilUndRaumtemperaturreglerDefinition(),
                    new FünffachTeileinheitDefinition(),
                    new HeizkreisverteilerDefinition(),
                    new RücklaufverschraubungMitArmaturengruppeDefinition(),
                    new RücklaufverschraubungMitMotorventilTrinkwasserWWKombiSolarkreiskombiDefinition(),
                    new SicherheitseinrichtungDefinition(),
                    new ElektroheizungDefinition(),
                });

            // The trade is valid from its start date onward with no end, and holds only this one
            // component group.
            var heizungsGewerk = new Gewerk(
                gültigkeit: Range<DateTime>.AllFrom(new DateTime(2014, 12, 17)),
                bauteilGruppen: new BauteilGruppe[] { bauteilGruppe },
                defaultModulUppPositions: new List<IPositionDefinition>() {new Teilsumme("HZG002", "Rücklaufverschraubung deltamodul"),new Teilsumme("HZG003", "TWW-Anschlusskombination deltamodul") });

            Gewerk = heizungsGewerk;
        }
    }
}
