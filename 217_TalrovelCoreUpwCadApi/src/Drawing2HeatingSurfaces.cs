/*
 * Converts the heating-surface entities of a CAD drawing into heatingSurface objects of the
 * exchange model. ExtractHeatingSurfaces selects the entities, picks a target type for each one
 * and passes the pair to a converter. The converters form a chain: each one first calls the next
 * more general converter and then fills its own fields, ending at ConvertConsumer. No state is
 * shared between calls, and each target object is filled once and then collected into the result
 * array.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Api.HeatingSurfaces;
using Talrovel.Api.Upw;
using Talrovel.Common.DomainTypes;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Upw.CadApi
{
    public static class Drawing2HeatingSurfaces
    {
        /// <summary>
        /// Returns the wrapper even when no entity qualifies, in which case its heatingSurface
        /// array is empty; the array keeps the enumeration order of the repository.
        /// </summary>
        public static heatingSurfaces ExtractHeatingSurfaces(this IDrawing drawing)
        {

            // Only entities whose Zugeordnet flag is true are exported; all others are skipped
            // silently.
            IEnumerable<HeizflaechenBasisEntity> heizflaechenEntities = drawing.GetEntityRepository().GetEntities()
                .OfType<HeizflaechenBasisEntity>()
                .Where(hf => hf.Zugeordnet);

            List<heatingSurface> heatingSurfaces = new List<heatingSurface>();

            foreach (HeizflaechenBasisEntity heizflaechenEntity in heizflaechenEntities)
            {
                heatingSurface heatingSurface;
                if (heizflaechenEntity is HeizkoerperEntity radiator)
                {
                    heatingSurface = new valveRadiator();
                    // The cast always succeeds because the object was created on the line above.
                    ConvertValveRadiator(radiator, (valveRadiator)heatingSurface);
                }
                else
                {
                    // Any entity that is not a HeizkoerperEntity becomes a panelHeating, even when
                    // it is not a FlaechenheizungEntity.
                    heatingSurface = new panelHeating();
                    if (heizflaechenEntity is FlaechenheizungEntity panelHeatingEntity)
                    {
                        ConvertPanelHeating(panelHeatingEntity, (panelHeating)heatingSurface);
                    }
                    else
                    {
                        // Only the shared surface and consumer fields are filled here, so the
                        // panel-specific fields of this panelHeating keep their default values.
                        ConvertHeatingSurface(heizflaechenEntity, heatingSurface);
                    }
                }
                heatingSurfaces.Add(heatingSurface);
            }

            return new heatingSurfaces { heatingSurface = heatingSurfaces.ToArray() };

        }

        /// <summary>
        /// Fills the radiator fields through ConvertRadiator first, then adds the three valve
        /// fields that only valveRadiator has.
        /// </summary>
        private static void ConvertValveRadiator(HeizkoerperEntity heizkoerperEntity, valveRadiator valveRadiator)
        {
            ConvertRadiator(heizkoerperEntity, valveRadiator);

            valveRadiator.valveManufacturer = heizkoerperEntity.VentilHersteller;
            valveRadiator.valveRevisionDate = heizkoerperEntity.VentilRevisionsDatum;
            valveRadiator.valveTgaNumber = heizkoerperEntity.VentilTgaNummer;
        }


        private static void ConvertRadiator(HeizkoerperEntity heizkoerperEntity, radiator radiator)
        {
            ConvertHeatingSurface(heizkoerperEntity, radiator);

            radiator.bdhManufacturer = heizkoerperEntity.BDHHersteller;
            radiator.bdhProduct = heizkoerperEntity.BDHProdukt;
            radiator.bdhArticleNumber = heizkoerperEntity.BDHArtikelnummer;
            radiator.length = heizkoerperEntity.Laenge;
            // width takes the entity's Tiefe value, while length and height come from Laenge and
            // Hoehe.
            radiator.width = heizkoerperEntity.Tiefe;
            radiator.height = heizkoerperEntity.Hoehe;
            radiator.massFlow = heizkoerperEntity.Massenstrom;
            radiator.massFlowPart = heizkoerperEntity.Massenstromanteil;
        }



        private static void ConvertHeatingSurface(HeizflaechenBasisEntity heizflaechenBasisEntity, heatingSurface surface)
        {
            ConvertConsumer(heizflaechenBasisEntity, surface);

            surface.description = heizflaechenBasisEntity.Beschreibung;
            // number is the whole HeizflaechenNummer as text, while floor, housingUnit and
            // roomNumber copy its separate parts.
            surface.number = heizflaechenBasisEntity.HeizflaechenNummer.ToString();
            surface.floor = heizflaechenBasisEntity.HeizflaechenNummer.Etage;
            surface.housingUnit = heizflaechenBasisEntity.HeizflaechenNummer.Einheit;
            surface.roomNumber = heizflaechenBasisEntity.HeizflaechenNummer.RaumNummer;
            surface.type = heizflaechenBasisEntity.HeizflaechenTyp.ToString();
            surface.room = heizflaechenBasisEntity.RaumBezeichnung;
        }




        private static void ConvertConsumer(HeizflaechenBasisEntity heizflaechenBasisEntity, heatingConsumer consumer)
        {
            // The entity's Handle becomes the consumer id.
            consumer.id = heizflaechenBasisEntity.Handle;
            consumer.documentId = heizflaechenBasisEntity.HeizflaechenNummer.RootDocument.ToString();
            consumer.documentName = heizflaechenBasisEntity.HeizlastDokumentname;
            consumer.index = heizflaechenBasisEntity.HeizflaechenNummer.HeizflaechenIndex;
            consumer.fixFlowTemperature = heizflaechenBasisEntity.Vorlauftemperatur;
            // The return temperature is derived rather than read: the flow temperature minus
            // Spreizung, so 55 and 10 give 45.
            consumer.fixReturnTemperature = heizflaechenBasisEntity.Vorlauftemperatur - heizflaechenBasisEntity.Spreizung;
            consumer.power = heizflaechenBasisEntity.Leistung;
            consumer.volume = heizflaechenBasisEntity.Wasserinhalt;
        }


        private static void ConvertPanelHeating(FlaechenheizungEntity flaechenheizungEntity, panelHeating panelHeating)
        {
            ConvertHeatingSurface(flaechenheizungEntity, panelHeating);

            panelHeating.heatingCircuitLength = flaechenheizungEntity.HeizkreisLaenge;
            panelHeating.innerDiameter = flaechenheizungEntity.Innendurchmesser;
            panelHeating.preasureLoss = flaechenheizungEntity.Druckverlust;
            panelHeating.divisionStayZone = flaechenheizungEntity.TeilungAufenthaltszone;
            panelHeating.divisionBorderZone = flaechenheizungEntity.TeilungRandzone;
            panelHeating.areaStayZone = flaechenheizungEntity.FlaecheAufenthaltszone;
            // The flag is true only for a positive area, so an area of zero or less is marked as
            // not specified.
            panelHeating.areaStayZoneSpecified = flaechenheizungEntity.FlaecheAufenthaltszone > 0;
            // The border-zone area is computed as TeilungRandzone divided by 1000.0, which makes
            // the result a double, times LaengeRandzone; for example, 100 and 25 give 0.1 * 25 =
            // 2.5.
            panelHeating.areaBorderZone = flaechenheizungEntity.TeilungRandzone / 1000.0 * flaechenheizungEntity.LaengeRandzone;
            panelHeating.areaBorderZoneSpecified = panelHeating.areaBorderZone > 0;
        }




    }
}
