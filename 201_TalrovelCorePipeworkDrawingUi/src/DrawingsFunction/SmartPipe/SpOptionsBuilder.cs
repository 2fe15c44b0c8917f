/*
 * Turns the connection options chosen for a trade into SmartPipe options. These are an ordered
 * list of connection strategies and, for drainage only, the pipe layers that may be chamfered.
 * ConnectComponentsService calls this before running SmartPipe and stops when it gets null.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.SmartPipe.Model;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.SmartPipe
{
    internal class SpOptionsBuilder
    {
        /// <summary>
        /// The strategies follow the trade's selected connection type, each ending in a plain branch pipe; drainage pipes
        /// are chamfered. Null when the selected type is "no connection".
        /// </summary>
        public SpOptions CreateSpOptions(BauteilAnbindungsOptionen bauteilAnbindungsOptionen, GewerkId gewerkId,
                                         double? matchingLineSearchRadius, bool entferneLeitungVorErsterFase)
        {
            // Stays null for every trade but AW, so no layers are marked chamferable there.
            List<string> chamferableLayers = null;
            SpAnbindungsStrategie[] strategien;
            switch (gewerkId)
            {
                case GewerkId.TW:
                    // The tee choices list the matching tee strategy before Stichleitung.
                    // Doppelwandscheibe and Thermotrenner share one list: Einbauteil, then
                    // AlternativEinbauteil, then Stichleitung. Any other drinking-water value gets
                    // Stichleitung alone.
                    switch (bauteilAnbindungsOptionen.SelectedAnbindeTypTrinkwasser)
                    {
                        case SpAnbindeTypTrinkwasser.KeineAnbindung:
                            return null;
                        case SpAnbindeTypTrinkwasser.TstückDurchgang:
                            strategien = new[] { SpAnbindungsStrategie.TstückDurchgang, SpAnbindungsStrategie.Stichleitung };
                            break;
                        case SpAnbindeTypTrinkwasser.TstückAbgang:
                            strategien = new[] { SpAnbindungsStrategie.TstückAbgang, SpAnbindungsStrategie.Stichleitung };
                            break;
                        case SpAnbindeTypTrinkwasser.Doppelwandscheibe:
                        case SpAnbindeTypTrinkwasser.Thermotrenner:
                            strategien = new[] { SpAnbindungsStrategie.Einbauteil, SpAnbindungsStrategie.AlternativEinbauteil, SpAnbindungsStrategie.Stichleitung };
                            break;
                        default:
                            strategien = new[] { SpAnbindungsStrategie.Stichleitung };
                            break;
                    }
                    break;

                case GewerkId.AW:
                    if (bauteilAnbindungsOptionen.SelectedAnbindeTypAbwasser == SpAnbindeTypAbwasser.KeineAnbindung)
                    {
                        return null;
                    }

                    strategien = new[] { SpAnbindungsStrategie.Stichleitung };
                    // Every pipe layer of the AW trade is collected anew on each call and marked
                    // chamferable.
                    chamferableLayers = LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId.AW, false)
                                                     .Where(l => l.IsPipeLayer)
                                                     .Select(l => l.CadLayerID)
                                                     .ToList();
                    break;

                case GewerkId.HZ:
                    // Heating ignores the selected options and never yields null.
                    strategien = new[] { SpAnbindungsStrategie.Einbauteil, SpAnbindungsStrategie.Stichleitung };
                    break;

                default:
                    // Any other trade, HH included, gets only Stichleitung and never null.
                    strategien = new[] { SpAnbindungsStrategie.Stichleitung };
                    break;
            }

            return new SpOptions(strategien, matchingLineSearchRadius, chamferableLayers, entferneLeitungVorErsterFase);
        }
    }
}
