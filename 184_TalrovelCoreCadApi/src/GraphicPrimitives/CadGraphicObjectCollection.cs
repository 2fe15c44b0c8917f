using System;
using System.Collections;
using System.Collections.Generic;
using Talrovel.Common;
using Talrovel.Core.CadApi.Exceptions;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Adapter-Type (for example: a list of a selection of cad objects.
    /// Makes it easier to use all cad functions for multiple objects,
    /// so they can be handle as one object.
    /// </summary>
    public class CadGraphicObjectCollection : GraphicPrimitive, IEnumerable<CadGraphicObject>
    {
        /// <summary>
        /// Set by GetTransformedBoundingBox just before the box is computed, so the transformed
        /// path never reads a stale matrix.
        /// </summary>
        private Matrix3d _boundingBoxTransformation;
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CadGraphicObjectCollection"/> class.
        /// </summary>
        /// <param name="objectsToAdd">adds the given cad objects to the collection</param>
        public CadGraphicObjectCollection(params CadGraphicObject[] objectsToAdd)
        {
            Add(objectsToAdd);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds collection of <paramref name="cadObjects"/> objects to <see cref="CadGraphicObjectCollection"/>.
        /// </summary>
        /// <param name="cadObjects">collection of cad objects</param>
        public void Add(IEnumerable<CadGraphicObject> cadObjects)
        {
            foreach (CadGraphicObject cadObject in cadObjects)
            {
                Add(cadObject);
            }
        }

        /// <summary>
        /// Null entries are accepted and cause a failure later, when the bounding box is computed
        /// or Validate runs.
        /// </summary>
        public void Add(CadGraphicObject cadObject)
        {
            _GraphicObjects.Add(cadObject);
        }

        /// <summary>
        /// Gets the count of cad objects in CadGraphicObject list.
        /// </summary>
        public int GetCount()
        {
            return _GraphicObjects.Count;
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d boundingBoxTransformation)
        {
            _boundingBoxTransformation = boundingBoxTransformation;
            return CalculateBoundingBox(true);
        }

        /// <summary>
        /// Gets the bounding box.
        /// </summary>
        /// <returns>
        /// The calculated bounding box or an empty instance of it if no objects are contained.
        /// </returns>
        public override BoundingBox GetBoundingBox()
        {
            return CalculateBoundingBox();
        }

        /// <summary>
        /// Calculates the bounding box. Using the transformed bounding box method when 
        /// <paramref name="useTransformation"/> is true.
        /// </summary>
        /// <param name="useTransformation">if set to <c>true</c> [use transformation].</param>
        /// <returns>The calculated bounding box.</returns>
        private BoundingBox CalculateBoundingBox(bool useTransformation = false)
        {
            // The box stays null until the first valid object, so objects that are skipped do not
            // widen it.
            BoundingBox boundingBox = null;
            foreach (CadGraphicObject cadObject in _GraphicObjects)
            {
                try
                {
                    // Objects for which IsValid returns false are skipped without contributing to
                    // the box.
                    if (!cadObject.IsValid())
                    {
                        continue;
                    }

                    if (boundingBox == null)
                    {
                        boundingBox = useTransformation
                            ? cadObject.GetTransformedBoundingBox(_boundingBoxTransformation)
                            : cadObject.GetBoundingBox();
                    }
                    else
                    {
                        boundingBox.Add(useTransformation
                            ? cadObject.GetTransformedBoundingBox(_boundingBoxTransformation)
                            : cadObject.GetBoundingBox());
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is wrapped with the object's handle, so the caller can identify
                    // the object that caused it.
                    throw new InvalidCadObjectException(
                        $@"Die Boundingbox des Objekts mit dem Handle {cadObject.Handle} konnte nicht ermittelt werden. (Ursache: {ex.Message})",
                        ex);
                }
            }

            if (boundingBox == null)
            {
                // When the collection is empty or every object is invalid, a default box is
                // returned rather than null.
                return new BoundingBox();
            }

            return boundingBox;
        }

        public override bool IsPointOn(Point3d point)
        {
            throw new NotSupportedException();
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            throw new NotSupportedException();
        }

        public override void Validate(IDrawing cadDocument)
        {
            foreach (CadGraphicObject cadObject in _GraphicObjects)
            {
                cadObject.Validate(cadDocument);
            }
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            if (_GraphicObjects.Count == 0)
            {
                return "cadObject is Empty\n";
            }
            string result = string.Empty;
            int objectCount = 0;
            foreach (CadGraphicObject cad in _GraphicObjects)
            {
                result += string.Format("Object Nr.:{0}\n", objectCount++);
                result += cad.ToString();
                result += "\n";
            }
            return result;
        }

        #region Capsulated Type Methods

        public IEnumerator<CadGraphicObject> GetEnumerator()
        {
            return _GraphicObjects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _GraphicObjects.GetEnumerator();
        }
        #endregion

        #region protected Fields

        /// <summary>
        /// A list of cad objects are in this <see cref="CadGraphicObjectCollection"/>.
        /// </summary>
        protected List<CadGraphicObject> _GraphicObjects = new List<CadGraphicObject>();
        #endregion

        #endregion
    }
}
