/*
 * Builds the floor run for PWC consumers on layer DEND_TW when the configured system is Direkt,
 * using the ordering from StockwerksLeitungsDirektStrategy with a supply section only.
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
    public class PwcStockwerksLeitungsDirektStrategy : StockwerksLeitungsDirektStrategy
    {
        public override string PipeLayer => "DEND_TW";

        protected override StockwerksleitungsErgebnis CreateConnectionPathsIntern(CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            var stockwerksleitungsErgebnis = new StockwerksleitungsErgebnis();
            // AnbindeTypPwc chooses the connection variant, which consumes AnbindungsReihenfolge,
            // so the order must be built before this runs; the room's lowest Y is passed as the
            // reference.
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
            // No return section is created: the base ordering assigns only VersorgungsLeitung, and
            // the hygienic subclass replaces this method to create one.
            RückführungsLeitung = null;
        }

        public override bool IsMatchingStrategy(string curLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp)
        {
            if (curLayer != PipeLayer)
                return false;

            if (!relevanteLayer.Contains(PipeLayer))
                return false;

            // Rejects the strategy unless the current layer is DEND_TW, DEND_TW is among the
            // relevant layers and the system is Direkt.
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwc.PwcLeitungsSystem == PwcLeitungsSystem.Direkt;
        }
    }
}
