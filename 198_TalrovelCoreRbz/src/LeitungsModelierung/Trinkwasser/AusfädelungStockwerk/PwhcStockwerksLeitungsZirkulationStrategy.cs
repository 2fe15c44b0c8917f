/*
 * Builds the floor run for PWH consumers on layer DEND_TWW, with a return section on layer
 * DEND_TWZ, and is selected when the PWH system is Zirkulation. It reuses the ring ordering from
 * StockwerksLeitungsRingStrategy, then marks the last connected consumer with the side where
 * circulation attaches. That side comes either from the configured supply direction or from the
 * direction passed in, depending on how the supply is connected. Path creation follows the variant
 * chosen by AnbindeTypPwh.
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
    public class PwhcStockwerksLeitungsZirkulationStrategy : StockwerksLeitungsRingStrategy
    {
        public override string PipeLayer => "DEND_TWW";

        protected override StockwerksleitungsErgebnis CreateConnectionPathsIntern(CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            var stockwerksleitungsErgebnis = new StockwerksleitungsErgebnis { Layer = PipeLayer };
            var anbindeVarianteErgebnis = AnbindeVariantenProvider.GetAnbindeVariante(rbzConfig.Trinkwasser.Stockwerk.AnbindeTypPwh).GetAnbindeTypErgebnis(AnbindungsReihenfolge, PipeLayer, roomBoundingBox.MinYPos, rbzConfig);

            stockwerksleitungsErgebnis.EinzelanschlussPathts = anbindeVarianteErgebnis.PathPoints;
            stockwerksleitungsErgebnis.StartPathPoint = anbindeVarianteErgebnis.StartPoint;
            stockwerksleitungsErgebnis.EndPathPoint = anbindeVarianteErgebnis.EndPoint;
            
            return stockwerksleitungsErgebnis;
        }

        protected override void CreateLeitungsAbschnitte(RbzConfig rbzConfig)
        {
            VersorgungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.AnbindeHöhePwh, PipeLayer);
            // The return section sits on DEND_TWZ instead of PipeLayer, which matches the layer
            // IsMatchingStrategy looks for.
            RückführungsLeitung = new StockwerksLeitungsabschnitt(rbzConfig.Trinkwasser.Stockwerk.RückführungsHöhePwh, "DEND_TWZ");
        }

        protected override void CreateAnbindungsReihenfolge(List<CntComponent> cntComponents, CntDirection versorgungsRichtung, RbzConfig rbzConfig)
        {
            // The base ordering must run first; only its last entry is changed here.
            base.CreateAnbindungsReihenfolge(cntComponents, versorgungsRichtung, rbzConfig);

            // Null when no consumer was connected; every branch below then skips the assignment.
            var anbindungsInfoLastOrDefault = AnbindungsReihenfolge.LastOrDefault();

            switch (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung)
            {
                case Versorgungsanbindung.DeckeDirekt:
                {
                    // For DeckeDirekt the side follows the configured Versorgungsrichtung: Links
                    // and Thermisch give Left, Rechts gives Right, and any other value leaves
                    // ZirkPosition unchanged.
                    if ((rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung == Versorgungsrichtung.Links ||
                         rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung == Versorgungsrichtung.Thermisch) &&
                        anbindungsInfoLastOrDefault != null)
                    {
                        anbindungsInfoLastOrDefault.ZirkPosition = ZirkPositionType.Left;
                        return;
                    }

                    if (rbzConfig.Trinkwasser.Versorgung.Versorgungsrichtung == Versorgungsrichtung.Rechts &&
                        anbindungsInfoLastOrDefault != null)
                    {
                        anbindungsInfoLastOrDefault.ZirkPosition = ZirkPositionType.Right;
                        return;
                    }

                    break;
                }
                case Versorgungsanbindung.Schacht:
                {
                    // For Schacht the side follows the versorgungsRichtung argument instead of the
                    // configuration; any other direction leaves ZirkPosition unchanged.
                    if (versorgungsRichtung == CntDirection.Left && anbindungsInfoLastOrDefault != null)
                    {
                        anbindungsInfoLastOrDefault.ZirkPosition = ZirkPositionType.Left;
                        return;
                    }

                    if (versorgungsRichtung == CntDirection.Right && anbindungsInfoLastOrDefault != null)
                    {
                        anbindungsInfoLastOrDefault.ZirkPosition = ZirkPositionType.Right;
                        return;
                    }

                    break;
                }
                default:
                    {
                        // Any other Versorgungsanbindung throws, even when the order is empty.
                        throw new System.NotImplementedException();
                    }
            }
        }

        public override bool IsMatchingStrategy(string curLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig, ZirkulationsAnbindungsTyp zirkulationsAnbindungsTyp)
        {
            // Checks for DEND_TWZ among the relevant layers rather than PipeLayer, because the
            // return section is placed on DEND_TWZ.
            if (curLayer != PipeLayer || !relevanteLayer.Contains("DEND_TWZ"))
                return false;

            // RingSeite is refused here and accepted by the PWH ring strategy instead.
            if (zirkulationsAnbindungsTyp == ZirkulationsAnbindungsTyp.RingSeite)
            {
                return false;
            }
            
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Zirkulation;
        }
    }
}
