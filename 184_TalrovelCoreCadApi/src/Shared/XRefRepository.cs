/*
 * Serves as the base for external reference repositories. Derived classes supply adding, removing
 * and listing the references of the current document, and each enumeration asks the document again
 * through GetXRefsFromDocument. GetExternalDrawingInfo opens a referenced drawing file in its own
 * vdDocumentComponent, reads its extents, base point and insertion units, and disposes the
 * component when done.
 */
using System.Collections;
using System.Collections.Generic;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.Extensions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.CadApi.Shared
{
    public abstract class XRefRepository : ICadXRefRepository
    {
        public abstract CadHandle Add(CadXRef cadXRef);
        public abstract void Remove(string xrefBlockName);

        protected abstract IEnumerable<CadXRef> GetXRefsFromDocument();
        public IEnumerator<CadXRef> GetEnumerator() => GetXRefsFromDocument().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetXRefsFromDocument().GetEnumerator();

        /// <summary>
        /// Returns an empty ExternalDrawingInfo when the file cannot be opened. The extents and
        /// base point are read from the layout returned by GetSaveLayout, and with
        /// calculateboundingBoxWithOrigin the origin is also added to the box.
        /// </summary>
        public ExternalDrawingInfo GetExternalDrawingInfo(string xrefFileName, bool calculateboundingBoxWithOrigin = false)
        {
            using (var vddoc = TryGetvdDocumentComponent(xrefFileName))
            {
                if (vddoc == null)
                    return new ExternalDrawingInfo();

                vdLayout doclayout = vddoc.Document.GetSaveLayout();
                BoundingBox boundingBox = doclayout.GetExtents().AsCadBoundingBox();
                Point3d basepoint = doclayout.Document.BasePoint.AsTeighaPoint();
                if (calculateboundingBoxWithOrigin) boundingBox.Add(Point3d.Origin);
                InsUnit insunit;
                // Translates the VectorDraw unit enum to InsUnit case by case, and any unit not
                // listed falls back to millimeters.
                switch (vddoc.Document.InsUnits)
                {
                    case vdDocument.InsUnitsEnum.Feet:
                        insunit = InsUnit.Feet;
                        break;

                    case vdDocument.InsUnitsEnum.Inches:
                        insunit = InsUnit.Inches;
                        break;

                    case vdDocument.InsUnitsEnum.Kilometers:
                        insunit = InsUnit.Kilometers;
                        break;

                    case vdDocument.InsUnitsEnum.Meters:
                        insunit = InsUnit.Meters;
                        break;

                    case vdDocument.InsUnitsEnum.Millimeters:
                        insunit = InsUnit.Millimeters;
                        break;

                    case vdDocument.InsUnitsEnum.Centimeters:
                        insunit = InsUnit.Centimeters;
                        break;

                    case vdDocument.InsUnitsEnum.Decimeters:
                        insunit = InsUnit.Decimeters;
                        break;

                    case vdDocument.InsUnitsEnum.Miles:
                        insunit = InsUnit.Miles;
                        break;

                    default:
                        insunit = InsUnit.Millimeters;
                        break;
                }

                return new ExternalDrawingInfo(insunit, boundingBox, basepoint);
            }
        }

        /// <summary>
        /// Returns null when Open fails. In that case the created component is disposed here.
        /// </summary>
        protected vdDocumentComponent TryGetvdDocumentComponent(string fileName)
        {
            // The caller owns a returned component and must dispose it, as GetExternalDrawingInfo
            // does through its using block.
            var dbDoc = new vdDocumentComponent();
            if (dbDoc.Document.Open(fileName)) return dbDoc;
            dbDoc.Dispose();
            return null;
        }
    }
}
