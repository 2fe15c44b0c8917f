/*
 * Combines an entity's own Shape with the shapes of its child entities and draws the combined
 * solid. CalcCsg folds each child into _ResultShape one after another and records, for every
 * result triangle, an origin id: 0 for the entity itself, and k for _Childs[k-1]. Draw later
 * reduces and groups triangles by that id and applies the matching entity's Material to each
 * group. CalcCsg must run before Draw, because _ResultShape starts unset and Draw returns early
 * while it is null.
 */
using System.Collections.Generic;
using SolidKit;
using SolidKit3D;
using SolidKit3D.Drawing;

namespace Talrovel.Studio.Viewer3D.Model.Entities
{
    public class Entity3D : Entity3DBase
    {
        /// <summary>
        /// The list position decides the origin id: the child at index i produces triangles with id
        /// i+1.
        /// </summary>
        private List<ChildEntity3D> _Childs = new List<ChildEntity3D>();


        public void AddChildEntity( ChildEntity3D childEntity )
        {
            _Childs.Add( childEntity );
            // Parent is set only here; assigning Childs directly replaces the list without setting
            // any Parent.
            childEntity.Parent = this;
        }
        public List<ChildEntity3D> Childs 
        { 
            get => _Childs; 
            set => _Childs = value; 
        }
        public override void Draw(bool queryingObjectPosInfo)
        {
            // Nothing is drawn until CalcCsg has produced a result shape.
            if(_ResultShape == null)
            {
                return;
            }
            using(new LightingOn())
            using(new PushMatrix())
            {
                // The object-to-world transform is applied inside PushMatrix, so the using block
                // restores the previous GL matrix when it ends.
                Position.ObjectToWorldOGL();

                // With no origin info there are no children to tell apart, so one material covers
                // the whole shape and the normals are computed once and cached.
                if(_TrianglesOriginInfos == null)
                {
                    Material.Apply();
                    if(_ResultNormals == null)
                    {
                        _ResultNormals = new VectorList();
                        _ResultShape.CalculateNormals( _ResultNormals, NormalMapping.PerVertexAndTriangle );
                    }
                    ShapeRenderer.DrawSmoothCAShadedShape(_ResultShape, _ResultNormals);
                }
                else
                {
                    if(_ResultNormals == null)
                    {
                        // Builds one attribute per result triangle from its origin id. This relies
                        // on _TrianglesOriginInfos having an entry at every triangle index.
                        IntList vertexIds = new IntList();
                        int count = _ResultShape.Triangles.Count;
                        vertexIds.Count = count;
                        for (int i = 0; i < count; i++)
                        {
                            vertexIds[i] =  _TrianglesOriginInfos[i].OriginId;
                        }
                        // Triangles are sorted into per-origin groups only when the reduction
                        // reports true; otherwise only normals are rebuilt.
                        if(_ResultShape.ReduceCollinearTriangles( vertexIds ))
                        {
                            _AttributeGroups = new Shape.TriangleGroups();
                            _ResultShape.SortTrianglesByAttributes( vertexIds, _AttributeGroups );
                            _ResultNormals = new VectorList();
                            _ResultShape.CalculateNormals( _ResultNormals, NormalMapping.PerVertexAndTriangle );
                        }
                        else
                        {
                            _ResultNormals = new VectorList();
                            _ResultShape.CalculateNormals( _ResultNormals, NormalMapping.PerVertexAndTriangle );
                        }
                    }

                    if(_AttributeGroups != null)
                    {
                        for(int i=0; i<_AttributeGroups.Count; i++)
                        {
                            Entity3DBase entity;
                            // Group id 0 maps to this entity, and id k maps to _Childs[k-1]. For
                            // example, id 2 selects the material of _Childs[1], which matches the
                            // index+1 written by SetTriangleOriginInfos.
                            if(_AttributeGroups[i].GroupId == 0)
                                entity = this;
                            else
                                entity = _Childs[_AttributeGroups[i].GroupId-1];

                            entity.Material.Apply();
                            ShapeRenderer.DrawSmoothCAShadedShape( _ResultShape, _ResultNormals,
                                _AttributeGroups[i].StartIndex, _AttributeGroups[i].EndIndex);
                        }
                    }
                    else
                    {
                        ShapeRenderer.DrawSmoothCAShadedShape(_ResultShape, _ResultNormals);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the ids returned by one CSG step so they refer to entities. A nonzero id marks
        /// a triangle from the child and becomes childIndex+1. An id of 0 marks a triangle from the
        /// accumulated shape, which takes the id already stored for its source TriangleId. As a
        /// result, triangles from earlier children keep their ids across later steps.
        /// </summary>
        private void SetTriangleOriginInfos( TrianglesOriginInfo tois, int index )
        {
            index ++;
            for(int i=0; i<tois.Count; i++)
            {
                if(tois[i].OriginId == 0)
                {
                    // For the first child this field is null, because base.CalcCsg cleared it, so
                    // zero ids stay 0 and mean the entity's own shape.
                    if(_TrianglesOriginInfos != null)
                    {
                        tois[i] = new TriangleOriginInfo
                            {
                                OriginId = _TrianglesOriginInfos[tois[i].TriangleId].OriginId,
                                TriangleId = tois[i].TriangleId
                            };
                    }
                }
                else
                {
                    tois[i] = new TriangleOriginInfo{ OriginId = index, TriangleId = tois[i].TriangleId };
                }
            }
            _TrianglesOriginInfos = tois;
        }

        public override void CalcCsg()
        {
            // Clears cached normals and origin info so Draw recomputes them for the new result.
            base.CalcCsg();

            // Without children or an own shape, the result is just Shape and has no origin info,
            // so Draw uses a single material.
            if(_Childs.Count == 0 || Shape == null)
            {
                _ResultShape = Shape;
                return;
            }

            _ResultShape = Shape;

            for(int i=0; i<_Childs.Count; i++)
            {
                ChildEntity3D child = _Childs[i];
                if(child.Shape != null)
                {
                    // Each child is applied to the result of the previous steps, so the order of
                    // _Childs is the order of the operations.
                    _ResultShape = CalcCsg( _ResultShape, i );
                    // A failed step falls back to the bare Shape and drops the origin info, which
                    // discards the children merged so far. Later children are then applied to that
                    // bare shape.
                    if(_CsgOperationResult == CSGOperation.CSGCreateResult.UnexpectedResult ||
                        _CsgOperationResult == CSGOperation.CSGCreateResult.Failure)
                    {
                        _ResultShape = Shape;
                        _TrianglesOriginInfos = null;
                    }
                }
                else
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Builds a matrix that combines the parent's world-to-object transform with the child's
        /// object-to-world transform, so the cloned child shape is expressed in the parent's object
        /// space. The clone leaves child.Shape itself unchanged.
        /// </summary>
        internal Shape CalcCsg( Shape shape, int childIndex )
        {
            ChildEntity3D child = _Childs[childIndex];
            Matrix4x4f matrix = Matrix4x4f.IdentityMatrix;
            Position.WorldToObject( ref matrix );
            child.Position.ObjectToWorld( ref matrix );
            Shape childShape = child.Shape.Clone();
            childShape.Transform( ref matrix );

            Shape result = null;
            TrianglesOriginInfo toi = new TrianglesOriginInfo();
            CSGOperation csgOperation = new CSGOperation(){ ShapesPositionHint = CSGOperation.PositionHint.OVerlappingBounds };
            _CsgOperationResult = csgOperation.Create( shape, childShape );
            // Up to 4 retries. Each one moves a copy of the child position by a random offset in
            // [-0.015, 0.015) on every axis, seeded from the clock, and keeps the first attempt
            // that succeeds.
            if(_CsgOperationResult == CSGOperation.CSGCreateResult.Failure)
            {
                //the objects may be on the same spot. Hack:随机移动
                const int tries = 4;
                var rnd = new System.Random((int)System.DateTime.Now.Ticks);

                for(int i=0; i<tries; i++)
                {
                    // Copying the position keeps the child's stored Position unmoved by the
                    // jitter.
                    var childPos = new ObjectPosInfo(child.Position);
                    childPos.Translation.x += (float)(rnd.NextDouble() * 0.03 - 0.015);
                    childPos.Translation.y += (float)(rnd.NextDouble() * 0.03 - 0.015);
                    childPos.Translation.z += (float)(rnd.NextDouble() * 0.03 - 0.015);
                    // The matrix is reset before this, so these transforms do not stack on the
                    // previous contents.
                    matrix = Matrix4x4f.IdentityMatrix;
                    Position.WorldToObject( ref matrix );
                    childPos.ObjectToWorld( ref matrix );
                    childShape = child.Shape.Clone();
                    childShape.Transform( ref matrix );
                    _CsgOperationResult = csgOperation.Create( shape, childShape );
                    if(_CsgOperationResult == CSGOperation.CSGCreateResult.Success)
                        break;
                }
            }

            if(_CsgOperationResult == CSGOperation.CSGCreateResult.Success)
            {
                result = new Shape();
                // The subclass fills result and toi from the operation. A false return or a result
                // with invalid topology is downgraded to Failure.
                if (!child.GetCsgOperationResult( csgOperation, result, toi ) ||
                    !result.HasValidTopology)
                {
                    _CsgOperationResult = CSGOperation.CSGCreateResult.Failure;
                }
            }

            if(_CsgOperationResult == CSGOperation.CSGCreateResult.Success)
            {
                // Origin info is updated only on success. Any other outcome returns null, and the
                // caller then replaces it with Shape.
                SetTriangleOriginInfos( toi, childIndex );
                return result;
            }

            return null;
        }
    }
}
