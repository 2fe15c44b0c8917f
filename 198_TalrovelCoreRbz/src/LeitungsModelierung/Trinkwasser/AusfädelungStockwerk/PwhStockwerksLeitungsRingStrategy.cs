/*
 * Builds the floor run for PWH consumers on layer DEND_TWW as a ring, with supply and return
 * sections at the configured PWH heights. The ordering comes from StockwerksLeitungsRingStrategy
 * and the paths from the variant chosen by AnbindeTypPwh.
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
    public class PwhStockwerksLeitungsRingStrategy : StockwerksLeitungsRingStrategy
    {
        public override string PipeLayer => "DEND_TWW";

        protected override StockwerksleitungsErgebnis CreateConnectionPathsIntern(CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            var stockwerksleitungsErgebnis = new StockwerksleitungsErgebnis();
            // The variant reads AnbindungsReihenfolge, so the base ordering must run first; its
            // path points and its start and end points pass straight into the result.
            var anbindeVarianteErgebnis = AnbindeVariantenProvider.GetAnbindeVariante(rbzConfig.Trinkwasser.Stockwerk.AnbindeTypPwh).GetAnbindeTypErgebnis(AnbindungsReihenfolge, PipeLayer, roomBoundingBox.MinYPos, rbzConfig);

            stockwerksleitungsErgebnis.Layer = PipeLayer;
            stockwerksleitungsErgebnis.EinzelanschlussPathts = anbindeVarianteErgebnis.PathPoints;
            stockwerksleitungsErgebnis.StartPathPoint = anbindeVarianteErgebnis.StartPoint;
            stockwerksleitungsErgebnis.EndPathPoint = anbindeVarianteErgebnis.EndPoint;
            
            return stockwerksleitungsErgebnis;
        }

        protected override void CreateLeitungsAbschnitte(RbzConfig rbzConfig)
        {
            VersorgungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwh, PipeLayer);
            // Unlike in the circulation strategy, the return section stays on DEND_TWW rather than
            // on a separate layer.
            RückführungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.RückführungsHöhePwh, PipeLayer);
        }

        public override bool IsMatchingStrategy(string curLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp)
        {
            if (curLayer != PipeLayer)
                return false;

            // Requires DEND_TWW as the current layer and among the relevant layers. The
            // circulation strategy instead checks for DEND_TWZ and refuses RingSeite, which this
            // method accepts whatever the system value.
            if (!relevanteLayer.Contains(PipeLayer))
                return false;

            // RingSeite circulation selects this ring layout even when the system type is not Lorrivan.
            return zirkulationsAnbindungsTyp == ZirkulationsAnbindungsTyp.RingSeite || rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Lorrivan;

        }
    }
}
