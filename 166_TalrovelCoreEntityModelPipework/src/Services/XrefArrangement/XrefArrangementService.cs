/*
 * Places external drawings or blocks for a list of floor entries into a drawing, and keeps an
 * EtagenEntity, a symbol and a reference point in step with each placed reference.
 * AddOrExchangeXrefs is the entry point: it first replaces the references of entries marked
 * Update, then handles entries marked Create. For those it clears earlier prefixed references and
 * every EtagenEntity and ReferencePointEntity, measures each source file in meters, and lays the
 * references out in a row or column with a fixed gap. The handle, path, scale, origin and
 * insertion base stored on each EtagenEntity are what UpdateXrefs and GetXRefEntityInfos read back
 * later.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.DomainTypes;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.Services;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement
{
    public class XrefArrangementService
    {
        /// <summary>
        /// Marks every block and xref name this service creates; CleanUpBeforeCreate finds the ones
        /// to remove by this prefix alone, so other blocks in the drawing are left untouched.
        /// </summary>
        private const string XRefBlockPrefix = "$DEND$";
        /// <summary>
        /// Gap in meters between two neighbouring references, added to the union box width or
        /// height to get the layout step.
        /// </summary>
        private const double EtagenDistanceInMeter = 2d;
        /// <summary>
        /// Added once to the width and height of each measured box, not once per side. It also
        /// serves as the half factor that moves the symbol from the box centre to its corner, and
        /// as the size of the fallback box when no file can be measured.
        /// </summary>
        private const double BoundingBoxMarginInMeter = 0.5;

        /// <summary>
        /// Reads back the entries this service placed earlier. Each result carries
        /// InsUnit.FromDrawing and UpdateType.None, so passing the list unchanged to
        /// AddOrExchangeXrefs neither creates nor updates anything.
        /// </summary>
        public IEnumerable<XRefEntityInfo> GetXRefEntityInfos(IDrawing drawing)
        {
            var entityRepository = drawing.GetEntityRepository();

            var xRefEntityInfos = new List<XRefEntityInfo>();
            foreach (EtagenEntity etagenEntity in entityRepository.GetEntities<EtagenEntity>())
            {
                var originalHandle = etagenEntity.OriginalHandle;
                // OriginalHandle is set to the entity's own CAD handle right after ArrangeXRefs
                // places it. An empty value, or a mismatch with the current handle, therefore
                // means the entity was not placed here or now lives under another handle, and it
                // is skipped.
                if (string.IsNullOrEmpty(originalHandle) || etagenEntity.GetCadObject().Handle.ToString() != originalHandle)
                {
                    // isn't an Xref or is an x-referenced block
                    continue;
                }

                var xRefHandle = etagenEntity.XRefHandle;
                // Without a reference handle there is nothing for an update to replace, so such
                // entities are left out.
                if (string.IsNullOrEmpty(xRefHandle))
                {
                    continue;
                }

                var xrefEntityInfo = new XRefEntityInfo(etagenEntity.FloorNr,
                                                        etagenEntity.Bezeichnung,
                                                        etagenEntity.Hoehe,
                                                        etagenEntity.DeckenStaerke,
                                                        etagenEntity.FussbodenAufbau,
                                                        etagenEntity.XRefPath,
                                                        xRefHandle,
                                                        InsUnit.FromDrawing,
                                                        UpdateType.None);
                xRefEntityInfos.Add(xrefEntityInfo);
            }

            return xRefEntityInfos;
        }

        // Main method to handle the arrangement of XRefs
        public IEnumerable<IMessage> AddOrExchangeXrefs(IDrawing drawing,
                                                        IEnumerable<XRefEntityInfo> orderedXRefEntityInfos,
                                                        InsertOrientation insertOrientation,
                                                        bool insertAsBlock = false, 
                                                        double? userScaleValue = null)
        {
            // Materialized once so the two filters below walk an array instead of enumerating the
            // caller's sequence twice.
            var orderedXRefEntityInfosArray = orderedXRefEntityInfos as XRefEntityInfo[] ?? orderedXRefEntityInfos.ToArray();
            // Filter the XRefEntityInfos based on the UpdateType
            var xRefEntityInfosToCreate = orderedXRefEntityInfosArray.Where(x => x.UpdateType == UpdateType.Create);
            // Entries with any other UpdateType, such as None, are ignored by both passes.
            var xRefEntityInfosToUpdate = orderedXRefEntityInfosArray.Where(x => x.UpdateType == UpdateType.Update);

            var messages = new List<IMessage>();

            // Updates run before creates. CreateXrefs erases every EtagenEntity during clean-up,
            // so an update done afterwards would find no entity to match its handle.
            var updateMessages = UpdateXrefs(drawing, xRefEntityInfosToUpdate);
            messages.AddRange(updateMessages);

            var createMessages = CreateXrefs(drawing, xRefEntityInfosToCreate, insertOrientation, insertAsBlock, userScaleValue);
            messages.AddRange(createMessages);

            return messages;
        }

        /// <summary>
        /// Path.GetRandomFileName yields a random name with a dot; removing the dot leaves a
        /// letters-and-digits suffix after the prefix, so repeated calls give distinct block names.
        /// </summary>
        private string GetUniquePrefixBlockName()
        {
            return XRefBlockPrefix + Path.GetRandomFileName().Replace(".", "");
        }

        /// <summary>
        /// Returns the factor that turns drawing units into meters. A user-chosen unit wins; only
        /// FromDrawing defers to the unit read from the file. For example, Millimeters gives 0.001,
        /// so an extent 12000 units wide becomes 12 m. User takes userScaleValue, falling back to
        /// 0.001 when it is null, and every unit not listed also gets 0.001.
        /// </summary>
        private double GetScale(InsUnit insertionUnitUserInput, InsUnit insertionUnitFromInsert, double? userScaleValue)
        {
            var insUnit = insertionUnitUserInput == InsUnit.FromDrawing ? insertionUnitFromInsert : insertionUnitUserInput;
            switch (insUnit)
            {
                case InsUnit.Kilometers:
                    return 1000;
                case InsUnit.Meters:
                    return 1;
                case InsUnit.Decimeters:
                    return 0.1;
                case InsUnit.Centimeters:
                    return 0.01;
                case InsUnit.Millimeters:
                    return 0.001;
                case InsUnit.Inches:
                    return 0.0254;
                case InsUnit.Feet:
                    return 0.3048;
                case InsUnit.Miles:
                    return 1609.344;
                case InsUnit.User:
                    return userScaleValue.GetValueOrDefault(0.001);
                default:
                    return 0.001;
            }
        }

        /// <summary>
        /// Removes what an earlier create pass left behind, so the new layout starts from an empty
        /// set of floors.
        /// </summary>
        private void CleanUpBeforeCreate(IDrawing drawing)
        {
            // check if drawing already has xrefs with prefix XRefBlockPrefix
            // and remove all blockReferences and EtagenSymbols that references them

            var blockReferences = drawing.CadObjects
                                         .GetCadObjects<CadBlockReference>()
                                         .Where(b => b.ReferencedBlockName.StartsWith(XRefBlockPrefix))
                                         .ToArray();

            // Names are gathered first and the xrefs removed only after the loop, so
            // drawing.Blocks is not changed while it is being enumerated.
            var cadBlocksToRemove = new List<string>();

            foreach (var cadXRefBlock in drawing.Blocks)
            {
                if (!cadXRefBlock.Name.StartsWith(XRefBlockPrefix))
                {
                    continue;
                }

                foreach (var blockReference in blockReferences.Where(b => b.ReferencedBlockName == cadXRefBlock.Name))
                {
                    // Each reference to the block is erased before its xref definition is removed
                    // below.
                    drawing.CadObjects.Erase(blockReference.Handle);
                }

                cadBlocksToRemove.Add(cadXRefBlock.Name);
            }

            foreach (var xrefBlock in cadBlocksToRemove)
            {
                drawing.CadXrefs.Remove(xrefBlock);
            }

            var entityRepository = drawing.GetEntityRepository();

            // Every EtagenEntity is erased, not only the prefixed ones. This is why CreateXrefs
            // refuses to run while a frame without a reference handle exists.
            var cadHandlesOfEtagenToRemove = entityRepository.GetEntities<EtagenEntity>()
                                                             .Select(e => e.Handle)
                                                             .ToArray();

            foreach (var cadHandlesOfEtagenToRemoveItem in cadHandlesOfEtagenToRemove)
            {
                drawing.CadObjects.Erase(cadHandlesOfEtagenToRemoveItem);
            }

            // Reference point markers are erased as well, because ArrangeXRefs places a fresh one
            // at each insert point.
            var referencePointsHandlesToRemove = entityRepository.GetEntities<ReferencePointEntity>()
                                                                 .Select(r => r.Handle)
                                                                 .ToArray();

            foreach (var handle in referencePointsHandlesToRemove)
            {
                drawing.CadObjects.Erase(handle);
            }
        }

        private List<IMessage> CreateXrefs(IDrawing drawing,
                                           IEnumerable<XRefEntityInfo> xRefEntityInfosToCreate,
                                           InsertOrientation insertOrientation,
                                           bool insertAsBlock,
                                           double? userScaleValue)
        {
            var messages = new List<IMessage>();

            var xRefEntityInfosToCreateArray = xRefEntityInfosToCreate as XRefEntityInfo[] ?? xRefEntityInfosToCreate.ToArray();
            // An empty create list returns no messages and leaves the drawing untouched; no
            // clean-up runs.
            if (!xRefEntityInfosToCreateArray.Any())
            {
                return messages;
            }

            // Before clean-up, any floor without an XRef handle must be a frame that was not
            // created by this service. In that case, nothing is inserted.
            var entityRepository = drawing.GetEntityRepository();
            var etagen = entityRepository.GetEntities<EtagenEntity>();

            // if there is already an Etage Rahmen
            if (etagen.Where(e => string.IsNullOrEmpty(e.XRefHandle)).Any())
            {
                messages.Add(new Message(DitaTextFactory.XREF_EtagenRahmenVorhanden(), MessageLevel.Warning));
                return messages;
            }

            CleanUpBeforeCreate(drawing);

            // Messages for unreadable files are appended to the same list that ArrangeXRefs then
            // extends.
            var (xRefInfos, maxBoundingBoxInMeters) = CreateXRefInfos(drawing, xRefEntityInfosToCreateArray, userScaleValue, messages);

            ArrangeXRefs(drawing, xRefInfos, maxBoundingBoxInMeters, insertOrientation, insertAsBlock, messages);

            return messages;
        }

        /// <summary>
        /// Places the references one after another, starting with the content's bottom-left corner
        /// at the origin. Every slot uses the union box of all measured files, so all entries
        /// advance by the same step.
        /// </summary>
        private void ArrangeXRefs(IDrawing drawing, List<XRefInfo> xRefInfos, BoundingBox maxBoundingBoxInMeters, InsertOrientation insertOrientation, bool insertAsBlock, List<IMessage> messages)
        {
            double deltaX = 0;
            double deltaY = 0;

            // Only one axis advances. Example: a union box 20.5 m wide placed horizontally gives a
            // step of 2 + 20.5 = 22.5 m. Any orientation other than these two leaves both deltas
            // at zero, so all entries land on the same point.
            if (insertOrientation == InsertOrientation.Horizontally)
            {
                deltaX += EtagenDistanceInMeter + maxBoundingBoxInMeters.Width;
            }
            if (insertOrientation == InsertOrientation.Vertically)
            {
                deltaY += EtagenDistanceInMeter + maxBoundingBoxInMeters.Height;
            }

            var maxBoundingBoxBottomLeftVector = maxBoundingBoxInMeters.BottomLeft.GetAsVector();
            // Moves the union box so that its bottom-left corner sits at the origin while keeping
            // its size. The symbol frames are drawn from this shifted box.
            var maxBoundingBoxInMetersBottomLeftZero = new BoundingBox(maxBoundingBoxInMeters.CenterPoint - maxBoundingBoxBottomLeftVector,
                                                                      maxBoundingBoxInMeters.Width,
                                                                      maxBoundingBoxInMeters.Height);

            // Offsets the insert point by the negated bottom-left corner so the content's lower
            // left lands at the origin. For example, a union box with bottom-left (5, 3) gives an
            // insert point of (-5, -3).
            var insertPoint = Point3d.Origin - maxBoundingBoxBottomLeftVector;

            foreach (var xRefInfo in xRefInfos)
            {
                var xRefEntityInfo = xRefInfo.XRefEntityInfo;
                // Every entry gets a new random block name, even when two entries share a file.
                var uniquePrefixBlockName = GetUniquePrefixBlockName();
                var xRefFilePath = xRefEntityInfo.XRefFilePath;

                // Create block if either the floor has no filepath (emtpy floor) or the insertAsBlock flag is set
                if (insertAsBlock || string.IsNullOrEmpty(xRefFilePath))
                {
                    // Entries with no file path always become an empty block, whatever
                    // insertAsBlock says.
                    xRefInfo.CadHandle = CreateBlockXref(drawing, xRefFilePath, uniquePrefixBlockName, insertPoint, xRefInfo.ScaleToMeters, xRefInfo.InsBase);
                    if (xRefInfo.CadHandle == null)
                    {
                        messages.Add(new Message(DitaTextFactory.XREF_BlockNichtEinfuegbar(xRefFilePath), MessageLevel.Warning));
                        // When insertion fails the slot is not advanced, because the step at the
                        // end of the loop is skipped, so the next entry takes this position.
                        continue;
                    }
                }
                else
                {
                    xRefInfo.CadHandle = CreateXref(drawing, xRefFilePath, uniquePrefixBlockName, insertPoint, xRefInfo.ScaleToMeters, xRefInfo.InsBase);
                    if (xRefInfo.CadHandle == null)
                    {
                        messages.Add(new Message(DitaTextFactory.XREF_ExterneReferenzNichtEinfuegbar(xRefFilePath), MessageLevel.Warning));
                        continue;
                    }
                }

                // doc->ActiveViewBottom
                var etagenSymbolInsertPoint = new Point3d(maxBoundingBoxInMetersBottomLeftZero.CenterPoint.X - maxBoundingBoxInMetersBottomLeftZero.Width * BoundingBoxMarginInMeter,
                                                          maxBoundingBoxInMetersBottomLeftZero.CenterPoint.Y - maxBoundingBoxInMetersBottomLeftZero.Height * BoundingBoxMarginInMeter,
                                                          maxBoundingBoxInMetersBottomLeftZero.CenterPoint.Z);


                // Stores everything UpdateXrefs needs to rebuild the reference later: the handle
                // of the block reference, the path, the meter scale, the unshifted insert point
                // and the file's insertion base.
                var etagenEntity = new EtagenEntity
                {
                    FloorNr = xRefEntityInfo.EtagenNr,
                    Hoehe = xRefEntityInfo.GeschossHöheInMeter,
                    DeckenStaerke = xRefEntityInfo.DeckenstärkeInMeter,
                    FussbodenAufbau = xRefEntityInfo.FußbodenAufbauInMeter,
                    XRefHandle = xRefInfo.CadHandle.ToString(),
                    XRefPath = xRefInfo.XRefEntityInfo.XRefFilePath,
                    XRefScale = xRefInfo.ScaleToMeters,
                    XRefOrigin = new[] { insertPoint.X, insertPoint.Y, insertPoint.Z },
                    XRefInsBase = new[] { xRefInfo.InsBase.X, xRefInfo.InsBase.Y, xRefInfo.InsBase.Z },
                    IsXRef = !insertAsBlock
                };

                var etagenSymbol = new EtagenSymbol(etagenEntity,
                                                    etagenSymbolInsertPoint,
                                                    maxBoundingBoxInMetersBottomLeftZero.Height,
                                                    maxBoundingBoxInMetersBottomLeftZero.Width)
                {
                    DataEntity =
                    {
                        Bezeichnung = xRefInfo.XRefEntityInfo.Bezeichnung
                    }
                };

                // AddToDrawing creates the entity's CAD object; the entity is then read back from
                // the repository to learn that object's handle.
                etagenSymbol.AddToDrawing(drawing, false);

                // Get the Etage from the database and set the origin to the cadHandle
                var etage = drawing.GetEntityRepository().GetEntities<EtagenEntity>().SingleOrDefault(e => e.XRefHandle == etagenEntity.XRefHandle);
                if (etage != null)
                {
                    CadGraphicObject etageCadObject = etage.GetCadObject();
                    // Recording the entity's own handle as OriginalHandle is what later lets
                    // GetXRefEntityInfos tell this object from a copy of it.
                    etage.OriginalHandle = (string)etage.GetCadObject().Handle;
                    etage.Save(etageCadObject);
                    drawing.CadObjects.Update(etageCadObject, true); // this call is necessary because the above call Save() only saves data not the CadObject
                }

                var referencePointSymbol = new ReferencePointSymbol()
                {
                    DataEntity = new ReferencePointEntity()
                };
                // The marker sits at the unshifted insert point, the same value kept in
                // XRefOrigin, not at the point moved by the insertion base.
                referencePointSymbol.SetPosition(insertPoint);
                referencePointSymbol.AddToDrawing(drawing, false);

                // Update bounding box position and dimensions
                // -> To the right side of the current bounding box when inserting 'Horizontally'
                // -> On top of the current bounding box when inserting 'Vertically'
                // -> keeping the width/height as it is (dimensions of the first entity, that gets rendered [on the bottom])
                maxBoundingBoxInMetersBottomLeftZero = new BoundingBox(new Point3d(maxBoundingBoxInMetersBottomLeftZero.CenterPoint.X + deltaX, maxBoundingBoxInMetersBottomLeftZero.CenterPoint.Y + deltaY, maxBoundingBoxInMetersBottomLeftZero.CenterPoint.Z),
                                                                       maxBoundingBoxInMetersBottomLeftZero.Width,
                                                                       maxBoundingBoxInMetersBottomLeftZero.Height);

                // The insert point advances by the same step as the slot box, so symbol and
                // reference stay aligned.
                insertPoint = new Point3d(insertPoint.X + deltaX, insertPoint.Y + deltaY, insertPoint.Z);
            }
        }

        /// <summary>
        /// Measures each file and returns one XRefInfo per input entry, in input order, together
        /// with the union of all measured boxes in meters. Entries without a path or with an
        /// unreadable file get an XRefInfo with no box, so ArrangeXRefs still gives them a slot.
        /// </summary>
        private (List<XRefInfo>, BoundingBox) CreateXRefInfos(IDrawing drawing, XRefEntityInfo[] xRefEntityInfosToCreateArray, double? userScaleValue, List<IMessage> messages)
        {
            var xRefInfos = new List<XRefInfo>();

            BoundingBox maxBoundingBoxInMeters = null;
            // Holds the scale of the last file measured. It stays 1 when no file is readable and
            // is later copied onto the entries that have no path.
            double scale = 1;

            foreach (var xrefToCreate in xRefEntityInfosToCreateArray)
            {
                if (string.IsNullOrEmpty(xrefToCreate.XRefFilePath))
                {
                    xRefInfos.Add(new XRefInfo(xrefToCreate));
                    continue;
                }

                var xrefDrawingInfo = drawing.CadXrefs.GetExternalDrawingInfo(xrefToCreate.XRefFilePath, true);
                if (!xrefDrawingInfo.Success)
                {
                    messages.Add(new Message(DitaTextFactory.XREF_ExterneReferenzUngueltig(xrefToCreate.XRefFilePath), MessageLevel.Warning));
                    xRefInfos.Add(new XRefInfo(xrefToCreate));
                    continue;
                }

                var extentBoundingBox = xrefDrawingInfo.Extents;
                // The Z coordinate is dropped so the union and the layout stay in the XY plane.
                var boundingBoxWithZeroZCoord = new BoundingBox(new Point3d(extentBoundingBox.CenterPoint.X,
                                                                            extentBoundingBox.CenterPoint.Y, 0),
                                                                extentBoundingBox.Width,
                                                                extentBoundingBox.Height);

                // Prefers InsUnit of user input over the one from the XREF and the one from the entity (created in ECAD), 
                // if none of the InsUnits are Set fallback to Millimeter, which is the default for Talrovel
                scale = GetScale(xrefToCreate.InsUnit, xrefDrawingInfo.InsUnit, userScaleValue);

                // Example: a 12000 by 8000 extent at scale 0.001 becomes 12 by 8 m, and the margin
                // below makes it 12.5 by 8.5 m.
                var boundingBoxScaledInMeters = boundingBoxWithZeroZCoord.MultiplyBy(scale);

                var boundingBoxScaledAndIncreasedInMeters = new BoundingBox(boundingBoxScaledInMeters.CenterPoint,
                                                                            boundingBoxScaledInMeters.Width + BoundingBoxMarginInMeter,
                                                                            boundingBoxScaledInMeters.Height + BoundingBoxMarginInMeter);
                // The cast to object compares references directly, bypassing any equality operator
                // BoundingBox may define.
                if ((object)maxBoundingBoxInMeters == null)
                {
                    maxBoundingBoxInMeters = boundingBoxScaledAndIncreasedInMeters;
                }
                else
                {
                    // Grows the union box in place.
                    maxBoundingBoxInMeters.Add(boundingBoxScaledAndIncreasedInMeters);
                }

                var xRefInfo = new XRefInfo(boundingBoxScaledAndIncreasedInMeters, xrefToCreate, scale, xrefDrawingInfo.InsBase);
                xRefInfos.Add(xRefInfo);
            }

            // Empty layouts:
            // ScaleToMeters needs to be set on empty xRefInfos, to validate if a override ScalableValue is greater zero
            foreach (var item in xRefInfos.Where(x => string.IsNullOrEmpty(x.XRefEntityInfo.XRefFilePath)))
            {
                // These entries take the scale of the last file measured, not a scale of their
                // own.
                item.ScaleToMeters = scale;
            }

            // Without any valid file, a box of margin size stands in for the union box.
            maxBoundingBoxInMeters ??= new BoundingBox(Point3d.Origin, BoundingBoxMarginInMeter, BoundingBoxMarginInMeter);

            return (xRefInfos, maxBoundingBoxInMeters);
        }

        /// <summary>
        /// Adds the file as an external reference under the given block name and inserts one
        /// reference to it. Returns the handle of the block reference, not of the xref, or null
        /// when the xref cannot be added. The scale is passed unchanged, since an xref is placed
        /// with its meter factor directly.
        /// </summary>
        private CadHandle CreateXref(IDrawing drawing, string xRefFilePath, string uniquePrefixBlockName, Point3d position, double scale, Point3d insBase)
        {
            xRefFilePath ??= string.Empty;

            var cadXRef = new CadXRef(xRefFilePath, uniquePrefixBlockName);
            if (drawing.CadXrefs.Add(cadXRef) is not { } xRefHandle)
            {
                return null;
            }

            // The file's insertion base is added to the slot point so the stored origin stays free
            // of it; UpdateXrefs adds it again from XRefInsBase.
            var positionWithInsBase = position + insBase.GetAsVector();
            var xrefBlockReference = new CadBlockReference(drawing.Blocks[cadXRef.BlockName], positionWithInsBase, scale)
            {
                IsXref = true
            };

            drawing.CadObjects.Add(xrefBlockReference, true);
            return xrefBlockReference.Handle;
        }

        /// <summary>
        /// Replaces the reference of each entry marked Update with one built from the entry's new
        /// path, reusing the old reference's position and scale where it still exists. Whether the
        /// result is an xref or a block follows the IsXRef flag stored on the matching
        /// EtagenEntity, not the caller's input.
        /// </summary>
        private IEnumerable<IMessage> UpdateXrefs(IDrawing drawing, IEnumerable<XRefEntityInfo> xRefEntityInfosToUpdate)
        {
            var messages = new List<IMessage>();

            var entityRepository = drawing.GetEntityRepository();

            // Snapshot of the entities taken once. Lookups below match on the handle the entry
            // carries, which is the handle before any change in this loop.
            var etagenArray = entityRepository.GetEntities<EtagenEntity>().ToArray();

            foreach (var xRefEntityInfo in xRefEntityInfosToUpdate)
            {
                Point3d? positionOfBlockReference = null;
                double? scaleOfBlockReference = null;

                var handleToReplace = xRefEntityInfo.XRefHandle;
                if (string.IsNullOrEmpty(handleToReplace))
                {
                    continue;
                }

                // Save and delete blockReference
                if (drawing.CadObjects.TryGetCadObject(new CadHandle(xRefEntityInfo.XRefHandle)) is CadBlockReference blockReferenceToReplace)
                {
                    var blockNametoReplace = blockReferenceToReplace.ReferencedBlockName;

                    // Position and scale are kept so the replacement lands exactly where the old
                    // reference was.
                    positionOfBlockReference = blockReferenceToReplace.Position;
                    scaleOfBlockReference = blockReferenceToReplace.Scale;

                    drawing.CadObjects.Erase((CadHandle)handleToReplace);

                    // windows explorer/teigha keeps a lock on xRef files, that were erased, so no referenced use the name blockNametoReplace -> remove xRef -> unlock file 
                    if (!drawing.CadObjects.GetCadObjects<CadBlockReference>().Any(c => c.ReferencedBlockName == blockNametoReplace))
                    {
                        drawing.CadXrefs.Remove(blockNametoReplace);
                    }
                }

                var etageToUpdate = etagenArray.SingleOrDefault(e => e.XRefHandle == handleToReplace);
                if (etageToUpdate is not null)
                {
                    var uniquePrefixBlockName = GetUniquePrefixBlockName();
                    CadBlock block;
                    double scale;
                    if (!etageToUpdate.IsXRef)
                    {
                        // is not xref > create block
                        if (string.IsNullOrEmpty(xRefEntityInfo.XRefFilePath))
                        {
                            // An entry cleared to no path gets an empty block under the new name.
                            block = new CadBlock(uniquePrefixBlockName);
                            drawing.Blocks.Add(block);
                        }
                        else
                        {
                            block = drawing.Blocks.CreateFromFile(xRefEntityInfo.XRefFilePath, uniquePrefixBlockName);
                            if (block is null)
                            {
                                messages.Add(new Message(DitaTextFactory.XREF_BlockNichtEinfuegbar(xRefEntityInfo.XRefFilePath), MessageLevel.Warning));
                                continue;
                            }
                        }

                        // Same adjustment as CreateBlockXref: the stored meter factor divided by
                        // the block's InsUnitScale; for example 0.001 / 0.001 gives 1.
                        scale = etageToUpdate.XRefScale / block.InsUnitScale;
                    }
                    else
                    {
                        var xRefFilePath = xRefEntityInfo.XRefFilePath ?? string.Empty;

                        var cadXRef = new CadXRef(xRefFilePath, uniquePrefixBlockName);
                        if (drawing.CadXrefs.Add(cadXRef) is not { } xRefHandle)
                        {
                            messages.Add(new Message(DitaTextFactory.XREF_ExterneReferenzNichtEinfuegbar(xRefFilePath), MessageLevel.Warning));
                            continue;
                        }

                        block = drawing.Blocks[cadXRef.BlockName];

                        scale = etageToUpdate.XRefScale;
                    }

                    // When no old reference was found, the stored origin and the scale computed
                    // above are used. Otherwise the old scale is reused and the computed one is
                    // not applied.
                    if (positionOfBlockReference is null)
                    {
                        positionOfBlockReference = new Point3d(etageToUpdate.XRefOrigin[0], etageToUpdate.XRefOrigin[1], etageToUpdate.XRefOrigin[2]);
                        scaleOfBlockReference = scale;
                    }

                    var insBase = new Point3d(etageToUpdate.XRefInsBase[0], etageToUpdate.XRefInsBase[1], etageToUpdate.XRefInsBase[2]);
                    var positionWithInsBase = positionOfBlockReference.Value + insBase.GetAsVector();

                    var xrefBlockReference = new CadBlockReference(block, positionWithInsBase, scaleOfBlockReference.Value)
                    {
                        IsXref = etageToUpdate.IsXRef
                    };

                    drawing.CadObjects.Add(xrefBlockReference, true);

                    var cadObject = etageToUpdate.GetCadObject();

                    // The entity now points at the new reference handle, so a later update or
                    // GetXRefEntityInfos finds the new object.
                    etageToUpdate.XRefHandle = xrefBlockReference.Handle.ToString();
                    etageToUpdate.XRefPath = xRefEntityInfo.XRefFilePath;
                    etageToUpdate.Save(cadObject);

                    // Needed to reset the Entity to it's previous state
                    etageToUpdate.UpdateDrawing(false, false);
                }
                else
                {
                    // Reached when no EtagenEntity carries the entry's handle, even if an old
                    // reference was already erased above.
                    messages.Add(new Message(DitaTextFactory.XREF_ExterneReferenzNichtAktualisierbar(xRefEntityInfo.XRefFilePath), MessageLevel.Warning));
                }
            }

            return messages;
        }

        /// <summary>
        /// Inserts a block copied from the file, or an empty block when no path is given. Returns
        /// the reference handle, or null when the file cannot be turned into a block.
        /// </summary>
        private CadHandle CreateBlockXref(IDrawing drawing, string xRefFilePath, string uniquePrefixBlockName, Point3d position, double scale, Point3d insBase)
        {
            CadBlock cadBlock;
            if (string.IsNullOrEmpty(xRefFilePath))
            {
                cadBlock = new CadBlock(uniquePrefixBlockName);
                drawing.Blocks.Add(cadBlock);
            }
            else
            {
                cadBlock = drawing.Blocks.CreateFromFile(xRefFilePath, uniquePrefixBlockName);
                if (cadBlock is null)
                {
                    return null;
                }
            }

            // Do not use teigha object InsUnit, because it's always "unitless" since they can not be set
            // Teigha/DaldeLinequirement: All blocks have to have a underlying file and a InsUnit representing their Unit in metric measures
            double adjustedScale = scale / cadBlock.InsUnitScale;

            var positionWithInsBase = position + insBase.GetAsVector();
            var blockReference = new CadBlockReference(cadBlock, positionWithInsBase, adjustedScale)
            {
                IsXref = false
            };

            drawing.CadObjects.Add(blockReference, true);
            return blockReference.Handle;
        }

        /// <summary>
        /// Draws the outline of a box as a polyline in the given colour, with line type and line
        /// weight left null.
        /// </summary>
        private void DrawBoundingBoxInMeters(BoundingBox boundingBox, CadColor color, IDrawing drawing)
        {
            var polyline = boundingBox.AsPolyLine();
            polyline.Format = new Talrovel.Core.CadApi.GraphicPrimitives.CadFormat(color, (CadLineType)null, (CadLineWeight)null);

            drawing.CadObjects.Add(polyline, true);
        }
    }
}
