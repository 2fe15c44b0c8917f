/*
 * Base for the drinking-water branching strategies. It declares the abstract entry point that
 * builds a branching result and the layer and configuration test that selects a strategy.
 * CreateArmaturenReihenschaltung appends an optional meter symbol and then an optional shutoff
 * symbol to a path point, as a vertical chain measured down from AbsperrAnschlussTopYPosition
 * above the room's bottom edge. It returns the new tail of the chain.
 * GetZirkulationsRegulierventil turns the configured circulation fitting into a symbol name.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;


public abstract class AusfädelungsStrategy : TwStrategy
{
    /// <summary>
    /// Height above the room bounding box's MinYPos at which the fitting chain ends. Every symbol
    /// offset in CreateArmaturenReihenschaltung is measured down from this value.
    /// </summary>
    protected abstract double AbsperrAnschlussTopYPosition { get; }

    protected double BeschriftungsPipeLength
    {
        get { return 0.2; }
    }

    public abstract StrangAusfädelungsErgebnis TryGetAusfädelungsErgebnis(CntRoom cntRoom,
        StockwerksleitungsRenderPaths stockwerksleitungsRenderPaths, StrangPipeInfo currentStrangPipeInfo,
        StrangPipeInfo[] twPipeInfos, RbzConfig rbzConfig, List<RbzMessage> globalMessages, WallDistances curWallDistances);

    public abstract bool IsMatchingStrategy(string currentLayer, IEnumerable<string> relevanteLayer,
        RbzConfig rbzConfig);

    /// <summary>
    /// Virtual so that a derived class can report itself as a circulation strategy; this base
    /// returns false.
    /// </summary>
    public virtual bool IsZirkulationsStrategy => false;

    /// <summary>
    /// Example with MinYPos 0 and top T = 1.0: a normal meter spans 0.6 to 0.8 with its insertion
    /// at 0.7, and the shutoff spans 0.8 to 1.0 with its insertion at 0.9, so the meter's end meets
    /// the shutoff's start. With an Up shutoff, one meter-section symbol spans 0.6 to 1.0 and no
    /// separate shutoff is added.
    /// </summary>
    public CntPathPoint CreateArmaturenReihenschaltung(CntPathPoint startPoint, CntBoundingBox cntRoomBoundingBox,
        string pipeLayer, bool hasZähler, Absperrung absperrung)
    {
        // Every symbol uses the start point's X, so the chain is vertical. Y comes from the room's
        // bottom edge, not from the start point's Y.
        var xCoord = startPoint.Position.X;
        var currentYPos = cntRoomBoundingBox.MinYPos;

        var firstPathPoint = startPoint;

        if (hasZähler)
        {
            var zählerStartPoint = new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.4, 0);
            string zählerSymbol;
            double zählerRotation;
            Point3d zählerInsertionPoint;
            Point3d zählerEndPoint;

            // With an Up shutoff the meter becomes the combined meter-section symbol, rotated 270,
            // that reaches the top. The shutoff is set to Ohne, so the switch below adds nothing
            // and returns the meter.
            if (absperrung == Absperrung.Up)
            {
                zählerSymbol = "WASSERZAEHLERSTRECKE";
                zählerRotation = 270;
                zählerInsertionPoint = new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.2, 0);
                zählerEndPoint = new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition, 0);
                absperrung = Absperrung.Ohne;
            }
            else
            {
                zählerSymbol = "ZAEHLER";
                zählerRotation = 90;
                zählerInsertionPoint = new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.3, 0);
                zählerEndPoint = new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.2, 0);
            }

            var pwcmessstelle = new CntPathSymbol(zählerStartPoint, zählerInsertionPoint, zählerEndPoint, zählerSymbol,
                pipeLayer, "DEND_OBJ_TW", zählerRotation);

            // Links the meter behind the current point and makes it the new tail, so that a
            // shutoff attaches after the meter.
            firstPathPoint.NextPathPoint = pwcmessstelle;
            firstPathPoint = pwcmessstelle;
        }

        // The shutoff takes the last 0.2 below the top, starting exactly where a normal meter
        // ends.
        var abzweigRInsertionPoint = new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.2, 0);
        var abzweigRBeschriftungsEndpoint = new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition, 0);

        string absperrArmaturenSymbol;
        Point3d absperrArmaturenInsertionPoint;

        // Ap, Up, VavAp and VavUp differ only in the symbol name; all four insert 0.1 below the
        // top and use rotation 90.
        switch (absperrung)
        {
            case Absperrung.Ap:
                absperrArmaturenSymbol = "VENTIL";
                absperrArmaturenInsertionPoint = new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.1, 0);
                break;
            case Absperrung.Up:
            {
                absperrArmaturenSymbol = "UPABSPERRARMATUR";
                absperrArmaturenInsertionPoint =
                    new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.1, 0);
                break;
            }
            case Absperrung.VavAp:
            {
                absperrArmaturenSymbol = "SPUELABZWEIGVENTIL";
                absperrArmaturenInsertionPoint =
                    new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.1, 0);
                break;
            }
            case Absperrung.VavUp:
            {
                absperrArmaturenSymbol = "KUGELABSPERRVENTIL";
                absperrArmaturenInsertionPoint =
                    new Point3d(xCoord, currentYPos + AbsperrAnschlussTopYPosition - 0.1, 0);
                break;
            }
            // Ohne returns the current tail unchanged: the meter if one was added, otherwise the
            // start point.
            case Absperrung.Ohne:
                return firstPathPoint;
            // Any enum value not listed above throws instead of producing a chain without a
            // shutoff.
            default:
                throw new Exception("Unbekannte Absperrungsarmatur");
        }

        var absperrArmatur = new CntPathSymbol(abzweigRInsertionPoint, absperrArmaturenInsertionPoint,
            abzweigRBeschriftungsEndpoint, absperrArmaturenSymbol, pipeLayer, "DEND_OBJ_TW", 90);

        // The new shutoff is linked last and returned as the tail, so the caller can continue the
        // path from it.
        firstPathPoint.NextPathPoint = absperrArmatur;

        return absperrArmatur;
    }
    
    /// <summary>
    /// Reads the circulation fitting type from the PWH fitting configuration, not the PWC one, and
    /// maps each known type to its symbol name. Any other type throws.
    /// </summary>
    protected string GetZirkulationsRegulierventil(RbzConfig rbzConfig)
    {
        switch (rbzConfig.Trinkwasser.Versorgung.ArmaturKonfigPwh.ZirkArmatur)
        {
            case ZirkArmatur.Etatherm:
                return "STRANGSTOCKWERKSVENTIL";
            case ZirkArmatur.Multifix:
                return "STRANGREGULATIONSVEN";
            case ZirkArmatur.Multitherm:
                return "STRANGREGAUTOVENTIL";
            default:
                throw new Exception("PwhcDeckenZirkulationSubStrategy.GetZirkulationsRegulierventil unbekannter Typ");
        }
    }
}
