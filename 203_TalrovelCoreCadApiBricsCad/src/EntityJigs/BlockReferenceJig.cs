/*
 * Drives interactive placement of a block reference. The editor calls Sampler to read the cursor
 * point into Position, then Update to redraw the block. Two modes share the block's transform. In
 * free mode the block goes back to its starting transform, moves to Position and turns to
 * _curUcsRotation. In line-aligned mode, entered by OnFoundOsnap and left by OnLostOsnap, it moves
 * to a snap point and is oriented by a matrix built from a line segment. After each update the
 * attribute references are placed again from stored per-attribute data, and state changes made
 * between samples nudge the system cursor to force a new sample.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.BricsCad.EntityJigs
{
    public class BlockReferenceJig : BricsCadEntityJig
    {
        /// <summary>
        /// Original attribute data keyed by attribute ObjectId. When this is not null, Update looks
        /// up every attribute of the block here, so each one needs an entry or the indexer throws.
        /// </summary>
        private readonly Dictionary<ObjectId, BricsCadEditor.AttInfo> _attInfo;
        private readonly BlockReference _blockReference;
        private readonly Matrix3d _initialTransformationMatrix;
        /// <summary>
        /// Keyed rotation step in radians; for example, 15 degrees gives 15 × π / 180 ≈ 0.2618.
        /// </summary>
        private readonly double _rotationStepInRad;
        private readonly Transaction _transaction;
        /// <summary>
        /// UCS Z rotation captured once at construction; RotationWcs subtracts it again to get back
        /// to world terms.
        /// </summary>
        private readonly double _userCoordinateSystemRotation;
        private Matrix3d _alignTransformationMatrix;
        private double _curUcsRotation;
        private readonly double _initalRotation;
        private Scale3d _initialScale;
        /// <summary>
        /// Toggled by AddZRotation while aligned, which adds a half turn to the aligned block.
        /// </summary>
        private bool _is180Rotated;
        /// <summary>
        /// Sum of keyed rotation steps. It is kept while a snap comes and goes, so OnLostOsnap can
        /// restore the rotation the user had keyed in.
        /// </summary>
        private double _rotationAddByKey;
        private Point3d _snapPosition;
        private bool _isSchema;

        public BlockReferenceJig(BlockReference blockReference, double rotationStepInDegree, Document document, Dictionary<ObjectId, BricsCadEditor.AttInfo> attInfo, Transaction transaction, bool? isSchema) : base(blockReference, document)
        {
            _attInfo = attInfo;
            _transaction = transaction;
            // The jig's Entity is cast back so that block-specific members such as BlockTransform
            // and AttributeCollection can be used later.
            _blockReference = (BlockReference)Entity;

            _rotationStepInRad = rotationStepInDegree * Math.PI / 180.0;
            Position = blockReference.Position;
            _userCoordinateSystemRotation = document.Editor.CurrentUserCoordinateSystem.GetRotationZ();

            // Example: a block rotation of 0.5 rad with a UCS rotated by 0.2 rad gives 0.7;
            // RotationWcs then returns 0.7 − 0.2 = 0.5.
            _curUcsRotation = blockReference.Rotation + _userCoordinateSystemRotation;
            _blockReference.Rotation = _curUcsRotation;
            _initalRotation = _curUcsRotation;

            // Copy of the starting transform. Free mode restores it before moving and rotating, so
            // the changes from repeated updates do not pile up.
            _initialTransformationMatrix = new Matrix3d(blockReference.BlockTransform.ToArray());
            _initialScale = _blockReference.ScaleFactors;

            _alignTransformationMatrix = Matrix3d.Identity;
            IsLineAligned = false;
            _is180Rotated = false;

            // A null or true argument gives true; only an explicit false turns the flag off.
            _isSchema = !isSchema.HasValue || isSchema.Value;
        }

        public Point3d Position { get; protected set; }

        public bool IsLineAligned { get; private set; }
        public double RotationWcs => _curUcsRotation - _userCoordinateSystemRotation;

        public Matrix3d TransformationMatrix => _blockReference.BlockTransform;

        /// <summary>
        /// Win32 call that moves the system pointer to screen coordinates; used only by the redraw
        /// nudge below.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
        private static extern bool SetCursorPos(int x, int y);

        public void SetLayer(ObjectId layerId)
        {
            if(Entity != null)
            {
                Entity.LayerId = layerId;
            }
        }

        public string GetLayerName()
        {
            return Entity?.Layer;
        }

        protected override bool Update()
        {
            if(IsLineAligned)
            {
                var m = _blockReference.BlockTransform;
                // The inverse of the current transform undoes the previous update's placement.
                // This keeps each aligned update absolute rather than cumulative.
                var wcs2Entity = new Matrix3d(m.ToArray()).Inverse();

                var scalingTransformation = Matrix3d.Identity.ScaleTo(_initialScale.X, _initialScale.Y, _initialScale.Z);
                var positionCenter = _snapPosition;

                // The matrices apply right to left: undo the current placement, orient along the
                // line, restore the initial scale, then move to the snap point.
                var alignmentTransformation = Matrix3d.Displacement(positionCenter.GetAsVector()) * scalingTransformation * _alignTransformationMatrix * wcs2Entity;
                _blockReference.TransformBy(alignmentTransformation);

                if(_is180Rotated)
                {
                    _blockReference.Rotation += Math.PI;
                }
            }
            else
            {
                // Reset first, so Position and rotation are applied to the starting transform
                // instead of to a previous aligned state.
                _blockReference.BlockTransform = _initialTransformationMatrix;
                _blockReference.Position = Position;
                _blockReference.Rotation = _curUcsRotation;
            }

            // Attribute syncing is skipped when no attribute data was given, as in the ortho
            // variant, or when the block has no attributes.
            if(_attInfo != null && _blockReference.AttributeCollection.Count != 0)
            {
                foreach(ObjectId attributeID in _blockReference.AttributeCollection)
                {
                    if(_transaction.GetObject(attributeID, OpenMode.ForRead) is Teigha.DatabaseServices.AttributeReference attref)
                    {
                        // Opened for read and then upgraded, because the position, rotation and
                        // alignment point are written below.
                        attref.UpgradeOpen();

                        var attInfo = _attInfo[attref.ObjectId];
                        // The stored positions are in block coordinates; multiplying by the
                        // current BlockTransform puts them in world coordinates next to the moved
                        // block.
                        attref.Position = attInfo.Position.TransformBy(_blockReference.BlockTransform);
                        attref.Rotation = _blockReference.Rotation;

                        if(attInfo.IsAligned)
                        {
                            attref.AlignmentPoint = attInfo.Alignment.TransformBy(_blockReference.BlockTransform);
                        }

                        if(attref.IsMTextAttribute)
                        {
                            // Multiline attributes are regenerated so that their text follows the
                            // new position and rotation.
                            attref.UpdateMTextAttribute();
                        }
                    }
                }
            }

            return true;
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            var jigOpts = new JigPromptPointOptions 
            {
                UserInputControls = UserInputControls.AcceptOtherInputString | UserInputControls.NoNegativeResponseAccepted | UserInputControls.NoZeroResponseAccepted | UserInputControls.GovernedByOrthoMode
            };

            PromptPointResult pointResult = prompts.AcquirePoint(jigOpts);

            if(pointResult.Status != PromptStatus.OK)
            {
                // Any status other than OK, including typed text accepted through
                // AcceptOtherInputString, ends sampling with Cancel.
                return SamplerStatus.Cancel;
            }

            // An identical point returns NoChange, so the editor skips a redraw.
            if(pointResult.Value.IsEqualTo(Position))
            {
                return SamplerStatus.NoChange;
            }

            Position = pointResult.Value;

            return SamplerStatus.OK;
        }

        /// <summary>
        /// Looks up a block definition by name in its own short transaction. It returns the record
        /// id, or null when no such name exists, and throws if the block table cannot be opened.
        /// </summary>
        public static ObjectId? TryGetBlockTableRecordId(string blockName, BricsCadDrawing drawing)
        {
            var db = drawing.Document.Database;
            using(var tr = db.TransactionManager.StartTransaction())
            using(var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable)
            {
                if(bt == null)
                {
                    throw new NullReferenceException(
                        $"AddEntityToBlockTable:  Can't open {nameof(BlockTable)} for read");
                }

                if(bt.Has(blockName))
                {
                    return bt[blockName];
                }
            }

            return null;
        }

        /// <summary>
        /// Static, so every jig instance shares it. Its sign flips on each nudge, so the cursor
        /// alternates one pixel right and one pixel left.
        /// </summary>
        private static int _displace = 1;

        /// <summary>
        /// Switches to aligned mode at the snapped point, with an orientation built from the
        /// snapped line segment and the schema flag.
        /// </summary>
        public void OnFoundOsnap(Point3d pointOsnap, LineSegment3d lineSeg)
        {
            _snapPosition = pointOsnap;
            _alignTransformationMatrix = Services.EcsAusrichtungsService.GetEcsAusrichtung(lineSeg, _isSchema);
            IsLineAligned = true;
            UpdateJigBlockRefWorkaround();
        }

        public void OnLostOsnap()
        {
            IsLineAligned = false;

            // Free mode resumes with the starting rotation plus any keyed steps; for example, 0.7
            // + 2 × 0.2618 ≈ 1.2236.
            _curUcsRotation = _initalRotation + _rotationAddByKey;

            UpdateJigBlockRefWorkaround();
        }

        /// <summary>
        /// While aligned, each call only toggles the half-turn flip. In free mode, clockwise
        /// subtracts one step and counter-clockwise adds one; for example, two clockwise presses
        /// with a 90 degree step give −π.
        /// </summary>
        public void AddZRotation(bool clockwise)
        {
            if(IsLineAligned)
            {
                _is180Rotated = !_is180Rotated;

                UpdateJigBlockRefWorkaround();
            }
            else
            {
                if(clockwise)
                {
                    _rotationAddByKey -= _rotationStepInRad;
                }
                else
                {
                    _rotationAddByKey += _rotationStepInRad;
                }

                _curUcsRotation = _initalRotation + _rotationAddByKey;

                // Update always returns true, so the redraw nudge always follows the local redraw.
                if(Update())
                {
                    UpdateJigBlockRefWorkaround();
                }
            }
        }

        /// <summary>
        /// Ist zu langsam, aktualisiert immer den vorherigen dran (irgendein lag).
        /// Solution:
        ///     https://forums.autodesk.com/t5/net/entityjig-infinite-loop-with-attributes/td-p/4059992
        /// </summary>
        private void UpdateJigBlockRefWorkaround()
        {
            // Moves the cursor one pixel to make the editor sample again and redraw at once. For
            // example, from x=500 the first call goes to 501, and the next call reads 501 and goes
            // back to 500.
            var x = Cursor.Position.X;
            var y = Cursor.Position.Y;

            var newXForSetCursorPos = x + _displace;

            _displace = - _displace;

            SetCursorPos(newXForSetCursorPos, y);
        }
    }
}
