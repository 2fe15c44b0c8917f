using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.CadApi.ObjectFactories;
using Talrovel.Studio.CadApi.Repositories;
using Talrovel.Studio.CadApi.VectorDrawProvider.VectorDrawObjects;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling
{    
    internal class VectorDrawCadObjectRepository : CadObjectRepository
    {
        public VectorDrawDocument CadDocument { get { return (VectorDrawDocument)this.Document; } }

        #region CadObjekte aus der CAD-Datei lesen

        /// <summary>
        /// Versucht ein <see cref="VectorDrawGraphicObject"/> vom Typ <see cref="VectorDrawGraphicObject"/> zu holen.
        /// </summary>
        /// <param name="position">Positon an der gesucht wird.</param>
        /// <returns>Null wenn kein Objekt gefunden wird.</returns>
        public override CadGraphicObject TryGetCadObject(Point3d position)
        {
            double aperture = CadDocument.VectorDrawDocument.ActiveLayOut.PixelSize / 2;                     

            gPoints boundary = new gPoints();

            boundary.Add(new gPoint(position.X - aperture, position.Y - aperture, position.Z));
            boundary.Add(new gPoint(position.X + aperture, position.Y + aperture, position.Z));

            vdSelection vectorDrawSelectionSet = CadDocument.VectorDrawDocument.Selections.Add("Aperture");
            
            vectorDrawSelectionSet.Select(RenderSelect.SelectingMode.CrossingWindowRectangle, boundary);

            if (vectorDrawSelectionSet.Count > 0)
            {
                IEnumerable<vdFigure> vectorDrawObject = vectorDrawSelectionSet.Cast<vdFigure>();

                return VectorDrawObjectFactory.CreateFromVectorDrawObject(vectorDrawObject.First());
            }

            return null;
        }

        /// <summary>
        /// Versucht alle <see cref="VectorDrawGraphicObject"/> vom Typ <see cref="VectorDrawGraphicObject"/> zu holen, die die übergebenen 
        /// <paramref name="handles"/> haben.
        /// </summary>
        /// <param name="handles">Handle, über die das Objekt in der VectorDraw Datei identifiziert wird</param>
        /// <returns>Leere Aufzählung wenn kein Objekt gefunden wird</returns>
        public override IEnumerable<CadGraphicObject> TryGetCadObjects(IEnumerable<CadHandle> handles)
        {
            foreach (CadHandle handle in handles)
            {
                vdFigure vectorDrawFigure = CadDocument.VectorDrawDocument.FindFromHandle(
                    new vdHandle((ulong)handle.Value), typeof(vdFigure)) as vdFigure;

                if (vectorDrawFigure != null)
                {
                    yield return VectorDrawObjectFactory.CreateFromVectorDrawObject(vectorDrawFigure);
                }
            }
        }
        #endregion

        #region CadObjekte Handling
        /// <see cref="CadObjectRepository.Erase(CadHandle)"/>
        public override void Erase(CadHandle handle)
        {
            VectorDrawBlock vdBlock = CadDocument.Blocks[handle];

            if (vdBlock?.VectorDrawBlockTableRecord.CachedHandle != null)
            {
                vdBlock.VectorDrawBlockTableRecord.Erase();
            }
        }

        /// <see cref="CadObjectRepository.Erase(IEnumerable{CadHandle})"/>
        public override void Erase(IEnumerable<CadHandle> handles)
        {
            IEnumerable<CadGraphicObject> objektsForErase = TryGetCadObjects(handles).ToList();

            foreach (CadGraphicObject cadObject in objektsForErase)
            { 
                vdFigure vectorDrawFigure = ((VectorDrawGraphicObject)cadObject).GetVectorDrawObject() as vdFigure;

                if (vectorDrawFigure != null)
                {
                    EraseFigure(vectorDrawFigure);
                }                                       
            }

            CadDocument.VectorDrawDocument.Redraw(true);
        }

        /// <summary>
        /// Löscht die Figur und auch die zugehörige Blockreferenz sowie den Block falls nötig.
        /// Dies wird notwendig falls es sich um einer DataLink-Block handelt (Datensatz der mit der CAD-Zeichnung verknüpft ist).
        /// </summary>
        /// <param name="figure">Figur die entfernt werden soll.</param>
        private void EraseFigure(vdFigure figure)
        {
            //Figure entfernen
            vdInsert parent = figure.Owner as vdInsert;
            
            if (parent != null)
            {
                parent.Deleted = true;

                vdBlock vdBlock = parent.Block;

                if (vdBlock != null && vdBlock.Entities.Count == 0)
                {
                    vdBlock.Deleted = true;
                }
            }

            figure.Deleted = true;            
        }

        public override void SetAttribute(CadBlockReference cadBlockReference, string tagText, string valueText)
        {
            VectorDrawBlockReference vdBlockReference = cadBlockReference as VectorDrawBlockReference;

            if(vdBlockReference == null)
            {
                return;
            }

            vdBlockReference.SetAttribute(tagText, valueText);
        }
        #endregion
    }
}
