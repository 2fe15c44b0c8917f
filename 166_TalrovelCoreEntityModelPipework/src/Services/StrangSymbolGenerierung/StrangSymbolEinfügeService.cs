/*
 * Places riser symbols for all crossing arrows of the given floors and returns the handles of the
 * symbols it newly created. Both public methods feed one internal routine. The flow-direction
 * variant always reuses matching symbols and erases the rest. It also flips each arrow's direction
 * against the computed flow of its pipe segment before the symbol id is chosen. The symbol id
 * follows from the arrow's CrossingDirection, the position and layer come from the arrow, and the
 * arrow's handles are stored on the new symbol's data entity. Progress is reported once per floor,
 * and cancelling aborts with an exception.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.Exceptions;
    using Talrovel.Common.UiServices.Progress;
    using Talrovel.Core.BauteilLibrary.Contracts;
    using Talrovel.Core.BauteilLibrary.Model;
    using Talrovel.Core.CadApi;
    using Talrovel.Core.CadApi.CadFormat;
    using Talrovel.Core.CadApi.GraphicPrimitives;
    using Talrovel.Core.CadApi.TeighaExtensions;
    using Talrovel.Core.EntityModel.Pipework.Entities;
    using Talrovel.Core.Hydraulic.Services.Abfragen;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Teigha.Geometry;

    public class StrangSymbolEinfügeService
    {
        public event EventHandler<ProgressEvent> Progress;
        private const string ZeichnungsLüftungsLayer = "DEND_LT";
        /// <summary>
        /// Used to match an existing symbol's block position against an arrow's crossing point when
        /// existing symbols are reused.
        /// </summary>
        private readonly Point3dComparer _pointComparer = new Point3dComparer();

        public IEnumerable<string> InsertStrangSymboleMitFließrichtung(IDrawing drawing, IComponentRepository bauteilRepository, IEnumerable<string> aktivesGewerkLayer, IEnumerable<FloorCrossingInfo> floorCrossingInfos, IEnumerable<Teilstrecke> teilstreckenMitFließrichtung)
        {
            return this.InsertStrangSymboleIntern(
                drawing, bauteilRepository, aktivesGewerkLayer, floorCrossingInfos, teilstreckenMitFließrichtung, true);
        }

        /// <summary>
        /// Without section data, no flow correction is applied. Unless eraseExistingSymbols is
        /// true, existing symbols stay in place and a new symbol is added at every arrow.
        /// </summary>
        public IEnumerable<string> InsertStrangSymbole(IDrawing drawing, IComponentRepository bauteilRepository, IEnumerable<string> aktivesGewerkLayer, IEnumerable<FloorCrossingInfo> floorCrossingInfos, bool eraseExistingSymbols = false)
        {
            return this.InsertStrangSymboleIntern(
                drawing, bauteilRepository, aktivesGewerkLayer, floorCrossingInfos, null, eraseExistingSymbols);
        }

        private IEnumerable<string> InsertStrangSymboleIntern(IDrawing drawing, IComponentRepository bauteilRepository, IEnumerable<string> aktivesGewerkLayer, IEnumerable<FloorCrossingInfo> floorCrossingInfos, IEnumerable<Teilstrecke> teilstreckenMitFließrichtung, bool eraseExistingSymbols)
        {
            IEnumerable<string> result;

            var entityRepository = drawing.GetEntityRepository();

            var handles = new List<string>();


            // A null section list means no flow lookup, so arrows keep the directions they were
            // given when collected.
            var strangSymbolDatenAbfrageService = teilstreckenMitFließrichtung is null
                ? null
                : new StrangSymbolDatenAbfrageService(teilstreckenMitFließrichtung);

            var strangSymbole = entityRepository
                .GetEntities<StrangSymbolEntity>(searchedLayers: aktivesGewerkLayer.ToArray()).ToArray();

            // The floors are enumerated once into an array, and the progress total is the floor
            // count plus one.
            var arrows = floorCrossingInfos as FloorCrossingInfo[] ?? floorCrossingInfos.ToArray();
            var progressEvent = new ProgressEvent(null, arrows.Length + 1);
            var keptSymbols = new HashSet<StrangSymbolEntity>();
            // Objects matched by a filter on the temporary layer id are erased on every call,
            // before any symbol work.
            CadFilter crossingPointFilter = drawing.CreateFilter("TalrovelTemporaryLayerId");
            drawing.CadObjects.Erase(crossingPointFilter);

            foreach (FloorCrossingInfo floorCrossingInfo in arrows)
            {
                progressEvent.ProgressValue++;
                Progress?.Invoke(this, progressEvent);
                // Cancelling throws before this floor's arrows are handled. Symbols added for
                // earlier floors remain, and the final erase of unmatched existing symbols is not
                // reached.
                if (progressEvent.IsCanceled)
                {
                    throw new InvalidUserOperationException(false);
                }

                foreach (CrossingArrow arrow in floorCrossingInfo.CrossingArrows)
                {
                    // The flow correction changes the caller's arrow object in place, so its
                    // CrossingDirection stays altered after this call.
                    if (strangSymbolDatenAbfrageService != null)
                    {
                        this.SetCalculatedFließrichtung(strangSymbolDatenAbfrageService, arrow);
                    }

                    var strangSymbolId = this.GetStrangSymbolId(arrow.CrossingDirection);
                    var insertPosition = arrow.CrossingPoint;
                    var strangSymbolLayer = arrow.Layer;

                    // An existing symbol with the same position, symbol id and layer as this arrow
                    // is kept instead of inserting a new one; all other existing symbols are
                    // erased once after every arrow has been handled.
                    if (eraseExistingSymbols)
                    {
                        // keptSymbols stops one existing symbol from being matched by two arrows
                        // at the same point.
                        var existingSymbol = strangSymbole.FirstOrDefault(strangSymbol =>
                            !keptSymbols.Contains(strangSymbol) &&
                            strangSymbol.GetCadObject() is CadBlockReference blockRef &&
                            this._pointComparer.Equals(blockRef.Position, insertPosition) &&
                            strangSymbol.SymbolId == strangSymbolId &&
                            blockRef.LayerID == strangSymbolLayer);
                        if (existingSymbol != null)
                        {
                            keptSymbols.Add(existingSymbol);
                            continue;
                        }
                    }

                    var cadFormat = new CadFormat(CadColors.ByLayer, CadLineTypes.Continuous, CadLineWeights.ByLayer);
                    var newSymbol = BauteilLibrary.Instance.CreateCadSymbol<Strangsymbol, StrangSymbolEntity>(
                        bauteilRepository,
                        new ComponentId(strangSymbolId),
                        drawing,
                        strangSymbolLayer,
                        insertPosition,
                        false,
                        cadFormat);

                    // PipeHandle1 links the symbol to the crossing segment and PipeHandle2 to the
                    // pass-through segment. The diameter service reads these handles to find the
                    // diameter.
                    newSymbol.DataEntity = new StrangSymbolEntity();
                    newSymbol.DataEntity.PipeHandle1 = arrow.Handle;
                    if (!string.IsNullOrEmpty(arrow.DurchgangsHandle))
                    {
                        newSymbol.DataEntity.PipeHandle2 = arrow.DurchgangsHandle;
                    }

                    newSymbol.AddToDrawing(drawing);

                    // Only newly inserted symbols are returned; reused existing symbols are not in
                    // the result.
                    handles.Add(newSymbol.DataEntity.Handle);
                }
            }

            // Erasing runs after all arrows so that every arrow has had the chance to claim an
            // existing symbol first.
            if (eraseExistingSymbols)
            {
                foreach (StrangSymbolEntity strangSymbol in strangSymbole)
                {
                    if (!keptSymbols.Contains(strangSymbol))
                    {
                        drawing.CadObjects.Erase(strangSymbol.Handle);
                    }
                }
            }

            result = handles;
            return result;
        }

        private void SetCalculatedFließrichtung(
          StrangSymbolDatenAbfrageService strangSymbolDatenAbfrageService,
          CrossingArrow crossingArrow)
        {
            // When the lookup yields the zero value of the flow direction, the arrow is left
            // unchanged.
            var flowDirection = strangSymbolDatenAbfrageService.TryGetFließrichtungFromPipeSegmentHandle(crossingArrow.Handle);
            if (flowDirection == 0)
            {
                return;
            }

            if (crossingArrow.Layer == ZeichnungsLüftungsLayer)
            {
                // Bei Zeichnungen für Lüftungsrohre ist Fließrichtung invertiert
                if (flowDirection == PipeSegmentFließrichtung.Down)
                {
                    flowDirection = PipeSegmentFließrichtung.Up;
                }
                else if (flowDirection == PipeSegmentFließrichtung.Up)
                {
                    flowDirection = PipeSegmentFließrichtung.Down;
                }
                else
                {
                    // Sicherheitshalber brechen wir hier ab, um von oben auf eine unbekannte Fließrichtung zu prüfen
                    return;
                }
            }

            // A segment whose start Z is below its end Z runs upward from start to end, so a
            // downward flow inverts the arrow. Otherwise, including equal Z values, an upward flow
            // inverts it. Example: Zstart 0 and Zend 3 with flow Down turns AnfangNachOben into
            // EndendVonOben.
            if (crossingArrow.Zstart < crossingArrow.Zend)
            {
                if (flowDirection == PipeSegmentFließrichtung.Down)
                {
                    crossingArrow.InverseDirection();
                }
            }
            else
            {
                if (flowDirection == PipeSegmentFließrichtung.Up)
                {
                    crossingArrow.InverseDirection();
                }
            }
        }

        private string GetStrangSymbolId(CrossingDirection crossingDirection)
        {
            // Each of the six directions maps to one symbol component id, and any other value
            // throws NotImplementedException.
            switch (crossingDirection)
            {
                case CrossingDirection.EndendVonUnten:
                    return "STRANG_VON_UNTEN";
                case CrossingDirection.DurchgangNachOben:
                    return "STRANG_DURCHGANG_NACH_OBEN";
                case CrossingDirection.AnfangNachOben:
                    return "STRANG_NACH_OBEN";
                case CrossingDirection.EndendVonOben:
                    return "STRANG_VON_OBEN";
                case CrossingDirection.AnfangNachUnten:
                    return "STRANG_NACH_UNTEN";
                case CrossingDirection.DurchgangNachUnten:
                    return "STRANG_DURCHGANG_NACH_UNTEN";
            }

            throw new NotImplementedException();
        }
    }
}
