/*
 * Places library components into the drawing one after another until the user ends the command.
 * Each pass of the loop in ExecuteInternal opens its own CadTransaction and builds the entity and
 * its block reference from the repository component. For in-line pipework parts it also works out
 * snap layers and an alignment axis, and then lets the user position and rotate the block. A pass
 * then either adds the block and starts over, or hands off to the parallel or exchange service and
 * ends the command. The _position and _rotation fields carry state between passes, so each new
 * copy starts at the rotation the user last chose.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Teigha.Geometry;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Services.Components;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    public class AddComponentInteractiveFunction : DrawingFunction
    {
        private readonly bool _dinMode;
        private readonly GewerkId _gewerk;
        private readonly LogicalLayer _logicalLayer;
        private readonly string _symbolId;
        /// <summary>
        /// Filled from the user's pick within a pass and cleared after the block is added, so every
        /// pass asks for a new insertion point.
        /// </summary>
        private Point3d? _position;
        /// <summary>
        /// Rotation chosen in the previous pass, taken before any UCS correction, which seeds the
        /// next block; it is null only before the first pick, and null maps to 0.
        /// </summary>
        private double? _rotation;

        public AddComponentInteractiveFunction(ICadEditor cadEditor, GewerkId gewerk, LogicalLayer logicalLayer,
            string symbolId, bool dinMode) : base(cadEditor)
        {
            // IgnoreAutoUndo is set because ExecuteInternal wraps every pass in its own
            // CadTransaction.
            IgnoreAutoUndo = true;
            _gewerk = gewerk;
            _logicalLayer = logicalLayer;
            _symbolId = symbolId;
            _dinMode = dinMode;
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
            // The loop only ends through a return. Escape or an abandoned follow-up prompt gives
            // Cancel, the parallel and exchange branches give Success, and any exception gives
            // Error.
            while (true)
                using (var t = new CadTransaction(Drawing))
                {
                    var failed = false;
                    try
                    {
                        var component = ComponentRepository.DefaultInstance.GetComponent(new ComponentId(_symbolId));
                        var entity = EntityModel.Pipework.BauteilLibrary.Instance.CreateEntity(component, Drawing, Drawing.DrawingInfo.DrawingType, _dinMode);
                        // The block goes into the entity's default layer only when the entity asks
                        // for it; otherwise null is passed.
                        var insertLayer = entity.InsertIntoDefaultLayer ? entity.GetDefaultLayer() : null;
                        var textBlockReference = EntityModel.Pipework.BauteilLibrary.Instance.GetCadBlockReference(_gewerk, _logicalLayer, component, Drawing, _dinMode, false, false, insertLayer);
                        textBlockReference.RotationZ = _rotation ?? 0;

                        // The entity is saved onto the block reference before placement; the
                        // in-line branch below reads the entity's CAD object back as a
                        // CadBlockReference.
                        entity.Save(textBlockReference);

                        var defaultLayerName = entity.GetDefaultLayer();

                        var rohrnetzEntity = entity as RohrnetzEntity;

                        // Layer handed to the parallel and exchange services: the entity's default
                        // layer, else a pipework entity's own layer, else layer "0".
                        if (defaultLayerName == null)
                            if (rohrnetzEntity != null)
                                defaultLayerName = rohrnetzEntity.Layer;
                            else
                                defaultLayerName = "0";

                        // CAD layer ids of every registered pipe layer belonging to this command's
                        // Gewerk, which is the pool the snap layers are taken from.
                        var allRegisteredPipeLayerNamesWithSameGewerkId = LogicalLayers.Instance.RegisteredLayers
                            .Where(item => item.GewerkId == _gewerk && item.IsPipeLayer)
                            .Select(item => item.CadLayerID).ToArray();

                        Vector3d? locationAlignUcsXAxisRequest = null;
                        IEnumerable<string> snapLayerNames = null;
                        var insertToCurrentLayer = false;
                        // Snapping is only set up for pipework entities flagged
                        // IstInLeitungEindrehend. For all others the snap layers and the alignment
                        // stay null and insertToCurrentLayer stays false.
                        if (rohrnetzEntity != null)
                            if (rohrnetzEntity.IstInLeitungEindrehend)
                            {
                                var pos = (rohrnetzEntity.GetCadObject() as CadBlockReference).Position;
                                // With the insert_to_current_layer flag the block may snap to any
                                // pipe layer of the Gewerk, is aligned to the UCS X axis and goes
                                // into the current layer.
                                if (component.Symbol.Flags.Contains("insert_to_current_layer"))
                                {
                                    snapLayerNames = allRegisteredPipeLayerNamesWithSameGewerkId;
                                    locationAlignUcsXAxisRequest = Vector3d.XAxis;
                                    insertToCurrentLayer = true;
                                }
                                else
                                {
                                    // Every ordered pair of distinct connections is tested, so
                                    // each pair is seen twice with the direction reversed, and a
                                    // later matching pair overwrites an earlier one. Example: pos
                                    // lies on segment AB, A accepts L1 and L2, and B accepts L2;
                                    // this gives snap layers {L2} and an alignment from B to A,
                                    // taken from the last pair.
                                    foreach (var connectionOuter in rohrnetzEntity.Connections)
                                    foreach (var connectionInner in rohrnetzEntity.Connections)
                                        if (!connectionOuter.Equals(connectionInner))
                                        {
                                            var ls = new LineSegment3d(connectionOuter.VerbindungsPunkt, connectionInner.VerbindungsPunkt);
                                            if (ls.IsOn(pos))
                                            {
                                                var possibleLayerA =
                                                    allRegisteredPipeLayerNamesWithSameGewerkId.Where(layer =>
                                                        connectionOuter.CanConnectToLayer(layer));

                                                var possibleLayerB =
                                                    allRegisteredPipeLayerNamesWithSameGewerkId.Where(layer =>
                                                        connectionInner.CanConnectToLayer(layer));

                                                snapLayerNames = possibleLayerA.Intersect(possibleLayerB).ToArray();

                                                // An alignment axis is only requested when at least
                                                // one layer fits both connections.
                                                if (snapLayerNames.Any())
                                                    locationAlignUcsXAxisRequest = ls.Direction;
                                            }
                                        }
                                }
                            }


                        // Return is the default, kept when no placement prompt runs in this pass.
                        var specialKeyRequested = Keys.Return;
                        InsertBlockReferenceResult rotationResult = null;

                        string text;
                        // Plan drawings offer the parallel option in the prompt; other drawing
                        // types offer only rotation and exchange.
                        if (CadEditor.Drawing.DrawingInfo.DrawingType == DrawingType.plan)
                            text = $"Wo einfügen: {component.Name} ? Drehen:(←,→) Parallel:(p,↑) Tausch:(t,↓)";
                        else
                            text = $"Wo einfügen: {component.Name} ? Drehen:(←,→) Tausch:(t,↓)";

                        if (_position == null)
                        {
                            rotationResult = CadEditor.UserActions.InsertBlockReferenceAutoAlign(
                                text,
                                textBlockReference, 45, false, locationAlignUcsXAxisRequest, snapLayerNames, insertToCurrentLayer);
                            // CancelKeyCode tells which key ended the prompt. Escape ends the
                            // command, while Up and Down are handled after placement.
                            specialKeyRequested = rotationResult.CancelKeyCode;
                            // Returning here still commits the transaction in finally, because
                            // failed is only set by the catch.
                            if (specialKeyRequested == Keys.Escape)
                                return DrawingFunctionReturnValue.Cancel;
                            _position = textBlockReference.Position;
                        }

                        // OnAddingEntity runs after the user has placed the block but before the
                        // block is added to the drawing.
                        entity.OnAddingEntity();


                        if (_position == null) return DrawingFunctionReturnValue.Cancel;
                        textBlockReference.Position = _position.Value;

                        // The rotation is stored before the UCS correction below, so the next pass
                        // starts from the angle the user set.
                        _rotation = textBlockReference.RotationZ;

                        // When the block was not aligned to a line, the UCS Z rotation is
                        // converted from radians and added as degrees; a UCS turned by π/2 adds 90
                        // to RotationZ.
                        if (!rotationResult.IsLineAligned)
                        {
                            var ucs = CadEditor.GetUcs();

                            if (ucs.GetRotationZ() != 0)
                            {
                                var rot = ucs.GetRotationZ();
                                textBlockReference.RotationZ += rot * 180 / System.Math.PI;
                            }
                        }

                        //requested parallel component during insert
                        if (entity is RohrnetzEntity rohrnetzEntity2)
                        {
                            //create parallel component
                            if (specialKeyRequested == Keys.Up && CadEditor.Drawing.DrawingInfo.DrawingType == DrawingType.plan)
                            {
                                // Up in a plan drawing hands the placed component and the stored
                                // rotation to AddParallelComponentsService. The block reference
                                // itself is not added to the drawing, and the command ends.
                                var addParallelComponent = new AddParallelComponentsService();
                                var insertLine = addParallelComponent.TryGetUserInput(CadEditor);

                                // An abandoned line pick ends the whole command with Cancel.
                                if (insertLine == null)
                                    return DrawingFunctionReturnValue.Cancel;

                                addParallelComponent.ExecuteNonInteractive(_gewerk, CadEditor, insertLine, component, rohrnetzEntity2, defaultLayerName, _dinMode, _rotation);

                                return DrawingFunctionReturnValue.Success;
                            }

                            //change component to linear component
                            if (specialKeyRequested == Keys.Down)
                            {
                                // Down replaces the component with the entities the exchange
                                // service asks the user for. Here too the placed block is not
                                // added, and the command ends.
                                var changeComponents = new ExchangeComponentsService();
                                var newRohrnetzEntitiesAndRotation = changeComponents.TryGetUserInput(CadEditor, component, rohrnetzEntity2).ToArray();

                                // An empty choice ends with Cancel.
                                if (!newRohrnetzEntitiesAndRotation.Any())
                                    return DrawingFunctionReturnValue.Cancel;

                                changeComponents.ExecuteNonInteractive(CadEditor, _gewerk, component, defaultLayerName, newRohrnetzEntitiesAndRotation, _dinMode, _rotation);

                                return DrawingFunctionReturnValue.Success;
                            }
                        }


                        // Only the plain path adds the block. Afterwards the position is cleared
                        // so the next pass prompts again.
                        Drawing.CadObjects.Add(textBlockReference);


                        _position = null;
                        // OnEntityAdded runs once the block is in the drawing; the pass then
                        // commits and the loop begins the next copy.
                        entity.OnEntityAdded();
                    }
                    catch
                    {
                        // Any exception marks the pass as failed, so finally skips the commit, and
                        // the command ends with Error.
                        failed = true;
                        return DrawingFunctionReturnValue.Error;
                    }
                    finally
                    {
                        if (!failed)
                            t.CommitTransaction();
                    }
                }
        }
    }
}
