/*
 * Groups CadGraphicObjects so they can be handled as one GraphicPrimitive. Queries fan out over
 * the members: the bounding box is the union of the members' boxes, a point is on or inside the
 * group when any member says so, and validation runs on every member in list order.
 * GetTransformedBoundingBox hands its matrix to the shared box calculation through a field, so
 * that field is written before the calculation runs.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.ATFramework;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.IoC;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Holds a collection of <see cref="CadGraphicObject"/>s.
    /// </summary>
    public class CadGraphicObjectCollection : GraphicPrimitive, IEnumerable<CadGraphicObject>
    {
        #region fields

        /// <summary>
        /// Backing list kept in insertion order. The enumerators and every query read it directly.
        /// </summary>
        protected List<CadGraphicObject> _GraphicObjects;

        /// <summary>
        /// Read by CalculateBoundingBox only when it is asked to use the transformation.
        /// GetTransformedBoundingBox sets it just before that call.
        /// </summary>
        private Matrix3d _boundingBoxTransformation;

        private bool _useSnapWorkaround;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes the collection and instert objectsToAdd if there are any.
        /// </summary>
        /// <param name="objectsToAdd"></param>
        public CadGraphicObjectCollection(params CadGraphicObject[] objectsToAdd)
        {
            // Because the parameter uses params, a call with no arguments passes an empty array,
            // so only an explicit null array reaches this branch.
            if (objectsToAdd == null)
                this._GraphicObjects = new List<CadGraphicObject>();
            else
            {
                // Copies the array into a new list, so later changes to the caller's array do not
                // reach the collection. Null entries are kept as given.
                this._GraphicObjects = objectsToAdd.ToList();
            }
        }

        #region public methods

        /// <summary>
        /// Add a collection of <see cref="CadGraphicObject"/>s to this collection.
        /// </summary>
        public void Add(IEnumerable<CadGraphicObject> cadObjects)
        {
            // A null sequence is ignored, and the elements of a non-null sequence are added as
            // they are.
            if (cadObjects != null)
            {
                this._GraphicObjects.AddRange(cadObjects);
            }
        }

        public void Add(CadGraphicObject cadObject)
        {
            // A null object is skipped without an error.
            if (cadObject != null)
            {
                this._GraphicObjects.Add(cadObject);
            }
        }

        public int GetCount()
        {
            return this._GraphicObjects.Count;
        }
        #endregion

        #region overrides
        public override BoundingBox GetTransformedBoundingBox(Matrix3d boundingBoxTransformation)
        {
            this._boundingBoxTransformation = boundingBoxTransformation;
            return this.CalculateBoundingBox(true);
        }

        public override BoundingBox GetBoundingBox()
        {
            return this.CalculateBoundingBox();
        }

        private BoundingBox CalculateBoundingBox(bool useTransformation = false)
        {
            BoundingBox globalBoundary = new BoundingBox();

            BoundingBox localBoundary;

            // Example: members with boxes (0,0)-(1,1) and (2,-1)-(3,0) give (0,-1)-(3,1).
            foreach (CadGraphicObject cadObject in this._GraphicObjects)
            {
                localBoundary = useTransformation ? cadObject.GetTransformedBoundingBox(this._boundingBoxTransformation) : cadObject.GetBoundingBox();

                // The first member seeds the result from its own minimum and maximum. Later
                // members are merged in with Combine, which writes into globalBoundary.
                if (globalBoundary.ValidPoints)
                {
                    BoundingBox.Combine(globalBoundary, localBoundary, globalBoundary);
                }
                else
                {
                    globalBoundary = new BoundingBox(localBoundary.Minimum, localBoundary.Maximum);
                }
            }

            // If the result is still not valid, for example when there are no members and the loop
            // never runs, a new default box is returned.
            if (!globalBoundary.ValidPoints)
                globalBoundary = new BoundingBox();

            return globalBoundary;
        }

        public override bool IsPointOn(Point3d point)
        {
            foreach (CadGraphicObject graphicObject in this._GraphicObjects)
            {
                // Stops at the first member that reports the point. IsPointInside below works the
                // same way.
                if (graphicObject.IsPointOn(point))
                {
                    return true;
                }
            }
            return false;
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            foreach (CadGraphicObject graphicObject in this._GraphicObjects)
            {
                if (graphicObject.IsPointInside(point, tolerance))
                {
                    return true;
                }
            }
            return false;
        }

        public override void Validate(CadDocument cadDocument)
        {
            // Members validate in list order. An exception from one member stops the loop, so
            // later members are left unvalidated.
            foreach (CadGraphicObject cadObject in this._GraphicObjects)
            {
                cadObject.Validate(cadDocument);
            }
        }

        public override bool DoNotUseAdapterScaleFactor
        {
            // Always true, and the setter discards the value.
            get { return true; }
            set { }
        }

        #endregion

        public override string ToString()
        {
            // An empty collection prints "(empty)". Otherwise each member goes on its own line
            // prefixed with "-- ", so two members give "-- A\r\n-- B".
            if(this._GraphicObjects.Count == 0)
                return "(empty)";

            string result = "";

            foreach (var cadObject in this._GraphicObjects)
            {
                if(result != "")
                    result += "\r\n";

                result += "-- " + cadObject;
            }

            return result;
        }
        #endregion

        #region IEnumerable<CadGraphicObject> Members
        /// <summary>
        /// Returns the list's own enumerator, so adding to the collection during a foreach makes
        /// the next step throw InvalidOperationException.
        /// </summary>
        public IEnumerator<CadGraphicObject> GetEnumerator()
        {
            return _GraphicObjects.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _GraphicObjects.GetEnumerator();
        }

        #endregion
    }
}
