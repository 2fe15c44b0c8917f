/*
 * Builds the hot-water shaft branch-off together with its circulation return line.
 * IsMatchingStrategy accepts a DEND_TWW run for a shaft connection when the circulation layer
 * DEND_TWZ is among the relevant layers and the hot-water line system is Zirkulation.
 * CreateAusfädelungsConnectionPaths then draws two chains. The supply line on DEND_TWW runs
 * through the valve series up to AusfädelungsYPosition1. The circulation line on DEND_TWZ runs
 * through a regulating valve symbol up to AusfädelungsYPosition2 and ends at the separate riser
 * StrangXPositionPwhc. The shutoff and the meter come from the hot-water armature configuration.
 */
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungSchacht
{
    public class PwhcSchachtZirkulationsStrategy : SchachtRingStrategy
    {
	    public override string PipeLayer => "DEND_TWW";
	    /// <summary>
	    /// Layer of the circulation line. IsMatchingStrategy checks it, and the second chain and
	    /// its valve symbol are drawn on it.
	    /// </summary>
	    public string ZirkulationsLayer => "DEND_TWZ";

		protected override double StandardAusfädelungsYPosition => 1.85;

		protected override double AlternativAusfädelungsYPosition => 2.35;


		/// <summary>
		/// Heights for the circulation branch, each 0.1 above the supply heights: 1.95 against 1.85
		/// and 2.45 against 2.35.
		/// </summary>
		protected override double? StandardAusfädelungsYPositionPwhc => 1.95;

		protected override double? AlternativAusfädelungsYPositionPwhc => 2.45;
		protected override double ShaftDistanceRight => 0.45;

		protected override double ShaftDistanceLeft => 0.6;

		protected override double? AlternativShaftDistanceRight => 0.3;

		protected override double? AlternativShaftDistanceLeft => 0.75;
		
        public override bool IsZirkulationsStrategy => true;

        public override bool IsMatchingStrategy(string currentLayer, IEnumerable<string> relevanteLayer, RbzConfig rbzConfig)
        {
            if (rbzConfig.Trinkwasser.Versorgung.Versorgungsanbindung != Versorgungsanbindung.Schacht)
                return false;
            if (currentLayer != PipeLayer)
                return false;
            // Unlike the other strategies in this folder, this check looks for the circulation
            // layer instead of PipeLayer among the relevant layers. The strategy therefore applies
            // only when a DEND_TWZ line is present.
            if (!relevanteLayer.Contains(ZirkulationsLayer))
                return false;
            return rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.PwhLeitungsSystem == PwhLeitungsSystem.Zirkulation;
        }

        protected override Absperrung GetAbsperrung(RbzConfig rbzConfig) => rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Absperrung;

        protected override bool HasZähler(RbzConfig rbzConfig) => rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.Zähler;
        
        protected override List<CntPathPoint> CreateAusfädelungsConnectionPaths(SideParameter sideParameter, CntBoundingBox roomBoundingBox, RbzConfig rbzConfig)
        {
            var result = new List<CntPathPoint>();

            var absperrung = GetAbsperrung(rbzConfig);
            var hasZähler = HasZähler(rbzConfig);


            var entityLineStartY = roomBoundingBox.MinYPos; //der Versorgung
            // The valve symbol sits at AusfädelungsXPosition2 and spans the 0.2 below
            // AbsperrAnschlussTopYPosition, measured from MinYPos. With that top at T, its
            // position, next-child and bottom points lie at T − 0.2, T − 0.1 and T, and the symbol
            // is rotated by 90.
            var posSymbolZirkulationsRegulierventil = new Point3d(sideParameter.AusfädelungsXPosition2, entityLineStartY + AbsperrAnschlussTopYPosition - 0.2, 0);
            var posSymbolZirkulationsRegulierventilNextChild = new Point3d(sideParameter.AusfädelungsXPosition2, entityLineStartY + AbsperrAnschlussTopYPosition - 0.1, 0);
            var posSymbolZirkulationsRegulierventilBottom = new Point3d(sideParameter.AusfädelungsXPosition2, entityLineStartY + AbsperrAnschlussTopYPosition, 0);


            // On a two-sided layout the supply chain starts at EndPointSide2, which must have a
            // value, and the circulation chain starts at EndPointSide1. A separate straight supply
            // line joins StartPointSide1 to StartPointSide2.
            if (sideParameter.HasComponentsOnBothSides)
            {
                var anschlussPointSide1 = new CntPathPoint(sideParameter.EndPointSide2.Value, PipeLayer);

                var ausfädelungsStart1 = anschlussPointSide1.LinkHorizontalMovedTo(sideParameter.AusfädelungsXPosition1); //Richtung Absperrung
                var ausfädelungsEnd1 = CreateArmaturenReihenschaltung(ausfädelungsStart1, roomBoundingBox, PipeLayer, hasZähler, absperrung) //Absperrarmatur
                    .LinkVerticalMovedTo(sideParameter.AusfädelungsYPosition1); // Richtung Leitungsgerät
                var strangEnd1 = ausfädelungsEnd1.LinkHorizontalMovedTo(sideParameter.StrangXPosition); // zurück zum entsprechenden Strang
                strangEnd1.IsStopPoint = true;
                // The stop point's direction comes from the horizontal step between the top of the
                // rise and the riser position.
                strangEnd1.Direction = TryGetHorizontalDirection(strangEnd1.Position, ausfädelungsEnd1.Position);
                result.Add(anschlussPointSide1);


                var anschlussPointSide2 = new CntPathPoint(sideParameter.EndPointSide1, ZirkulationsLayer);

                var ausfädelungsStart2 = anschlussPointSide2.LinkHorizontalMovedTo(sideParameter.AusfädelungsXPosition2);
                var ausfädelungsPathSymbol2 = new CntPathSymbol(posSymbolZirkulationsRegulierventil,
                    posSymbolZirkulationsRegulierventilNextChild,
                    posSymbolZirkulationsRegulierventilBottom,
                    GetZirkulationsRegulierventil(rbzConfig),
                    ZirkulationsLayer,
                    "DEND_OBJ_TW",
                    rotation: 90);

                // The valve symbol is linked directly as the next point, so the vertical run that
                // follows starts at the valve.
                ausfädelungsStart2.NextPathPoint = ausfädelungsPathSymbol2;
                // This sets IsStopPoint on the last point of the chain and discards the result.
                // That point lies at StrangXPositionPwhc, which must have a value.
                _ = ausfädelungsPathSymbol2
                    .LinkVerticalMovedTo(sideParameter.AusfädelungsYPosition2)
                    .LinkHorizontalMovedTo(sideParameter.StrangXPositionPwhc.Value)
                    .IsStopPoint = true;

                result.Add(anschlussPointSide2);



                //eigentliche Linien
                var strangStart1 = new CntPathPoint(sideParameter.StartPointSide1, PipeLayer);
                // StartPointSide2 must have a value on this branch.
                Point3d posStrangStart2 = sideParameter.StartPointSide2.Value;
                strangStart1.LinkMovedTo(posStrangStart2);
                result.Add(strangStart1);
            }
            //links im CAD aber rechts im Bauplan
            else
            {
                // On a one-sided layout the supply chain starts at StartPointSide1 instead of an
                // end point, and no separate straight line is added.
                var strangStart1 = new CntPathPoint(sideParameter.StartPointSide1, PipeLayer);
                var ausfädelungsStart1 = strangStart1.LinkHorizontalMovedTo(sideParameter.AusfädelungsXPosition1);
                var ausfädelungsEnd1 = CreateArmaturenReihenschaltung(ausfädelungsStart1, roomBoundingBox, PipeLayer, hasZähler, absperrung) //Absperrarmatur
                    .LinkVerticalMovedTo(sideParameter.AusfädelungsYPosition1);
                var strangEnd1 = ausfädelungsEnd1.LinkHorizontalMovedTo(sideParameter.StrangXPosition);
                strangEnd1.IsStopPoint = true;
                strangEnd1.Direction = TryGetHorizontalDirection(strangEnd1.Position, ausfädelungsEnd1.Position);

                result.Add(strangStart1);


                var anschlussPointSide2 = new CntPathPoint(sideParameter.EndPointSide1, ZirkulationsLayer);
                // The assignment expression yields the new symbol, so aufädelungsPathSymbol2
                // refers to the valve symbol and not to the horizontal point it is attached to.
                // The chain below therefore continues from the symbol, as in the two-sided case.
                var aufädelungsPathSymbol2 = anschlussPointSide2.LinkHorizontalMovedTo(sideParameter.AusfädelungsXPosition2)
                    .NextPathPoint = new CntPathSymbol(posSymbolZirkulationsRegulierventil,
                        posSymbolZirkulationsRegulierventilNextChild,
                        posSymbolZirkulationsRegulierventilBottom,
                        GetZirkulationsRegulierventil(rbzConfig),
                        ZirkulationsLayer,
                        "DEND_OBJ_TW",
                        rotation: 90);

                _ = aufädelungsPathSymbol2
                    .LinkVerticalMovedTo(sideParameter.AusfädelungsYPosition2)
                    .LinkHorizontalMovedTo(sideParameter.StrangXPositionPwhc.Value)
                    .IsStopPoint = true;

                result.Add(anschlussPointSide2);
            }

            // On a two-sided layout the list holds three chains: supply, circulation and the
            // straight supply line. On a one-sided layout it holds two: supply and circulation.
            return result;
        }
    }
}
