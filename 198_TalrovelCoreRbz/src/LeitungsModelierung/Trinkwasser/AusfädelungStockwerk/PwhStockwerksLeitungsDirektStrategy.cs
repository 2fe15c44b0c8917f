/*
 * Builds the floor run for PWH consumers on layer DEND_TWW when the configured PWH system is
 * Direkt. It uses one supply section at AnbindeHöhePwh, the direct ordering of
 * StockwerksLeitungsDirektStrategy, and paths from the variant chosen by AnbindeTypPwh.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungStockwerk
{
    public class PwhStockwerksLeitungsDirektStrategy : StockwerksLeitungsDirektStrategy
    {
        public override string PipeLayer => "DEND_TWW";

        protected override StockwerksleitungsErgebnis CreateConnectionPathsIntern(CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            // Layer is set in the initializer rather than afterwards, with the same effect as in
            // the PWC strategies.
            var stockwerksleitungsErgebnis = new StockwerksleitungsErgebnis { Layer = PipeLayer };
            // Uses the PWH connection type, not the PWC one, and expects AnbindungsReihenfolge to
            // be built already.
            var anbindeVarianteErgebnis = AnbindeVariantenProvider.GetAnbindeVariante(rbzConfig.Trinkwasser.Stockwerk.AnbindeTypPwh).GetAnbindeTypErgebnis(AnbindungsReihenfolge, PipeLayer, roomBoundingBox.MinYPos, rbzConfig);

            stockwerksleitungsErgebnis.EinzelanschlussPathts = anbindeVarianteErgebnis.PathPoints;
            stockwerksleitungsErgebnis.StartPathPoint = anbindeVarianteErgebnis.StartPoint;
            stockwerksleitungsErgebnis.EndPathPoint = anbindeVarianteErgebnis.EndPoint;
            
            return stockwerksleitungsErgebnis;
        }

        protected override void CreateLeitungsAbschnitte(RbzConfig rbzConfig)
        {
            VersorgungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwh, PipeLayer);
            // No return section is created, so every consumer is attached to the supply section.
            RückführungsLeitung = null;
        }

        public override bool IsMatchingStrategy(string curLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp)
        {
            if (curLayer != PipeLayer)
                return false;

            if (!relevanteLayer.Contains(PipeLayer))
                return false;

            // Matches only when both layer checks pass and the PWH system is Direkt.
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Direkt;
        }
    }
}
