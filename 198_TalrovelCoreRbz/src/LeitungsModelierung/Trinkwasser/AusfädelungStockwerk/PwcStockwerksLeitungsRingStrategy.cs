/*
 * Builds the floor run for PWC consumers on layer DEND_TW as a ring, with supply and return
 * sections at separate configured heights. The ordering comes from StockwerksLeitungsRingStrategy
 * and the path shape from the variant chosen by AnbindeTypPwc.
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
    public class PwcStockwerksLeitungsRingStrategy : StockwerksLeitungsRingStrategy
    {
        public override string PipeLayer => "DEND_TW";

        protected override StockwerksleitungsErgebnis CreateConnectionPathsIntern(CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            var stockwerksleitungsErgebnis = new StockwerksleitungsErgebnis();
            // AnbindungsReihenfolge must already be built by the base strategy; the variant turns
            // it into path points plus start and end points, which are copied unchanged into the
            // result.
            var anbindeVarianteErgebnis = AnbindeVariantenProvider.GetAnbindeVariante(rbzConfig.Trinkwasser.Stockwerk.AnbindeTypPwc).GetAnbindeTypErgebnis(AnbindungsReihenfolge, PipeLayer, roomBoundingBox.MinYPos, rbzConfig);

            stockwerksleitungsErgebnis.Layer = PipeLayer;
            stockwerksleitungsErgebnis.EinzelanschlussPathts = anbindeVarianteErgebnis.PathPoints;
            stockwerksleitungsErgebnis.StartPathPoint = anbindeVarianteErgebnis.StartPoint;
            stockwerksleitungsErgebnis.EndPathPoint = anbindeVarianteErgebnis.EndPoint;

            return stockwerksleitungsErgebnis;
        }

        protected override void CreateLeitungsAbschnitte(RbzConfig rbzConfig)
        {
            VersorgungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwc, PipeLayer);
            // Both sections use the PWC layer and differ only in height, taken in centimetres from
            // AnbindeHöhePwc and RückführungsHöhePwc.
            RückführungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.RückführungsHöhePwc, PipeLayer);
        }

        public override bool IsMatchingStrategy(string curLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp)
        {
            // Same layer checks as the direct PWC strategies, so only the system values below
            // separate this strategy from them.
            if (curLayer != PipeLayer)
                return false;

            if (!relevanteLayer.Contains(PipeLayer))
                return false;

            // Both the Lorrivan and RingTStück system types use this ring layout.
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.Lorrivan
                || rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.RingTStück;
        }
    }
}
