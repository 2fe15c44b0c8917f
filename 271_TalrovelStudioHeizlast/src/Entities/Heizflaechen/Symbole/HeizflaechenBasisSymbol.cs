/*
 * Abstract base for heating-surface symbols over CadSymbol<HeizflaechenBasisEntity>. It keeps the
 * owning CAD document, a drawing-type string, the insertion point, the rotation and a temporary
 * flag as plain settable state. No value is validated, and no call order is enforced.
 */
using Talrovel.Studio.CadApi.AdHocDraw;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel;
using Microsoft.Practices.Unity;
using Teigha.Geometry;
using CAD = Talrovel.Studio.CadApi;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public abstract class HeizflaechenBasisSymbol : CadSymbol<HeizflaechenBasisEntity>
    {       
        private CadDocument cadDocument;
        private string drawingType;
        /// <summary>
        /// Point3d is a struct, so the getter hands out a copy; replace the whole value to move the
        /// symbol.
        /// </summary>
        private Point3d position;
        private double rotation;
        /// <summary>
        /// Set by callers; this class itself does not read it.
        /// </summary>
        private bool isTemporary;
        public CadDocument CadDocument
        {
            get { return cadDocument; }
            set { cadDocument = value; }
        }        

        public string DrawingType
        {
            get { return drawingType; }

            set { drawingType = value; }
        }

        public Point3d Position
        {
            get { return position; }
            set { position = value; }
        }

        public double Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public bool IsTemporary
        {
            get { return isTemporary; }
            set { isTemporary = value; }
        }
    }
}
