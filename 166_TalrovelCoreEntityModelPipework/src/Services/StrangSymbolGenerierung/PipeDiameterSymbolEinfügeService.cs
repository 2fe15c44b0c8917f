/*
 * Redraws pipe diameter symbols for one trade. It reads the trade's display setting from the CAD
 * configuration and erases every existing PipeDiameterEntity on the trade's pipe layers. It then
 * places a new diameter symbol at each riser symbol that references a known pipe, taking diameter
 * and insulation data from a StrangSymbolDatenAbfrageService built over the given sections with
 * flow direction. The symbol's colours and fill follow the display setting, and its position and
 * layer follow the riser symbol's block reference.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Core.CadApi;
    using Talrovel.Core.CadApi.CadFormat;
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.EntityModel.Pipework.Configuration;
    using Talrovel.Core.EntityModel.Pipework.Entities;
    using Talrovel.Core.EntityModel.Pipework.GewerkModel;
    using Talrovel.Core.EntityModel.Pipework.Layermodel;
    using Talrovel.Core.EntityModel.Pipework.StrangSymbole;
    using Talrovel.Core.Hydraulic.Services.Abfragen;
    using Talrovel.Core.Hydraulic.Teilstrecken;

    public class PipeDiameterSymbolEinfügeService
    {
        public void InsertPipeDiameterSymbols(IDrawing drawing, GewerkId gewerkId, CadConfiguration cadConfiguration, IEnumerable<Teilstrecke> teilstreckenMitFließrichtung)
        {
            // A null section list returns before anything is erased, so existing diameter symbols
            // stay untouched.
            if (teilstreckenMitFließrichtung == null)
            {
                return;
            }

            DarstellungStrangSymbol darstellungStrangSymbol = GetGewerksDarstellungStrangSymbol(gewerkId, cadConfiguration);

            var entityRepository = drawing.GetEntityRepository();
            // Only layers flagged as pipe layers of the trade are searched, both for riser symbols
            // and for existing diameter symbols.
            string[] pipeLayerIDs = LogicalLayers.Instance
                .GetGewerkSpecificLayers(gewerkId, false).Where(item => item.IsPipeLayer).Select(item => item.CadLayerID).ToArray();

            var strangSymbole = entityRepository.GetEntities<StrangSymbolEntity>(searchedLayers: pipeLayerIDs).ToArray();

            PipeDiameterEntity[] strangsymboleDurchmesser = entityRepository.GetEntities<PipeDiameterEntity>(searchedLayers: pipeLayerIDs).ToArray();
            foreach (PipeDiameterEntity strangSymbolDurchmesser in strangsymboleDurchmesser)
            {
                strangSymbolDurchmesser.Erase();
            }

            // Erasing happens before this check, so the Ohne setting clears all
            // existing diameter symbols.
            if (darstellungStrangSymbol == DarstellungStrangSymbol.Ohne)
            {
                return;
            }

            var strangSymbolDatenAbfrageService =
                new StrangSymbolDatenAbfrageService(teilstreckenMitFließrichtung);

            foreach (StrangSymbolEntity strangSymbol in strangSymbole)
            {
                // A symbol is skipped if it has no first pipe handle, if its CAD object is not a
                // block reference, or if its first handle yields no data.
                if (!string.IsNullOrEmpty(strangSymbol.PipeHandle1) && strangSymbol.GetCadObject() is CadBlockReference blockRef)
                {
                    StrangSymbolDaten currentStrangSymbolDaten
                        = strangSymbolDatenAbfrageService.TryGetStrangSymbolDaten(strangSymbol.PipeHandle1);
                    if (currentStrangSymbolDaten is null)
                    {
                        continue;
                    }

                    // With a second pipe handle, the larger of the two diameters is drawn. If the
                    // second handle has no data or its diameter is not larger, the first handle's
                    // data stays.
                    if (!string.IsNullOrEmpty(strangSymbol.PipeHandle2))
                    {
                        StrangSymbolDaten strangSymbolDaten
                            = strangSymbolDatenAbfrageService.TryGetStrangSymbolDaten(strangSymbol.PipeHandle2);
                        if (strangSymbolDaten != null && strangSymbolDaten.RohrDurchmesser > currentStrangSymbolDaten.RohrDurchmesser)
                        {
                            currentStrangSymbolDaten = strangSymbolDaten;
                        }
                    }

                    var pipeDiameterSymbol = new PipeDiameterSymbol();

                    var pipeDiameterEntity = new PipeDiameterEntity();
                    pipeDiameterSymbol.DataEntity = pipeDiameterEntity;

                    // Ohne has already returned, so any value other than Schraffiert or Umriss
                    // reaches the exception.
                    if (darstellungStrangSymbol == DarstellungStrangSymbol.Schraffiert)
                    {
                        pipeDiameterSymbol.CadColorOuter = CadColors.WhiteBlack;
                        pipeDiameterSymbol.CadColorInner = CadColors.WhiteBlack;
                        pipeDiameterSymbol.CadColorFill = CadColors.ByLayer;
                        pipeDiameterSymbol.FillInner = true;
                    }
                    else if (darstellungStrangSymbol == DarstellungStrangSymbol.Umriss)
                    {
                        pipeDiameterSymbol.CadColorOuter = CadColors.ByLayer;
                        pipeDiameterSymbol.CadColorInner = CadColors.ByLayer;
                        pipeDiameterSymbol.FillInner = false;
                    }
                    else
                    {
                        throw new NotImplementedException();
                    }

                    pipeDiameterSymbol.Position = blockRef.Position;
                    pipeDiameterSymbol.InnerDiameterInMeter = currentStrangSymbolDaten.RohrDurchmesser.InMeter;

                    // The outer diameter adds the insulation on both sides, e.g. inner 0.05 m with
                    // 0.02 m insulation gives 0.05 + 2 × 0.02 = 0.09 m. Without insulation data,
                    // OuterDiameterInMeter is not assigned here.
                    if (currentStrangSymbolDaten.DämmungsDurchmesser != null)
                    {
                        double dämmungInMeter = currentStrangSymbolDaten.DämmungsDurchmesser.Value.InMeter;
                        pipeDiameterSymbol.OuterDiameterInMeter = pipeDiameterSymbol.InnerDiameterInMeter + (2 * dämmungInMeter);
                    }

                    // Using the riser symbol's layer keeps the diameter symbol on the pipe layer
                    // where the riser symbol was found.
                    pipeDiameterSymbol.Layer = blockRef.LayerID;


                    pipeDiameterSymbol.AddToDrawing(drawing);
                }
            }
        }

        private static DarstellungStrangSymbol GetGewerksDarstellungStrangSymbol(GewerkId gewerkId, CadConfiguration cadConfiguration)
        {
            DarstellungStrangSymbol darstellungStrangSymbol;
            // Only TW, AW and HZ have a configured setting. Any other trade throws
            // NotImplementedException, and the caller hits it before erasing anything.
            switch (gewerkId)
            {
                case GewerkId.TW:
                    darstellungStrangSymbol
                        = cadConfiguration.StrangSymbole.TrinkwasserDarstellungStrangSymbol;
                    break;
                case GewerkId.AW:
                    darstellungStrangSymbol = cadConfiguration.StrangSymbole.AbwasserDarstellungStrangSymbol;
                    break;
                case GewerkId.HZ:
                    darstellungStrangSymbol = cadConfiguration.StrangSymbole.HeizungsDarstellungStrangSymbol;
                    break;
                default:
                    throw new NotImplementedException();
            }

            return darstellungStrangSymbol;
        }
    }
}
